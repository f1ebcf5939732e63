/*
 * Base class for numeric report columns. Subclasses supply a raw double through ReadValueFrom, and
 * GetValueFrom formats it with a fixed number of decimals and a chosen separator.
 */
using System;
using System.Globalization;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public abstract class DecimalPaymentField : DataField
    {
        public abstract double ReadValueFrom(Payment payment);

        public DecimalPaymentField()
        {
            DecimalDigitsSeparator = ".";
            DecimalDigitsCount = 2;
        }

        public virtual string DecimalDigitsSeparator { get; set; }
        public virtual int DecimalDigitsCount { get; set; }

        public override string GetValueFrom(Payment payment)
        {
            // A new NumberFormatInfo is culture-independent, so only the separator changes.
            // Example: 12.345 with separator "," and 1 digit gives "12,3".
            NumberFormatInfo provider = new NumberFormatInfo {NumberDecimalSeparator = DecimalDigitsSeparator};
            return ReadValueFrom(payment).ToString("F" + DecimalDigitsCount, provider);
        }
    }
}
