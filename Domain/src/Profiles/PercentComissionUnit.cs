/*
 * Prints a commission as a percentage of its absolute value with "." as the separator, so the
 * stored -5.2 becomes "5.2%".
 */
using System;
using System.Globalization;

namespace Domain.Profiles
{
    [Serializable]
    public class PercentComissionUnit : ComissionUnit
    {
        public override string PrintValue(double value)
        {
            NumberFormatInfo _info = new NumberFormatInfo();
            _info.NumberDecimalSeparator = ".";
            return Math.Abs(value).ToString(_info) + "%";
        }
    }
}
