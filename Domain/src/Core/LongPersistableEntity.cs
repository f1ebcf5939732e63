using System;

namespace Domain.Core
{
    /// <summary>
    /// Объект с ключом по типу long
    /// </summary>
    [Serializable] 
    public class LongPersistableEntity
    {
		/// <summary>
        /// Первичный ключ
        /// </summary>
        public virtual long Id { get; set; }
    }
}
