/*
 * Turns a per-row decorator into a table decorator by passing DecorateReportRow to the table's
 * WithRowsDo, so it runs once for each row.
 */
using System;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators
{
    [Serializable]
    public abstract class ReportRowDecorator : ReportDecorator
    {
        public abstract void DecorateReportRow(IReportRow row);
        public override void DecorateReportTable(IReportTable table)
        {
            table.WithRowsDo(DecorateReportRow);
        }
    }
}
