/*
 * SQL report that lists each subdealer's RewardsData rows with begin balance, income, expenditure
 * and end balance. Rows are dated by rd.CalcTime and filtered by an agent criterion rooted at
 * BaseSubdealerId. A wrapper sums Income and Expenditure, and decorators rename the columns and
 * append a total row.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports {
	[Serializable]
	public class SubAgentTransfersReport : SubdealersUserReport {
		protected override void InitializeCriteria() {
			base.InitializeCriteria();
			
			criteria.Add(new SubdealersListCriterion()
			             	{
			             		Name = "Агенты",
								BaseSubdealerId = BaseSubdealerId,
								TargetTableField = "s.SubdealerID"
							});
		}

		protected override void InitializeWrappers() {
			base.InitializeWrappers();

			wrappers.Add(new SummatorReportWrapper
			             	{
			             		Fields = new[] { "Income", "Expenditure"}
							});
		}

        protected override void InitializeDecorators() {
            base.InitializeDecorators();

            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] {"dateRD", "BeginBalance", "Income", "Expenditure", "EndBalance" },
                ColumnNames = new string[] { "Дата зачисления", "Начальный баланс", "Зачисленно","Списано", "Конечный баланс" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }

		public override string DefaultName()
		{
			return "Переводы";
		}

		public override string DefaultGroup()
		{
			return "Субагенты";
		}

        protected override string DateField
        {
            get { return "rd.CalcTime"; }
        }

		protected override string BodySqlQuery()
		{
			// The select has no aggregates, so each RewardsData row in range becomes one report
			// row.
			return
@"Select  		
    s.SubdealerID as ""Код субдилера"",
    s.Name as ""Имя субдилера"",    
    rd.CalcTime as dateRD,
    rd.BeginBalance,
    rd.Income,	
    rd.Expenditure,
    rd.EndBalance
		
from RewardsData rd
INNER JOIN Subdealers s ON rd.SubdealerID=s.SubdealerID
where (1>0) ";
		}

		protected override string BuildExtraGroupOptions()
		{
			// Blank because the body select has no aggregates that would need grouping.
			return @" ";
		}
	}
}
