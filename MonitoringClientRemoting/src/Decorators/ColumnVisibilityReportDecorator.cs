/*
 * Calls HideColumn on the report table once for each name in the inherited Columns list, in list
 * order.
 */
using System;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators
{
	/// <summary>
	/// Summary description for ColumnVisibilityReportDecorator.
	/// </summary>
	[Serializable]
	public class ColumnVisibilityReportDecorator : ColumnReportDecorator
	{
		protected override void WrapReportTable(IReportTable table)
		{
			foreach(string column in Columns)
			{
				table.HideColumn(column);
			}
		}
	}
}
