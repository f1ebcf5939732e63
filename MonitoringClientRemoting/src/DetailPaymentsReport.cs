/*
 * Shared base for per-point payment detail reports. It fixes the select list, joins, point
 * criterion, summing and column naming, and leaves the filtering condition to subclasses through
 * SpecialWhereClause. BodySqlQuery appends that condition right after the WHERE keyword, so the
 * condition each subclass returns decides which payments appear.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    ///<summary>
    ///Abstract detailed payments report by terminal
    ///</summary>
    [Serializable()]
    public abstract class DetailPaymentsReport : SubdealersUserReport
    {
        ///<summary>
        ///Some basic where clause, which will need in 
        ///any class that derived from it
        ///</summary>
        ///<returns>string representing where clause.</returns>
        protected abstract string SpecialWhereClause();

        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();
            criteria.Add(new PointsListCriterion() { Name = "Точки", User = User, TargetTableField ="pr.TerminalID"});
        }

        protected override void InitializeWrappers()
        {
            base.InitializeWrappers();
            wrappers.Add(new SummatorReportWrapper() {
				Fields = new string[] {"amount", "amountAll"}});
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();
            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] { "params", "amount", "amountAll"},
                ColumnNames = new string[] { "Параметры", "Зачисленно", "С доп.ком."}
            });
            decorators.Add(new TotalRowReportDecorator());
        }
        public override string DefaultGroup()
        {
            return "Точки";
        }

        /// <summary>
        /// The date column is the payment's initialization time, the same column shown formatted as
        /// 'Время платежа'.
        /// </summary>
        protected override string DateField
        {
            get
            { return "pr.initializeDateTime"; }
        }

        protected override string BodySqlQuery()
        {
			// CONVERT style 104 renders the date as dd.mm.yyyy text, without the time of day. The
			// point column joins name and id, so name 'Kiosk' with id 15 gives 'Kiosk (15)'. The
			// inner joins drop payments whose provider, status, error code or terminal has no
			// matching row. SpecialWhereClause must return a complete condition, because an empty
			// string leaves the query ending in a bare WHERE.
			return
"Select  \r\n" +
"\tCONVERT ( varchar(20) , pr.InitializeDateTime ,104 ) As \"Время платежа\",\t\r\n" +
"    (t.Name + ' (' + CAST(t.TerminalID AS varchar(40))+ ')' ) as \"Точка\",\r\n" +
"\top.name As \"Провайдер\",\r\n" +
"\tpr.params As \"params\",\r\n" +
"\tpr.amount As \"amount\",\r\n" +
"\tpr.amountall As \"amountAll\",\r\n" +
"\tPS.description As \"Статус\"\r\n" +
"\t\r\n" +
"from PreprocessingPayments As pr\r\n" +
"\tINNER JOIN Operators As Op\r\n" +
"\tON pr.ProviderID = op.OperatorID\r\n" +
"\tINNER JOIN PaymentStatus As PS\r\n" +
"\tON PS.StatusID = Pr.StatusID\r\n" +
"\tINNER JOIN Paymenterrorcodes As Pe\r\n" +
"\tON Pe.errorcode = Pr.errorcode\r\n" +
"    INNER JOIN Terminals as t  \r\n" +
"    ON pr.TerminalID=t.TerminalID " +
	" where " +
	SpecialWhereClause()
	;
		}
    }
}
