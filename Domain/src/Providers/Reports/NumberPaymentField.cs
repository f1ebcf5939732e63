/*
 * Column that shows the payment's ProcessingSession as text. It is absent from
 * DataField.AllKindsWith, and DataSourceFormat.HasNumberPaymentField checks whether a format uses
 * it.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class NumberPaymentField : DataField
    {
        #region Overrided properties

        public override string DisplayName
        {
            get { return "Порядковый номер платежа"; }
        }

        #endregion

        #region Overrided methods

        public override string GetValueFrom(Payment payment)
        {
            return payment.ProcessingSession.ToString();
        }

        /// <summary>
        /// Leaves the test payment unchanged.
        /// </summary>
        public override void FillTestPayment(Payment payment)
        {
        }

        #endregion
    }
}
