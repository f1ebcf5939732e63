using System;
using System.Globalization;

namespace Normeno.PriroNia.MonitoringClientRemoting
{
    /// <summary>
    /// Reading and printing of amounts and percents the same way on every machine.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Prints numbers with a point; set by initialize.
        /// </summary>
        public static NumberFormatInfo format;

        /// <summary>
        /// Called first at start.
        /// </summary>
        public static void initialize()
        {
            format = new NumberFormatInfo { NumberDecimalSeparator = "." };
        }

        /// <summary>
        /// Reads a number typed or printed with either a point or a comma, e.g. "12,5" or
        /// "12.5000 ".
        /// </summary>
        public static double ParseNumber(string text)
        {
            return double.Parse(text.Replace(',', '.'), NumberStyles.Float, format);
        }
    }
}
