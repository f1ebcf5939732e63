namespace NMagritte.Descriptions
{
	/// <summary>
	/// Marks a description of a date value, for visitors and controllers that handle that kind.
	/// </summary>
	public interface IDateDescription : IPrimitiveDescription {
	}
}
