/*
 * Report column with the time the payment was processed, formatted with Format; a payment with no
 * processing time gives an empty string.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class ProcessingDatePaymentField : DatePaymentField
    {
        public override string DisplayName
        {
            get { return "Время проведения платежа"; }
        }

        public override string GetValueFrom(Payment payment)
        {
            if (payment.ProcessingDateTime == null)
                return "";
            return payment.ProcessingDateTime.Value.ToString(Format);
        }

        public override void FillTestPayment(Payment payment)
        {
            // The test payment gets the current time so that the column shows a value.
            payment.ProcessingDateTime = DateTime.Now;
        }
    }
}
