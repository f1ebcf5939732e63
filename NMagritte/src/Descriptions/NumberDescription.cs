/*
 * Base for numeric aspect descriptions; subclasses supply parsing, and views come from
 * NumberViewBuildStrategy.
 */
using NMagritte.BuildStrategies;

namespace NMagritte.Descriptions
{
    public abstract class NumberDescription<TEntity, TNumber> : PrimitiveAspectDescription<TEntity, TNumber>, INumberDescription
    {
        public override IBuildStrategy DefaultBuildStrategy()
        {
            return new NumberViewBuildStrategy { Description = this };
        }
    }
}
