using System;

namespace Domain.Providers.FieldTypes
{
	/// <summary>
	/// Пункт списка выбора
	/// </summary>
	[Serializable]
	public class ListItem
	{
		/// <summary>
		/// Name is the shown text, Value is the stored code.
		/// </summary>
		public string Name { get; set; }
		public string Value { get; set; }
	}
}
