/*
 * Describes an aspect referring to other entities; Accept calls the reference visitor's overload
 * for its own kind, and IsInverse is read-only.
 */
using NMagritte.Observables;
using NMagritte.BuildStrategies;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;
using NMagritte.Validation;

namespace NMagritte.Descriptions
{
	public interface IReferenceDescription : IDescription {
		void Accept(IReferenceAspectVisitor visitor);
		
		bool IsInverse { get; }
	}
}
