/*
 * Looks up one entity by EntityClass and Identity in the back storage and returns it in the
 * response. On the model side, ResultReceived stores the first response item of EntityClass into
 * Entity.
 */
using System;
using NHibernate;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Core
{
  [Serializable]
  public class LoadBackEntityCommand : Command
  {
    public Type EntityClass { get; set; }
    
    public object Identity { get; set; }
    
    public object Entity { get; set; }
    
    public override Response ExecuteBy(IStorageManager manager)
    {
      var response = new Response();
      manager.WithBackStorageDo(session => { 
                                             object entity = session.Get(EntityClass, Identity);
                                             response.Add(entity);
                                           }
                                );
      return response;
    }

    public override void ResultReceived(IModelManager manager, Response response)
    {
      base.ResultReceived(manager, response);
      // Takes index 0 of the items of EntityClass, so the response must hold at least one such
      // item.
      Entity = response.GetAllOf(EntityClass)[0];
    }

    /// <summary>
    /// Only Identity and EntityClass travel; Entity is filled later from the response.
    /// </summary>
    public override TransferObject AsTransferObject()
    {
      TransferObject transfer = new TransferObject() { Clazz = GetType() };
      transfer.Add("Identity", Identity);
      transfer.Add("EntityClass", EntityClass);
      return transfer;  
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }
  }
}
