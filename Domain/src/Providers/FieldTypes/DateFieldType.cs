/*
 * Masked field type preset to the mask **.**.****, with MaskedFieldType's type name and XML
 * output.
 */
using System;

namespace Domain.Providers.FieldTypes
{
	/// <summary>
	/// Дата
	/// </summary>
	[Serializable]
	public class DateFieldType : MaskedFieldType
	{

		public DateFieldType():base()
		{
			Mask = "**.**.****";
		}


		#region FieldType implementation

		public override string DisplayName
		{
			get { return "Дата"; }
		}


		#endregion

	}
}
