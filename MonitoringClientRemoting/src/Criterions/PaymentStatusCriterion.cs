/*
 * Lists payment statuses keyed by StatusID and named by Description; both overrides must match the
 * column names handed to QueryResult.From, since SelectAll reads ids by ValueIdField.
 */
using System;
using System.Collections.Generic;
using NHibernate;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public class PaymentStatusCriterion : ValuesListCriterion
    {

        public override string ValueIdField
        {
            get
            {
                return "StatusID";
            }
        }
        

        public override string ValueNameField
        {
            get
            {
                return "Description";
            }
        }

        public override QueryResult GetValuesIn(ISession session)
        {
            ISQLQuery query = session.CreateSQLQuery(@"SELECT Description, StatusID FROM PaymentStatus ");
            return QueryResult.From(new List<string> { "Description", "StatusID" }, query);
        }
    }
}
