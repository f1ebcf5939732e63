using BusinessLogic;

namespace Normeno.PriroNia.MonitoringClientControls
{
    /// <summary>
    /// Runs commands on the monitoring server: the command travels as its transfer object and the
    /// server's response comes back. Errors raised on the server are not caught here; they reach
    /// the caller, whose activity view or AsyncTransactionControl shows them.
    /// </summary>
    public class RemoteCommandExecutor : ICommandExecutor
    {
        public Response Execute(ICommand command)
        {
            // Bridge signs in first if needed, then ClientId signs this very request.
            return RemoteServiceProvider.Bridge.ExecuteCommand(RemoteServiceProvider.ClientId, command.AsTransferObject());
        }
    }
}
