/*
 * Named report data store at a location that can be opened new or existing, appended payments,
 * closed, read as invoices, or deleted.
 */
using System.Collections.Generic;
using Domain.Payments;

namespace Domain.Providers.Reports
{
	public interface IDataSource
	{
		#region Source sentials

		void OpenOnNewFile();
		void Append(Payment payment);
		void Close();

		string Name { get; set; }

		string Location { get; set; }

		List<Invoice> GetData();

		void Delete();

		void OpenOnExistedFile();

		#endregion
	}
}
