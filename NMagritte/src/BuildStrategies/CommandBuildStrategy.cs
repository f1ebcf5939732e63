using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Command shown as a button that builds and runs it.
    /// </summary>
    public class CommandBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new TextHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return new CommandInputController();
        }
    }
}
