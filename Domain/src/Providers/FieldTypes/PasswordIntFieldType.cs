/*
 * Numeric password field type that reuses IntFieldType's digit limits and XML under its own
 * passwordi type name.
 */
using System;

namespace Domain.Providers.FieldTypes
{
	/// <summary>
	/// Числовой пароль
	/// </summary>
	[Serializable]
	public class PasswordIntFieldType : IntFieldType
	{
		public PasswordIntFieldType():base()
		{
			// These are the same defaults the base constructor already sets.
			MinDigitsCount = 1;
			MaxDigitsCount = 30;
		}

		#region FieldType implementation

		public override string DisplayName
		{
			get { return "Пароль (числовой)"; }
		}

		public override string InnerName
		{
			get { return "passwordi"; }
		}

		#endregion


	}
}
