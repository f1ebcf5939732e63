/*
 * Describes a long aspect. long.Parse throws on text that is not a plain integer, for example
 * "1.5", and on values beyond the long range.
 */
using NMagritte.BuildStrategies;

namespace NMagritte.Descriptions
{
    public class LargeIntDescription<TEntity> : NumberDescription<TEntity, long>
    {
        public override AspectDescription<TEntity, long> CreateNewInstance()
        {
            return new LargeIntDescription<TEntity>();
        }

        public override object ParseValueFrom(string stringValue)
        {
            return long.Parse(stringValue);
        }
    }
}
