/*
 * Summarizes payments per processing gateway: each output row is one gateway with totals paid,
 * credited and commission, plus the number of payments. The body query joins operators, payments,
 * agents, terminals and gateways through conditions in its WHERE clause. BuildExtraGroupOptions
 * supplies the GROUP BY that the aggregates need.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    ///<summary>
    ///Summary report by gateways
    ///</summary>
    [Serializable()]
    public class GatewaysReport : SubdealersUserReport
    {
        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();
            criteria.Add(new OperatorsListCriterion() { Name = "Провайдеры:",BaseSubdealerId=BaseSubdealerId,
				TargetTableField ="o.OperatorId" });
            criteria.Add(new GatewaysListCriterion() { Name = "Процессинг",
				TargetTableField ="p.ProcessingType" });
        }

        protected override void InitializeWrappers()
        {
            base.InitializeWrappers();
            // countPayments is in the summed fields, so the payment count is totalled alongside
            // the money columns.
            wrappers.Add(new SummatorReportWrapper() {
				Fields = new string[] {"amountAll", "amount", "comissionAmount", "countPayments"}});
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();
            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[]{"amountAll", "amount", "comissionAmount", "countPayments"},
                ColumnNames = new string[]{"Оплачено", "Зачислено", "Доп.комиссия", "Количество платежей" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }

        public override string DefaultName()
        {
 	        return "по Процессингам";
        }

        public override string DefaultGroup()
        {
            return "Сводный";
        }

		protected override string DateField{			get{return	"p.initializeDateTime";		}		}
        protected override string BodySqlQuery()
        {
			// The joins are written as WHERE conditions, so a payment drops out when its provider,
			// terminal, terminal's agent or gateway row is missing. Count(p.Id) counts the
			// payments left in each group.
			return
"select \r\n" +
"g.Id as \"Код процессинга\",\r\n" +
"g.Name as \"Процессинг\",\r\n" +
"Sum(p.AmountAll) as \"amountAll\",\r\n" +
"Sum(p.Amount) as \"amount\",\r\n" +
"Sum(p.AmountAll-p.Amount) as \"comissionAmount\",\r\n" +
"Count(p.Id) as \"countPayments\"\r\n" +
"\r\n" +
"from Operators o, \r\n" +
"\t PreprocessingPayments p,\r\n" +
"\t Subdealers s, Terminals t, Gateways g \t      \r\n" +
"where \r\n" +
"\to.OperatorId=p.ProviderId and \r\n" +
"t.TerminalId = p.TerminalId\r\n" +
"and s.SubdealerId = t.SubdealerId \r\n" +
"and p.ProcessingType=g.Id ";
		}

        protected override string BuildExtraGroupOptions()
        {
            // This list holds every non-aggregate column in the select, g.Id and g.Name. Any new
            // plain column added to the select has to be added here as well.
            return " group by g.Id, g.Name ";
        }
    }
}
