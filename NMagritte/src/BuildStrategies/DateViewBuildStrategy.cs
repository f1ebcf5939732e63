using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Date picked in a date view, or printed as text when read only or when it may be empty (it has
    /// an EmptyValueName), since an empty date reads as null and prints as its EmptyValueName; a date
    /// column in tables.
    /// </summary>
    public class DateViewBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new DateHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return Description.IsReadOnly || Description.EmptyValueName != null
                       ? new TextInputController()
                       : (IViewController)new DateInputController();
        }
    }
}
