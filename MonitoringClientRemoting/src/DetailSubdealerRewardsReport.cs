/*
 * Produces a payment-by-payment list across agents, terminals, providers, provider divisions and
 * processing gateways. It shows server and terminal times, amounts, reward, status, session
 * numbers and the original flag. Each of the six criteria points at a column reachable through the
 * aliases in BodySqlQuery. The summator totals the money columns, and the decorators rename the
 * lowercase aliases and add a total row.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    ///<summary>
    ///Subdealer's rewards
    ///</summary>
    [Serializable()]
    public class DetailSubdealerRewardsReport : SubdealersUserReport
    {
        protected override void InitializeCriteria()
        {
            base.InitializeCriteria();
            criteria.Add(new SubdealersListCriterion()
            {
                Name = "Агент",
				BaseSubdealerId=BaseSubdealerId,
				TargetTableField ="t.SubdealerID"});
            criteria.Add(new PointsListCriterion() { Name = "Терминалы", User = User , TargetTableField ="p.TerminalID"});
            criteria.Add(new OperatorsListCriterion() { Name = "Провайдеры",
				TargetTableField ="o.OperatorID" });
            criteria.Add(new GatewaysListCriterion() { Name = "Процессинг",
				TargetTableField ="p.ProcessingType" });
            criteria.Add(new PaymentStatusCriterion() { Name = "Статус платежа",
				TargetTableField ="st.StatusID" });
            // The division filter targets p.OperatorsDivisionId, which the query reaches through a
            // left join, so payments with no division still appear when this filter is unset.
            criteria.Add(new OperatorsDivisionCriterion() { Name = "Разделение провайдеров",
				TargetTableField ="p.OperatorsDivisionId" });
        }

        protected override void InitializeWrappers()
        {
            base.InitializeWrappers();
            wrappers.Add(new SummatorReportWrapper()
            {
                Fields = new string[] { "amount", "rewardAmount","comissionAmount" }
            });
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();
            // Columns and ColumnNames pair by position, seven aliases with seven display names.
            // Adding a column means adding an entry to both arrays at the same index.
            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] { "amount", "rewardAmount", "comissionAmount", "params", "initialSession", "session", "original" },
                ColumnNames = new string[] { "Зачислено", "Вознаграждение", "Доп.комиссия", "Параметры", "Сессия с точки", "Сессия от провайдера", "Исходный" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }
        public override string DefaultName()
        {
 	      return "Платежи";
        }
        public override string DefaultGroup()
        {
            return "Общий отчет";
        }
		/// <summary>
		/// The date field is the server time shown as 'Дата проведения', not the terminal time
		/// shown as 'Дата принятия'.
		/// </summary>
		protected override string DateField{			get{return	"p.ServerDateTime";		}		}
        
		protected override string BodySqlQuery()
        {
			// Only the division join is outer. A payment with no matching OperatorsDivision row
			// keeps d.Name null, while a missing provider, status, terminal, agent or gateway row
			// removes the payment. comissionAmount is AmountAll minus Amount; for example, 250
			// paid and 240 credited give 10.
			return
"select \r\n" +
"\r\n" +
	"s.SubdealerId as \"Код Агента\",\r\n" +
	"s.Name as \"Имя Агента\",\r\n" +
	"t.TerminalId as \"Код терм.\",\r\n" +
	"t.Name as \"Имя терм.\",\r\n" +
	"o.Name as \"Провайдер\",\r\n" +
	"d.Name as \"Разделение\",\r\n" +
	"g.Name as \"Процессинг\",\r\n" +
	"p.ServerDateTime as \"Дата проведения\",\r\n" +
	"p.TerminalDateTime as \"Дата принятия\",\r\n" +
	"p.Params as \"params\",\r\n" +
	"p.Amount as \"amount\",\r\n" +
	"p.AmountAll-p.Amount as \"comissionAmount\",\r\n" +
	"p.RewardAmount as \"rewardAmount\",\r\n" +
	"st.Description as \"Статус платежа\",\r\n" +
	"p.InitialSessionNumber as \"initialSession\",\r\n" +
	"p.SessionNumber as \"session\",\r\n" +
	"p.Original as \"original\"\r\n" +
	"\r\n" +
"from (PreprocessingPayments p left join OperatorsDivision d \r\n" +
            "            on p.OperatorsDivisionId=d.Id)     \r\n" +
	"    inner join Operators o on p.ProviderId=o.OperatorId\r\n" +
	"\tinner join PaymentStatus st on p.StatusId=st.StatusId\r\n" +
	"\tinner join Terminals t on t.TerminalId=p.TerminalId\r\n" +
	"\tinner join Subdealers s on s.SubdealerId = t.SubdealerId\r\n" +
    "    inner join Gateways g on g.Id=p.ProcessingType\r\n" +
	"\r\n"
        ;
        }
    }
}
