/*
 * Wraps an aspect path so callers can use it as a list aspect. Every list member is forwarded to
 * the aspect the path resolves to at the moment of the call, while Value is read and written
 * through the path itself. The constructor hooks the path's change event twice: first to move the
 * item-event handlers onto the new target, then to raise ValueChanged. subscribedAspect holds the
 * one target that currently carries the adapter's item handlers, so a target change always unhooks
 * the old list before hooking the new one.
 */
using System;
using System.Collections;
using System.Drawing;
using NMagritte.Descriptions;
using NMagritte.Validation;

namespace NMagritte.Observables
{
    /// <summary>
    /// Shows an aspect path as a list aspect, sending every member to whichever aspect the path
    /// resolves to when the member is called.
    /// </summary>
    public class ListAspectAdapter : IListAspect, IModelAspect, IModel
    {
        private readonly AspectPath aspectPath;
        /// <summary>
        /// Stays null until the first resubscribe finds a target.
        /// </summary>
        private IListAspect subscribedAspect;

        public ListAspectAdapter(AspectPath path)
        {
            this.aspectPath = path;
            // A path change is passed on as a value change, since the target list may now be a
            // different one.
            this.aspectPath.ValueChanged += ResubscribeItemEvents;
            // This is registered after ResubscribeItemEvents, and delegates run in subscription
            // order, so item handlers are already on the new list when ValueChanged listeners run.
            this.aspectPath.ValueChanged += TriggerValueChanged;

            // Item events are subscribed on the current target and moved to the new target
            // whenever the path changes.
            ResubscribeItemEvents();

        }

        public AspectPath AspectPath
        {
            get
            {
                return this.aspectPath;
            }
        }

        private IListAspect TargetAspect
        {
            get
            {
                // When the path is short this is an empty list holder, so list edits do nothing.
                return (IListAspect)this.aspectPath.TargetAspect;
            }
        }

        public object Value
        {
            get
            {
                // Value goes through the path and not through TargetAspect, so a write sets the
                // value at the end of the path.
                return this.aspectPath.Value;
            }
            set
            {
                this.aspectPath.Value = value;
            }
        }

        public string Name
        {
            get
            {
                return this.TargetAspect.Name;
            }
        }

        public object Model
        {
            get
            {
                return this.TargetAspect.Model;
            }
            set
            {
                this.TargetAspect.Model = value;
            }
        }

        public bool IsLoaded
        {
            get
            {
                return this.TargetAspect.IsLoaded;
            }
            set
            {
                this.TargetAspect.IsLoaded = value;
            }
        }

        public event Action ValueChanged;
        public event Action<object> ItemAdded;
        public event Action<object> ItemRemoved;

        /// <summary>
        /// This is public and also serves as the path's change handler, so both outside callers and
        /// path changes raise the same event.
        /// </summary>
        public void TriggerValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged();
            }
        }

        private void TriggerItemRemoved(object obj)
        {
            if (ItemRemoved != null)
            {
                ItemRemoved(obj);
            }
        }

        private void ResubscribeItemEvents()
        {
            IListAspect target = this.TargetAspect;
            // If the path changed but still resolves to the same list, subscribing again would
            // raise each item event twice.
            if (ReferenceEquals(target, this.subscribedAspect))
            {
                return;
            }
            // The old list is unhooked so its later item events no longer reach this adapter's
            // listeners.
            if (this.subscribedAspect != null)
            {
                this.subscribedAspect.ItemAdded -= TriggerItemAdded;
                this.subscribedAspect.ItemRemoved -= TriggerItemRemoved;
            }
            this.subscribedAspect = target;
            // A null target leaves the adapter unsubscribed until a later path change yields a
            // list.
            if (target != null)
            {
                target.ItemAdded += TriggerItemAdded;
                target.ItemRemoved += TriggerItemRemoved;
            }
        }

        private void TriggerItemAdded(object obj)
        {
            if (ItemAdded != null)
            {
                ItemAdded(obj);
            }
        }

        public Image Image
        {
            get
            {
                return this.TargetAspect.Image;
            }
        }

        public bool HasImage()
        {
            return this.TargetAspect.HasImage();
        }

        #region Errors

        public event Action<ValidationFailure> BadValueExists;

        #endregion

        /// <summary>
        /// Dependency subscriptions are made on the target at call time; unlike item events, they
        /// are not moved when the path changes.
        /// </summary>
        public void SubscribeDependentForEvents(IModelAspect dependentAspect, IModelManager manager, IDescription[] path, int pathStart)
        {
            this.TargetAspect.SubscribeDependentForEvents(dependentAspect, manager, path, pathStart);
        }

        public void SubscribeForDependenciesEvents(object model, IModelManager manager, IDescription[] path, int pathStart)
        {
            this.TargetAspect.SubscribeForDependenciesEvents(model, manager, path, pathStart);
        }

        /// <summary>
        /// Edits follow the path, so after a path change the next call goes to the new list.
        /// </summary>
        public void AddItem(object item)
        {
            this.TargetAspect.AddItem(item);
        }

        public void RemoveItem(object item)
        {
            this.TargetAspect.RemoveItem(item);
        }

        public void SetItems(IEnumerable items)
        {
            this.TargetAspect.SetItems(items);
        }

        public void Clear()
        {
            this.TargetAspect.Clear();
        }
    }
}
