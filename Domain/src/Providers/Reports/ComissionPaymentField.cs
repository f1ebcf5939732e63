/*
 * Report column for the commission, computed as AmountAll minus Amount. The test payment sets 100
 * and 90, so the column shows "10.00" under default formatting.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class ComissionPaymentField : DecimalPaymentField
    {
        public override string DisplayName
        {
            get { return "Cумма комисии"; }
        }

        public override double ReadValueFrom(Payment payment)
        {
            return payment.AmountAll - payment.Amount;
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.AmountAll = 100;
            payment.Amount = 90;
        }
    }
}
