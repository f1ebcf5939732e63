using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Builds the preferred view of the value, followed by the dynamic view of the value's own
    /// aspects, e.g. a choice of a profile type and then the settings of the chosen type.
    /// </summary>
    public class ComplexBuildStrategy : BuildStrategy
    {
        public override void BuildViewBy(IViewBuilder builder, IViewContainer container)
        {
            Description.PreferredBuildStrategyOn(container).BuildViewBy(builder, container);
            Description.DynamicViewBuildStrategy().BuildViewBy(builder, container);
        }
    }
}
