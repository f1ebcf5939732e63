/*
 * Loads reference and list aspects, and each description picks which method to call; a to-many
 * relation, for instance, calls LoadListAspect. It also records and checks loaded entities, and it
 * compares, finds or creates matching entities.
 */
using NMagritte.Descriptions;

namespace NMagritte.Observables
{
	public interface IModelLoader {
		bool IsLoaded(object entity);
		
		void LoadReferenceAspect(IModelAspect aspect, IReferenceDescription description);
		
		void LoadListAspect(IModelAspect aspect, IToManyRelationDescription description);
		
		void Loaded(object entity);

		bool IsEntitiesSame(object entity1, object entity2);

	    object GetSameEntity(object entity, System.Type[] guessTypes);

		bool IsEntityHasValues(object entity);

	    object CreateSameEntity(object entity, System.Type type);
	}
}
