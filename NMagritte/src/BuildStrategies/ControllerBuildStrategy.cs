using NMagritte.InputControllers;
using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Strategy that adds one controller for its description to the container. The builder asks
    /// for the header or the input controller, so one strategy serves table headers as well as
    /// rows and panels.
    /// </summary>
    public abstract class ControllerBuildStrategy : BuildStrategy, IControllersFactory
    {
        public override void BuildViewBy(IViewBuilder builder, IViewContainer container)
        {
            container.Add(builder.CreateControllerOf(Description, this));
        }

        public abstract IViewController CreateHeaderController();

        public abstract IViewController CreateInputController();
    }
}
