/*
 * Counts and sums payments per agent. The query joins payments to terminals and to the agents that
 * own them, and the GROUP BY fragment collapses the rows to one per agent. On top of the base
 * class's criteria it adds filters by terminal, agent and payment status, each naming the query
 * column it filters. The summing wrapper and the decorators then total the four numeric columns,
 * give them display names and add a total row.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    ///<summary>
    ///Payments summed by the agent that owns the terminal
    ///</summary>
    [Serializable]
    public class AgentsPaymentsReport : SubdealersUserReport
    {
        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();

            // TargetTableField must use an alias from BodySqlQuery: t for terminals, s for agents
            // and pr for payments.
            criteria.Add(new PointsListCriterion()
                            {
                                Name = "Терминалы",
                                User = User,
                                TargetTableField = "t.TerminalID"
                            });

            criteria.Add(new SubdealersListCriterion()
                            {
                                Name = "Агенты",
                                TargetTableField = "s.SubdealerID"
                            });

            criteria.Add(new PaymentStatusCriterion()
                            {
                                Name = "Статус платежа",
                                TargetTableField = "pr.StatusID"
                            });
        }

        protected override void InitializeWrappers()
        {
            base.InitializeWrappers();

            // The names must match the aliases in the query exactly, including the spelling
            // comission.
            wrappers.Add(new SummatorReportWrapper
                            {
                                Fields = new[] { "paymentsCount", "amountAll", "amount", "comission" }
                            });
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();

            // Columns and ColumnNames pair by position: paymentsCount shows as Кол-во and
            // comission shows as Комиссия.
            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] { "paymentsCount", "amountAll", "amount", "comission" },
                ColumnNames = new string[] { "Кол-во", "Принято", "Зачисленно", "Комиссия" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }

        public override string DefaultName()
        {
            return "Платежи";
        }

        public override string DefaultGroup()
        {
            return "Агенты";
        }

        protected override string DateField
        {
            // The period filter applies to the time the payment was initialized.
            get { return "pr.initializeDateTime"; }
        }

        protected override string BodySqlQuery()
        {
            // The commission is amountall minus amount for each payment, summed per agent; for
            // example, 100 accepted with 98 credited adds 2. The condition 1 > 0 is always true
            // and filters nothing.
            return
@"Select 
    s.SubdealerID as ""Код агента"",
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
            // Both ID and name are grouped, so Name can be selected alongside the aggregates.
            return @" group by s.SubdealerID, s.Name";
        }
    }
}
