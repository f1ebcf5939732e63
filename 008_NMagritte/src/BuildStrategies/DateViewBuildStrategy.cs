using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Date picked in a date view, or printed as text when read only, since an empty date prints
    /// as its EmptyValueName; a date column in tables.
    /// </summary>
    public class DateViewBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new DateHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return Description.IsReadOnly
                       ? new TextInputController()
                       : (IViewController)new DateInputController();
        }
    }
}
