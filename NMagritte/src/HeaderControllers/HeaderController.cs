/*
 * Base for controllers that render a column header rather than edit a value. RenderView creates
 * the view through the subclass, sets its title and read-only state from the description at
 * Context.Path, then renders it. Model hooks, navigation, user actions, selection and title width
 * do nothing here. Selection is always a new empty list, and TitleWidth always reads 0.
 */
using System;
using System.Collections;
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.HeaderControllers
{
    public abstract class HeaderController<TView> : IViewController where TView : IView
    {
        public abstract TView CreateView();

        public IDescription Description
        {
            get
            {
                // Description is read from Context on every access, so Context must be set before
                // RenderView.
                return Context.Path;
            }
        }

        public IViewBuilder Builder { get; set; }

        public IViewContainer ViewContainer { get; set; }

        public TView View { get; set; }

        public int TitleWidth
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public IViewSettings Settings { get; set; }

        public IModelContext Context { get; set; }

        public bool HeaderVisible { get; set; }

        public bool NeedsDetailes
        {
            set
            {
            }
        }

        public ArrayList Selection
        {
            get
            {
                return new ArrayList();
            }
        }

        public void UnhookModelFull()
        {
        }

        public void RenderView()
        {
            // Each call creates a fresh view and replaces the one held in View.
            View = CreateView();
            SetUpView(View);
            View.Render();
        }

        public void NavigateBy(Action<object> action)
        {
        }

        public void WhenUserRequestDo(Action<object> action)
        {
        }

        public virtual void SetUpView(TView view)
        {
            view.Title = Description.DisplayName;
            view.IsReadOnly = Description.IsReadOnly;
        }

        public IView GetView()
        {
            return View;
        }
    }
}
