/*
 * Column bound to one ProviderField. Its label comes from that field, and its value from the
 * payment requisite looked up by the field's Id.
 */
using System;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class RequisitePaymentField : DataField
    {
        #region Virtual properties

        public virtual ProviderField Field { get; set; }
        public virtual string ValuesSeparator { get; set; }

        #endregion

        #region Overrided properties

        public override string DisplayName
        {
            get { return Field.DisplayName(); }
        }

        #endregion

        #region Overrided methods

        public override string GetValueFrom(Payment payment)
        {
            return payment.GetRequisite(Field.Id).Value;
        }

        public override void FillTestPayment(Payment payment)
        {
            // Adds a requisite carrying the bound field's Id and a fixed value, so the lookup in
            // GetValueFrom has an entry when test reports are built.
            payment.Requisites.Add(new PaymentRequisite {
                FieldId = Field.Id,
                Value = "9231347654"
            });
        }

        #endregion
    }
}
