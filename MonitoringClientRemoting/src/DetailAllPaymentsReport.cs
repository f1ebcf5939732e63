/*
 * A variant of the detail payments report whose special condition is always true, so it adds no
 * status restriction.
 */
using System;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    [Serializable]
    public class DetailAllPaymentsReport : DetailPaymentsReport
    {
        public override string DefaultName()
        {
            return "Суточный детальный отчет";
        }

        protected override string SpecialWhereClause()
        {
            return " 1>0 ";
        }
    }
}
