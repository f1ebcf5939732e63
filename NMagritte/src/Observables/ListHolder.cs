/*
 * Standalone list aspect that holds a fixed collection and is attached to no model or description:
 * add, remove, set and clear do nothing and no events are raised. AspectPath returns one holding
 * an empty list when its chain of aspects is incomplete.
 */
using System;
using System.Collections;
using System.Drawing;
using NMagritte.Descriptions;
using NMagritte.Validation;

namespace NMagritte.Observables
{
    public class ListHolder : IListAspect, IModelAspect, IModel
    {
        #region IListAspect implementation

        public ListHolder(ICollection list)
        {
            this.Value = list;
        }

        /// <summary>
        /// Plain stored value; assigning it raises no event.
        /// </summary>
        public object Value { get; set; }
        public event Action<ValidationFailure> BadValueExists;

        public event Action ValueChanged;

        public void AddItem(object item)
        {
        }

        public event Action<object> ItemAdded;
        public event Action<object> ItemRemoved;

        public void RemoveItem(object item)
        {
        }

        public void SetItems(IEnumerable items)
        {
        }

        public void Clear()
        {
        }

        #endregion

        /// <summary>
        /// Fixed name, as there is no description to take one from.
        /// </summary>
        public string Name
        {
            get
            {
                return "unknown";
            }
        }

        public object Model { get; set; }

        public bool IsLoaded { get; set; }

        public Image Image
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Never has an image, matching the null Image.
        /// </summary>
        public bool HasImage()
        {
            return false;
        }

        #region IModelAspect implementation

        public void SubscribeDependentForEvents(IModelAspect dependentAspect, IModelManager manager, IDescription[] path, int pathStart)
        {
            throw new NotImplementedException();
        }

        #endregion


        #region IModel implementation
        public void TriggerValueChanged()
        {
            throw new NotImplementedException();
        }
        #endregion


        /// <summary>
        /// Has no dependencies to follow, so subscription does nothing.
        /// </summary>
        public void SubscribeForDependenciesEvents(object model, IModelManager manager, IDescription[] path, int pathStart)
        {
        }
    }
}
