/*
 * Queues a reboot terminal command for each selected point.
 */
using NHibernate;
using Domain;

namespace BusinessLogic.Commands.Points
{
    public class RebootPointCommand : SimplePointCommand {
        public override int TerminalCommandType() {
            return TerminalCommand.RebootType;
        }
    }
}
