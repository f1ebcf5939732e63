/*
 * Summarizes payments by point, agent, provider, provider division and gateway, with summed
 * credited amount, commission and reward for each combination. Criteria filter on agent, point,
 * provider, gateway and status, passing the base agent id to the criteria that take one.
 * BodySqlQuery gives the aggregated select and BuildExtraGroupOptions the matching GROUP BY, so
 * both must keep the same set of plain columns.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    ///<summary>
    ///Summary report by points and providers
    ///</summary>
    [Serializable()]
    public class PointOperatorsReport : SubdealersUserReport
    {
        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();


            criteria.Add(new SubdealersListCriterion() { Name = "Агенты", BaseSubdealerId=BaseSubdealerId,
				TargetTableField ="s.SubdealerId" });
            criteria.Add(new PointsListCriterion() { Name = "Точки", User = User, BaseSubdealerId=BaseSubdealerId,
				TargetTableField ="t.TerminalId" });
            criteria.Add(new OperatorsListCriterion() { Name = "Операторы:", BaseSubdealerId=BaseSubdealerId,
				TargetTableField ="o.OperatorId"});
            criteria.Add(new GatewaysListCriterion() { Name = "Процессинг",
				TargetTableField ="p.ProcessingType" });
            criteria.Add(new PaymentStatusCriterion() { Name = "Статус платежа",
				TargetTableField ="p.StatusID" });

        }

        protected override void InitializeWrappers()
        {
            base.InitializeWrappers();
            // Sums the same three aliases that the decorator renames.
            wrappers.Add(new SummatorReportWrapper() { 
				Fields = new string[] {"amount", "comissionAmount", "rewardAmount"} });
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();
            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] { "amount", "comissionAmount", "rewardAmount" },
                ColumnNames = new string[] { "Зачислено", "Доп.комиссия", "Вознаграждение" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }
        public override string DefaultName()
        {
 	      return "по точкам и провайдерам";
        }
        public override string DefaultGroup()
        {
            return "Сводный";
        }
		protected override string DateField{			get{return "p.InitializeDateTime";			}		}
        protected override string BodySqlQuery()
        {
			// Comma joins are mixed with a parenthesized left join. Payments without an operators
			// division stay in with d.Name null, while the WHERE conditions drop payments lacking
			// a provider, terminal, agent or gateway row.
			return "select \r\n" +
	"t.Name as \"Название терм\", \r\n" +
	"s.Name as \"Имя Агента\",\r\n" +
	"o.Name as \"Имя оператора\", \r\n" +
	"d.Name as \"Разделение\",\r\n" +
	"g.Name as \"Процессинг\",\r\n" +
"Sum(p.Amount) as \"amount\",\r\n" +
"Sum(p.AmountAll-p.Amount) as \"comissionAmount\",\r\n" +
"Sum(p.RewardAmount) as \"rewardAmount\"\r\n" +
"\r\n" +
"from Operators o,\r\n" +
"\t (PreprocessingPayments p left join OperatorsDivision d \r\n" + 
            "            on p.OperatorsDivisionId=d.Id) ,\r\n" +
"\t Subdealers s, Terminals t, Gateways g\t      \r\n" +
"where \r\n" +
"\to.OperatorId=p.ProviderId and \r\n" +
"t.TerminalId = p.TerminalId\r\n" +
"and s.SubdealerId = t.SubdealerId \r\n" +
"and g.Id=p.ProcessingType ";
        }

        protected override string BuildExtraGroupOptions()
        {
            // Grouping is by names, not ids, so one row covers every payment sharing the same
            // terminal, agent, provider, gateway and division names. Payments with no division
            // fall into a single null-division group for each combination.
            return " group by o.Name, s.Name, t.Name, g.Name, d.Name ";
        }
    }
}
