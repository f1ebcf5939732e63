/*
 * Lists the organizations a report may filter on, limited to the dealer in BaseSubdealerId, which
 * must be set before GetValuesIn runs.
 */
using System;
using System.Collections.Generic;
using NHibernate;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public class OrganizationsCriterion : ValuesListCriterion
    {

        public override string ValueIdField
        {
            get
            {
                return "Id";
            }
        }

        public override string ValueNameField
        {
            get
            {
                return "Name";
            }
        }

        public override QueryResult GetValuesIn(ISession session)
        {
			// The first half takes organizations of subdealers listed under the dealer in
			// HierarchyMap; the second adds organizations that own gateways, but only when the
			// dealer row itself has no parent; UNION drops duplicate name and id pairs.
			string sql = @"SELECT org.Name, org.Id FROM Organizations org, Subdealers s WHERE s.OrgId=org.Id and (s.SubdealerID IN (	SELECT SubdealerID 
									FROM 	HierarchyMap 
									WHERE 	(HierarchyMap.ParentID = :dealerId)
								)
				)union SELECT org.Name, org.Id FROM Organizations org, Gateways g, Subdealers s WHERE org.Id=g.OrgId and s.SubdealerId=:dealerId and s.ParentId is null";
            ISQLQuery query = session.CreateSQLQuery(sql);
            query.SetInt32("dealerId", BaseSubdealerId);
            return QueryResult.From(new List<string> { "Name", "Id" }, 
                query);
        }
    }
}
