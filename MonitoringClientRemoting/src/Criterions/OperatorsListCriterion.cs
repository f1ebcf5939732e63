/*
 * Lists operators by name for a report filter; the key column is OperatorID, and the query, the
 * column list and ValueIdField must all name it alike for SelectAll to find the ids.
 */
using System;
using System.Collections.Generic;
using NHibernate;


namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public class OperatorsListCriterion : ValuesListCriterion
    {

        public override string ValueIdField
        {
            get
            {
                return "OperatorID";
            }
        }

        public override QueryResult GetValuesIn(ISession session)
        {
            ISQLQuery query = session.CreateSQLQuery(@"SELECT Name, OperatorID FROM Operators ");
            return QueryResult.From(new List<string> { "Name", "OperatorID" }, query);
        }
    }
}
