namespace MVP.TextPrinters
{
    /// <summary>
    /// Prints a number with a fixed count of decimals in the current culture, e.g. 12.5 with two
    /// decimals gives "12.50"; null prints as an empty string.
    /// </summary>
    public class FloatPrinter : TextPrinter
    {
        private readonly int decimals;

        public FloatPrinter(int decimals)
        {
            this.decimals = decimals;
        }

        public override string PrintString(object o)
        {
            return string.Format("{0:F" + decimals + "}", o);
        }
    }
}
