using Domain.Payments;
using NMagritte.Descriptions;
using NMagritte.Helpers;

namespace BusinessLogic.Descriptions.Payments
{
    /// <summary>
    /// Field descriptions for PaymentStatus, with only an identity Id and a name; the name is what the
    /// payment details show for it.
    /// </summary>
    public static class PaymentStatusAspects
    {
        /// <summary>
        /// Empty; calling it makes sure the static descriptions below are created.
        /// </summary>
        public static void Initialize()
        {
        }

        static PaymentStatusAspects()
        {
        }

        public static IntDescription<PaymentStatus> Id = Aspect.Of<IntDescription<PaymentStatus>>("Id", d =>
        {
            d.DisplayName = "Код";
            d.IsIdentity = true;
            d.Getter = o => o.Id;
            d.Setter = (o, v) => o.Id = v;
        });

        public static TextDescription<PaymentStatus> Name = Aspect.Of<TextDescription<PaymentStatus>>("Name", d =>
        {
            d.DisplayName = "Имя";
            d.BeName();
            d.Getter = o => o.Name;
            d.Setter = (o, v) => o.Name = v;
        });
    }
}
