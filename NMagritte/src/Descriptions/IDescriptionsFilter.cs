/*
 * Predicate over descriptions, passed to ForEachDescriptionOf and extended by IItemsStructure.
 */
namespace NMagritte.Descriptions
{
	public interface IDescriptionsFilter
	{
		bool SatisfyFor(IDescription description);
	}
}
