/*
 * Shows a single reference read-only, as a text and tooltip that name the referenced object. On
 * each view update, the name aspect of the currently referenced object is looked up. The label
 * then shows its value, or the description's empty-value text when nothing is referenced.
 */
using NMagritte.Observables;
using NMagritte.Descriptions;
using NMagritte.Views;

namespace NMagritte.InputControllers
{
	public class SimpleReferencePreviewController : ReferencePreviewController<IReferenceDescription, ITextView>
	{
		public IModelAspect ReferenceAspect { get; set; }

		public override bool IsAlwaysReadOnly()
		{
			return true;
		}

		public override void HookupModel()
		{
			base.HookupModel();
			// With no referenced object there is nothing to listen to. Otherwise, renames of the
			// referenced object update the label through UpdateReferenceName.
			if (ReferenceAspect == null) return;
			ReferenceAspect.ValueChanged += UpdateReferenceName;
		}

		public override void UnhookModel()
		{
			base.UnhookModel();
			if (ReferenceAspect == null) return;
			ReferenceAspect.ValueChanged -= UpdateReferenceName;
		}

		public virtual void UpdateReferenceAspect()
		{
			object aspectValue = Model.Value;
			if (aspectValue == null)
			{
				ReferenceAspect = null;
				return;
			}

			// The aspect is looked up again for each new value, so the label follows the current
			// reference.
			ReferenceAspect = ModelManager.GetAspect(aspectValue, ModelName);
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

		public override void UpdateModel()
		{
		}

		public override void UpdateViewStateByModel()
		{
			UpdateReferenceAspect();
			UpdateReferenceName();
		}

		public virtual void UpdateReferenceName()
		{
			string labelText = ReferenceAspect == null ? Description.EmptyValueName : (string) ReferenceAspect.Value;
			View.Text = labelText;
			View.ToolTip = labelText;
		}
	}
}
