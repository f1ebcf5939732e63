/*
 * Lists the subdealers placed under BaseSubdealerId in HierarchyMap, keyed by SubdealerID;
 * BaseSubdealerId must be set before GetValuesIn runs.
 */
using System;
using System.Collections.Generic;
using NHibernate;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public class SubdealersListCriterion : ValuesListCriterion
    {

        public override string ValueIdField
        {
            get
            {
                // Also inherited as the key by SubdealersHierarchyListCriterion.
                return "SubdealerID";
            }
        }

        public override QueryResult GetValuesIn(ISession session)
        {
			string sql = @"SELECT Name, SubdealerID FROM Subdealers WHERE	(SubdealerID IN (	SELECT SubdealerID 
									FROM 	HierarchyMap 
									WHERE 	(HierarchyMap.ParentID = :dealerId)
								)
				)";
			ISQLQuery query = session.CreateSQLQuery(sql);
			query.SetInt32("dealerId", BaseSubdealerId);
            return QueryResult.From(new List<string> { "Name", "SubdealerID" },
                query);
        }
    }
}
