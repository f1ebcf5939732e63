/*
 * Wraps a ModelManager so aspects are loaded on demand through a model loader, and merges incoming
 * entities into ones the loader already knows. LoadEntity finds or creates the matching entity,
 * CopyEntityValues copies every described aspect into it, and CopyEntityAspect hands each value to
 * an AspectUpdater, which can call LoadEntity again for references, so copying walks the object
 * graph. DescriptionsManager and ModelLoader must be set before these calls.
 */
using System;
using System.Collections;
using NMagritte.Descriptions;

namespace NMagritte.Observables
{
    public class EntityManager : IModelManager, IEntityManager
    {
        public EntityManager()
        {
            this.ModelManager = new ModelManager();
        }

        public IDescriptionsManager DescriptionsManager { get; set; }

        public IModelManager ModelManager { get; set; }
        public IModelLoader ModelLoader { get; set; }

        /// <summary>
        /// Returns the cached aspect from the inner manager, asking the description to load it
        /// first when it is not virtual and the loader reports it unloaded.
        /// </summary>
        public IModelAspect GetAspect(object model, IDescription description)
        {
            IModelAspect aspect = this.ModelManager.GetAspect(model, description);
// ReSharper disable once PossibleNullReferenceException
            if (!description.IsVirtual && 
                !description.CheckAspectLoadedBy(this.ModelLoader, aspect))
            {
                description.LoadAspectBy(this.ModelLoader, aspect);
            }
            return aspect;
        }

        public ICollection GetEntitiesOf(Type entityClass)
        {
            return this.ModelManager.GetEntitiesOf(entityClass);
        }

        public void ResetCacheFor<TEntity>()
        {
            this.ModelManager.ResetCacheFor<TEntity>();
        }

        public object LoadEntity(object entity)
        {
            // Uses the entity's own type as the only guess and always refreshes the values.
            return LoadEntity(entity, new Type[] {entity.GetType()}, true);
        }

        public object LoadEntity(object entity, Type[] guessTypes, bool needUpdate)
        {
            // A match found by the loader among guessTypes is reused and refreshed only if
            // needUpdate; with no match a new entity of the first guess type is created and filled
            // from the source.
            object loaded = this.ModelLoader.GetSameEntity(entity, guessTypes);
            if (loaded == null)
            {
                loaded = this.ModelLoader.CreateSameEntity(entity, guessTypes[0]);
                this.CopyEntityValues(loaded, entity);
            }
            else if (needUpdate)
                this.CopyEntityValues(loaded, entity);
            return loaded;
        }

        public ArrayList LoadEntities(ICollection entities)
        {
            // Results keep the input order, one loaded entity per input.
            ArrayList loaded = new ArrayList(entities.Count);
            foreach (object entity in entities)
            {
                try
                {
                    loaded.Add(LoadEntity(entity, new Type[] {entity.GetType()}, true));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return loaded;
        }

        public void CopyEntityValues(object targetEntity, object sourceEntity)
        {
            // A source without values copies nothing, and the loader is not told the target was
            // loaded.
            if (!ModelLoader.IsEntityHasValues(sourceEntity))
                return;
            // Descriptions come from the target's type, so only aspects the target describes are
            // copied.
            DescriptionsManager.GetDescriptionsOf(targetEntity.GetType()).ForEach(each => CopyEntityAspect(targetEntity, sourceEntity, each));
            ModelLoader.Loaded(targetEntity);
        }

        public bool IsEntitiesSame(object entity1, object entity2)
        {
            return ModelLoader.IsEntitiesSame(entity1, entity2);
        }

        public bool IsEntityHasValues(object entity)
        {
            return ModelLoader.IsEntityHasValues(entity);
        }

        public void CopyEntityAspect(object targetEntity, object sourceEntity, IDescription aspectDescription)
        {
            if (aspectDescription.IsVirtual) // we cannot copy calculatables so do nothing
                return;
            object newValue = aspectDescription.ValueOf(sourceEntity);
            object oldValue = aspectDescription.ValueOf(targetEntity);
            // Values are read directly through the description; both null means there is nothing
            // to update.
            if (newValue == null && oldValue == null)
                return;
            // Uses the inner manager rather than this.GetAspect, so fetching the target aspect
            // does not trigger a load.
            IModelAspect targetAspect = this.ModelManager.GetAspect(targetEntity, aspectDescription);
            AspectUpdater updater = new AspectUpdater
                                    {
                                        EntityManager = this,
                                        Aspect = targetAspect,
                                        UpdatedValue = newValue,
                                    };
            // The description picks the Visit overload for its kind.
            aspectDescription.Accept(updater);
        }
    }
}
