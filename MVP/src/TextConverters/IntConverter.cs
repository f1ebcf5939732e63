namespace MVP.TextConverters
{
    /// <summary>
    /// Parses an integer; empty text does not parse.
    /// </summary>
    public class IntConverter : TextConverter
    {
        public override bool TryConvert(string text, out object value)
        {
            int result;
            bool parsed = int.TryParse(text, out result);
            value = result;
            return parsed;
        }
    }
}
