using System;

namespace Domain.Core
{
    /// <summary>
    /// Объект с ключом по типу int
    /// </summary>
    [Serializable] 
    public class PersistableEntity
    {
		/// <summary>
        /// Первичный ключ
        /// </summary>
        public virtual int Id { get; set; }
    }
}
