/*
 * Removes a provider from the payments storage in two steps: an HQL bulk delete keyed by
 * ProviderId0, then a session delete of the Provider0 object. On the model side, Provider0 is
 * removed from the user data's Providers list aspect. The transfer carries ProviderId0 and
 * Provider0 after the base fields.
 */
using System;
using System.Collections;
using NHibernate;
using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions;
using Domain.Providers;
using NMagritte.Descriptions;
using NMagritte.Observables;
using Storages.Base.Platforms;

namespace BusinessLogic.Commands.Providers
{
  [Serializable]
  public class DeleteProviderCommand : Command
  {
    private int idProvider0;

    public int ProviderId0 {get; set;}

    public Provider Provider0 {get; set;}

    public UserData UserData { get; set; }

    public void SetProviderId(int idProvider) 
    {
      idProvider0 = idProvider;
    }

    public override Response ExecuteBy(IStorageManager manager)
    {
      var response = new Response();
      manager.WithPaymentsStorageDo(session => {
        // An HQL bulk delete runs straight against the database, bypassing the session cache and
        // cascades.
        var query = session.CreateQuery("delete Provider where Id=:id");
        query.SetInt32("id", ProviderId0);
        query.ExecuteUpdate();
        session.Delete(Provider0);
      }
      );

      return response;
    }

    /// <summary>
    /// RemoveItem receives Provider0 itself, so the list must hold that instance or one equal to
    /// it.
    /// </summary>
    public override void ProceedResult(IModelManager manager, ArrayList result)
    {
      base.ProceedResult(manager, result);
      ((IListAspect)manager.GetAspect(UserData, UserDataAspects.Providers)).RemoveItem(Provider0);
    }

    public override TransferObject AsTransferObject()
    {
      TransferObject transfer = new TransferObject() {Clazz = GetType()};
      FillCommandData(transfer);
      return transfer;
    }

    private void FillCommandData(TransferObject transfer)
    {
      base.FillDataTransferFields(transfer);
      transfer.Add("ProviderId0", ProviderId0);
      transfer.Add("Provider0", Provider0);
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }
  }
}
