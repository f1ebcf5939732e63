/*
 * Persistable ad type carrying an inner name and a display title.
 */
using System;
using Domain.Core;

namespace Domain.Advertisement
{
	/// <summary>
	/// Тип рекламы
	/// </summary>
	[Serializable]
	public class AdType : PersistableEntity
	{
		public virtual string Name { get; set; }
		public virtual string Title { get; set; }
	}
}
