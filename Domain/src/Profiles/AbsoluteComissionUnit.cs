/*
 * Formats an absolute commission with "." as the decimal separator regardless of the current
 * culture, so 3.14 prints as "3.14" and a negative value keeps its minus sign.
 */
using System;
using System.Globalization;

namespace Domain.Profiles
{
    [Serializable]
    public class AbsoluteComissionUnit : ComissionUnit
    {
        public override string PrintValue(double value)
        {
            NumberFormatInfo _info = new NumberFormatInfo();
            _info.NumberDecimalSeparator = ".";
            
            return value.ToString(_info);
        }
    }
}
