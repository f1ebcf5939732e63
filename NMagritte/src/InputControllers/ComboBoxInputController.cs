/*
 * Drives a combo box view from a multiple-option description: the option list is read from the
 * model context, each option is turned into a display string through its model aspect, and the
 * user's pick is written back to the model. UpdateViewStateByModel rebuilds OptionValues first and
 * OptionAspects second from it, so the view's item indexes line up with OptionValues, which
 * UpdateModel then indexes with the view's selected index. Changes to the option list, to its
 * items and to the option aspects all lead to HandleModelChange, which refreshes the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Views;

namespace NMagritte.InputControllers
{
    public class ComboBoxInputController
        : ReferencePreviewController<IMultipleOptionDescription, IComboBoxView>
    {
        #region Instance variables

        #region references
        /// <summary>
        /// Lazily filled by the Options getter from the description and the current context.
        /// </summary>
        private IListAspect options;
        private List<IModelAspect> optionAspects;
        #endregion

        #endregion

        #region Constructing

        public ComboBoxInputController()
        {
            this.OptionAspects = new List<IModelAspect>();
        }

        #endregion

        #region Accessing
        public IListAspect Options
        {
            get
            {
                if (this.options == null)
                {
                    // Fetched on first access only; later reads reuse the same list aspect, so
                    // hook and unhook attach to and detach from one object.
                    this.options = Description.GetOptionsIn(Context, this.ModelManager);
                }
                return this.options;
            }
            set
            {
                this.options = value;
            }
        }

        /// <summary>
        /// Snapshot of the option values, in the order shown in the view; rebuilt by
        /// UpdateOptionValues.
        /// </summary>
        public ArrayList OptionValues
        {
            get;
            set;
        }

        /// <summary>
        /// Model aspects that give each option's display text, one per entry of OptionValues and in
        /// the same order.
        /// </summary>
        public List<IModelAspect> OptionAspects
        {
            get
            {
                // Rebuilds only when the list is null; the constructor sets an empty list, so this
                // branch runs only after the setter is given null.
                if (this.optionAspects == null)
                    this.UpdateOptionAspects();
                return this.optionAspects;
            }
            set
            {
                this.optionAspects = value;
            }
        }

        /// <summary>
        /// Index into OptionValues of the entry equal to the model value, or -1 when none matches.
        /// </summary>
        public int SelectedItem
        {
            get;
            set;
        }
        #endregion

        #region Presenter Protocol

        public override void HookupModel()
        {
            base.HookupModel();
            this.Options.ValueChanged += HandleModelChange;
            this.Options.ItemAdded += HandleOptionChanges;
            this.Options.ItemRemoved += HandleOptionChanges;
            this.HookupOptionAspects();
        }

        public override void UnhookModel()
        {
            base.UnhookModel();
            this.Options.ValueChanged -= HandleModelChange;
            this.Options.ItemAdded -= HandleOptionChanges;
            this.Options.ItemRemoved -= HandleOptionChanges;
            this.UnhookOptionAspects();
        }

        /// <summary>
        /// Item-level additions and removals refresh the whole view; the item itself is not used.
        /// </summary>
        public void HandleOptionChanges(object item)
        {
            HandleModelChange();
        }

        public virtual void HookupOptionAspects()
        {
            this.OptionAspects.ForEach(each =>
            {
                each.ValueChanged += HandleModelChange;
            });
        }

        public virtual void UnhookOptionAspects()
        {
            this.OptionAspects.ForEach(each => each.ValueChanged -= HandleModelChange);
        }

        public override IComboBoxView CreateViewOn(IViewContainer container)
        {
            return container.ComboBoxView();
        }

        public override void SetUpView()
        {
            base.SetUpView();
            // A description that is not required gets an extra none item, labelled with the
            // description's empty value name, so the user can clear the choice.
            this.View.HasNoneItem = !Description.IsRequired;
            this.View.NoneValue = Description.EmptyValueName;
        }

        public override void SubscribeViewEvents()
        {
            this.View.SelectionChanged += HandleViewStateChange;
        }

        public override void UnsubscribeViewEvents()
        {
            this.View.SelectionChanged -= HandleViewStateChange;
        }

        public override void UpdateViewStateByModel()
        {
            // Order matters: option aspects and SelectedItem are derived from the freshly built
            // OptionValues. Each aspect value must be null, shown as an empty string, or a string,
            // since it is cast.
            this.UpdateOptionValues();
            this.UpdateOptionAspects();
            List<string> items = new List<string>();
            this.OptionAspects.ForEach(each =>
            {
                object val = each.Value ?? "";
                items.Add((string)val);
            });
            this.View.Items = items;
            this.View.SelectedIndex = this.SelectedItem;
        }

        public virtual void UpdateOptionValues()
        {
            // Copies the current options into a new list so the reordering below does not touch
            // the option aspect's own collection; Options.Value must be an ICollection.
            this.OptionValues = new ArrayList((ICollection)this.Options.Value);
            // Check if Value is present in the options list and move Model value to the last
            // position so it will be used in case we don't find the exact object.
            if (this.Model.Value != null)
            {
                object currentOption = null;
                foreach (object option in this.OptionValues)
                {
                    if (Description.CompareValues(option, this.Model.Value))
                    {
                        currentOption = option;
                        break;
                    }
                }
                // Example: options [A, B, C] and a model value M that CompareValues treats as
                // matching B give [A, C, M], so M itself becomes a selectable entry and
                // UpdateOptionAspects selects index 2.
                if (currentOption != null)
                {
                    this.OptionValues.Remove(currentOption);
                    this.OptionValues.Add(this.Model.Value);
                }
                else if (this.OptionValues.Count > 0)
                {
                    // No option matches, so the model moves to the first option; options [A, B]
                    // set it to A.
                    this.Model.Value = this.OptionValues[0];
                }
                else
                {
                    // With no options at all the model is cleared.
                    this.Model.Value = null;
                }
            }
            else if (Description.IsRequired && this.OptionValues.Count > 0)
            {
                // A null model stays null unless the description is required and some option
                // exists, in which case the first option is picked.
                this.Model.Value = this.OptionValues[0];
            }
        }

        public virtual void UpdateOptionAspects()
        {
            // Starts unselected and stays -1 if no option Equals the model value.
            this.SelectedItem = -1;
            this.OptionAspects = new List<IModelAspect>();
            this.OptionAspects = new List<IModelAspect>(this.OptionValues.Count);
            int i = 0;
            foreach (object option in this.OptionValues)
            {
                // Display aspect of this option under the ModelName description, fetched through
                // ModelManager.
                IModelAspect modelAspect = this.ModelManager.GetAspect(option, this.ModelName);
                // Selection uses Equals here rather than CompareValues; UpdateOptionValues has
                // already put the model value itself into the list when a match was found.
                if (option.Equals(this.Model.Value))
                {
                    this.SelectedItem = i;
                }
                i++;
                this.OptionAspects.Add(modelAspect);
            }
        }

        public override void UpdateModel()
        {
            // The view index maps straight into OptionValues because the view's items were built
            // from it in the same order; -1 means the none item or no selection and clears the
            // model.
            this.SelectedItem = this.View.SelectedIndex;
            if (this.SelectedItem >= 0)
            {
                Model.Value = OptionValues[SelectedItem];
            }
            else
            {
                Model.Value = null;
            }
        }
        #endregion
    }
}
