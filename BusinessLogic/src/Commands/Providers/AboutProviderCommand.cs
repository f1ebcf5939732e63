/*
 * Base class for CreateProviderCommand and EditProviderCommand, holding the Provider they work on.
 * It supplies the slim default response, the back-storage save and the reward-generation call,
 * which they use inside their own sessions. AsTransferObject goes through the overridable
 * FillCommandData instead of the base FillDataTransferFields hook.
 */
using System;
using BusinessLogic.Commands.Core;
using log4net;
using NHibernate;
using NMagritte.Descriptions;
using Storages.Base.Platforms;

namespace BusinessLogic.Commands.Providers
{
  [Serializable]
  public abstract class AboutProviderCommand : Command
  {
    public Domain.Providers.Provider Provider {get; set;}

    /// <summary>
    /// Wraps the command as the model the provider editor binds to.
    /// </summary>
    public static MVP.Observables.Model<AboutProviderCommand> On(AboutProviderCommand command)
    {
      return MVP.Observables.Model<AboutProviderCommand>.On(command);
    }

    public override TransferObject AsTransferObject()
    {
      TransferObject transfer = new TransferObject() {Clazz = GetType()};
      FillCommandData(transfer);
      return transfer;
    }

    protected virtual void FillCommandData(TransferObject transfer)
    {
      transfer.Add("Provider", Provider);
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }

    /// <summary>
    /// Builds a new Provider with only Id and Name copied from Provider, so none of the other
    /// properties travel back. Provider must not be null.
    /// </summary>
    public Response DefaultResponse()
    {
      return new Response(new Domain.Providers.Provider[] {
                                                            new Domain.Providers.Provider() {
                                                                                              Id = Provider.Id,
                                                                                              Name = Provider.Name
                                                                                            }
                                                          });
    }

    /// <summary>
    /// SaveOrUpdate lets the back storage insert the provider or update it, depending on how
    /// NHibernate judges its identifier.
    /// </summary>
    protected void AddProviderToBackStorage(IStorageManager manager)
    {
      manager.WithBackStorageDo(session => session.SaveOrUpdate(Provider));
    }

    /// <summary>
    /// Passes the processing's Id and RewardPercent to the stored procedure, so the processing must
    /// already be saved and flushed.
    /// </summary>
    protected void GenerateRewards(ISession session, Domain.Providers.ProviderData providerData)
    {
      DBPlatform.ExecuteProc(session, "GenerateProviderRewards", providerData.Id, providerData.RewardPercent);
    }
  }
}
