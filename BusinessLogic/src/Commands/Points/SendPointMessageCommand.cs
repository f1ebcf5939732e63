/*
 * Sends a marquee message to points as one shared config update. A single config_update.xml holds
 * Message, escaped by SecurityElement.Escape, in the main menu marquee element. It is written
 * through a WorkingFolder to the outbound file named by dataServerFilename, which all selected
 * points share. Message defaults to an empty string rather than null.
 */
using Domain;
using BusinessLogic.Tools;
using BusinessLogic.Descriptions.Points;
using NHibernate;

namespace BusinessLogic.Commands.Points
{
    public class SendPointMessageCommand : SendSharePointDataCommand
    {
        public SendPointMessageCommand() {
            this.Message = "";
        }

        public string Message { get; set; }

        #region SendPointDataCommand members

        public override string PointDataFilename {
            get { return "config.7z"; }
        }

        public override void WriteDataServerFile(ISession session) {
            WorkingFolder folder = new WorkingFolder();
            string xml = @"<?xml version=""1.0"" encoding=""Windows-1251"" ?> 
<root>
 <terminal>
  <main_menu_marquee_string>" + System.Security.SecurityElement.Escape(this.Message) + @"</main_menu_marquee_string>
 </terminal>
</root>";
            folder.Put("config_update.xml", xml);
            folder.OutboundContent(dataServerFilename);
        }

        #endregion

        protected override void FillDataTransferFields(TransferObject transfer) {
            base.FillDataTransferFields(transfer);
            transfer.Add("Message", this.Message);
        }
    }
}
