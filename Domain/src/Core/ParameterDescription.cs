using System;

namespace Domain.Core
{
	/// <summary>
	/// Параметр модуля
	/// </summary>
	[Serializable]
	public class ParameterDescription
	{
		/// <summary>
		/// Имя
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Информация
		/// </summary>
		public string DisplayName { get; set; }

		/// <summary>
		/// Комментарий
		/// </summary>
		public string Comment { get; set; }

		/// <summary>
		/// Является ли содержимое контентом
		/// </summary>
		public bool IsFileContent { get; set; }

        /// <summary>
        /// Является ли содержимое секретным
        /// </summary>
        public bool IsSecrete { get; set; }

		/// <summary>
		/// Стандартное значение
		/// </summary>
		public string DefaultValue { get; set; }

	}
}
