/*
 * Appends a total row. Its first string column holds the translated total caption, and each column
 * named in Fields holds that column's sum.
 */
using System;
using System.Data;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers
{ 
	/// <summary>
	/// Summary description for SummatorReportWrapper.
	/// </summary>
	[Serializable]
	public class SummatorReportWrapper : ReportWrapper
	{
		protected override void WrapTable(DataTable table)
		{
			DataRow r = table.NewRow();
			for(int i = 0; i < table.Columns.Count; i++)
			{
				if(table.Columns[i].DataType == typeof(string))
				{ 
					r[i] = MultilingualManager.Current.GetTranslationFor("Итого:"); 
					break;
				}
			}

			foreach(string field in Fields)
			{
				// Each sum starts at 0. DBNull cells are skipped, and only double or int columns
				// add values, so a column of any other type keeps the starting 0.
				r[field] = 0d;
				foreach(DataRow row in table.Rows)
				{
					// omit null values
					if(row[field] is DBNull) continue;

					if(table.Columns[field].DataType == typeof(double))
					{ 
						r[field] = (Double)r[field] + (Double)row[field]; 
					}
					else if(table.Columns[field].DataType == typeof(int))
					{
						r[field] = (int)r[field] + (int)row[field]; 
					}
				}
			}
			
			table.Rows.Add(r);
		}
	}
}
