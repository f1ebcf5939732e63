/*
 * Creates and caches aspects so the same model object and description name always yield the same
 * aspect instance, which keeps event subscriptions on aspects shared across callers. The cache is
 * keyed by the model's exact runtime type, then the model object itself, then the description
 * name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NMagritte.Descriptions;

namespace NMagritte.Observables
{
    public class ModelManager : IModelManager
    {

        public ModelManager()
        {
            Cache = new Dictionary<Type, Dictionary<object, Dictionary<string, IModelAspect>>>();
        }

        // This cache is mostly needed for mementos
        public Dictionary<Type, Dictionary<object, Dictionary<string, IModelAspect>>> Cache { get; protected set; }

        public ICollection GetEntitiesOf(Type entityClass)
        {
            // Only models whose exact type is entityClass are returned, not subclasses; the live
            // key collection of the cache comes back, or an empty list if the type was never seen.
            Dictionary<object, Dictionary<string, IModelAspect>> entitiesCache;
            if (!Cache.TryGetValue(entityClass, out entitiesCache))
                return new ArrayList();
            return entitiesCache.Keys;
        }

        public void ResetCacheFor<TEntity>()
        {
            Dictionary<object, Dictionary<string, IModelAspect>> entitiesCache;
            // Forgets all cached aspects of that type so the next GetAspect creates new ones; the
            // type entry itself remains.
            if (Cache.TryGetValue(typeof (TEntity), out entitiesCache))
            {
                entitiesCache.Clear();
            }            
        }

        public IModelAspect GetAspect(object model, IDescription description)
        {
            return GetAspectOf(model, description);
        }

        /// <summary>
        /// Virtual so subclasses can change lookup or creation. Model objects are dictionary keys,
        /// so their Equals and GetHashCode decide which aspects are shared, and two descriptions
        /// with the same Name share one aspect.
        /// </summary>
        public virtual IModelAspect GetAspectOf(object model, IDescription description)
        {
            Dictionary<object, Dictionary<string, IModelAspect>> entitiesCache;
            if (!this.Cache.TryGetValue(model.GetType(), out entitiesCache))
            {
                entitiesCache = new Dictionary<object, Dictionary<string, IModelAspect>>();
                this.Cache.Add(model.GetType(), entitiesCache);
            }
            Dictionary<string, IModelAspect> aspectsCache;
            if (!entitiesCache.TryGetValue(model, out aspectsCache))
            {
                aspectsCache = new Dictionary<string, IModelAspect>();
                entitiesCache.Add(model, aspectsCache);
            }
            IModelAspect aspect;
            if (!aspectsCache.TryGetValue(description.Name, out aspect))
            {
                // The description chooses which aspect class to create and receives this manager.
                aspect = description.CreateAspectOf(model, this);
                aspectsCache.Add(description.Name, aspect);
            }
            return aspect;
        }
    }
}
