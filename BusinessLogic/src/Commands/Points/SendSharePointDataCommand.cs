/*
 * Writes one data file per command and gives its name to every point. The first call to
 * BuildDataServerFileFor generates the filename and has the subclass write the file; each later
 * point gets the same name. DataServerFilePath places that name in an outbound folder relative to
 * the current directory and creates the folder if it is missing.
 */
using Domain;
using BusinessLogic.Tools;
using System.IO;
using NHibernate;

namespace BusinessLogic.Commands.Points
{
    /* 
     *  Команда отсылки данных, общих для всех точек
     *  Требуется, т.к. т/к работают с файлами - для каждой отсылаемой точке файл создавать не эффективно.
     *  */
    public abstract class SendSharePointDataCommand : SendPointDataCommand
    {
        protected string dataServerFilename = null;
        public abstract void WriteDataServerFile(ISession session);

        protected override string BuildDataServerFileFor(ISession session, PaymentPoint point) {
            if (dataServerFilename == null) {
                dataServerFilename = GenerateDataServerFilename();
                WriteDataServerFile(session);
            }
            return dataServerFilename;
        }

        public string DataServerFilePath
        {
            get
            {
                var outboundFolder = "outbound";
                if (!Directory.Exists(outboundFolder))
                    Directory.CreateDirectory(outboundFolder);
                return Path.Combine(outboundFolder, dataServerFilename);
            }
        }

    }
}
