using Domain.Payments;
using NMagritte.Descriptions;
using NMagritte.Helpers;

namespace BusinessLogic.Descriptions.Payments
{
    /// <summary>
    /// Field descriptions for PaymentError, with only an identity Id and a name; the name is what the
    /// payment details show for it.
    /// </summary>
    public static class PaymentErrorAspects
    {
        /// <summary>
        /// Empty; calling it makes sure the static descriptions below are created.
        /// </summary>
        public static void Initialize()
        {
        }

        static PaymentErrorAspects()
        {
        }

        public static IntDescription<PaymentError> Id = Aspect.Of<IntDescription<PaymentError>>("Id", d =>
        {
            d.DisplayName = "Код";
            d.IsIdentity = true;
            d.Getter = o => o.Id;
            d.Setter = (o, v) => o.Id = v;
        });

        public static TextDescription<PaymentError> Name = Aspect.Of<TextDescription<PaymentError>>("Name", d =>
        {
            d.DisplayName = "Имя";
            d.BeName();
            d.Getter = o => o.Name;
            d.Setter = (o, v) => o.Name = v;
        });
    }
}
