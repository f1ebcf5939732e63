/*
 * Marks the user with the given login as not activated and sets its password, both in one HQL bulk
 * update. It then reads the user back by login and returns it if one is found.
 */
using System;
using BusinessLogic.Commands.Core;
using Domain;
using NHibernate;
using NHibernate.Criterion;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Users
{
  [Serializable]
  public class DeactivateUserCommand : Command
  {
    public String Login { get; set; }

    public String Password { get; set; }

    public override Response ExecuteBy(IStorageManager manager)
    {
      User user = null;
      var response = new Response();
      manager.WithPaymentsStorageDo(session =>
                                        {
                                          // An unknown login updates zero rows without error, and
                                          // the lookup below then leaves the response empty.
                                          session.
                                            CreateQuery("update User set IsActivated=false, Password=:password where Login=:login").
                                            SetString("password", Password).
                                            SetString("login", Login).
                                            ExecuteUpdate();
                                          // UniqueResult throws if more than one user has this
                                          // login.
                                          user = session.CreateCriteria<User>().Add(Restrictions.Eq("Login", Login)).UniqueResult<User>();
                                          if (user != null)
                                            response.Add(user);
                                        });
      return response;
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }

    protected override void FillDataTransferFields(TransferObject transfer)
    {
      base.FillDataTransferFields(transfer);
      transfer.Add("Login", Login);
      transfer.Add("Password", Password);
    }
  }
}
