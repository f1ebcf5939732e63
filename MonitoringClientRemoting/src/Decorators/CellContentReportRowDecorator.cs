/*
 * Base for decorators that rewrite one column's display text in each row. DecorateReportRow reads
 * the current display value of ColumnName, passes it to the subclass's DisplayValueFor, and writes
 * the result back to that same column.
 */
using System;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators
{
	/// <summary>
	/// Summary description for CellContentReportRowDecorator.
	/// </summary>
	[Serializable]
	public abstract class CellContentReportRowDecorator : ReportRowDecorator
	{
		public string ColumnName { get; set; }

		public override void DecorateReportRow(IReportRow row)
		{
			string sourceValue = row.GetDisplayValueOf(ColumnName);
			string destValue = DisplayValueFor(sourceValue);

			row.SetDisplayValueOf(ColumnName, destValue);
		}
	
		protected abstract string DisplayValueFor(string sourceValue);
	}
}
