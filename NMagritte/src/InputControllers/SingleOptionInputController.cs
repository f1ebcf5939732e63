/*
 * Presents one option of a description as a checkbox whose text is the option's name. Checked
 * means the model holds the option, and unchecked sets the model to null. When the model already
 * holds some other value, that value becomes the option shown.
 */
using NMagritte.Observables;
using NMagritte.Descriptions;
using NMagritte.Views;

namespace NMagritte.InputControllers
{
	public class SingleOptionInputController : ReferencePreviewController<ISingleOptionDescription, ICheckBoxView>
	{
		private IModelAspect optionAspect;
		private object optionValue;

		public object OptionValue
		{
			get
			{
				// On first read, the option is the model's current value, or the description's
				// Option when the model is null. It stays cached until set.
				if (optionValue == null) optionValue = Model.Value == null ? Description.Option : Model.Value;
				return optionValue;
			}
			set { optionValue = value; }
		}

		public IModelAspect OptionAspect
		{
			get
			{
				if (optionAspect == null) UpdateOptionAspect();
				return optionAspect;
			}
			set { optionAspect = value; }
		}


		public override void HookupModel()
		{
			base.HookupModel();
			OptionAspect.ValueChanged += UpdateOptionName;
		}

		public override void UnhookModel()
		{
			base.UnhookModel();
			if (OptionAspect == null) return;
			OptionAspect.ValueChanged -= UpdateOptionName;
		}

		public override ICheckBoxView CreateViewOn(IViewContainer container)
		{
			return container.CheckBoxView();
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
			View.Value = (Model.Value != null);

			// A checked box whose model value differs from the cached option adopts that value and
			// looks up its name aspect again.
			if (View.Value && !Model.Value.Equals(OptionValue))
			{
				OptionValue = Model.Value;
				UpdateOptionAspect();
			}

			UpdateOptionName();
		}

		public virtual void UpdateOptionAspect()
		{
			OptionAspect = ModelManager.GetAspect(OptionValue, ModelName);
		}

		public virtual void UpdateOptionName()
		{
			View.Text = (string) OptionAspect.Value;
		}

		public override void UpdateModel()
		{
			if (View.Value) Model.Value = OptionValue; else Model.Value = null;
		}
	}
}
