/*
 * Report column with the payment point's external code; like the account column, its test fill
 * needs payment.Point to exist already.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class PointExternalCodePaymentField : DataField
    {
        public override string DisplayName
        {
            get { return "Внешний код точки"; }
        }

        public override string GetValueFrom(Payment payment)
        {
            return payment.Point.ExternalCode;
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.Point.ExternalCode = "externalCode";
        }
    }
}
