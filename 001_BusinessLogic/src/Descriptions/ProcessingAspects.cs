using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain;

namespace BusinessLogic.Descriptions
{
    /// <summary>
    /// Field descriptions for Processing (a gateway), as the gateways table shows them.
    /// </summary>
    public static class ProcessingAspects
    {
        /// <summary>
        /// Empty; a call only runs the static initializers below.
        /// </summary>
        public static void Initialize()
        {
        }

        public static IntDescription<Processing> Id = Aspect.Of<IntDescription<Processing>>("Id", d =>
        {
            d.DisplayName = "Код";
            d.IsIdentity = true;
            d.IsReadOnly = true;
            d.Getter = o => o.Id;
            d.Setter = (o, v) => o.Id = v;
        });

        public static TextDescription<Processing> Name = Aspect.Of<TextDescription<Processing>>("Name", d =>
        {
            d.DisplayName = "Имя";
            d.BeName();
            d.Getter = o => o.Name;
            d.Setter = (o, v) => o.Name = v;
        });
    }
}
