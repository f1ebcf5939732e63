/*
 * Date column for the moment a payment was created. GetValueFrom formats CreationDateTime with the
 * inherited Format string, and test payments are stamped with the current local time.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class CreationDatePaymentField : DatePaymentField
    {
        #region Overrided properties

        public override string DisplayName
        {
            get { return "Время платежа с точки"; }
        }

        #endregion

        #region Overrided methods

        public override string GetValueFrom(Payment payment)
        {
            // A payment without a creation time gives an empty string instead of throwing on
            // Nullable.Value.
            if (!payment.CreationDateTime.HasValue)
            {
                return "";
            }
            return payment.CreationDateTime.Value.ToString(Format);
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.CreationDateTime = DateTime.Now;
        }

        #endregion
    }
}
