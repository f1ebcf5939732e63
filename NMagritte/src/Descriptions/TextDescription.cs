using NMagritte.Observables;
using NMagritte.BuildStrategies;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;

namespace NMagritte.Descriptions
{
    /// <summary>
    /// Describes a text aspect.
    /// </summary>
    public class TextDescription<TEntity> : PrimitiveAspectDescription<TEntity, string>, ITextDescription
    {
        public override AspectDescription<TEntity, string> CreateNewInstance()
        {
            return new TextDescription<TEntity>();
        }

        public override IBuildStrategy DefaultBuildStrategy()
        {
            return new TextViewBuildStrategy { Description = this };
        }

        /// <summary>
        /// Text is taken as typed.
        /// </summary>
        public override object ParseValueFrom(string stringValue)
        {
            return stringValue;
        }

        /// <summary>
        /// An empty string counts as empty too, since a cleared text field gives one.
        /// </summary>
        public override bool IsValueEmpty(object value)
        {
            return base.IsValueEmpty(value) || ((string)value).Length == 0;
        }
    }
}
