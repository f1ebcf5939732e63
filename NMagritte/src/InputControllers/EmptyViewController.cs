/*
 * A view controller that only wraps a view it is given. Rendering and GetView go to that view,
 * while title width, header and details settings, navigation and user-request callbacks are
 * accepted and ignored.
 */
using System;
using System.Collections;
using NMagritte.Views;
using NMagritte.Descriptions;
using NMagritte.Views.Builders;
using NMagritte.Observables;

namespace NMagritte.InputControllers
{
	public class EmptyViewController : IViewController
	{
		public EmptyViewController(IView view)
		{
			View = view;
		}

		public IView View { get; set; }

		public IViewBuilder Builder { get; set; }

		public IViewContainer ViewContainer { get; set; }

		public int TitleWidth
		{
			// Always reports zero width, and assignments are dropped.
			get { return 0; }
			set { }
		}

		public IViewSettings Settings { get; set; }
		public IModelContext Context { get; set; }

		public bool HeaderVisible
		{
			set { }
		}

		public bool NeedsDetailes
		{
			set { }
		}


		public ArrayList Selection
		{
			get { throw new NotImplementedException(); }
		}



		public IView GetView()
		{
			return View;
		}

		public void UnhookModelFull()
		{
		}

		public void RenderView()
		{
			// Needs a view set through the constructor or View, or this throws.
			View.Render();
		}

		public void NavigateBy(Action<object> action)
		{
		}

		public void WhenUserRequestDo(Action<object> action)
		{
		}
	}
}
