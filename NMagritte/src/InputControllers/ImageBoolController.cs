/*
 * Renders a boolean in a text view and leaves the model unchanged. When the value is true, the
 * view shows the model's image, if it has one, and the description's truth text as tooltip. When
 * it is false, the view shows no image and an empty tooltip.
 */
using System.Collections;
using System.Collections.Generic;
using NMagritte.Descriptions;
using NMagritte.Views;
using System.Drawing;

namespace NMagritte.InputControllers
{
	public class ImageBoolController : ViewInputController<IBoolDescription, ITextView>
	{
		public override System.Collections.ArrayList Selection
		{
			get { throw new System.NotImplementedException(); }
		}

		public override ITextView CreateViewOn(IViewContainer container)
		{
			return container.TextView();
		}

		public override void SubscribeViewEvents()
		{
			
		}

		public override void UnsubscribeViewEvents()
		{
			
		}

		public override void UpdateViewStateByModel()
		{
			List<Image> images = new List<Image>();

			// The model value is unboxed to bool, so a null value throws here.
			if ((bool) Model.Value)
			{
				if (Model.HasImage())
				{
					images.Add(Model.Image);
				}
				View.ToolTip = Description.TruthDisplayString;
			}
			else
			{
				View.ToolTip = "";
			}

			View.Images = images;
		}

		public override void UpdateModel()
		{
			
		}
	}
}
