/*
 * Observable binding of one description to one model object: reads and writes go through the
 * description, and ValueChanged is raised only on a real change. It also links dependent aspects
 * along a path of descriptions, so a dependent aspect is notified when a value on that path
 * changes. The non-generic ModelAspect is this class over plain IDescription.
 */
using System;
using System.Drawing;
using NMagritte.Descriptions;
using NMagritte.Validation;

namespace NMagritte.Observables
{
    public class ModelAspect : ModelAspect<IDescription>
    {
        public ModelAspect(object model, IDescription aDescription) : base(model, aDescription)
        {
        }
    }

    public class ModelAspect<TDescription> : IModelAspect where TDescription : IDescription
    {
        private bool isLoaded;

        public event Action ValueChanged;

        public event Action<ValidationFailure> BadValueExists;
        public event Action SubmitRequested;

        public ModelAspect(object model, TDescription aDescription)
        {
            this.Model = model;
            this.Description = aDescription;
        }

        public object Model { get; set; }

        public TDescription Description { get; private set; }

        public object GetModel()
        {
            return this.Model;
        }

        public object Value
        {

            get
            {
                return this.Description.ValueOf(this.Model);
            }
            set
            {
                // Setting an equal value does nothing and fires no event; value "a" set to "a", or
                // null set to null, is ignored, with the comparison made by Equals of the new
                // value.
                if (value == null)
                {
                    if (Value == null)
                        return;
                }
                else if (value.Equals(Value))
                    return;

                Description.SetValueOf(Model, value);
                TriggerValueChanged();
            }
        }

        public string Name
        {
            get
            {
                return Description.Name;
            }
        }

        public Image Image
        {
            get
            {
                return Description.ImageFor(Model);
            }
        }

        public bool IsLoaded
        {
            get
            {
                // Virtual aspects have nothing to load, so they always count as loaded.
                if (Description.IsVirtual)
                    return true;

                return isLoaded;
            }
            set
            {
                isLoaded = value;
            }
        }

        /// <summary>
        /// Refreshes the dependent on this aspect's changes and continues the walk from this
        /// aspect's current value at the next path step.
        /// </summary>
        public virtual void SubscribeDependentForEvents(IModelAspect dependentAspect, IModelManager manager, IDescription[] path, int pathStart)
        {
            this.ValueChanged += dependentAspect.TriggerValueChanged;
            dependentAspect.SubscribeForDependenciesEvents(this.Value, manager, path, pathStart + 1);
        }

        /// <summary>
        /// Example: dependent D and path [customer, name] called as
        /// D.SubscribeForDependenciesEvents(order, m, path, 0) hook D to the order's customer
        /// aspect, then to that customer's name aspect at step 1, and stop at step 2.
        /// </summary>
        public void SubscribeForDependenciesEvents(object dependency, IModelManager manager, IDescription[] path, int pathStart)
        {
            if (pathStart >= path.Length)
            {
                return;
            }
            IDescription optionDescription = path[pathStart];
            manager.GetAspect(dependency, optionDescription).SubscribeDependentForEvents(this, manager, path, pathStart);
        }

        public bool HasImage()
        {
            return Description.IsModelHasImage();
        }

        public void TriggerValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged();
            }
        }

        /// <summary>
        /// Protected so subclasses can report validation failures to BadValueExists listeners.
        /// </summary>
        protected void TriggerBadValueExists(ValidationFailure causes)
        {
            if (BadValueExists != null)
            {
                BadValueExists(causes);
            }
        }

        private void TriggerSubmitRequested()
        {
            if (SubmitRequested != null)
            {
                SubmitRequested();
            }
        }

    }
}
