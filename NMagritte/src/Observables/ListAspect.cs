/*
 * Model aspect for a to-many relation that changes the list through its description and reports
 * the changes: single additions and removals raise ItemAdded or ItemRemoved, while SetItems and
 * Clear raise ValueChanged. It also extends dependency subscriptions into each item of the list.
 */
using System;
using System.Collections;
using NMagritte.Descriptions;

namespace NMagritte.Observables
{
    public class ListAspect : ModelAspect<IToManyRelationDescription>, IListAspect
    {
        public ListAspect(object model, IToManyRelationDescription aDescription) : base(model, aDescription)
        {

        }

        /// <summary>
        /// Raises ItemAdded only, not ValueChanged.
        /// </summary>
        public void AddItem(object item)
        {
            Description.AddItem(base.Model, item);
            TriggerItemAdded(item);
        }

        public void RemoveItem(object item)
        {
            Description.RemoveItem(base.Model, item);
            TriggerItemRemoved(item);
        }

        /// <summary>
        /// Rebuilds the list and raises one ValueChanged for the whole batch rather than one event
        /// per item.
        /// </summary>
        public void SetItems(IEnumerable items)
        {
            Description.ClearItems(base.Model);
            foreach (object item in items)
            {
                Description.AddItem(base.Model, item);
            }
            TriggerValueChanged();
        }

        public void Clear()
        {
            Description.ClearItems(base.Model);
            TriggerValueChanged();
        }

        public event Action<object> ItemAdded;
        public event Action<object> ItemRemoved;

        /// <summary>
        /// Any list change refreshes the dependent; added items are also followed further along
        /// path at pathStart + 1, while removed items only trigger a refresh. Value must be a
        /// non-null enumerable here.
        /// </summary>
        public override void SubscribeDependentForEvents(IModelAspect dependentAspect, IModelManager manager,
                                                         IDescription[] path, int pathStart)
        {
            ValueChanged += dependentAspect.TriggerValueChanged;
            ItemAdded += item =>
            {
                dependentAspect.TriggerValueChanged();
                dependentAspect.SubscribeForDependenciesEvents(item, manager, path, pathStart + 1);
            };
            ItemRemoved += item => dependentAspect.TriggerValueChanged();
            // In case there is an item already (it happens if we replace the list with a new one with items)
// ReSharper disable once PossibleNullReferenceException
            foreach (object item in (IEnumerable)Value)
                dependentAspect.SubscribeForDependenciesEvents(item, manager, path, pathStart + 1);
        }

        private void TriggerItemAdded(object obj)
        {
            if (ItemAdded != null)
            {
                ItemAdded(obj);
            }
        }

        private void TriggerItemRemoved(object obj)
        {
            if (ItemRemoved != null)
            {
                ItemRemoved(obj);
            }
        }
    }
}
