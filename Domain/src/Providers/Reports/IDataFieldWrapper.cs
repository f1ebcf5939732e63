/*
 * Wraps a report field with optional left and right padders and an optional name with separator,
 * and exposes the same payment-reading members as the field.
 */
using Domain.Payments;

namespace Domain.Providers.Reports
{
	/// <summary>
	/// Описывает правила взаимодействия полей при сборке данных
	/// </summary>
	public interface IDataFieldWrapper
	{
		IDataField Field { get; set; }
		IFieldPadder LeftPadder { get; set; }
		IFieldPadder RightPadder { get; set; }
		bool HasName { get; set; }
		string Name { get; set; }
		string NameSeparator { get; set; }

		string GetValueFrom(Payment payment);
		void FillTestPayment(Payment payment);
		bool HasImmediateValue();
	}
}
