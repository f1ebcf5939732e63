/*
 * Saves a new entity through the back storage session and returns it as the only response item. On
 * the model side, ProceedResult copies the Id of result[0] onto the local Entity, so the local
 * object carries the stored identity. The transfer object holds only the entity.
 */
using System;
using System.Collections;
using Domain.Core;
using NHibernate;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Core
{
  [Serializable]
  public class AddBackEntityCommand : Command
  {
    public object Entity { get; set; }

    public override Response ExecuteBy(IStorageManager manager)
    {
      manager.WithBackStorageDo(session => { 
                                              session.Save(Entity);
                                            });
      // ProceedResult reads this single item as result[0], so the response must keep exactly this
      // shape.
      return new Response(new object[] {Entity});
    }

    public override TransferObject AsTransferObject()
    {
      TransferObject transfer = new TransferObject() { Clazz = GetType() };
      transfer.Add("Entity", Entity);
      return transfer;
    }

    public override void ProceedResult(IModelManager manager, ArrayList result)
    {
      base.ProceedResult(manager, result);
      (Entity as PersistableEntity).Id = (result[0] as PersistableEntity).Id;
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }
  }
}
