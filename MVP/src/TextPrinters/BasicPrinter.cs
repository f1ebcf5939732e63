using System;

namespace MVP.TextPrinters
{
    /// <summary>
    /// Prints a value by its ToString; null prints as an empty string.
    /// </summary>
    public class BasicPrinter : TextPrinter
    {
        public override string PrintString(object o)
        {
            return Convert.ToString(o);
        }
    }
}
