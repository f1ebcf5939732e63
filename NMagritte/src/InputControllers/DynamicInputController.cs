/*
 * Controls a reference field whose view holds its own nested container. The view is hidden when
 * the model value is null or when the nested container has no ordered items, and shown otherwise.
 * Its model-update and view-event hooks are empty.
 */
using NMagritte.Observables;
using NMagritte.Descriptions;
using NMagritte.Views;
using System;
using System.Collections;

namespace NMagritte.InputControllers
{
	public class DynamicInputController : ViewInputController<IReferenceDescription, IDynamicView>, IDynamicViewController
	{
		public IViewContainer DynamicContainer
		{
			get
			{
				return View.Container;
			}
		}

		public override System.Collections.ArrayList Selection
		{
			get { throw new System.NotImplementedException(); }
		}

		public override void UnhookModelFull ()
		{
			base.UnhookModelFull ();
			// Releases the nested container's model hooks after the controller's own.
			DynamicContainer.UnhookModel ();
		}
		
		public override IDynamicView CreateViewOn(IViewContainer container)
		{
			return container.DynamicView();
		}

		public override void SubscribeViewEvents()
		{
		}

		public override void UnsubscribeViewEvents()
		{
		}

		public override void UpdateViewStateByModel()
		{
			if (Model.Value == null)
			{
				View.Hide();
				return;
			}
			View.Show();

			if (View.Container.OrderedItems().Count > 0)
			{
				View.Show();
			} else
			{
				View.Hide();
			}
		}

		public override void UpdateModel()
		{
		}
	}
}
