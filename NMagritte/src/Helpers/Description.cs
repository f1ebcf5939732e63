/*
 * Looks up the description registered for an entity type under an aspect name in the default
 * DescriptionsManager.
 */
using NMagritte.Descriptions;

namespace NMagritte.Helpers
{
    public static class Description
    {
        public static IDescription Of<TEntity>(string aspectName) where TEntity : class
        {
            return DescriptionsManager.Default.GetDescriptionOf<TEntity>(aspectName);
        }
    }
}
