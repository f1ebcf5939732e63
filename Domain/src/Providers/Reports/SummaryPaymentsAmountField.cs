/*
 * Report column for the credited total of payments. Each payment reads as 0, printed as "0.00" by
 * default, and the test fill is empty.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class SummaryPaymentsAmountField : DecimalPaymentField
    {
        public override string DisplayName
        {
            get { return "Зачисленная сумма платежей"; }
        }

        public override double ReadValueFrom(Payment payment)
        {
            return 0;
        }

        public override void FillTestPayment(Payment payment)
        {
            
        }
    }
}
