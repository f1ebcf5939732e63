/*
 * Report column for the accepted total without reward. ReadValueFrom gives 0 for any payment,
 * which prints as "0.00" by default, and the test fill leaves the payment unchanged.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class SummaryPaymentsAmountAllWithoutRewardField : DecimalPaymentField
    {
        public override string DisplayName
        {
            get { return "Сумма принятых платежей без вознаграждения"; }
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
