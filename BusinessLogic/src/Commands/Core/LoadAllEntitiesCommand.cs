/*
 * Fetches every stored instance of EntityClass from the payments storage and returns them all in
 * one response.
 */
using System;
using System.Collections;
using NHibernate;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Core
{
  [Serializable]
  public class LoadAllEntitiesCommand : Command
  {
    public Type EntityClass {get; set;}

    public override Response ExecuteBy(IStorageManager manager)
    {
      var response = new Response();
      manager.WithPaymentsStorageDo(
        session => {
                     // The criteria has no restrictions and no ordering, so the list holds every
                     // row in whatever order the database returns. An empty table gives an empty
                     // response.
                     IList entities = session.CreateCriteria(EntityClass).List();
                     response.AddAll(entities);
                   }
        );
      return response;
    }

    public override TransferObject AsTransferObject()
    {
      TransferObject transfer = new TransferObject() {Clazz = GetType()};
      transfer.Add("EntityClass", EntityClass);
      return transfer;
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }
  }
}
