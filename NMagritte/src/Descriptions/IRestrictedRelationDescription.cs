namespace NMagritte.Descriptions
{
	/// <summary>
	/// Marks a to-many relation whose details are shown in a restricted table.
	/// </summary>
	public interface IRestrictedRelationDescription : IToManyRelationDescription {
	}
}
