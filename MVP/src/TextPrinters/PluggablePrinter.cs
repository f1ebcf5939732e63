namespace MVP.TextPrinters
{
    /// <summary>
    /// Prints through the given delegate; the value is cast to TEntity, so any other type throws
    /// InvalidCastException.
    /// </summary>
    public class PluggablePrinter<TEntity> : TextPrinter
    {
        private readonly PrintDelegate<TEntity> printDelegate;

        public PluggablePrinter(PrintDelegate<TEntity> aPrintDelegate)
        {
            printDelegate = aPrintDelegate;
        }

        public override string PrintString(object o)
        {
            return printDelegate((TEntity)o);
        }
    }
}
