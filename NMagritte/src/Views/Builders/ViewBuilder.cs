/*
 * Base for builders that fill a view container from descriptions of an entity type. BuildViewOn
 * runs a fixed sequence: set up, check for anything to build, build one view per description
 * through the strategy the settings pick, then render. The background variants run that sequence
 * inside an activity view and turn an abort or failure into BuildFailed. The first builder to set
 * up a container becomes its owner, and only the owner renders it, so child builders writing into
 * the same container leave rendering to the builder that started.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NMagritte.Observables;
using NMagritte.Descriptions;
using NMagritte.BuildStrategies;
using NMagritte.InputControllers;

namespace NMagritte.Views.Builders
{
    public abstract class ViewBuilder : IViewBuilder
    {
        #region Fields

        protected Thread workingThread;

        #endregion

        public ViewBuilder()
        {
            DescriptionsManager = new DescriptionsManager();
            Settings = new BuildSettings();
        }

        #region IViewBuilder Members

        public abstract Type EntityClass { get; }

        public IDescriptionsManager DescriptionsManager { get; set; }

        public List<IDescription> Descriptions
        {
            get { return DescriptionsManager.Descriptions; }
            // Reads and writes go through DescriptionsManager, so replacing the manager also
            // replaces this list.
            set { DescriptionsManager.Descriptions = value; }
        }

        public IModelContext Context { get; set; }

        public IBuildSettings Settings { get; set; }

        public abstract IModelManager ModelManager { get; set; }

        public abstract ICommandsContext CommandsContext { get; set; }

        public abstract IViewBuilder CreateChildForAspect(IDescription description);

        public abstract IViewBuilder CreateChildForEntity(object entity);

        public abstract bool ExistsBuildItems();

        public void FilterDescriptionsBy(List<IDescription> descriptions)
        {
            DescriptionsManager.FilterDescriptionsBy(descriptions);
        }

        public bool IsFor(object entity)
        {
            return Context.IsAboutEntity(entity);
        }

        public void BuildViewInBackgroundOn(IViewContainer container)
        {
            // The build itself runs inside the activity view; its outcome is checked only after
            // Run returns.
            IActivityView view = container.CreateActivityViewOn(() => BuildViewOn(container));
            view.Run();
            if (view.ActivityAborted)
            {
                // An aborted build throws without a message, while a failed one first shows the
                // failure's message. ViewContainer.ShowDetailesFor catches BuildFailed and reports
                // false.
                throw new BuildFailed();
            }
            else if (view.ActivityFailure != null)
            {
                container.ShowUserMessageWithSubmit(view.ActivityFailure.Message);
                throw new BuildFailed();
            }
        }

        public void BuildViewSilentInBackgroundOn(IViewContainer container)
        {
            // Same checks as the visible variant, but the activity view comes from
            // CreateSilentActivityViewOn; a failure message is still shown.
            IActivityView view = container.CreateSilentActivityViewOn(() => BuildViewOn(container));
            view.Run();
            if (view.ActivityAborted)
            {
                throw new BuildFailed();
            }
            else if (view.ActivityFailure != null)
            {
                container.ShowUserMessageWithSubmit(view.ActivityFailure.Message);
                throw new BuildFailed();
            }
        }

        public virtual void BuildViewOn(IViewContainer container)
        {
            SetUp(container);
            // Set up runs before this check, so even with nothing to build the container gets its
            // builder and, with ModelViewBuilder, its built model item.
            if (!ExistsBuildItems())
            {
                return;
            }
            BuildItemsOn(container);
            Render(container);
        }

        public abstract IViewBuilder CreateHeaderBuilderFor(IDescription description);

        public virtual void SetUp(IViewContainer container)
        {
            // Keeps an existing owner, so a child builder building into its parent's container
            // does not take it over; the Render check below then skips the child.
            if (!container.HasBuilder())
            {
                container.Builder = this;
            }
        }

        public virtual void BuildItemsOn(IViewContainer container)
        {
            IItemsStructure itemsStructure = container.ItemsStructure;
            // The descriptions manager decides which descriptions are visited, given the entity
            // type and the container's items structure; each one becomes a view through
            // BuildViewOf.
            DescriptionsManager.ForEachDescriptionOf(EntityClass, itemsStructure, (description) => BuildViewOf(description, container));
        }

        public virtual void BuildViewOf(IDescription description, IViewContainer container)
        {
            // Strategy lookup order, as BuildSettings implements it: registered strategies first,
            // then the description's preferred strategy for this container.
            Settings.StrategyFor(description, container).BuildViewBy(this, container);
        }

        public virtual void Render(IViewContainer container)
        {
            if (container.IsBuiltBy(this))
            {
                container.Render();
            }
        }

        public abstract bool ShowDetailesFormOf(IDescription description, IViewContainer container);

        public abstract void SetUpForm(IForm form, IDescription description);

        public IViewController CreateControllerOf(IDescription description, IControllersFactory factory)
        {
            // The subclass chooses the controller kind, input or header. Context, owning builder
            // and view settings, which may be null, are then filled in the same way for both.
            var controller = CreateControllerBy(factory);
            controller.Context = CreateContextFor(description);
            controller.Builder = this;
            controller.Settings = Settings.ViewSettingsFor(description);
            return controller;
        }

        protected abstract IViewController CreateControllerBy(IControllersFactory factory);

        public virtual IModelContext CreateContextFor(IDescription description)
        {
            return Context.CreateChild(description);
        }

        #endregion
    }
}
