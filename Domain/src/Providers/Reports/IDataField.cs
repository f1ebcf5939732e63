/*
 * Report data field that reads its value from a payment and can fill in a test payment.
 */
using Domain.Payments;
using Domain.Providers.FieldTypes;

namespace Domain.Providers.Reports
{
	public interface IDataField
	{
		int Id { get; set; }
		string DisplayName { get; }
		string GetValueFrom(Payment payment);
		void FillTestPayment(Payment payment);
		bool HasImmediateValue();
	}
}
