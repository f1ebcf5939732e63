/*
 * Shows a file-content field as a read-only text view holding the file's name, or the
 * description's empty-value text when there is no file. The details button is shown whenever
 * NeedsDetailes holds. Clicking it opens the container's file request and replaces the model value
 * with the chosen file's name and bytes. UpdateModel is empty.
 */
using System.IO;
using NMagritte.Descriptions;
using NMagritte.Views;

namespace NMagritte.InputControllers
{
	public class FileInputController : ReferencePreviewController<IFileContentDescription, ITextView>
	{
		public FileInputController()
		{
			NeedsDetailes = true;
		}

		public override ITextView CreateViewOn(IViewContainer container)
		{
			return container.TextView();
		}

		public override void SetUpView()
		{
			base.SetUpView();
			View.IsReadOnly = true;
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
			if (FileContent == null) View.Text = Description.EmptyValueName;
			else View.Text = FileContent.Name;
		}

		private FileContent FileContent
		{
			get { return (FileContent) Model.Value; }
		}

		public override void UpdateDetailesButtonState()
		{
			if (!NeedsDetailes) return;
			View.ShowDetailesButton = true;
		}

		public override void ShowDetailes()
		{
			string path = ViewContainer.RequestFile();
			// A null path ends here with the model unchanged.
			if (path == null) return;
			FileContent file = new FileContent
				{
					Name = Path.GetFileName(path), 
					Bytes = File.ReadAllBytes(path)
				};
			Model.Value = file;
		}
	}
}
