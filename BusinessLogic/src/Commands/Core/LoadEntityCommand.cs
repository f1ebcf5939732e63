/*
 * Fetches one entity by EntityClass and Identity from the payments storage session and returns it.
 * The transfer carries only those two keys.
 */
using System;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Core
{
  [Serializable]
  public class LoadEntityCommand : Command
  {
    public Type EntityClass { get; set; }

    public object Identity { get; set; }

    public object Entity { get; set; }

    public override Response ExecuteBy(IStorageManager manager)
    {
      var response = new Response();
      manager.WithPaymentsStorageDo(
        session =>  {
                      object entity = session.Get(EntityClass, Identity);
                      // When no row matches, the response is left empty rather than holding a null
                      // item, so callers must handle zero results.
                      if (entity != null) {
                        response.Add(entity);
                      }
                    }
        );
      return response;
    }

    public override TransferObject AsTransferObject()
    {
      TransferObject transfer = new TransferObject() {Clazz = GetType()};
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
