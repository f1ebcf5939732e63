namespace NMagritte.Descriptions
{
	/// <summary>
	/// Marks a description of a text value, for visitors and controllers that handle that kind.
	/// </summary>
	public interface ITextDescription : IPrimitiveDescription {
	}
}
