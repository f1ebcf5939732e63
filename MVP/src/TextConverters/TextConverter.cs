namespace MVP.TextConverters
{
    /// <summary>
    /// Turns the text typed in a view into the model's value. This base passes the text on as it
    /// is, for string models; subclasses parse it and answer false when it cannot be parsed.
    /// </summary>
    public class TextConverter
    {
        public virtual bool TryConvert(string text, out object value)
        {
            value = text;
            return true;
        }
    }
}
