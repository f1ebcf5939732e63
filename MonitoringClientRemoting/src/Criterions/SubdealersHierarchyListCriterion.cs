/*
 * Lists the dealer's subdealers both downward and upward in the hierarchy, reusing the SubdealerID
 * key from the plain subdealer list.
 */
using System;
using System.Collections.Generic;
using NHibernate;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public class SubdealersHierarchyListCriterion : SubdealersListCriterion
    {
        public override QueryResult GetValuesIn(ISession session)
        {
            // The first half takes rows whose HierarchyMap parent is the dealer; the second takes
            // the dealer's own parents, skipping a map row where the dealer is its own parent;
            // UNION merges duplicates.
            ISQLQuery query = session.CreateSQLQuery(@"SELECT Name, SubdealerID 
                FROM Subdealers 
                WHERE	(SubdealerID IN (	SELECT SubdealerID 
									FROM 	HierarchyMap 
									WHERE 	(HierarchyMap.ParentID = :dealerId)
                                             
								)
				)
union SELECT Name, SubdealerID 
                FROM Subdealers 
                WHERE	(SubdealerID IN (	SELECT ParentID 
									FROM 	HierarchyMap 
									WHERE 	(HierarchyMap.SubdealerID = :dealerId)
                                        and (HierarchyMap.ParentID != :dealerId)
								)
				)

");
            query.SetInt32("dealerId", BaseSubdealerId);
            return QueryResult.From(new List<string> { "Name", "SubdealerID" },
                query);
        }
    }
}
