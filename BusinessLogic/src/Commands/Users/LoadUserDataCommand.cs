/*
 * Reads the user with the given login, with its dealer joined, in a read session of the payments
 * storage, and returns it as the single response item. Only UserLogin travels in the transfer.
 */
using System;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using Domain;
using NHibernate;
using NHibernate.Criterion;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Users
{
  [Serializable]
  public class LoadUserDataCommand : Command
  {
    public string UserLogin { get; set; }

    public override Response ExecuteBy(IStorageManager manager)
    {
      var response = new Response();
      manager.WithPaymentsStorageDoRead((session => {
                                                     ICriteria criteria = session.CreateCriteria<User>().Add(Restrictions.Eq("Login", UserLogin));
                                                     criteria.SetFetchMode("Dealer", FetchMode.Join);
                                                     object user = criteria.UniqueResult();
                                                     
                                                     // An unknown login makes UniqueResult return null,
                                                     // and that null is added as the item. More than one
                                                     // match throws.
                                                     response.Add(user);
                                                   }));
      return response;
    }

    protected override void FillDataTransferFields(TransferObject transfer)
    {
      base.FillDataTransferFields(transfer);
      transfer.Add("UserLogin", UserLogin);
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }
  }
}
