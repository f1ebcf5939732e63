using System;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Wrappers;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    /// <summary>
    /// Payments of one point, summed by provider. ComplexPointPaymentsReport runs it once per
    /// selected point. The procedure takes PointId, DateFrom and DateTo and returns the columns
    /// "Код точки", "Имя точки", "Провайдер", paymentsCount, amountAll, amount and comission.
    /// </summary>
    [Serializable]
    public class ConsolidatedPaymentsReport : PrimitivePointPaymentsReport
    {
        public override string Procedure
        {
            get { return "ConsolidatedPayments"; }
        }

        protected override void InitializeWrappers()
        {
            base.InitializeWrappers();

            wrappers.Add(new SummatorReportWrapper
                             {
                                 Fields = new[] { "paymentsCount", "amountAll", "amount", "comission" }
                             });
        }

        protected override void InitializeDecorators()
        {
            base.InitializeDecorators();

            decorators.Add(new ColumnNameReportDecorator()
            {
                Columns = new string[] { "paymentsCount", "amountAll", "amount", "comission" },
                ColumnNames = new string[] { "Кол-во", "Принято", "Зачисленно", "Комиссия" }
            });
            decorators.Add(new TotalRowReportDecorator());
        }

        public override string DefaultName()
        {
            return "Сводный по платежам";
        }

        public override string DefaultGroup()
        {
            return "Точки";
        }
    }
}
