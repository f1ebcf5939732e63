using System;
using System.Data;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers
{ 
	/// <summary>
	/// Summary description for HeaderReportWrapper.
	/// </summary>
	[Serializable]
	public class HeaderReportWrapper : ReportWrapper
	{
		public HeaderReportWrapper()
		{
			// An empty but non-null Fields array is needed, since ProcessTable skips wrappers
			// whose Fields is null.
			Fields = new string[0] {}; // i don't need any column to represent things.
		}

		public string HeaderString { get; set; }
		
		protected override void WrapTable(DataTable table)
		{
			// The header text goes only into the first string column, and the row is inserted at
			// the top.
			DataRow r = table.NewRow();
			
			for(int i = 0; i < table.Columns.Count; i++)
			{
				if(table.Columns[i].DataType == typeof(string))
				{ 
					r[i] = HeaderString; 
					break;
				}
			}

			table.Rows.InsertAt(r, 0);
		}
	}
}
