/*
 * Asks a terminal for one day's log archive with a RequestFilesType command whose Data is "log:"
 * plus the date as yyyy-MM-dd. When the command is loaded, an entry for the expected archive is
 * added to the point's Logs list, so the request shows up before the file exists.
 */
using NHibernate;
using NMagritte.Observables;
using Domain;
using System;
using BusinessLogic.Descriptions.Points;

namespace BusinessLogic.Commands.Points
{
    [Serializable]
    public class RequestLogsPointCommand : SimplePointCommand
    {
        public DateTime Date
        {
            get;
            set;
        }

        public override int TerminalCommandType()
        {
            return TerminalCommand.RequestFilesType;
        }

        protected override void FillCommandData(ISession session, Domain.TerminalCommand command)
        {
            base.FillCommandData(session, command);
            // The "log:" prefix is what this class and LoadTerminalLogsCommand strip with
            // Substring to recover the date part.
            command.Data = "log:" + Date.ToString("yyyy-MM-dd");
        }

        public override void TerminalCommandLoaded(IModelManager manager, PaymentPoint point, TerminalCommand terminalCommand)
        {
            base.TerminalCommandLoaded(manager, point, terminalCommand);
            TerminalLogFile logFile = new TerminalLogFile();
            // The name is the date part plus ".7z", the same rule LoadTerminalLogsCommand uses, so
            // the entry matches the archive once it arrives.
            logFile.Name = terminalCommand.Data.Substring("log:".Length) + ".7z";
            ((IListAspect)manager.GetAspect(point, PaymentPointAspects.Logs)).AddItem(logFile);
        }

        protected override void FillDataTransferFields(TransferObject transfer)
        {
            base.FillDataTransferFields(transfer);
            transfer.Add("Date", Date);
        }
    }
}
