/*
 * Updates an existing entity in the payments storage session, then calls a hook that subclasses
 * can use to write related data in the same session. The response is empty, so the model side gets
 * nothing back. The transfer holds the base fields plus the entity.
 */
using System;
using NHibernate;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Core
{
  [Serializable]
  public class EditEntityCommand : Command
  {
    public object Entity { get; set; }

    public override Response ExecuteBy(IStorageManager manager)
    {
      manager.WithPaymentsStorageDo( session => { 
                                                   session.Update(Entity);
                                                   SaveExtraEntityData(session);
                                                 });
      return new Response();
    }

    public virtual void SaveExtraEntityData(ISession session)
    {
    }

    protected override void FillDataTransferFields(TransferObject transfer)
    {
      base.FillDataTransferFields(transfer);
      transfer.Add("Entity", Entity);
    }

    public override bool IsFor(IDescription description)
    {
      return false;
    }
  }
}
