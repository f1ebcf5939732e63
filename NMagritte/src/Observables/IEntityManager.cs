/*
 * Loads entities singly, with optional guess types and an update flag, or loads a collection into
 * an ArrayList; it also copies, compares and checks entity values.
 */
using System.Collections;

namespace NMagritte.Observables
{
	public interface IEntityManager {
		object LoadEntity(object entity, System.Type[] guessTypes, bool needUpdate);
		
		object LoadEntity(object entity);
		
		ArrayList LoadEntities(ICollection entities);
		
		void CopyEntityValues(object targetEntity, object sourceEntity);
		
		bool IsEntitiesSame(object entity1, object entity2);
		
		bool IsEntityHasValues(object entity);
	}
}
