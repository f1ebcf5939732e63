/*
 * Lists each agent's begin and end balance at every calculation time from RewardsData, with a
 * filter by agent and a period on the calculation time. Only an agent criterion and column names
 * are added to the base class, with no summing wrapper and no total row.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    /// <summary>
    /// The balances of the sub-agents at each calculation, agent by agent. Balances are not
    /// totalled, since a sum of balances means nothing.
    /// </summary>
    [Serializable]
    public class BalancesHistoryReport : SubdealersReport
    {
        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();

            // BaseSubdealerId is passed on, which the agent criteria of the payment reports do not
            // do.
            criteria.Add(new SubdealersListCriterion()
                            {
                                Name = "Агенты",
                                BaseSubdealerId = BaseSubdealerId,
                                TargetTableField = "s.SubdealerID"
                            });
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();

            // Pairs by position: dateRD shows as Дата, and the two balances keep their order.
            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] { "dateRD", "BeginBalance", "EndBalance" },
                ColumnNames = new string[] { "Дата", "Начальный баланс", "Конечный баланс" }
            });
        }

        public override string DefaultName()
        {
            return "История балансов";
        }

        public override string DefaultGroup()
        {
            return "Операции по счетам";
        }

        protected override string DateField
        {
            // The period filter applies to the calculation time, not to a payment time.
            get { return "rd.CalcTime"; }
        }

        protected override string BodySqlQuery()
        {
            // There are no aggregates, so BuildExtraGroupOptions adds only an ORDER BY and no
            // GROUP BY.
            return
@"Select 
    s.SubdealerID as ""Код субдилера"",
    s.Name as ""Имя субдилера"",
    rd.CalcTime as dateRD,
    rd.BeginBalance,
    rd.EndBalance
from RewardsData rd
INNER JOIN Subdealers s ON rd.SubdealerID=s.SubdealerID
where (1>0) ";
        }

        /// <summary>
        /// Rows come agent by agent, each in time order.
        /// </summary>
        protected override string BuildExtraGroupOptions()
        {
            return @" order by s.Name, rd.CalcTime";
        }
    }
}
