/*
 * Lists accounts of subdealers under BaseSubdealerId with their group name; the key is the login
 * text, not a number.
 */
using System;
using System.Collections.Generic;
using NHibernate;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public class UsersListCriterion : ValuesListCriterion
    {

        public override string ValueIdField
        {
            get
            {
                // Because ids are logins, values here come from SelectAll or the Values setter, as
                // AddValue only takes ints.
                return "UserLogin";
            }
        }
        public override string[] DisplayColumnNames
        {
            get
            {
                // One caption per column the query selects, in the same order.
                return new String[] { "Имя", "Логин", "Группа" };
            }
        }

        public override QueryResult GetValuesIn(ISession session)
        {
			string sql = @"SELECT u.Name, u.Login as UserLogin, g.Name  FROM Accounts u inner join UsersGroup g on u.UserGroupId=g.Id WHERE	(u.SubdealerID IN (	SELECT SubdealerID 
									FROM 	HierarchyMap 
									WHERE 	(HierarchyMap.ParentID = :dealerId)
								)
				)";
			ISQLQuery query = session.CreateSQLQuery(sql);
			query.SetInt32("dealerId", BaseSubdealerId);
            return QueryResult.From(new List<string> { "u.Name", "UserLogin", "g.Name" },
                query);
        }
    }
}
