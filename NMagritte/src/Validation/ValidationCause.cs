/*
 * Base for validation causes. Name returns an explicitly set text, or DefaultName() while none is
 * set, so assigning null brings back the default; subclasses override that default, which is
 * otherwise "bad value".
 */
namespace NMagritte.Validation
{
    public abstract class ValidationCause : IValidationCause
    {
        private string name;
        public string Name
        {
            get
            {
                if (name == null)
                {
                    return DefaultName();
                }
                return name;
            }
            set
            {
                name = value;
            }
        }

        public virtual string DefaultName()
        {
            return "bad value";
        }

    }
}
