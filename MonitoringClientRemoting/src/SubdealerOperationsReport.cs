/*
 * Detailed statement of account history from BankAccountsHistory. Each row shows time, source and
 * recipient organization, amount, user login and comment. Rows are filtered by h.OperationDateTime
 * and by an account criterion rooted at BaseSubdealerId. A wrapper sums OperationAmount, and
 * decorators rename that column and add a total row.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports {
	[Serializable]
	public class SubdealerOperationsReport : SubdealersReport {
		protected override void InitializeCriteria() {
			base.InitializeCriteria();
			criteria.Add(new OrganizationsCriterion()
			             	{
			             		Name = "Счет:",
			             		BaseSubdealerId = BaseSubdealerId,
			             		TargetTableField = "h.Account"
							});
		}

		protected override void InitializeWrappers() {
			base.InitializeWrappers();
			wrappers.Add(new SummatorReportWrapper
			             	{
			             		Fields = new[] { "OperationAmount"}
							});
		}

        protected override void InitializeDecorators() {
            base.InitializeDecorators();

            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] { "OperationAmount"},
                ColumnNames = new string[] { "Сумма операции"}
            });
            decorators.Add(new TotalRowReportDecorator());
        }

		public override string DefaultName()
		{
			return "Детальная выписка";
		}

		public override string DefaultGroup()
		{
			return "Операции по счетам";
		}

        protected override string DateField
        {
            get { return "h.OperationDateTime"; }
        }

		protected override string BodySqlQuery()
		{
			// The left joins keep operations that have no user or no related account, leaving
			// those names null. The source organization comes from the comma join and must match
			// through h.Account=org1.Id.
			return
@"select h.OperationDateTime as ""Дата/время"",org1.Name as ""Источник"",org2.Name as ""Получатель"",h.OperationAmount as OperationAmount,users.Login as ""Пользователь"",h.OperationComment as ""Комментарий""  from BankAccountsHistory h left join Accounts users on h.UserId=users.Id  left join Organizations org2 on h.RelativeAccount=org2.Id , Organizations org1 where h.Account=org1.Id ";
		}
	}
}
