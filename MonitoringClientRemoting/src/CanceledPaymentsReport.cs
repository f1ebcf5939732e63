/*
 * Lists cancelled payments one row per payment, with its time, point, provider, parameters and two
 * amounts. The query keeps the rows whose error code equals a command parameter, which
 * FillDBCommandParams adds after the base class's parameters. Criteria filter by terminal and
 * agent, and the wrapper and decorators sum the two amounts, rename the columns and add a total
 * row.
 */
using System;
using System.Data;
using Domain.Payments;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    ///<summary>
    ///Cancelled payments by terminal
    ///</summary>
    [Serializable]
    public class CanceledPaymentsReport : SubdealersUserReport
    {
        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();

            // Filters on pr.TerminalID, and the agent filter below uses t.SubdealerID, because
            // this query has no join to Subdealers.
            criteria.Add(new PointsListCriterion()
                            {
                                Name = "Терминалы",
                                User = User,
                                TargetTableField = "pr.TerminalID"
                            });

            criteria.Add(new SubdealersListCriterion()
                            {
                                Name = "Агенты",
                                TargetTableField = "t.SubdealerID"
                            });
        }

        protected override void InitializeWrappers()
        {
            base.InitializeWrappers();

            // Only the two amounts are summed; params is text and is only renamed.
            wrappers.Add(new SummatorReportWrapper
                            {
                                Fields = new[] { "amount", "amountAll" }
                            });
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();

            // Pairs by position: params, amount and amountAll get the three display names in that
            // order.
            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] { "params", "amount", "amountAll" },
                ColumnNames = new string[] { "Параметры", "Зачисленно", "С доп.ком." }
            });
            decorators.Add(new TotalRowReportDecorator());
        }

        public override string DefaultName()
        {
            return "Отмененные платежи";
        }

        public override string DefaultGroup()
        {
            return "Точки";
        }

        protected override string DateField
        {
            // The period filter applies to the time the payment was initialized.
            get { return "pr.initializeDateTime"; }
        }

        /// <summary>
        /// A cancelled payment carries the error code of PaymentError.Cancelled, given as the
        /// @CancelledErrorCode parameter.
        /// </summary>
        protected override string BodySqlQuery()
        {
            // There is no GROUP BY, so each cancelled payment is its own row; the amount aliases
            // are the names the wrapper and decorators look up.
            return
@"Select 
    pr.initializeDateTime As ""Время платежа"",
    t.Name As ""Точка"",
    op.name As ""Провайдер"",
    pr.params As ""params"",
    pr.amount As ""amount"",
    pr.amountall As ""amountAll""
from PreprocessingPayments As pr
    INNER JOIN Operators As op
    ON pr.ProviderID = op.OperatorID
    INNER JOIN Terminals as t
    ON pr.TerminalID = t.TerminalID
where pr.errorcode = @CancelledErrorCode ";
        }

        protected override void FillDBCommandParams(IDbCommand cmd)
        {
            // The base parameters go in first, and this one is added after them.
            base.FillDBCommandParams(cmd);

            IDbDataParameter errorCodeParameter = cmd.CreateParameter();
            errorCodeParameter.DbType = DbType.Int32;
            errorCodeParameter.ParameterName = "CancelledErrorCode";
            // The code is read from PaymentError.Cancelled when the command is filled, so the SQL
            // holds no literal value.
            errorCodeParameter.Value = PaymentError.Cancelled.Id;
            cmd.Parameters.Add(errorCodeParameter);
        }
    }
}
