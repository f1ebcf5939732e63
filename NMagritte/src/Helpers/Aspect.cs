/*
 * Builds a description of type TDescription named after the aspect, lets the caller configure it,
 * registers it with the default DescriptionsManager and returns it.
 */
using System;
using NMagritte.Descriptions;

namespace NMagritte.Helpers
{
    public static class Aspect
    {
        public static TDescription Of<TDescription>(string aspectName, Action<TDescription> initializer)
            where TDescription : IDescription, new()
        {
            TDescription description = new TDescription { Name = aspectName };
            initializer(description);
            DescriptionsManager.Default.Add(description);
            return description;
        }
    }
}
