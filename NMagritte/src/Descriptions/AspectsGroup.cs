/*
 * Holds a named group of aspects; Name is its only state.
 */
namespace NMagritte.Descriptions
{
    public class AspectsGroup
    {
        public string Name { get; set; }
    }
}
