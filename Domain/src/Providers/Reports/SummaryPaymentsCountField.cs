/*
 * Report column for the payment count. It derives from DataField directly and returns the text "0"
 * for any payment, with no decimal formatting.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class SummaryPaymentsCountField : DataField
    {
        public override string DisplayName
        {
            get { return "Кол-во платежей"; }
        }

        public override string GetValueFrom(Payment payment)
        {
            return "0";
        }

        public override void FillTestPayment(Payment payment)
        {
            
        }
    }
}
