/*
 * Queues a shutdown terminal command for each selected point.
 */
using NHibernate;
using Domain;

namespace BusinessLogic.Commands.Points
{
    public class ShutDownPointCommand : SimplePointCommand {
        public override int TerminalCommandType() {
            return TerminalCommand.ShutDownType;
        }
    }
}
