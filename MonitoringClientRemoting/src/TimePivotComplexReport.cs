/*
 * Runs one primitive report over the whole date range, then appends the rows of a new primitive
 * run for each day. Each run gets a date header wrapper. Setting Primitive adds its criteria to
 * this report's list, and every daily run is given Primitive.Criteria.
 */
using System;
using System.Data;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
	/// <summary>
	/// Summary description for TimePivotComplexReport.
	/// </summary>
	[Serializable]
	public class TimePivotComplexReport<TPrimitive> : ComplexReport where TPrimitive : PrimitiveReport, new()
	{
		private TPrimitive primitive;

		public override string DefaultName() { return Primitive.DefaultName(); } 
		public override string DefaultGroup() { return Primitive.DefaultGroup(); } 

		public TPrimitive Primitive 
		{ 
			get { return primitive;}
			set
			{
				primitive = value;
				this.criteria.AddRange(primitive.Criteria);
			}
		}

		public override DataTable GetDataBy(IRemoteServiceProvider service, IRemoteClientSupplier clientSupplier)
		{
			// sets the date clause
			Primitive.BeginDate = BeginDate.Date;
			// Both dates are cut to whole days and the end is moved one day on. For example, 01.03
			// to 03.03 queries from 01.03 00:00 up to, but not including, 04.03 00:00.
			Primitive.EndDate = EndDate.Date + TimeSpan.FromDays(1);
			
			// add header row reporter
			HeaderReportWrapper wrapper = new HeaderReportWrapper() {HeaderString = "Дата: с " + Primitive.BeginDate.ToString("dd.MM.yyyy") + " по " + Primitive.EndDate.ToString("dd.MM.yyyy")}; 
			Primitive.Wrappers.Add(wrapper); 

			// gets the whole period report
			DataTable ret = Primitive.GetDataBy(service, clientSupplier);
			
			// For a single day, the whole-period run is returned as is. The temporary header
			// wrapper is removed first so it does not stay on Primitive.
			if(EndDate.Date == BeginDate.Date)
			{
				// this is in fact not a time pivot. remove headers and return the report
				Primitive.Wrappers.Remove(wrapper);
				return ret;
			}

			// appends each day
			for(DateTime i = BeginDate.Date; i <= EndDate.Date; i += TimeSpan.FromDays(1))
			{
				TPrimitive report = new TPrimitive();
				report.BeginDate = i;
				report.EndDate = i + TimeSpan.FromDays(1);
				report.Criteria = Primitive.Criteria;
				report.Wrappers.Add(new HeaderReportWrapper() {HeaderString = "Дата: " + i.ToString("dd.MM.yyyy")});

				foreach(DataRow row in report.GetDataBy(service, clientSupplier).Rows)
				{
					DataRow r = ret.NewRow();
					// Values are copied by column index, so each daily table must have ret's
					// column order; only ret's column count is read.
					for(int j = 0; j < ret.Columns.Count; j++)
					{
						r[j] = row[j]; 
					}

					ret.Rows.Add(r);
				}
			}

			// remove the hader wrapper
			Primitive.Wrappers.Remove(wrapper); 

			return ret;
		}

		public override void DecorateData(IReportTable table)
		{
			// The header row decorator runs before the primitive's own decorators.
			new Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators.HeaderRowReportDecorator ().DecorateReportTable (table);
			Primitive.DecorateData(table);
		}
	}
}
