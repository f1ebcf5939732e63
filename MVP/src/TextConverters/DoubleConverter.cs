namespace MVP.TextConverters
{
    /// <summary>
    /// Parses a number in the current culture, as FloatPrinter prints it; empty text does not
    /// parse.
    /// </summary>
    public class DoubleConverter : TextConverter
    {
        public override bool TryConvert(string text, out object value)
        {
            double result;
            bool parsed = double.TryParse(text, out result);
            value = result;
            return parsed;
        }
    }
}
