/*
 * A variant of the detail payments report whose special condition keeps only rows where
 * ps.statusid is anything other than 7.
 */
using System;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports
{
    [Serializable]
    public class DetailBadPaymentsReport : DetailPaymentsReport
    {
        public override string DefaultName()
        {
            return "Суточный отчет (ошибочные плат.)";
        }

        protected override string SpecialWhereClause()
        {
            return " ps.statusid != 7 ";
        }
    }
}
