/*
 * A validation cause that also tests whether a given value is valid.
 */
namespace NMagritte.Validation
{
	public interface IValueCondition : IValidationCause
	{
		bool IsValidValue(object value);
	}
}
