/*
 * Gets a model's aspect for a description, lists the entities of a type, and resets the cache kept
 * for a type.
 */
using System.Collections;
using NMagritte.Descriptions;

namespace NMagritte.Observables
{
	public interface IModelManager {
		IModelAspect GetAspect(object model, IDescription description);
		
		ICollection GetEntitiesOf(System.Type entityClass);
	    
	    void ResetCacheFor<T>();
    }
}
