/*
 * Validation cause whose default name is a fixed Russian message saying the value cannot be empty.
 */
namespace NMagritte.Validation
{
    public class ValueRequired : ValidationCause
    {

        public override string DefaultName()
        {
            return "Значение не может быть пустым";
        }
    }

}
