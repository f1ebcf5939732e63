/*
 * Base for table post-processors. ProcessTable calls the subclass's WrapTable only when Fields is
 * set, so a wrapper with null Fields leaves the table unchanged.
 */
using System;
using System.Data;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers
{
	/// <summary>
	/// Summary description for ReportWrapper.
	/// </summary>
	[Serializable]
	public abstract class ReportWrapper
	{
		public string[] Fields { get; set; }

		public virtual void ProcessTable(DataTable table)
		{
			if(Fields == null) { return; }
			
			WrapTable(table);
		}

		protected abstract void WrapTable(DataTable table);
	}
}
