using NMagritte.Descriptions;
using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.BuildStrategies
{
    /// <summary>
    /// Base of the strategies, each made for one description; build settings find a registered
    /// strategy by that description.
    /// </summary>
    public abstract class BuildStrategy : IBuildStrategy
    {
        public IDescription Description { get; set; }

        public bool IsFor(IDescription aDescription)
        {
            return Description.IsSameAs(aDescription);
        }

        public abstract void BuildViewBy(IViewBuilder builder, IViewContainer container);
    }
}
