/*
 * Report column with the payment point's account. The test fill writes into payment.Point, so the
 * test payment must already have a Point.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class PointAccountPaymentField : DataField
    {
        public override string DisplayName
        {
            get { return "Счет точки"; }
        }

        public override string GetValueFrom(Payment payment)
        {
            return payment.Point.Account;
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.Point.Account = "pointAccount";
        }
    }
}
