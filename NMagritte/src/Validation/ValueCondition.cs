/*
 * Validation cause that also decides whether a given object is a valid value.
 */
namespace NMagritte.Validation
{
    public abstract class ValueCondition : ValidationCause, IValueCondition, IValidationCause
    {
        public abstract bool IsValidValue(object value);
    }
}
