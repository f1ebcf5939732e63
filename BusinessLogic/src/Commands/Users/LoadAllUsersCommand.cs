/*
 * Lists the users under the dealer hierarchy, leaving out the admin login. Each user's dealer and
 * group are joined, and notice types load with separate selects.
 */
using NHibernate;
using NHibernate.Criterion;
using NMagritte.Descriptions;
using BusinessLogic.Commands.Core;


namespace BusinessLogic.Commands.Users
{
  public class LoadAllUsersCommand : LoadAllInDealerHierarchyCommand
  {
    protected override void SetUpQuery(ICriteria query)
    {
      query.Add(Restrictions.Not(Restrictions.Eq("Login", "admin")));
      query.SetFetchMode("Dealer", FetchMode.Join);
      query.SetFetchMode("Group", FetchMode.Join);
      query.SetFetchMode("NoticeTypesSet", FetchMode.Select);
    }
  }
}
