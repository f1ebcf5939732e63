using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Text typed into a text field; a text column in tables.
    /// </summary>
    public class TextViewBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new TextHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return new TextInputController();
        }
    }
}
