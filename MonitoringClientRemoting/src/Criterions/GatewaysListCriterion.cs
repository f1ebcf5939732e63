/*
 * Supplies the gateway pick list for a report filter: GetValuesIn reads every gateway's name and
 * id, and the inherited clause filters the target field by the selected ids.
 */
using System;
using System.Collections.Generic;
using NHibernate;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public class GatewaysListCriterion : ValuesListCriterion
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
            ISQLQuery query = session.CreateSQLQuery(@"SELECT Name, Id FROM Gateways ");
            return QueryResult.From(new List<string> { "Name", "Id" }, query);
        }
    }
}
