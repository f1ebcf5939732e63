/*
 * Wraps one IDataField with left and right padding and an optional name prefix, forming a
 * configured report column or name part.
 */
using System;
using Domain.Core;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class DataFieldWrapper : PersistableEntity, IDataFieldWrapper
    {
        public DataFieldWrapper()
        {
            LeftPadder = new LeftFieldPadder();
            RightPadder = new RightFieldPadder();
            Name = "";
            NameSeparator = "";
            UseNameAsColumn = true;
        }

        #region Virtual properties

        public virtual IDataField Field { get; set; }
        public virtual IFieldPadder LeftPadder { get; set; }
        public virtual IFieldPadder RightPadder { get; set; }

        public virtual bool HasName { get; set; }
        public virtual bool UseNameAsColumn { get; set; }
        public virtual string Name { get; set; }
        public virtual string NameSeparator { get; set; }

        #endregion

        #region Virtual methods

        /// <summary>
        /// The value passes through LeftPadder, then RightPadder, and gets Name and NameSeparator
        /// prepended when HasName is set. For example, 7 with left Length 3 and Char 0, name N and
        /// separator = gives N=007. The default padders have Length 0, so they leave the value
        /// unchanged.
        /// </summary>
        public virtual string GetValueFrom(Payment payment)
        {
            string value = Field.GetValueFrom(payment);
            string paddedLeft = LeftPadder.AddPadding(value);
            string paddedFull = RightPadder.AddPadding(paddedLeft);
            if (HasName)
            {
                paddedFull = Name + NameSeparator + paddedFull;
            }
            return paddedFull;
        }

        public virtual void FillTestPayment(Payment payment)
        {
            Field.FillTestPayment(payment);
        }

        #endregion

        public virtual bool HasImmediateValue()
        {
            return Field.HasImmediateValue();
        }
    }
}
