/*
 * Column returning the processing session string unchanged. Test payments get the same fixed digit
 * string that InitialSessionPaymentField uses for the creation session.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class ProcessingSessionPaymentField : DataField
    {
        #region Overrided properties

        public override string DisplayName
        {
            get { return "Номер сессии процессинга"; }
        }

        #endregion

        #region Overrided methods

        public override string GetValueFrom(Payment payment)
        {
            return payment.ProcessingSession;
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.ProcessingSession = "1234567890987654321";
        }

        #endregion
    }
}
