/*
 * SQL report of payment sums and counts per provider, with operator names, dated by
 * pr.PaymentDateTime. Criteria filter by agent, rooted at BaseSubdealerId, and by provider. A
 * summator wrapper totals the three numeric columns, and decorators rename them and add a total
 * row.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    [Serializable]
	public class ProvidersPaymentsReport : SubdealersUserReport
	{
		protected override void InitializeCriteria()
		{
			base.InitializeCriteria();
			
			// Takes BaseSubdealerId as it stands while criteria are built during construction.
			criteria.Add(new SubdealersListCriterion()
			             	{
			             		Name = "Агенты",
								BaseSubdealerId = BaseSubdealerId,
								TargetTableField = "t.SubdealerID"
							});
			
			criteria.Add(new OperatorsListCriterion()
			             	{
			             		Name = "Провайдеры",
			             		TargetTableField = "pr.ProviderID",
							});
		}

		protected override void InitializeWrappers()
		{
			base.InitializeWrappers();

			wrappers.Add(new SummatorReportWrapper
			             	{
			             		Fields = new[] { "amount", "amountAll", "count_payments" }
							});
		}

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();

            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] {"amount", "amountAll", "count_payments" },
                ColumnNames = new string[] { "Сумма без комиссии", "Сумма с комиссией", "Количество" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }

		public override string DefaultName()
		{
			return "Платежи";
		}

		public override string DefaultGroup()
		{
			return "Провайдеры";
		}

        protected override string DateField
        {
            get { return "pr.PaymentDateTime"; }
        }

		protected override string BodySqlQuery()
		{
			// Terminals is joined only so the t.SubdealerID agent criterion has a column to filter
			// on; no terminal column is selected. The amount and amountAll sums and the
			// count_payments count are the columns the wrapper and decorators refer to by name.
			return
@"Select 
 	pr.ProviderID AS ""Код провайдера"",
	op.name As ""Провайдер"",
	SUM(pr.amount) As ""amount"",
	SUM(pr.amountall) As ""amountAll"",
	COUNT(pr.id) AS ""count_payments""	
 from PreprocessingPayments As pr
	INNER JOIN Operators As Op
	ON pr.ProviderID = op.OperatorID
    INNER JOIN Terminals as t  
    ON pr.TerminalID=t.TerminalID  
 where (1>0) ";
		}

		protected override string BuildExtraGroupOptions()
		{
			// Groups by both non-aggregated columns of the body select.
			return @" group by pr.ProviderID,op.name";
		}
	}
}
