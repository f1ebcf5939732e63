using System;

namespace Domain.Core
{
	/// <summary>
	/// Описательная запись
	/// </summary>
	[Serializable]
	public class NamedEntity : PersistableEntity
	{
		#region Behaviour

			/// <summary>
			/// Имя
			/// </summary>
			public virtual string Name { get; set; }

		#endregion

		#region Other

			/// <summary>
			/// Печатает подробное описание
			/// </summary>
			/// <returns></returns>
			public virtual string PrintDescription()
			{
				// Gives "Id: Name", for example "7: Success".
				return Id + ": " + Name;
			}

		#endregion

	}
}
