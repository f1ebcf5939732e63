/*
 * Describes a boolean primitive aspect and adds a settable display string for its true value.
 */
using NMagritte.Observables;
using NMagritte.BuildStrategies;
using NMagritte.InputControllers;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;
using NMagritte.Validation;

namespace NMagritte.Descriptions
{
	public interface IBoolDescription : IPrimitiveDescription {
		string TruthDisplayString { get; set; }
	}
}
