/*
 * Binds a date model to a date view made by the container. The view's ValueChanged goes to the
 * base change handler, and the value is copied between model and view in either direction.
 */
using System;
using NMagritte.Descriptions;
using NMagritte.Views;

namespace NMagritte.InputControllers
{
	public class DateInputController : ViewInputController<IDateDescription, IDateView>
	{
		public override System.Collections.ArrayList Selection
		{
			get { throw new System.NotImplementedException(); }
		}

		public override IDateView CreateViewOn(IViewContainer container)
		{
			return container.DateView();
		}

		public override void SubscribeViewEvents()
		{
			View.ValueChanged += HandleViewStateChange;
		}

		public override void UnsubscribeViewEvents()
		{
			View.ValueChanged -= HandleViewStateChange;
		}

		public override void UpdateViewStateByModel()
		{
			// A null or non-DateTime model value throws on this cast.
			View.Value = (DateTime) Model.Value;
		}

		public override void UpdateModel()
		{
			Model.Value = View.Value;
		}
	}
}
