using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// List shown by the names of its items, with a button for its table.
    /// </summary>
    public class ListPreviewBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new TextHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return new ListPreviewInputController { NeedsDetailes = true };
        }
    }
}
