/*
 * Base container that holds item controllers, lazily created group panels and dependent
 * containers, and links them to the builder that owns it. Items start with a NullItemsStructure,
 * so every description is accepted and items render in insertion order until another structure is
 * set. Render draws items, then group panels, then dependents, and ShowDetailesFor opens modal
 * detail forms through the builder. Widget creation, forms, messages and activity views are left
 * to the platform subclass.
 */
using System;
using System.Collections.Generic;
using NMagritte.InputControllers;
using NMagritte.Observables;
using NMagritte.Descriptions;
using NMagritte.Views.Builders;
using System.Drawing;

namespace NMagritte.Views
{
    public abstract class ViewContainer : IViewContainer
    {
        public ViewContainer()
        {
            Items = new List<IViewController>();
            ItemsStructure = new NullItemsStructure();
            DependentContainers = new List<IViewContainer>();
            Groups = new Dictionary<AspectsGroup, IViewContainer>();
        }

        public IViewBuilder Builder { get; set; }

        public List<IViewContainer> DependentContainers { get; set; }
        public void AddDependent(IViewContainer container)
        {
            DependentContainers.Add(container);
        }

        public List<IViewController> Items { get; set; }
        public IItemsStructure ItemsStructure { get; set; }

        public List<IDescription> GetRequiredItems()
        {
            // Returns a fresh empty list on each call.
            return new List<IDescription>();
        }

        public virtual bool NeedsInlining()
        {
            return false;
        }

        public bool Presents(object entity)
        {
            // Asks the owning builder whether its context is about the entity, so Builder must
            // already be set.
            return Builder.IsFor(entity);
        }

        public void Add(IViewController controller)
        {
            Items.Add(controller);
            // The back-reference is set here, so every added controller knows its container.
            controller.ViewContainer = this;
        }

        public virtual List<IViewController> OrderedItems()
        {
            return ItemsStructure.OrderItems(Items);
        }

        public bool IsBuiltBy(IViewBuilder aBuilder)
        {
            return Builder == aBuilder;
        }

        public bool HasBuilder()
        {
            return Builder != null;
        }
        public virtual void Render()
        {
            // Order follows ItemsStructure; TableRow overrides OrderedItems to follow its header
            // columns instead.
            OrderedItems().ForEach((each) =>
            {
                try
                {
                    each.RenderView();
                }
                catch (Exception exc)
                {
                    throw exc;
                }
            });
            // Group panels render after this container's own items, in the dictionary's
            // enumeration order, and dependent containers render last.
            foreach (var eachGroup in Groups.Values)
            {
                eachGroup.Render();
            }
            DependentContainers.ForEach((each) =>
            {
                each.Render();
            });
        }

        public int NodeLevel { get; set; }
        public IDescription NodesLevelAspect { get; set; }

        public Dictionary<AspectsGroup, IViewContainer> Groups { get; set; }

        public bool ShowDetailesFor(IDescription description)
        {
            // Delegates to the builder. ModelViewBuilder builds a detail form on the current model
            // and returns the modal result, or false on abort or failure.
            return Builder.ShowDetailesFormOf(description, this);
        }

        public bool ShowDetailesFor(object entity, IDescription description)
        {
            // The child builder wraps the entity and starts with the parent's path, which is then
            // replaced by the given description.
            IViewBuilder builder = Builder.CreateChildForEntity(entity);
            builder.Context.Path = description;
            IForm form = CreateForm();
            form.Title = description.DisplayName;
            try
            {
                // BuildViewInBackgroundOn has already shown any failure message, so a BuildFailed
                // only needs to skip the form and report false.
                builder.BuildViewInBackgroundOn(form.BasePanel);
            }
            catch (BuildFailed)
            {
                return false;
            }
            var result = form.ShowModal();
            // Unhooked after the dialog closes, so the closed form's views stop following the
            // entity.
            form.BasePanel.UnhookModel();
            return result;
        }

        public virtual IViewContainer PanelForGroup(AspectsGroup group)
        {
            IViewContainer result;
            // One panel per group, created on first request through GroupPanelWithTitle and reused
            // afterwards; ModelViewContainer.Reset clears this cache.
            if (Groups.TryGetValue(group, out result))
            {
                return result;
            }
            result = GroupPanelWithTitle(group.Name);
            Groups.Add(group, result);
            return result;
        }

        public abstract void Delete();
        public abstract void UnhookModel();
        public abstract bool ShowUserMessageWithSubmit(string message);

        public abstract IActivityView CreateActivityViewOn(Action action);
        public abstract IActivityView CreateSilentActivityViewOn(Action action);

        public abstract bool IsVisible { set; }
        public abstract Color BackColor { get; set; }

        public abstract void AddBuiltItem(IModel aspect);
        public abstract void ResetBackColor();

		#region IBuilderGUIAdapter interface members
        public abstract ITextView TextView();
        public abstract ITextView ImageView();
        public abstract ITextView NumberView();
        public abstract ITextView RichTextView();
        public abstract IDateView DateView();
        public abstract ICheckBoxView CheckBoxView();
        public abstract IComboBoxView ComboBoxView();
        public abstract ITable Table();
        public abstract IDynamicView DynamicView();
        public abstract IButtonView CommandView();
        public abstract IForm CreateForm();
        public abstract string RequestFile();
        #endregion

        public abstract IViewContainer GroupPanelWithTitle(string title);

        public abstract IForm CreateForm(bool forSingleItem);
    }
}
