/*
 * View builder that builds input views over a live model. Its context holds the model, and each
 * child or controller receives the aspect of the current value that the model manager returns.
 * Child builders share the parent's model manager and settings, and detail forms are built through
 * the detail strategy the settings choose. SetUp also registers the context's model with the
 * container, so a container that rebuilds on value changes follows this model.
 */
using System;
using System.Collections.Generic;
using NMagritte.Observables;
using NMagritte.Descriptions;
using NMagritte.BuildStrategies;
using NMagritte.InputControllers;

namespace NMagritte.Views.Builders
{
    public class ModelViewBuilder : ViewBuilder
    {
        public ModelViewBuilder()
        {
            // Each new builder starts with its own commands context. CreateChildForAspect replaces
            // it with the parent's, while CreateChildForEntity keeps the fresh one.
            CommandsContext = new CommandsContext();
        }

        #region IModelViewBuilder Members

        public object ModelValue
        {
            get { return Context.Value; }
        }

        public override IModelManager ModelManager { get; set; }

        public override ICommandsContext CommandsContext { get; set; }

        public override IViewBuilder CreateChildForAspect(IDescription description)
        {
            // The child keeps the descriptions manager created by the base constructor and
            // receives the parent's descriptions and mutators by copying them in.
            var childBuilder = new ModelViewBuilder
            {
                ModelManager = ModelManager,
                Settings = Settings,
            };
            childBuilder.Descriptions.AddRange(Descriptions);
            childBuilder.DescriptionsManager.Mutators.AddRange(DescriptionsManager.Mutators);
            IModelAspect childAspect = ModelManager.GetAspect(ModelValue, description);
            IModelContext childContext = Context.CreateChild(description);
            childContext.Model = childAspect;
            childBuilder.Context = childContext;
            childBuilder.CommandsContext = CommandsContext;
            return childBuilder;
        }

        /// <summary>
        /// Unlike CreateChildForAspect, this shares the parent's descriptions manager object and
        /// wraps the entity in a ValueHolder as the model. It also keeps the parent's path, so the
        /// entity is treated as sitting where the parent's value sits.
        /// </summary>
        public override IViewBuilder CreateChildForEntity(object entity)
        {
            return new ModelViewBuilder
            {
                DescriptionsManager = DescriptionsManager,
                ModelManager = ModelManager,
				Settings = Settings,
                Context = new ModelContext
                {
                    Parent = Context,
                    Path = Context.Path,
                    Model = new ValueHolder(entity)
                }
            }
            ;
        }

        public override Type EntityClass
        {
            // Taken from the runtime type of the current model value, so a null value throws
            // NullReferenceException here.
            get { return Context.Model.Value.GetType(); }
        }

        public override bool ExistsBuildItems()
        {
            return Context.HasValue();
        }

        public override void SetUp(IViewContainer container)
        {
            // Base SetUp may claim the container first; the model is then added as a built item
            // whether or not this builder owns the container.
            base.SetUp(container);
            container.AddBuiltItem(Context.Model);
        }
        #endregion

        public override void SetUpForm(IForm form, IDescription description)
        {
            IBuildStrategy strategy = Settings.StrategyForDetailesOf(description);
            form.Title = description.DisplayName;
            // Building is deferred: the strategy is chosen now but runs only when the form invokes
            // BuildAction with its container.
            form.BuildAction = (container) =>
            {
                strategy.BuildViewBy(this, container);
            };
        }

        public override bool ShowDetailesFormOf(IDescription description, IViewContainer container)
        {
            IForm form = container.CreateForm();
            IBuildStrategy strategy = Settings.StrategyForDetailesOf(description);
            form.Title = description.DisplayName;
            // Builds the form's contents through an activity view. An abort returns false
            // silently, a failure shows its message and returns false, and only a finished build
            // shows the form modally.
            IActivityView view = container.CreateActivityViewOn(() =>
            strategy.BuildViewBy(this, form.BasePanel)
            );
            view.Run();
            if (view.ActivityAborted)
            {
                return false;
            }
            else if (view.ActivityFailure != null)
            {
                container.ShowUserMessageWithSubmit(view.ActivityFailure.Message);
                return false;
            }
            var result = form.ShowModal();
            // Detaches the form's panel from the model after the modal dialog closes, so the
            // closed form no longer reacts to value changes; the dialog's result is then returned.
            form.BasePanel.UnhookModel();
            return result;
        }

        /// <summary>
        /// Gives a controller a child context holding the aspect of the current value, plus the
        /// view settings for the description, which may be null.
        /// </summary>
        public void SetUpPrimitiveController<TAspect>(IViewController controller, IDescription description)
        {
            IModelContext context = Context.CreateChild(description);
            controller.Context = context;
            IModelAspect model = ModelManager.GetAspect(ModelValue, description);
            context.Model = model;
            controller.Settings = Settings.ViewSettingsFor(description);
        }

        /// <summary>
        /// The header builder receives a child context whose model is the aspect of the current
        /// value, and it shares this builder's descriptions manager and settings.
        /// </summary>
        public override IViewBuilder CreateHeaderBuilderFor(IDescription description)
        {
            IModelAspect model = ModelManager.GetAspect(ModelValue, description);
            IModelContext context = Context.CreateChild(description);
            context.Model = model;
            return new HeaderViewBuilder(description.AspectClass)
            {
                DescriptionsManager = DescriptionsManager,
                Settings = Settings,
                Context = context,
            };
        }

        public override IModelContext CreateContextFor(IDescription description)
        {
            IModelContext result = base.CreateContextFor(description);
            // Adds to the base child context the aspect that the model manager returns for the
            // current model value.
            result.Model = ModelManager.GetAspect(Context.Model.Value, description);
            return result;
        }

        protected override IViewController CreateControllerBy(IControllersFactory factory)
        {
            return factory.CreateInputController();
        }
    }
}
