/*
 * Failed validation state holding any number of causes, whose IsSuccessful is always false.
 */
using System.Collections.Generic;
using System.Text;

namespace NMagritte.Validation
{
    public class ValidationFailure : ValidationState
    {
        public ValidationFailure()
        {
            Causes = new List<IValidationCause>();
        }

        public ValidationFailure(IValidationCause cause)
        {
            Causes = new List<IValidationCause>() { cause };
        }

        public List<IValidationCause> Causes { get; set; }

        public override bool IsSuccessful()
        {
            return false;
        }

        public string DisplayString()
        {
            var builder = new StringBuilder();
            Causes.ForEach((each) =>
            {
                builder.AppendLine(each.Name);
            });
            // Every AppendLine adds a line break, so this branch is taken only when there are no
            // causes, and it returns an empty string. With causes named "a" and "b" the result is
            // "a", a newline, then "b".
            if (builder.Length < System.Environment.NewLine.Length)
            {
                return builder.ToString();
            }
            // Drops the trailing line break that AppendLine adds after the last name.
            return builder.ToString(0, builder.Length - System.Environment.NewLine.Length);
        }
    }
}
