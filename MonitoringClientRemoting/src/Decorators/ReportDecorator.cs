/*
 * Root of the decorator types: one call that restyles or reshapes a whole report table.
 */
using System;


namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators
{
    [Serializable]
    public abstract class ReportDecorator
    {
        public abstract void DecorateReportTable(IReportTable table);
    }
}
