namespace MVP.TextPrinters
{
    /// <summary>
    /// Turns a value into display text, equivalent to Func&lt;TEntity, string&gt;.
    /// </summary>
    public delegate string PrintDelegate<TEntity>(TEntity o); //Func<TEntity, string>
}
