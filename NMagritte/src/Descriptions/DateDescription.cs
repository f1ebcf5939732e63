/*
 * Describes a DateTime aspect: views come from DateViewBuildStrategy, and text is parsed with
 * DateTime.Parse under the current culture.
 */
using System;
using NMagritte.BuildStrategies;

namespace NMagritte.Descriptions
{
    public class DateDescription<TEntity> : PrimitiveAspectDescription<TEntity, DateTime>, IDateDescription
    {
        public override IBuildStrategy DefaultBuildStrategy()
        {
            return new DateViewBuildStrategy { Description = this };
        }

        public override AspectDescription<TEntity, DateTime> CreateNewInstance()
        {
            return new DateDescription<TEntity>();
        }

        public override object ParseValueFrom(string stringValue)
        {
            return DateTime.Parse(stringValue);
        }

        public override bool IsValueEmpty(object value)
        {
            // default(DateTime), that is DateTime.MinValue, also counts as empty, so an unset date
            // reads as no value.
            return base.IsValueEmpty(value) || value.Equals(default(DateTime));
        }
    }
}
