/*
 * Visitor that writes UpdatedValue into Aspect in the way the visited description's kind needs:
 * primitives are assigned, references are matched against existing entities through EntityManager,
 * and to-many relations are merged item by item. All three properties must be set before a
 * description accepts the visitor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NMagritte.Descriptions;
using NMagritte.Visitors;

namespace NMagritte.Observables
{
    public class AspectUpdater : IAspectVisitor
    {

        public IModelAspect Aspect{ get; set; }

        public object UpdatedValue{ get; set; }

        public IEntityManager EntityManager{ get; set; }

        public void Visit(IPrimitiveDescription description)
        {
            // The aspect's setter ignores an equal value, so no change event fires then.
            this.Aspect.Value = this.UpdatedValue;
        }

        public void Visit(IReferenceDescription description)
        {
            if (description.SeparateLoading)
                return;
            if (this.UpdatedValue == null)
            {
                this.Aspect.Value = null;
                return;
            }
            // The same entity keeps its identity and receives the new values, unless the relation
            // is inverse, in which case it is left untouched.
            if (Aspect.Value != null && EntityManager.IsEntitiesSame(UpdatedValue, Aspect.Value))
            {
                if (description.IsInverse)
                    return;
                EntityManager.CopyEntityValues(Aspect.Value, UpdatedValue);
                return;
            }
            // Otherwise the value is resolved to a found or created entity by the guess types; its
            // values are refreshed only for non-inverse relations.
            object entity = EntityManager.LoadEntity(this.UpdatedValue, description.AspectGuessTypes, !description.IsInverse);
            this.Aspect.Value = entity;
        }

        public void Visit(IToManyRelationDescription description)
        {
            if (description.SeparateLoading)
                return;
            // An update without values leaves the current list as it is.
            if (!EntityManager.IsEntityHasValues(this.UpdatedValue))
                return;
            ArrayList loaded = this.EntityManager.LoadEntities((ICollection)this.UpdatedValue);
            ArrayList removedItems = new ArrayList();
            ArrayList updatedItems = new ArrayList(loaded);
            IListAspect aspect = ((IListAspect)this.Aspect);
            ICollection collection = (ICollection)aspect.Value;

            // After this loop, removedItems holds current items missing from the update and updatedItems
            // holds new items missing from the current list.
            foreach (object obj in collection)
            {
                // Membership uses the items' Equals, so loaded entities must compare equal to
                // those already in the list to count as kept.
                if (!updatedItems.Contains(obj))
                    removedItems.Add(obj);
                else
                    updatedItems.Remove(obj);
            }

            // Example: current [A, B, C] and loaded [B, C, D] give removed [A] and added [D],
            // applied as one RemoveItem and one AddItem; more than ten on either side replaces the
            // whole list and raises a single ValueChanged instead of per-item events.
            if (removedItems.Count > 10 || updatedItems.Count > 10)
            {
                aspect.Clear();
                aspect.SetItems(loaded);
            }
            else
            {
                foreach (object item in removedItems)
                    aspect.RemoveItem(item);
                foreach (object item in updatedItems)
                    aspect.AddItem(item);
            }
            // Set on both merge paths; the early returns above leave the flag unchanged.
            this.Aspect.IsLoaded = true;
        }
    }
}
