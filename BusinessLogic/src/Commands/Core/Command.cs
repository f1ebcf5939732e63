/*
 * Base for commands. ExecuteBy runs against the storage manager and returns a Response, and
 * ResultReceived and ProceedResult do nothing unless overridden. AsTransferObject tags the
 * transfer with the runtime subclass type, then lets FillDataTransferFields add each subclass's
 * fields.
 */
using System.Collections;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Core
{
  public abstract class Command : ICommand
  {
    public abstract Response ExecuteBy(IStorageManager manager);

    public virtual bool IsFor(IDescription description) { return false; }

    public virtual TransferObject AsTransferObject() {
      TransferObject transfer = new TransferObject() {Clazz = GetType()};
      FillDataTransferFields(transfer);
      return transfer;
    } 

    public virtual void ResultReceived(IModelManager manager, Response response) {}

    public virtual void ProceedResult(IModelManager manager, ArrayList result) {}

    protected virtual void FillDataTransferFields(TransferObject transfer){ }
  }
}
