using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Date picked in a date view; a date column in tables.
    /// </summary>
    public class DateViewBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new DateHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return new DateInputController();
        }
    }
}
