/*
 * Validation state that always reports success.
 */
namespace NMagritte.Validation
{
    public class ValidationSuccess : ValidationState
    {
        public override bool IsSuccessful()
        {
            return true;
        }
    }
}
