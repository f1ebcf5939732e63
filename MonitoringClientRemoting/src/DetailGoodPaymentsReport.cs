/*
 * A variant of the detail payments report whose special condition keeps only rows where
 * ps.statusid equals 7.
 */
using System;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    [Serializable]
    public class DetailGoodPaymentsReport : DetailPaymentsReport
    {
        public override string DefaultName()
        {
            return "Суточный отчет (прош.плат.)";
        }

        protected override string SpecialWhereClause()
        {
            return " ps.statusid = 7 ";
        }
    }
}
