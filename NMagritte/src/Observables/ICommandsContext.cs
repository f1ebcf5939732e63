/*
 * Holds a settable list of contents and exposes a Changed event.
 */
using System.Collections;

namespace NMagritte.Observables
{
	public interface ICommandsContext {
		event Action Changed;
		ArrayList Contents { get; set; }
	}
}
