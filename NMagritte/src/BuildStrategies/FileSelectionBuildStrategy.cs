using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// File content shown by its file name and picked through a file dialog.
    /// </summary>
    public class FileSelectionBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new TextHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return new FileInputController();
        }
    }
}
