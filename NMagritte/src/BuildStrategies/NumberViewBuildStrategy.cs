using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Number typed into a text field; a number column in tables.
    /// </summary>
    public class NumberViewBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new NumberHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return new TextInputController();
        }
    }
}
