/*
 * Creates report data sources and test payments, and builds a source name for each payment.
 */
using Domain.Payments;

namespace Domain.Providers.Reports
{
	public interface IDataSourceFormat
	{
		Payment CreateTestPayment();
		IDataSource CreateSource(string location, string name);
		string BuildSourceNameFor(Payment payment);
	}
}
