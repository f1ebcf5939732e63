using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Builds the aspects of the description's value into the same container, in place of the
    /// description itself; DefinitionBuildStrategy does the same into a container of its own.
    /// </summary>
    public class InlineBuildStrategy : BuildStrategy
    {
        public override void BuildViewBy(IViewBuilder builder, IViewContainer container)
        {
            builder.CreateChildForAspect(Description).BuildViewOn(container);
        }
    }
}
