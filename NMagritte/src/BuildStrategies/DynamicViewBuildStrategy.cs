using NMagritte.HeaderControllers;
using NMagritte.InputControllers;
using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Shows the aspects of the referenced entity in a panel of their own, which is rebuilt when
    /// the reference changes and hidden while it is empty.
    /// </summary>
    public class DynamicViewBuildStrategy : ControllerBuildStrategy
    {
        public override void BuildViewBy(IViewBuilder builder, IViewContainer container)
        {
            var controller = builder.CreateControllerOf(Description, this);
            container.Add(controller);
            // A header builder gives a plain column, which has no panel to fill.
            var dynamicController = controller as IDynamicViewController;
            if (dynamicController != null)
            {
                builder.CreateChildForAspect(Description).BuildViewOn(dynamicController.DynamicContainer);
            }
        }

        public override IViewController CreateHeaderController()
        {
            return new TextHeaderController();
        }

        public override IViewController CreateInputController()
        {
            return new DynamicInputController();
        }
    }
}
