/*
 * Report column for a payment's Amount. ReadValueFrom returns Amount as a double, and
 * FillTestPayment sets it to 10 for test reports. The display label is fixed.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class AmountPaymentField : DecimalPaymentField
    {
        #region Overrided properties

        public override string DisplayName
        {
            get { return "Cумма к зачислению"; }
        }

        #endregion

        #region Overrided methods

        public override double ReadValueFrom(Payment payment)
        {
            return payment.Amount;
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.Amount = 10;
        }

        #endregion
    }
}
