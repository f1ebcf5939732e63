/*
 * Updates an existing entity in the back storage session and returns an empty response. The
 * transfer is built directly and holds only the entity.
 */
using System;
using NHibernate;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Core
{
  [Serializable]
  public class SaveBackEntityCommand : Command
  {
    public object Entity { get; set; }
    
    public override Response ExecuteBy(IStorageManager manager)
    {
      manager.WithBackStorageDo(session => { 
                                              session.Update(Entity);
                                            });
      return new Response();
    }

    public override TransferObject AsTransferObject()
    {
      TransferObject transfer = new TransferObject() { Clazz = GetType() };
      transfer.Add("Entity", Entity);
      return transfer;
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }
  }
}
