/*
 * Builds an SQL report of payment count, accepted amount, credited amount and commission per
 * terminal and agent. Rows are filtered by terminal, agent and payment-status criteria and dated
 * by pr.initializeDateTime. BodySqlQuery and BuildExtraGroupOptions supply the aggregating select
 * and its grouping. BuildFullSql then appends a union branch that adds zero-valued rows for
 * terminals with no payments in the period. A wrapper sums the four numeric columns, and
 * decorators rename them and add a total row.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    [Serializable]
	public class PointPaymentsReport : SubdealersUserReport
	{
		protected override void InitializeCriteria()
		{
			base.InitializeCriteria();
			
			criteria.Add(new PointsListCriterion()
			             	{
			             		Name = "Терминалы",
								User = User,
								TargetTableField = "t.TerminalID"
							});
			
			criteria.Add(new SubdealersListCriterion()
			             	{
			             		Name = "Агенты",
								TargetTableField = "t.SubdealerID"
							});
			
            // This criterion targets a pr column, which the zero-row branch in BuildFullSql lacks
            // at its top level, so that branch builds its clause with every criterion except this
            // one.
            criteria.Add(new PaymentStatusCriterion()
                         {
                             Name = "Статус платежа",
                             TargetTableField = "pr.StatusID"
                         });
		}
		

		protected override void InitializeWrappers()
		{
			base.InitializeWrappers();

			wrappers.Add(new SummatorReportWrapper
			             	{
			             		Fields = new[] { "paymentsCount", "amountAll", "amount", "comission" }
							});
		}

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();

            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] { "paymentsCount", "amountAll", "amount", "comission"},
                ColumnNames = new string[] {"Кол-во", "Принято", "Зачисленно","Комиссия" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }
        
		public override string DefaultName()
		{
			return "Платежи";
		}

		public override string DefaultGroup()
		{
			return "Точки";
		}

        /// <summary>
        /// The inherited date clause is built against this column, in both the body query and the
        /// subquery inside BuildFullSql.
        /// </summary>
        protected override string DateField
        {
            get { return "pr.initializeDateTime"; }
        }

        public override string BuildFullSql()
        {
            string fullSql = base.BuildFullSql();
            // The second branch lists terminals that have no payment in the same date range, with
            // zeros in the aggregate columns so its shape matches the body select. For example, a
            // terminal with no payments in the period appears with count 0 and all sums 0.
            fullSql += @" union 
            
            select t.TerminalID as ""Код точки"",
    t.Name as ""Имя точки"",    
    s.Name as ""Агент"",    
	0 as paymentsCount,
    0 as amountAll,    
    0 as amount,	    
    0 As comission
from Terminals t INNER JOIN Subdealers s ON t.SubdealerID=s.SubdealerID
where t.TerminalID not in (
select pr.TerminalID 
from PreprocessingPayments  pr

where 1>0 " + BuildDateClause() + " ) " + BuildClauseForCriteria(each => !(each is PaymentStatusCriterion));

            return fullSql;
        }

		protected override string BodySqlQuery()
		{
			// Commission is the difference of the two sums per group. For example, amountall 105
			// and amount 100 give comission 5.
			return
@"Select  		
    t.TerminalID as ""Код точки"",
    t.Name as ""Имя точки"",    
    s.Name as ""Агент"",    
	count(pr.TerminalID) as paymentsCount,
    sum(pr.amountall) As amountAll,
    sum(pr.amount) As amount,	
    sum(pr.amountall - pr.amount) As comission
		
from PreprocessingPayments pr INNER JOIN Terminals t  
    ON pr.TerminalID=t.TerminalID 
INNER JOIN Subdealers s ON t.SubdealerID=s.SubdealerID
where 1 > 0 ";
		}

		protected override string BuildExtraGroupOptions()
		{
			// Lists every non-aggregated column of the body select.
			return @" group by t.Name, t.TerminalID, s.Name";
		}
	}
}
