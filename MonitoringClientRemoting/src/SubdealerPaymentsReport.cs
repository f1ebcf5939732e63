/*
 * Lists individual records from SubdealerPayments, joined to their agent, one row per record with
 * no grouping. Rows are filtered by event time and optionally by an agent list, and the report
 * ends with a total of the amount column.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
	/// <summary>
	/// Summary description for SubdealerPaymentsReport.
	/// </summary>
	[Serializable]
	public class SubdealerPaymentsReport : SubdealersReport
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
		
		public override string DefaultName() { return "Платежи Агентоы"; } 
		public override string DefaultGroup() { return "Агенты"; }		
		protected override string DateField { get { return "p.EventDateTime"; } }
		
		protected override string BodySqlQuery()
		{
			// Only the alias amount is a neutral name, because the summator and the caption
			// decorator look it up. The other columns carry their display captions directly as
			// aliases.
			return @"select 

s.SubdealerID as ""Код Агента"",
s.Name as ""Имя Агента"",
p.EventDateTime as ""Время"",
p.AddAmount as ""amount"",
p.Limit as ""Лимит"",
p.Login as ""Логин"",
p.Description as ""Комментарий""

from SubdealerPayments p inner join Subdealers s on p.SubdealerId=s.SubdealerId
";
		}
	}
}
