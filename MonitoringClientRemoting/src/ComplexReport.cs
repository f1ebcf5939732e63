using System;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    /// <summary>
    /// A report built on the client from one or more primitive reports, which it runs through the
    /// service and joins into one table.
    /// </summary>
    [Serializable]
    public abstract class ComplexReport : Report
    {
    }
}
