/*
 * Uploads one file to a set of points. Its bytes travel with the command as FileContent and are
 * written once to the shared outbound file. Both factories put an image into a WorkingFolder under
 * a theme path and read the file that OutboundContent returns. They name the result interface.7z,
 * which points receive as PointDataFilename.
 */
using System.Collections.Generic;
using Domain;
using NMagritte.Descriptions;
using BusinessLogic.Tools;
using System.IO;
using NHibernate;

namespace BusinessLogic.Commands.Points
{
    public class UploadFileCommand : SendSharePointDataCommand
    {
        public static UploadFileCommand ForProviderImage(
            string imageFilepath, string imageName,
            List<PaymentPoint> points, string userName
        ) {
            WorkingFolder folder = new WorkingFolder();
            // Provider images go under thms\op\, while ForMenuImage puts menu images under
            // thms\default\.
            folder.PutFile(imageFilepath, "thms\\op\\", imageName);
            byte[] bytes = File.ReadAllBytes(folder.OutboundContent());
            return new UploadFileCommand {
                Points = points, UserLogin = userName,
                FileContent = new FileContent { Name = "interface.7z", Bytes = bytes }
            };
        }

        public static UploadFileCommand ForMenuImage(
            string imageFilepath, string imageName,
            List<PaymentPoint> points, string userName
        ) {
            WorkingFolder folder = new WorkingFolder();
            folder.PutFile(imageFilepath, @"thms\default\", imageName);
            byte[] bytes = File.ReadAllBytes(folder.OutboundContent());
            return new UploadFileCommand {
                Points = points, UserLogin = userName,
                FileContent = new FileContent { Name = "interface.7z", Bytes = bytes }
            };
        }

        public FileContent FileContent { get; set;}

        #region SendPointDataCommand members

        public override string PointDataFilename {
            get { return this.FileContent.Name; }
        }

        protected override void FillDataTransferFields(TransferObject transfer) {
            base.FillDataTransferFields (transfer);
            transfer.Add("FileContent", FileContent);
        }

        public override void WriteDataServerFile(ISession session) {
            // FileContent must be set before this runs. Its bytes are written unchanged to
            // DataServerFilePath.
            File.WriteAllBytes(DataServerFilePath, this.FileContent.Bytes);
        }

        #endregion
    }
}
