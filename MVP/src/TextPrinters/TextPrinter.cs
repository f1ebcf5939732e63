namespace MVP.TextPrinters
{
    /// <summary>
    /// Turns a value into display text, equivalent to Func&lt;TEntity, string&gt;.
    /// </summary>
    public delegate string PrintDelegate<TEntity>(TEntity o); //Func<TEntity, string>

    /// <summary>
    /// Turns a model value into the text a view shows.
    /// </summary>
    public abstract class TextPrinter
    {
        public abstract string PrintString(object o);
    }
}
