/*
 * Lists OTP operations as a flat set of preprocessing payments restricted to one processing type,
 * showing point, derived payment type, time, parameters, amounts and status. Criteria filter by
 * point, payment type and status. The summator totals the three money columns, and the decorators
 * rename the lowercase aliases and add a total row.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    ///<summary>
    ///Detailed OTP operations
    ///</summary>
    [Serializable()]
    public class DetailOtpReport : SubdealersUserReport
    {
        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();
            criteria.Add(new PointsListCriterion() { Name = "Точки", User = User, TargetTableField ="p.TerminalID"});
            criteria.Add(new OtpPaymentTypeCriterion() { Name = "Тип платежа",
				TargetTableField ="p.PaymentTypeStub" });
            criteria.Add(new PaymentStatusCriterion() { Name = "Статус платежа",
				TargetTableField ="st.StatusID" });

        }

        protected override void InitializeWrappers()
        {
            base.InitializeWrappers();
            wrappers.Add(new SummatorReportWrapper() { 
				Fields = new string[] { "amount", "rewardAmount", "comissionAmount" } });
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();
            // Only the lowercase aliases are given display names; 'params' is renamed but not
            // summed.
            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[]{"amount", "rewardAmount", "comissionAmount", "params"},
                ColumnNames = new string[]{"Зачислено", "Вознаграждение", "Доп.комиссия", "Параметры" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }
        public override string DefaultName()
        {
 	      return "Операции ОТП";
        }
        public override string DefaultGroup()
        {
            return "Общий отчет";
        }
		protected override string DateField{			get{return	"p.ServerDateTime";		}		}
        protected override string BodySqlQuery()
        {
			// The payment type is read from Params: text containing CRP gives 'Карта', text
			// containing LNC gives 'Договор', and anything else gives 'Unknown'. WHEN branches are
			// tried in order, so Params holding both markers counts as 'Карта'. comissionAmount is
			// the extra charge; for example, AmountAll 105 and Amount 100 give 5.
			return
"select \r\n" +
"\r\n" +
"t.TerminalId as \"Код точки\",\r\n" +
"t.Name as \"Наименование точки\",\r\n" +
"'Тип платежа' =\r\n" +
" CASE \r\n" +
"        WHEN p.Params like '%CRP%' THEN 'Карта'\r\n" +
"\t\tWHEN p.Params like '%LNC%' THEN 'Договор'\r\n" +
"        ELSE 'Unknown'\r\n" +
"\tend,\r\n" +
"p.ServerDateTime as \"Время\",\r\n" +
"p.Params as \"params\",\r\n" +
"p.Amount as \"amount\",\r\n" +
"p.AmountAll-p.Amount as \"comissionAmount\",\r\n" +
"p.RewardAmount as \"rewardAmount\",\r\n" +
"st.Description as \"Статус платежа\"\r\n" +
"\r\n" +
"from PreprocessingPayments p inner join PaymentStatus st on p.StatusId=st.StatusId\r\n" +
"\tinner join Terminals t on t.TerminalId=p.TerminalId\r\n" +
"\r\n" +
"where p.PRocessingTYpe=102\r\n"
        ;
        }
    }
}
