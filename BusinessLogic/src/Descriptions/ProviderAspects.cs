/*
 * Describes the two Provider fields for NMagritte. Each is built once by Aspect.Of, and the empty
 * static constructor makes them initialize when the class is first touched, for example by
 * Initialize.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain.Providers;

namespace BusinessLogic.Descriptions
{
    /// <summary>
    /// Field descriptions for Provider.
    /// </summary>
    public static class ProviderAspects
    {
        public static void Initialize()
        {
        }

        static ProviderAspects()
        {
        }

        public static IntDescription<Provider> Id = Aspect.Of<IntDescription<Provider>>("Id", d =>
        {
            d.DisplayName = "Код";
            d.IsIdentity = true;
            // As with Processing, Id is both identity and read-only, while Name is the field
            // marked by BeName.
            d.IsReadOnly = true;
            d.Getter = o => o.Id;
            d.Setter = (o, v) => o.Id = v;
        });

        public static TextDescription<Provider> Name = Aspect.Of<TextDescription<Provider>>("Name", d =>
        {
            d.DisplayName = "Имя";
            d.BeName();
            d.Getter = o => o.Name;
            d.Setter = (o, v) => o.Name = v;
        });
    }
}
