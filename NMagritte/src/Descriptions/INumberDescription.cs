namespace NMagritte.Descriptions
{
	/// <summary>
	/// Marks a description of a number value, for visitors and controllers that handle that kind.
	/// </summary>
	public interface INumberDescription : IPrimitiveDescription {
	}
}
