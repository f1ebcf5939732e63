/*
 * Model manager wrapper that, for every aspect it hands out, first passes the aspect's current
 * value to Copier as its Subject and lets the description dispatch to Copier through Accept. Both
 * Copier and ModelManager must be set before GetAspect is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NMagritte.Descriptions;

namespace NMagritte.Observables
{
    public class MementoManager : IModelManager
    {
        public ICopier Copier { get; set; }

        public IModelAspect GetAspect(object model, IDescription description)
        {
            IModelAspect aspect = ModelManager.GetAspect(model, description);
            Copier.Subject = aspect.Value;
            description.Accept(Copier);
            return aspect;
        }

        public Observables.IModelManager ModelManager { get; set; }

        public ICollection GetEntitiesOf(Type entityClass)
        {
            // Entity listing goes straight to the inner manager.
            return this.ModelManager.GetEntitiesOf(entityClass);
        }

        public void ResetCacheFor<T>()
        {
            throw new NotImplementedException();
        }
    }
}
