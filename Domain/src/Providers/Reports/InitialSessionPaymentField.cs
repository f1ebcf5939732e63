/*
 * Column for the session string recorded when the payment was created. Test payments get a fixed
 * digit string.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class InitialSessionPaymentField : DataField
    {
        #region Overrided properties

        public override string DisplayName
        {
            get { return "Номер сессии с точки"; }
        }

        #endregion

        #region Overrided methods

        public override string GetValueFrom(Payment payment)
        {
            // Returned exactly as stored, with no formatting applied.
            return payment.CreationSession;
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.CreationSession = "1234567890987654321";
        }

        #endregion
    }
}
