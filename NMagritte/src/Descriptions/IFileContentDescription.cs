namespace NMagritte.Descriptions
{
	/// <summary>
	/// Marks a description of a file content, which is picked through a file-selection view.
	/// </summary>
	public interface IFileContentDescription : IReferenceDescription {
	}
}
