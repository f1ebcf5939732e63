/*
 * Totals, per agent, the number of payments, the paid amount, the extra commission (amountall
 * minus amount) and the rewards, reaching payments through the agent's terminals. Rows are
 * filtered by server time, by two status codes and optionally by an agent list. They are grouped
 * per agent and closed with a sum row over all four numeric columns.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
	/// <summary>
	/// Summary description for SubdealersAmountReport.
	/// </summary>
	[Serializable]
	public class SubdealersAmountReport : SubdealersReport
	{
		protected override void InitializeCriteria()
		{
			base.InitializeCriteria ();

			criteria.Add(new SubdealersListCriterion()
			{
				Name			= "Агенты",
				BaseSubdealerId	= BaseSubdealerId,
				TargetTableField= "sub.SubdealerID"
			});				
		}

		protected override void InitializeWrappers()
		{
			base.InitializeWrappers ();

			wrappers.Add(new SummatorReportWrapper()
			{
				Fields = new string[] { "count", "amount", "comissionAmount", "rewardAmount" }
			});
		}

		protected override void InitializeDecorators()
		{
			base.InitializeDecorators ();

			decorators.Add(new ColumnNameReportDecorator()
			{
				Columns		= new string[] { "count", "amount", "comissionAmount", "rewardAmount"},
				ColumnNames	= new string[] { "Кол-во", "Оборот", "Доп.комиссия", "Вознаграждение" }
			});

			decorators.Add(new TotalRowReportDecorator());
		}
		
		public override string DefaultName() { return "Суточные обороты"; } 
		public override string DefaultGroup() { return "Агенты"; }		
		protected override string DateField { get { return "pr.ServerDateTime"; } }
		
		protected override string BodySqlQuery()
		{
			// The status test is in brackets so that the appended " and (...)" clauses apply to
			// both status values. Without the brackets, a date clause would bind only to StatusId
			// = 107.
			return @"select 
Sub.SubdealerID As ""Код Агента"", 
sub.Name As ""Имя Агента"", 
count (pr.ServerDateTime) As ""count"",
sum(pr.amount) As ""amount"",
sum(pr.amountall-pr.amount) As ""comissionAmount"",
sum(pr.RewardAmount) As ""rewardAmount""

from subdealers sub
inner join Terminals term
ON term.SubdealerID = sub.SubdealerID
inner join PreprocessingPayments pr
ON pr.TerminalID = term.TerminalID 

where (pr.StatusId = 7 or pr.StatusId = 107) 

	  ";
		}

		protected override string BuildExtraGroupOptions()
		{
			// This text is appended after the date and criteria clauses, so it has to stay last in
			// DecorateBodySql.
			return " Group by sub.Name,Sub.SubdealerID, sub.PreprocessingBalance ";
		}
	}
}
