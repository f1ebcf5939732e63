/*
 * Validation cause whose default name is a fixed Russian message about a badly formatted string.
 */
namespace NMagritte.Validation
{
    public class BadStringFormat : ValidationCause
    {

        public override string DefaultName()
        {
            return "Неверный формат строки";
        }

    }
}
