/*
 * Constant column: every payment yields the configured Value, and test payments need nothing
 * filled.
 */
using System;
using Domain.Payments;
using MultilingualSupport;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class FixedDataField : DataField
    {
        public FixedDataField()
        {
            Value = "";
        }

        #region Virtual properties

        public virtual string Value { get; set; }

        #endregion

        #region Overrided properties

        public override string DisplayName
        {
            get {
                // The translated label gets the value appended in parentheses when Value is not
                // empty, for example label (ABC) for Value ABC.
                return MultilingualManager.Current.GetTranslationFor("Константа") +
                    (Value == "" ? "" : " (" + Value + ")");
            }
        }

        #endregion

        #region Overrided methods

        public override string GetValueFrom(Payment payment)
        {
            return Value;
        }

        public override void FillTestPayment(Payment payment)
        {
        }

        #endregion
    }
}
