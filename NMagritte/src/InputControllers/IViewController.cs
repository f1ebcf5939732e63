/*
 * Controls one aspect's view. It carries the model context, builder, container and settings it
 * works with, hands out and renders its view, and exposes its selection. Callers hook navigation
 * and user requests by passing actions.
 */
using System;
using System.Collections;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Observables;

namespace NMagritte.InputControllers
{
    public interface IViewController
    {
        int TitleWidth { get; set; }
        IModelContext Context { get; set; }
        IViewBuilder Builder { get; set; }
        IViewContainer ViewContainer { get; set; }
        IViewSettings Settings { get; set; }
        bool HeaderVisible { set; }
        bool NeedsDetailes { set; }
        ArrayList Selection { get; }
        IView GetView();
        void RenderView();
        void NavigateBy(Action<object> action);
        void UnhookModelFull();
        void WhenUserRequestDo(Action<object> action);
    }
}
