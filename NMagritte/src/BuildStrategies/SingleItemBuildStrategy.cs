using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Builds the description alone with ItemStrategy into DefinitionBuildContainer, for example a
    /// table or a command into a panel of its own, or into the given container when none is set.
    /// </summary>
    public class SingleItemBuildStrategy : BuildStrategy
    {
        public IBuildStrategy ItemStrategy { get; set; }

        public IViewContainer DefinitionBuildContainer { get; set; }

        public override void BuildViewBy(IViewBuilder builder, IViewContainer container)
        {
            var target = DefinitionBuildContainer ?? container;
            // A separate panel gets this builder too, so its controllers can open details forms.
            if (!target.HasBuilder())
            {
                target.Builder = builder;
            }
            ItemStrategy.BuildViewBy(builder, target);
        }
    }
}
