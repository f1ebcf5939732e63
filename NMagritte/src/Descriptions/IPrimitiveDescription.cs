/*
 * Describes a primitive aspect whose value converts to and from a string and can be validated in
 * either form. TextDescription parses text unchanged and also counts an empty string as empty.
 */
using NMagritte.Observables;
using NMagritte.BuildStrategies;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;
using NMagritte.Validation;

namespace NMagritte.Descriptions
{
	public interface IPrimitiveDescription : IDescription {
		bool IsValueEmpty(object value);
		
		// Validations
		ValidationState ValidateValue(object value);
		
		ValidationState ValidateStringValue(string stringValue);
		
		object ParseValueFrom(string stringValue);
		
		string PrintValue(object value);
	}
}
