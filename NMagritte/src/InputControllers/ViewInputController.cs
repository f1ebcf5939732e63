/*
 * Base for controllers that bind one model aspect to one view. RenderView sets up the view from
 * the description, fills it from the settings and the model, and renders it. Only then does it
 * subscribe to model and view events. After that, changes flow both ways: a model change refreshes
 * the view, and a view change updates the model. Each update runs inside BeDeafWhen so it does not
 * echo back. The description and the model both come from Context, which must be set before use.
 */
using System;
using System.Collections;
using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.InputControllers
{
    /// <summary>
    /// Shorthand for controllers whose model is a plain IModelAspect.
    /// </summary>
    public abstract class ViewInputController<TDescription, TView> : ViewInputController<TDescription, IModelAspect, TView>
        where TDescription : IDescription
        where TView : IView
    {
    }

    public abstract class ViewInputController<TDescription, TModel, TView> : IViewController
        where TDescription : IDescription
        where TModel : IModelAspect
        where TView : IView
    {
        private TView view;

        protected ViewInputController()
        {
            // Details are off unless a subclass or caller turns them on.
            NeedsDetailes = false;
        }

        public abstract ArrayList Selection { get; }

        public abstract TView CreateViewOn(IViewContainer container);

        public abstract void SubscribeViewEvents();

        public abstract void UnsubscribeViewEvents();

        public abstract void UpdateViewStateByModel();

        public abstract void UpdateModel();

        public TView View
        {
            get
            {
                // Created lazily on first access. It goes inside the group's panel when the
                // description has a group, and into the main container otherwise.
                if (view == null)
                {
                    var container = ViewContainer;
                    if (Description.Group != null)
                    {
                        container = ViewContainer.PanelForGroup(Description.Group);
                    }
                    view = CreateViewOn(container);
                }
                return view;
            }
            set
            {
                view = value;
            }
        }

        public bool HeaderVisible { get; set; }

        public bool NeedsDetailes { get; set; }

        public IView GetView()
        {
            return View;
        }

        public IViewBuilder Builder { get; set; }

        public IViewContainer ViewContainer { get; set; }

        public IViewSettings Settings { get; set; }

        public IModelContext Context { get; set; }

        public IModelManager ModelManager
        {
            get
            {
                return Builder.ModelManager;
            }
        }

        public IDescriptionsManager DescriptionsManager
        {
            get
            {
                return Builder.DescriptionsManager;
            }
        }

        public TDescription Description
        {
            get
            {
                return (TDescription)Context.Path;
            }
        }

        public TModel Model
        {
            get
            {
                return (TModel)Context.Model;
            }
        }

        public int TitleWidth
        {
            get
            {
                // Reading or writing the title width creates the view if it does not exist yet.
                return View.TitleWidth;
            }
            set
            {
                View.TitleWidth = value;
            }
        }

        public virtual bool IsAlwaysReadOnly()
        {
            return false;
        }

        public virtual void HookupModel()
        {
            Model.ValueChanged += HandleModelChange;
        }

        public virtual void UnhookModel()
        {
            Model.ValueChanged -= HandleModelChange;
        }

        public virtual void UnhookModelFull()
        {
            UnhookModel();
        }

        public virtual void RenderView()
        {
            SetUpView();
            UpdateViewState();
            View.Render();
            // Events are hooked after the first fill, so filling the view does not trigger
            // UpdateModel.
            HookupModel();
            SubscribeViewEvents();
        }

        public virtual void NavigateBy(Action<object> action)
        {
        }

        public virtual void WhenUserRequestDo(Action<object> action)
        {
        }

        public virtual void SetUpView()
        {
            var currentView = View;
            currentView.Title = Description.DisplayName;
            // A read-only field is never marked required, even if the description says it is.
            currentView.IsRequired = !Description.IsReadOnly && Description.IsRequired;
            currentView.IsReadOnly = IsAlwaysReadOnly() || Description.IsReadOnly;
            if (Description.IsSecret)
            {
                currentView.BeSecret();
            }
        }

        public virtual void HandleModelChange()
        {
            BeDeafWhen(ChangeViewState);
        }

        public virtual void HandleViewStateChange()
        {
            BeDeafWhen(UpdateModel);
        }

        public virtual void ChangeViewState()
        {
            UpdateViewState();
        }

        public virtual void UpdateViewState()
        {
            // Settings are applied before the model value on every view update.
            UpdateViewStateBySettings();
            UpdateViewStateByModel();
        }

        public virtual void UpdateViewStateBySettings()
        {
            if (Settings != null)
            {
                // Passes Model.Model, the object behind the aspect, rather than the aspect itself.
                Settings.SetUp(this, Model.Model);
            }
        }

        public virtual void BeDeafWhen(Views.Action action)
        {
            // Listeners are removed for the duration of the action and restored in finally, even
            // if the action throws. For example, UpdateModel sets Model.Value, which would
            // otherwise raise ValueChanged and rewrite the view mid-edit.
            UnhookModel();
            UnsubscribeViewEvents();
            try
            {
                action();
            }
            finally
            {
                HookupModel();
                SubscribeViewEvents();
            }
        }
    }
}
