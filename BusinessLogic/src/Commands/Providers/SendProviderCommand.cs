/*
 * Sends the profiles of chosen payment points for a user login. ExecuteBy opens a payments-storage
 * session, loads each point whose id is in PointIds, and runs a SendPointProfileCommand on those
 * points inside that same session. The caller then gets an empty Response. For transfer, the
 * command records its concrete type plus UserLogin, ProviderId and PointIds.
 */
using System;
using System.Collections.Generic;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Points;
using Domain;
using Domain.Providers;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Providers
{
  public class SendProviderCommand : Command
  {
    public String UserLogin { get; set; }

    public int ProviderId { get; set; }

    public List<int> PointIds { get; set; }

    public Provider Provider {get; set;}
    
    /// <summary>
    /// Loads each point in PointIds and runs SendPointProfileCommand in this session for the given
    /// login.
    /// </summary>
    public override Response ExecuteBy(IStorageManager manager)
    {
      manager.WithPaymentsStorageDo(session =>{
                                               var points = new List<PaymentPoint>();
                                               // Load can return proxies, so a missing point may
                                               // only surface when the inner command first touches
                                               // it.
                                               foreach (var id in PointIds)
                                                 points.Add(session.Load<PaymentPoint>(id));
                                               var command = new SendPointProfileCommand() {UserLogin = UserLogin, Points = points};
                                               // The Response passed in here is not kept, so the
                                               // caller gets an empty Response whatever the inner
                                               // command adds to it.
                                               command.ExecuteIn(session, new Response());
                                              });
      return new Response();
    }

    public override TransferObject AsTransferObject()
    {
      TransferObject transfer = new TransferObject() {Clazz = GetType()};
      FillCommandData(transfer);
      return transfer;
    }

    /// <summary>
    /// Provider is not written into the transfer; only the login, the provider id and the point ids
    /// travel with the command.
    /// </summary>
    private void FillCommandData(TransferObject transfer)
    {
      transfer.Add("UserLogin", UserLogin);
      transfer.Add("ProviderId", ProviderId);
      transfer.Add("PointIds", PointIds);
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }
  }
}
