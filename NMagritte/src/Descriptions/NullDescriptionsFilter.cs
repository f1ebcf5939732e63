/*
 * A filter that accepts every description and rejects none.
 */
namespace NMagritte.Descriptions
{
    public class NullDescriptionsFilter : IDescriptionsFilter
    {
        public bool SatisfyFor(IDescription description)
        {
            return true;
        }
    }
}
