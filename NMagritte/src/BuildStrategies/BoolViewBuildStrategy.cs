using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Flag shown as its image and truth text; a narrow column in tables.
    /// </summary>
    public class BoolViewBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new TextHeaderController { HasText = false };
        }

        public override IViewController CreateInputController()
        {
            return new ImageBoolController();
        }
    }
}
