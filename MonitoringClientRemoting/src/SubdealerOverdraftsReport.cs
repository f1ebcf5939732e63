/*
 * Lists agent overdrafts: agent code and name, start and end times, amount, credit amount and
 * status. Rows are filtered by o.BeginDateTime and an agent criterion rooted at BaseSubdealerId. A
 * wrapper sums amount and balance. Decorators map the Status value to display text, rename the
 * columns and append a total row.
 */
using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
	[Serializable]
	public class SubdealerOverdraftsReport : SubdealersReport
	{
		protected override void InitializeCriteria()
		{
			base.InitializeCriteria();
			criteria.Add(new SubdealersListCriterion()
			             	{
			             		Name = "Агенты",
			             		BaseSubdealerId = BaseSubdealerId,
			             		TargetTableField = "s.SubdealerID"
							});
		}

		protected override void InitializeWrappers()
		{
			base.InitializeWrappers();
			wrappers.Add(new SummatorReportWrapper
			             	{
			             		Fields = new [] { "amount", "balance" }
							});
		}

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();
            // Refers to the column by its SQL alias Status, the same key the renaming decorator
            // below uses. Decorators run in list order, so this one acts first.
            decorators.Add(new CellBooleanReportRowDecorator()
                               {
                                   ColumnName = "Status",
                                   TrueDisplayValue = "Списан",
                                   FalseDisplayValue = "Не списан"
                               });
            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] {"Status", "amount", "balance" },
                ColumnNames = new string[] { "Статус", "Задолженность Агента", "Баланс Агента" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }

		public override string DefaultName()
		{
			return "Отчет по овердрафтам Агентов";
		}

		public override string DefaultGroup()
		{
			return "Агенты";
		}

        protected override string DateField
        {
            get { return "o.BeginDateTime"; }
        }

		protected override string BodySqlQuery()
		{
			// Only overdrafts with a non-null end time are selected. The balance alias carries
			// o.CreditAmount.
			return
@"select s.SubdealerId as ""Код Агента"", s.Name as ""Имя Агента"", o.BeginDateTime as ""Дата начала"", o.EndDateTime as ""Дата конца"", o.Amount as ""amount"",o.CreditAmount as ""balance"",o.Status as ""Status"" from SubdealerOverdrafts o inner join Subdealers s on o.SubdealerId=s.SubdealerId  where (o.EndDateTime is not NULL) ";
		}
	}
}
