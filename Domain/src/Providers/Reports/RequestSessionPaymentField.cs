/*
 * Report column that passes through the payment's request session number unchanged; the test
 * payment gets the text "requestSession".
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class RequestSessionPaymentField : DataField
    {
        public override string DisplayName
        {
            get { return "Номер сессии запроса"; }
        }

        public override string GetValueFrom(Payment payment)
        {
            return payment.RequestSession;
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.RequestSession = "requestSession";
        }
    }
}
