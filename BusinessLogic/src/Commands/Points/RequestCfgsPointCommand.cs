/*
 * Queues a file-request terminal command for each selected point, setting its data to "cfg:" after
 * the base has filled it.
 */
using Domain;
using NHibernate;

namespace BusinessLogic.Commands.Points
{
    public class RequestCfgsPointCommand : SimplePointCommand {
        public override int TerminalCommandType() {
            return TerminalCommand.RequestFilesType;
        }

        protected override void FillCommandData(ISession session, TerminalCommand command) {
            base.FillCommandData(session, command);
            command.Data = "cfg:";
        }
    }
}
