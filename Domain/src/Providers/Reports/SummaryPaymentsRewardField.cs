/*
 * Report column for the total reward from payments. Each payment reads as 0, shown as "0.00" by
 * default, and the test fill does nothing.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class SummaryPaymentsRewardField : DecimalPaymentField
    {
        public override string DisplayName
        {
            get { return "Сумма вознаграждений с платежей"; }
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
