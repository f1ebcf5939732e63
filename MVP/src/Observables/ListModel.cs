/*
 * Exposes a list stored inside a parent model's entity as an observable model: the getter reads
 * the IList from the parent's value. Add, insert and remove edit that list in place, or hand the
 * edit to actions registered through AddItemBy and RemoveItemBy, and then raise ItemInserted or
 * ItemRemoved with the affected index. Each element is wrapped on demand in its own cached
 * ValueHolder model. Add, insert and remove do nothing while the parent model has no value.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace MVP.Observables
{
    public interface IListModel
    {
        List<IModel> ItemModels { get; }
        int ItemsCount { get; }
        IModel LastItemModel { get; }

        void RemoveItemAt(int index);
        void AddItem(object anObject);
        event Action<int> ItemRemoved;
        void InsertItemAt(int index, object anObject);
        event Action<int> ItemInserted;

        IModel ItemModelAt(int index);
    }

    /// <summary>
    /// The base gets a no-op setter, so assigning Value never replaces the list in the entity,
    /// though it still raises ValueChanged.
    /// </summary>
    public class ListModel<TEntity, TItem> : ModelAspect<TEntity, IList>, IListModel
    {
        public event Action<int> ItemRemoved;
        public event Action<int> ItemInserted;

        void TriggerItemRemoved(int index)
        {
            var handler = ItemRemoved;
            if (handler != null)
                handler(index);
        }

        void TriggerItemInserted(int obj)
        {
            var handler = ItemInserted;
            if (handler != null)
                handler(obj);
        }

        public ListModel(Model<TEntity> model, AspectGetterDelegate<TEntity, IList> getter)
            : base(model, getter, (o,v) => { })
        {
        }

        public IModel LastItemModel
        {
            get
            {
                // On an empty list the index is -1, which the list indexer rejects.
                return ItemAt(ItemsCount - 1);
            }
        }

        public void RemoveItemAt(int index)
        {
            if (!Model.IsValueExists())
                return;
            
            // A registered removing action replaces the direct RemoveAt and receives the same
            // index; ItemRemoved is raised either way.
            if (removingAction == null)
            {
                this.Value.RemoveAt(index);
            }
            else
            {
                removingAction(index);
            }
            TriggerItemRemoved(index);
        }

        public void RemoveItemBy(System.Action<int> anAction)
        {
            removingAction = anAction;
        }

        public void AddItemBy(Action<TItem> anAction)
        {
            additionAction = anAction;
        }

        public void AddItem(object anObject)
        {
            if (!Model.IsValueExists())
                return;
            
            if (additionAction == null)
            {
                InsertItemAt(this.ItemsCount, anObject);
            }
            else
            {
                additionAction((TItem)anObject);
                // The action is taken to append, so the event reports the last index, e.g. 4 once
                // the list holds five items.
                TriggerItemInserted(ItemsCount - 1);
            }
        }

        public void InsertItemAt(int index, object anObject)
        {
            if (!Model.IsValueExists())
                return;

            this.Value.Insert(index, anObject);
            TriggerItemInserted(index);
        }

        public IModel ItemModelAt(int index)
        {
            return ItemAt(index);
        }

        /// <summary>
        /// Item models are cached by the item's hash code, with distinct items of equal hash kept
        /// apart, so a replaced item gets its own model.
        /// </summary>
        public Model<TItem> ItemAt(int index)
        {
            var item = (TItem)this.Value[index];
            var baseName = "item" + item.GetHashCode();
            var cacheName = baseName;
            IModel theAspect = null; 
            object cachedItem;
            
            // Probes item7, item7#1, item7#2 and so on, stopping at a name whose cached element is
            // this same item or at a free name; e.g. two distinct objects that both hash to 7 get
            // item7 and item7#1.
            for (int n = 1; aspectsCache.TryGetValue(cacheName, out theAspect); n++)
            {
                if (cachedItems.TryGetValue(cacheName, out cachedItem) && IsSameItem(cachedItem, item))
                    break;
                theAspect = null;
                cacheName = baseName + "#" + n;
            }
            
            // Null here means the loop stopped at a free name, so a new ValueHolder is created and
            // stored under that name in both dictionaries.
            if (theAspect == null)
            {
                theAspect = Observables.Model.On(item);
                aspectsCache[cacheName] = theAspect;
                cachedItems[cacheName] = item;
            }
            
            return (Model<TItem>)theAspect;
        }

        public List<Model<TItem>> Items
        {
            get
            {
                if (!IsValueExists())
                    return new List<Model<TItem>>();
                
                var result = new List<Model<TItem>>();
                for (int i = 0; i < this.Value.Count; i++)
                {
                    result.Add( ItemAt(i) );
                }
                return result;
            }
        }

        public List<IModel> ItemModels
        {
            get
            {
                if (!IsValueExists())
                    return new List<IModel>();
                
                var result = new List<IModel>();
                for (int i = 0; i < this.ItemsCount; i++)
                {
                    result.Add( ItemAt(i) );
                }
                return result;
            }
        }

        public int ItemsCount
        {
            get
            {
                return this.Value.Count;
            }
        }

        System.Action<int> removingAction;
        System.Action<TItem> additionAction;
        /// <summary>
        /// Records the element cached under each name in the inherited aspectsCache, so ItemAt can
        /// tell whether a colliding hash belongs to the same item.
        /// </summary>
        Dictionary<string, object> cachedItems = new Dictionary<string, object>();

        static bool IsSameItem(object cached, object item)
        {
            // Value types arrive boxed, and each boxing is a new object, so equal values are
            // compared with Equals; a reference type must be the very same instance.
            return ReferenceEquals(cached, item) || (item is ValueType && Equals(cached, item));
        }
    }
}
