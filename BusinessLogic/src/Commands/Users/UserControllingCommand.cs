/*
 * Sets or clears the blocked flag for the user with the given login through an HQL bulk update. It
 * then reads that user back and returns it if one is found.
 */
using System;
using NHibernate;
using NHibernate.Criterion;
using NMagritte.Descriptions;
using BusinessLogic.Commands.Core;


namespace BusinessLogic.Commands.Users
{
  [Serializable]
  public class UserControllingCommand : Command
  {
    public String Login { get; set; }

    public bool Block { get; set; }

    public override Response ExecuteBy(IStorageManager manager)
    {
      Domain.User user = null;
      var response = new Response();
      manager.WithPaymentsStorageDo(session => {
                                       // Block true blocks the user and false unblocks them. A
                                       // login with no rows updates nothing, and the response
                                       // stays empty.
                                       session.
                                         CreateQuery("update User set IsBlocked=:isBlock where Login=:login").
                                         SetBoolean("isBlock", Block).
                                         SetString("login", Login).
                                         ExecuteUpdate();
                                       // UniqueResult throws if several users share this login.
                                       user = session.CreateCriteria<Domain.User>().Add(Restrictions.Eq("Login", Login)).UniqueResult<Domain.User>();
                                       if (user != null)
                                         response.Add(user);
                                    }
                                   );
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
      transfer.Add("Block", Block);
    }
  }
}
