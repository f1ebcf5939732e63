/*
 * Abstract result of a validation, queried only through IsSuccessful.
 */
namespace NMagritte.Validation
{
    public abstract class ValidationState
    {
        public abstract bool IsSuccessful();
    }
}
