/*
 * Base for controllers that preview a referenced object and may offer a details button. The
 * two-parameter form fixes the model type to IModelAspect. The button state is refreshed after
 * every view state change, view edit and view update. A click calls ShowDetailes, which by default
 * asks the container to show details for the description.
 */
using NMagritte.Observables;
using NMagritte.Descriptions;
using NMagritte.Views;

namespace NMagritte.InputControllers
{
	public abstract class ReferencePreviewController<TDescription, TView> : 
		ReferencePreviewController<TDescription, IModelAspect, TView>
		where TDescription : IReferenceDescription 
		where TView : IView
	{
	}

	public abstract class ReferencePreviewController<TDescription, TModel, TView> : 
		ViewInputController<TDescription, TModel, TView> 
		where TDescription : IReferenceDescription 
		where TModel : IModelAspect
		where TView : IView
	{
		private IDescription modelName;

		public IDescription ModelName
		{
			get 
			{
				// Resolved lazily from the description's aspect class and cached until set.
				if (modelName == null) modelName = DescriptionsManager.GetNameDescriptionOf(Description.AspectClass);
				return modelName; 
			}
			set { modelName = value; }
		}

		public override System.Collections.ArrayList Selection
		{
			get { return null; }
		}

		public override void ChangeViewState()
		{
			base.ChangeViewState();
			UpdateDetailesButtonState();
		}

		public override void HandleViewStateChange()
		{
			base.HandleViewStateChange();
			UpdateDetailesButtonState();
		}

		public override void SetUpView()
		{
			base.SetUpView();
			View.DetailesRequested += ShowDetailes;
		}

		public virtual void ShowDetailes()
		{
			ViewContainer.ShowDetailesFor(Description);
		}

		public override void UpdateViewState()
		{
			base.UpdateViewState();
			UpdateDetailesButtonState();
		}

		public virtual void UpdateDetailesButtonState()
		{
			if (!NeedsDetailes) return;
			// The button appears only while the model holds a value.
			View.ShowDetailesButton = Model.Value != null;
		}
	}
}
