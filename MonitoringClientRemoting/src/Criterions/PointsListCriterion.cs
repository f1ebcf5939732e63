/*
 * Lists the terminals a given login may see, with their agent, for a report filter; User must hold
 * that login before GetValuesIn runs.
 */
using System;
using System.Collections.Generic;
using NHibernate;

namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions
{
    [Serializable]
    public class PointsListCriterion : ValuesListCriterion
    {
        /// <summary>
        /// Login bound to every :login parameter of the query.
        /// </summary>
        public string User { get; set; }

        public override string ValueIdField
        {
            get
            {
                return "TerminalID";
            }
        }
        /// <summary>
        /// Four captions, one per column selected in GetValuesIn, in the same order.
        /// </summary>
        public override string[] DisplayColumnNames
        {
            get
            {
                return new String[] { "Имя терминала", "Код терминала", "Имя агента", "Код агента" };
            }
        }

        public override QueryResult GetValuesIn(ISession session)
        {
            // If the login has rows in AccountTerminals, only those terminals come back; otherwise
            // the NOT EXISTS branch returns every terminal of the subdealers placed under the
            // account's subdealer in HierarchyMap.
            ISQLQuery query = session.CreateSQLQuery(@"select t.Name as Name, t.TerminalID as TerminalID, s.Name as SubdealerName, t.SubdealerID as SubdealerID 
    from Terminals t inner join Subdealers s on t.SubdealerID=s.SubdealerID 
    where (t.TerminalId in (select TerminalId from AccountTerminals where Login = :login))
union 
select t.Name as Name, t.TerminalID as TerminalID, s.Name as SubdealerName, t.SubdealerID as SubdealerID 
from Accounts a inner join HierarchyMap h on a.SubdealerId=h.ParentId 
inner join Terminals t on t.SubdealerId = h.SubdealerId 
inner join Subdealers s on t.SubdealerID=s.SubdealerID 
where a.Login = :login and 
not exists (select TerminalId from AccountTerminals where Login = :login)");
            query.SetString("login", User);
            return QueryResult.From(new List<string> { "Name", "TerminalID", "SubdealerName", "SubdealerID" },
                query);
        }
    }
}
