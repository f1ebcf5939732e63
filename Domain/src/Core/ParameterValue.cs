using System;

namespace Domain.Core
{
	/// <summary>
	/// Значение параметра модуля
	/// </summary>
	[Serializable]
	public class ParameterValue
	{
		public ParameterValue() 
		{
			// Never starts null: the description is empty and the content is an empty string.
			Description = new ParameterDescription();
			Content = "";
		}

		#region Behaviour

		/// <summary>
		/// Описание параметра
		/// </summary>
		public ParameterDescription Description { get; set; }

		/// <summary>
		/// Содержимое
		/// </summary>
		public string Content { get; set; }

		#endregion

	}
}
