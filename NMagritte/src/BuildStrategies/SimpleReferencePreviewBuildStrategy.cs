using NMagritte.HeaderControllers;
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Reference shown by the name of the referenced entity, with a button for its details.
    /// </summary>
    public class SimpleReferencePreviewBuildStrategy : ControllerBuildStrategy
    {
        public override IViewController CreateHeaderController()
        {
            return new SimplePreviewHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return new SimpleReferencePreviewController { NeedsDetailes = true };
        }
    }
}
