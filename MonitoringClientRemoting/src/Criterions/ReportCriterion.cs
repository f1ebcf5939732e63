/*
 * Base for every report filter: it carries a display name, the column to filter (TargetTableField)
 * and a SQL condition built from them; IsEmpty is false unless a subclass says otherwise.
 */
using System;
using NHibernate;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public abstract class ReportCriterion
    {
        public string Name
        {
            get;
            set;
        }

        public string TargetTableField
        {
            get;
            set;
        }

        public abstract string SqlClause
        {
            get;
        }

        public virtual bool IsEmpty()
        {
            return false;
        }
    }
}
