/*
 * Describes an int aspect; CreateNewInstance lets the inherited Copy rebuild it as this type, and
 * ParseValueFrom turns typed text into an int.
 */
namespace NMagritte.Descriptions
{
    /// <summary>
    /// Describes a 32-bit integer aspect.
    /// </summary>
    public class IntDescription<TEntity> : NumberDescription<TEntity, int>
    {
        public override AspectDescription<TEntity, int> CreateNewInstance()
        {
            return new IntDescription<TEntity>();
        }

        public override object ParseValueFrom(string stringValue)
        {
            // Text that is not an integer, or does not fit an int, throws; ValidateStringValue
            // reports either case as BadStringFormat.
            return int.Parse(stringValue);
        }
    }
}
