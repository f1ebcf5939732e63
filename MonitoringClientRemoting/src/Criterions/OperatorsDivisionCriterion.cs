/*
 * Lists operator divisions for a report filter and widens the inherited id filter so that rows
 * whose target field is null always pass.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using Domain;


namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public class OperatorsDivisionCriterion : ValuesListCriterion
    {
        public override string ValueIdField
        {
            get
            {
                return "Id";
            }
        }

        public override QueryResult GetValuesIn(NHibernate.ISession session)
        {
            ISQLQuery query = session.CreateSQLQuery(@"SELECT Name, Id FROM OperatorsDivision ");
            return QueryResult.From(new List<string> { "Name", "Id" }, query);
        }

        /// <summary>
        /// Example: with TargetTableField "d.Id" and values {5} this yields "(d.Id is null) or
        /// ((d.Id in (5)))"; with no values the base part is "1 &gt; 0".
        /// </summary>
        public override string SqlClause
        {
            get
            {
                return "(" + TargetTableField + " is null) or (" + base.SqlClause + ")";
            }
        }
    }
}
