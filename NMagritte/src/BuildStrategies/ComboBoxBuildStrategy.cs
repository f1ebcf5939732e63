using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Value chosen from the options in a combo box.
    /// </summary>
    public class ComboBoxBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new ComboBoxHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return new ComboBoxInputController();
        }
    }
}
