/*
 * Report column showing the accepted payment amount (AmountAll) with the base decimal formatting;
 * the test payment uses 10, which prints as "10.00" by default.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class AmountAllPaymentField : DecimalPaymentField
    {
        public override string DisplayName
        {
            get { return "Принятая сумма платежа"; }
        }

        public override double ReadValueFrom(Payment payment)
        {
            return payment.AmountAll;
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.AmountAll = 10;
        }
    }
}
