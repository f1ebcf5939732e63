/*
 * Gives an accountant-style summary with one row per terminal: payment count, total accepted,
 * total credited and commission. Criteria filter by terminal, agent, processing gateway and
 * status, and the summator totals the four numeric columns. BuildExtraGroupOptions groups by
 * terminal name and id to match the plain columns in the select.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    ///<summary>
    ///Summary payments. Accountant-style
    ///</summary>
    [Serializable()]
    public class PointSmartPaymentsReport : SubdealersUserReport
    {
        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();
            criteria.Add(new PointsListCriterion() { Name = "Терминалы", User = User, TargetTableField ="t.TerminalID" });
            criteria.Add(new SubdealersListCriterion() { Name = "Агенты", BaseSubdealerId=BaseSubdealerId,
				TargetTableField ="t.SubdealerID" });
            criteria.Add(new GatewaysListCriterion() { Name = "Процессинги", 
				TargetTableField ="pr.ProcessingType" });
            criteria.Add(new PaymentStatusCriterion() { Name = "Статус",
				TargetTableField ="pr.StatusID" });
        }

        protected override void InitializeWrappers()
        {
            base.InitializeWrappers();
            wrappers.Add(new SummatorReportWrapper() {
				Fields = new string[] {"paymentsCount", "amountAll", "amount", "comission"} });
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();
            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] { "paymentsCount", "amountAll", "amount", "comission", },
                ColumnNames = new string[] { "Кол-во", "Принято", "Зачисленно", "Комиссия" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }
        public override string DefaultName()
        {
 	      return "Платежи Бухгалтерия";
        }
        public override string DefaultGroup()
        {
            return "Точки";
        }
		protected override string DateField{			get{return	"pr.initializeDateTime";		}		}
        protected override string BodySqlQuery()
        {
			// comission sums amountall minus amount per terminal; for example, payments of 105/100
			// and 52/50 give 7. count(pr.TerminalID) counts that terminal's payments. The
			// Subdealers join adds no column and only drops payments whose terminal has no
			// matching agent row. where (1>0) is always true, so the query ends in a WHERE clause
			// that filters nothing by itself.
			return
"Select  \t\t\r\n" +
"    t.TerminalID as \"Код точки\",\r\n" +
"    t.Name as \"Имя точки\",    \r\n" +
"\tcount(pr.TerminalID) as paymentsCount,\r\n" +
"    sum(pr.amountall) As amountAll,\r\n" +
"    sum(pr.amount) As amount,\t\r\n" +
"    sum(pr.amountall - pr.amount) As comission\r\n" +
"\t\t\r\n" +
"from PreprocessingPayments pr INNER JOIN Terminals t  \r\n" +
"    ON pr.TerminalID=t.TerminalID \r\n" +
"INNER JOIN Subdealers s ON t.SubdealerID=s.SubdealerID\r\n" +
"where (1>0) " ;
        }

        protected override string BuildExtraGroupOptions()
        {
            // Grouping by both name and id keeps terminals that share a name in separate rows.
            return " group by t.Name, t.TerminalID";
        }
    }
}
