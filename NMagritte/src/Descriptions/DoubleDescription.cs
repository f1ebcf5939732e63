namespace NMagritte.Descriptions
{
    /// <summary>
    /// Describes a floating point aspect, such as an amount of money.
    /// </summary>
    public class DoubleDescription<TEntity> : NumberDescription<TEntity, double>
    {
        public override AspectDescription<TEntity, double> CreateNewInstance()
        {
            return new DoubleDescription<TEntity>();
        }

        /// <summary>
        /// Parses with the current culture, so the decimal separator depends on the machine
        /// settings.
        /// </summary>
        public override object ParseValueFrom(string stringValue)
        {
            return double.Parse(stringValue);
        }
    }
}
