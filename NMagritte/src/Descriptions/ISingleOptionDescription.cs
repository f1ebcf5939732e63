/*
 * Describes a reference aspect holding one chosen option, exposed through the settable Option
 * property.
 */
using NMagritte.Observables;
using NMagritte.BuildStrategies;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;
using NMagritte.Validation;

namespace NMagritte.Descriptions
{
	public interface ISingleOptionDescription : IReferenceDescription {
		object Option { get; set; }
	}
}
