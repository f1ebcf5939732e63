/*
 * Column for the payment point's Id as text. For tests, 23 is written into Point, which
 * CreateTestPayment creates so the write has a target.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class PointIdPaymentField : DataField
    {
        #region Overrided properties

        public override string DisplayName
        {
            get { return "Номер точки"; }
        }

        #endregion

        #region Overrided methods

        public override string GetValueFrom(Payment payment)
        {
            return payment.Point.Id.ToString();
        }

        public override void FillTestPayment(Payment payment)
        {
            payment.Point.Id = 23;
        }

        #endregion
    }
}
