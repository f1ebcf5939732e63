/*
 * Offers two fixed payment types and turns the selection into text patterns on p.Params instead of
 * an id list, so the query using this clause must alias its table as p.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using System.Collections;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public class OtpPaymentTypeCriterion : ValuesListCriterion
    {

        public override string ValueIdField
        {
            get
            {
                return "Id";
            }
        }

        public override QueryResult GetValuesIn(ISession session)
        {
			// The rows are built in memory and the session is not used; ids 1 and 2 are the values
			// SqlClause tests.
			QueryResult result = new QueryResult();
			result.Columns = new List<string> {"Name", "Id"};
			result.Rows = new ArrayList {new Object[] {"Банк карта", 1}, new Object[] {"ЛК договор", 2}};
			return result;
        }

        public override string SqlClause
        {
            get
            {
                // Two selected values means both types; a single value picks the pattern for id 1
                // or 2, and any other id gives an always-true clause.
                if (values.Count == 2) {
                    return " ((p.Params like '%CRP%') or (p.Params like '%LNC%')) ";
                }
                else if (values[0].Equals(1)) {
                    return " (p.Params like '%CRP%') ";
                }
                else if (values[0].Equals(2)) {
                    return " (p.Params like '%LNC%') ";
                }
                else return " (1 > 0) ";
            }
        }
    }
}
