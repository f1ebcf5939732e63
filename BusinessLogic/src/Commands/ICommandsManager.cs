/*
 * Creates load commands for single entities or list aspects and runs a command, returning its
 * result list.
 */
using System.Collections;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands
{
    public interface ICommandsManager
    {
        ICommand CreateLoadCommandFor(object entity);
        ICommand ListLoadCommandFor(IModelAspect aspect, IDescription description);
        ArrayList ExecuteCommand(ICommand command);
    }
}
