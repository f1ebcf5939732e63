/*
 * Inserts an entity through the payments storage session. Subclasses get two hooks in that
 * session: a duplicate check that runs before the save and aborts with an exception when it
 * returns true, and an extra-data step that runs after it.
 */
using System;
using NHibernate;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Core
{
  [Serializable]
  public class AddEntityCommand : Command
  {
    public object Entity { get; set; }

    public override Response ExecuteBy(IStorageManager manager)
    {
      manager.WithPaymentsStorageDo(session => {
          if (CheckSameEntityExistence(session))
          {
            throw new Exception(Entity + " already exists");  
          }
          session.Save(Entity);
          // Runs after Save in the same session, so related rows can refer to the saved entity.
          SaveExtraEntityData(session);
        });
      return new Response(new object[] {Entity});
    }

    public virtual void SaveExtraEntityData(ISession session) {}

    public virtual bool CheckSameEntityExistence(ISession session)
    {
      return false;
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
