/*
 * Base user control for views bound to an IModel. Assigning Model unsubscribes the old model and
 * the nested views, subscribes to the new model and refreshes the controls at once. Model changes
 * reach UpdateInterface through ModelValueChanged. Two flags keep an edit the view pushes into the
 * model from echoing back into the controls, and the reverse. Validity checks and unhooking walk
 * the control tree, letting each nested view handle its own subtree.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using MultilingualSupport;

using MVP.Observables;
using MVP.TextPrinters;

namespace MVP.Views
{
    public class View : UserControl
    {
        protected IModel model;
        protected bool modelChanging = false;
        protected bool interfaceUpdating = false;
        private TextPrinter textPrinter;

        public View()
        {
            // Set first so PrintModelValue always finds a printer; the setter refuses null later.
            TextPrinter = new BasicPrinter();
            MultilingualManager.Current.Hook(this);
        }

        /// <summary>
        /// Hidden keeps the designer from writing Model and TextPrinter into the generated layout
        /// code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IModel Model
        {
            get
            {
                return model;
            }

            set
            {
                if (value == null)
                    return;

                if (model != null)
                    UnhookModel();
                model = value;
                HookupModel();
                
                // Refreshes right away so the controls show the new model without waiting for a
                // change event.
                ModelValueChanged();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TextPrinter TextPrinter
        {
            get
            {
                return textPrinter;
            }

            set
            {
                if (value == null)
                    return;
                
                textPrinter = value;
            }
        }

        protected void DoModelChange(Action action)
        {
            // Control events raised while UpdateInterface fills the controls are ignored, so
            // filling a control does not write back into the model.
            if (interfaceUpdating)
                return;

            modelChanging = true;
            
            try
            {
                action();
            }
            finally
            {
                // Cleared in finally so an exception in the action does not leave the view
                // refusing later updates.
                modelChanging = false;
            }
        }

        protected void DoInterfaceUpdate(Action action)
        {
            // Skips the refresh the model's own ValueChanged would trigger while the view is the
            // one changing it.
            if (modelChanging)
                return;

            interfaceUpdating = true;

            try
            {
                action();
            }
            finally
            {
                interfaceUpdating = false;
            }
        }

        public void WithModel<TEntity>(Action<Model<TEntity>> action)
        {
            // The cast throws InvalidCastException if the model is not a Model<TEntity>.
            action((Model<TEntity>)model);
        }

        public string PrintModelValue()
        {
            return TextPrinter.PrintString(model.ValueObject);
        }

        public virtual bool HasValidValue()
        {
            return IsAllControlsHasValidValue(Controls);
        }

        bool IsAllControlsHasValidValue(Control.ControlCollection controls)
        {
            foreach(Control control in controls)
            {
                // a nested view checks its own validity rule
                if (control is View)
                {
                    if ((control as View).HasValidValue())
                        continue;
                    return false;
                }
                
                if (!IsAllControlsHasValidValue(control.Controls))
                    return false;
            }
            
            return true;
        }

        public virtual void UpdateInterface()
        {
        }

        protected void ModelValueChanged()
        {
            DoInterfaceUpdate(UpdateInterface);
        }
        
        protected virtual void HookupModel()
        {
            model.ValueChanged += ModelValueChanged;
        }

        public virtual void UnhookModel()
        {
            // With no model set, nested views are not unhooked either.
            if (model == null)
                return;
            
            model.ValueChanged -= ModelValueChanged;
            
            UnhookViewsIn(Controls);
        }

        /// <summary>
        /// Plain containers are searched for nested views too, as in IsAllControlsHasValidValue,
        /// since designer layouts put the inputs in panels.
        /// </summary>
        void UnhookViewsIn(Control.ControlCollection controls)
        {
            foreach (Control item in controls)
            {
                if (item is View)
                    ((View)item).UnhookModel();
                else
                    UnhookViewsIn(item.Controls);
            }
        }
    }
}
