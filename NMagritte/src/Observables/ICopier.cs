/*
 * An aspect visitor with a settable Subject object.
 */
using NMagritte.Descriptions;
using NMagritte.Visitors;

namespace NMagritte.Observables
{
	public interface ICopier : IAspectVisitor {
		object Subject { get; set; }
	}
}
