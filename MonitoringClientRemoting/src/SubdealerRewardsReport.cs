/*
 * Lists reward operations from BankAccountsHistory and names both the operation account and the
 * related account from Organizations. Rows are filtered by operation time and by an optional
 * account criterion, and a summed rewardAmount row closes the report.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
	/// <summary>
	/// Summary description for SubdealerRewardsReport.
	/// </summary>
	[Serializable]
	public class SubdealerRewardsReport : SubdealersReport
	{
		protected override void InitializeCriteria()
		{
			base.InitializeCriteria ();

			// Filters on h.Account, the operation's own account, not on h.RelativeAccount.
			criteria.Add(new OrganizationsCriterion()
			{
				Name			= "Счет:",
				BaseSubdealerId	= BaseSubdealerId,
				TargetTableField= "h.Account"
			});				
		}

		protected override void InitializeWrappers()
		{
			base.InitializeWrappers ();


			wrappers.Add(new SummatorReportWrapper()
			{
				Fields = new string[] { "rewardAmount" }
			});
		}

		protected override void InitializeDecorators()
		{
			base.InitializeDecorators ();

			// Params keeps this fixed column name through the query and wrappers, and receives its
			// display caption only here.
			decorators.Add(new ColumnNameReportDecorator()
			{
				Columns		= new string[] { "Params","rewardAmount"},
				ColumnNames	= new string[] { "Параметры","Вознаграждение"}
			});

			decorators.Add(new TotalRowReportDecorator());
		}
		
		public override string DefaultName() { return "Вознаграждения"; } 
		public override string DefaultGroup() { return "Операции по счетам"; }		
		protected override string DateField { get { return "h.OperationDateTime"; } }
		
		protected override string BodySqlQuery()
		{
			// The left join keeps rows whose RelativeAccount has no matching organization, and
			// their related account name is null. The where clause is already open, so the
			// appended date and criteria clauses continue it with and.
			return @"select h.OperationDateTime as ""Дата/время"",org1.Name as ""Счет операции"",org2.Name as ""Связанный счет"",h.RewardAmount as rewardAmount,h.TerminalID as ""Точка "",h.InitialSessionNumber as ""Сессия"",h.Params as ""Params""  from BankAccountsHistory h left join Organizations org2 on h.RelativeAccount=org2.Id , Organizations org1 where h.Account=org1.Id and h.NormenoOperatorId=-4 ";
		}
	}
}
