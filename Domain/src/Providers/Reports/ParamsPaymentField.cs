/*
 * Column listing the values of all payment requisites joined by Separator, which defaults to a
 * semicolon.
 */
using System;
using System.Text;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class ParamsPaymentField : DataField
    {
        public ParamsPaymentField()
        {
            Separator = ";";
        }

        #region Virtual properties

        public virtual string Separator { get; set; }

        #endregion

        #region Overrided properties

        public override string DisplayName
        {
            get { return "Параметры платежа"; }
        }

        #endregion

        #region Overrided methods

        public override string GetValueFrom(Payment payment)
        {
            // No requisites gives an empty string, which also keeps the trim below from receiving
            // a negative length.
            if (payment.Requisites.Count == 0)
            {
                return "";
            }
            StringBuilder builder = new StringBuilder();
            payment.Requisites.ForEach(each => builder.Append(each.Value).Append(Separator));
            // The last character is cut off, so values a and b build a;b; and return a;b.
            return builder.ToString(0, builder.Length - 1);
        }

        public override void FillTestPayment(Payment payment)
        {
            // Only ParamsString is set here, to a fixed query-style string.
            payment.ParamsString = "field100=9873451232&field101=1";
        }

        #endregion
    }
}
