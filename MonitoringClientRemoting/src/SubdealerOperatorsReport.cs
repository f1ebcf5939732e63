/*
 * Defines a summary report that totals payments per agent, operator, division and processing
 * gateway. Each Initialize method first runs the base version and then adds its own entries to the
 * lists. The body query, date column and group-by suffix are joined by
 * SubdealersReport.DecorateBodySql. Each criterion's TargetTableField names an alias from the body
 * query (s, o, p), because its clause is added to the same where chain.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
	/// <summary>
	/// Summary description for SubdealerOperatorsReport.
	/// </summary>
	[Serializable]
	public class SubdealerOperatorsReport : SubdealersReport
	{
		protected override void InitializeCriteria()
		{
			base.InitializeCriteria ();
			
			criteria.Add(new SubdealersListCriterion()
			               {
					Name			= "Агенты",
					BaseSubdealerId	= BaseSubdealerId,
					TargetTableField= "s.SubdealerId"
				});				

			criteria.Add(new OperatorsListCriterion()
			               {
					Name			= "Провайдеры:",
					BaseSubdealerId	= BaseSubdealerId,
					TargetTableField= "o.OperatorId"
				});				

			criteria.Add(new GatewaysListCriterion()
			               {
					Name			= "Процессинг",
					TargetTableField= "p.ProcessingType"
				});				

			criteria.Add(new PaymentStatusCriterion()
			               {
					Name			= "Статус платежа",
					TargetTableField= "p.StatusID"
				});				

			criteria.Add(new OperatorsDivisionCriterion()
			               {
					Name			= "Разделение провайдеров",
					TargetTableField= "p.OperatorsDivisionId"
				});				
		}

		protected override void InitializeWrappers()
		{
			base.InitializeWrappers ();

			// The summed fields are the query's column aliases. Renaming amount, comissionAmount
			// or rewardAmount in BodySqlQuery must be matched here and in the caption decorator
			// below.
			wrappers.Add(new SummatorReportWrapper()
			               {
					Fields = new string[] { "amount", "comissionAmount", "rewardAmount" }
				});
		}

		protected override void InitializeDecorators()
		{
			base.InitializeDecorators ();

			decorators.Add(new ColumnNameReportDecorator()
			               {
					Columns		= new string[] { "amount", "comissionAmount", "rewardAmount" },
					ColumnNames	= new string[] { "Зачислено", "Доп.комиссия", "Вознаграждение" }
				});

			decorators.Add(new TotalRowReportDecorator());
		}
		
		public override string DefaultName() { return "по Агентам и провайдерам"; } 
		public override string DefaultGroup() { return "Сводный"; }		
		protected override string DateField { get { return "p.initializeDateTime"; } }
		
		/// <summary>
		/// The body ends on a join condition, so the date clause that follows can continue it with
		/// " and (". The left join keeps payments that have no division row, and for those d.Name
		/// is null.
		/// </summary>
		protected override string BodySqlQuery()
		{
			return 
				@"select 
s.Name as ""Имя Агента"",
o.Name as ""Имя оператора"", 
d.Name as ""Разделение"",
g.Name as ""Процессинг"",
Sum(p.Amount) as ""amount"",
Sum(p.AmountAll-p.Amount) as ""comissionAmount"",
Sum(p.RewardAmount) as ""rewardAmount""

from Operators o, 
	 (PreprocessingPayments p left join OperatorsDivision d 
            on p.OperatorsDivisionId=d.Id) ,
	 Subdealers s, Terminals t, Gateways g 	      
where 
	o.OperatorId=p.ProviderId and 
t.TerminalId = p.TerminalId
and s.SubdealerId = t.SubdealerId 
and p.ProcessingType=g.Id ";
		}

		/// <summary>
		/// Lists every non-aggregated selected column. A plain column added to the select must also
		/// be added here.
		/// </summary>
		protected override string BuildExtraGroupOptions()
		{
			return " group by o.Name, s.Name, g.Name, d.Name ";
		}
	}
}
