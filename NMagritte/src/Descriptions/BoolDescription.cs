/*
 * Describes a bool aspect of TEntity: views come from BoolViewBuildStrategy, text is parsed with
 * bool.Parse, and TruthDisplayString is carried over to copies.
 */
namespace NMagritte.Descriptions
{
    using NMagritte.BuildStrategies;

    public class BoolDescription<TEntity> : PrimitiveAspectDescription<TEntity, bool>, IBoolDescription
    {
        public override AspectDescription<TEntity, bool> CreateNewInstance()
        {
            return new BoolDescription<TEntity>();
        }

        public string TruthDisplayString { get; set; }

        public override IBuildStrategy DefaultBuildStrategy()
        {
            return new BoolViewBuildStrategy { Description = this };
        }

        public override IDescription Copy()
        {
            var copy = (IBoolDescription)base.Copy();
            copy.TruthDisplayString = TruthDisplayString;
            return copy;
        }

        public override object ParseValueFrom(string stringValue)
        {
            // bool.Parse accepts "true" or "false" in any letter case, with surrounding
            // whitespace. Other text, such as "1", throws FormatException, and null throws
            // ArgumentNullException.
            return bool.Parse(stringValue);
        }
    }
}
