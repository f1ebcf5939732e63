/*
 * Sums incassation amounts per agent, linking each incassation to its terminal and each terminal
 * to its agent. Rows are filtered by event time and optionally by agent, and a total row over
 * amount comes last.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
	/// <summary>
	/// Summary description for TotalIncassationsReport.
	/// </summary>
	[Serializable]
	public class TotalIncassationsReport : SubdealersReport
	{
		protected override void InitializeCriteria()
		{
			base.InitializeCriteria ();
			
			criteria.Add(new SubdealersListCriterion()
			               {
					Name			= "Агенты",
					BaseSubdealerId	= BaseSubdealerId,
					TargetTableField= "s.SubdealerID"
				});				
		}

		protected override void InitializeWrappers()
		{
			base.InitializeWrappers ();

			wrappers.Add(new SummatorReportWrapper()
			               {
					Fields = new string[] { "amount" }
				});
		}

		protected override void InitializeDecorators()
		{
			base.InitializeDecorators ();

			decorators.Add(new ColumnNameReportDecorator()
			               {
					Columns		= new string[] { "amount" },
					ColumnNames	= new string[] { "Сумма" }
				});

			decorators.Add(new TotalRowReportDecorator());
		}
		
		public override string DefaultName() { return "Общий отчет"; } 
		public override string DefaultGroup() { return "Инкассации"; }		
		
		protected override string BodySqlQuery()
		{
			// The joins are written as where conditions, so the appended date and criteria clauses
			// continue that where with and.
			return @"select s.SubdealerId as ""Код Агента"",s.Name as ""Имя Агента"",sum(i.Amount) as ""amount"" from Incassations i, Subdealers s, Terminals t where i.TerminalID=t.TerminalID and t.SubdealerID=s.subdealerId ";
		}

		protected override string BuildExtraGroupOptions()
		{
			// Grouping by both name and id keeps agents that share a name in separate rows.
			return " Group by s.Name,s.SubdealerID ";
		}

		protected override string DateField { get { return "i.EventDateTime"; } }
	}
}
