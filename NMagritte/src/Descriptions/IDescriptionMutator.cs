/*
 * Changes a description in place; IsFor tells which descriptions a mutator applies to.
 */
namespace NMagritte.Descriptions
{
	public interface IDescriptionMutator
	{
		bool IsFor(IDescription aDescription);
		void ExecuteOn(IDescription aDescription);
	}
}
