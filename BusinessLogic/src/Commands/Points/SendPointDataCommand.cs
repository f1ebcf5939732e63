using System;
using Domain;
using BusinessLogic.Tools;
using BusinessLogic.Descriptions.Points;
using NHibernate;
using Domain.Profiles;

namespace BusinessLogic.Commands.Points {
    // Абстрактная команда, для отсылки бинарных данных
    public abstract class SendPointDataCommand : SimplePointCommand
    {
        public abstract string PointDataFilename { get; }

        // Будем потенциально вызывать несколько раз - для каждой точки
        // Закладываемся на то, что имя файла с данными должно формироваться при этом всегда одинаковым
        // Пока что за это отвечает самодокументирующий метод GenerateDataServerFilename
        protected abstract string BuildDataServerFileFor(ISession session, PaymentPoint point);

        /// <summary>
        /// Example: login hash 12345 at 15 March 14:25:30.123 gives 12345_0315142530123_config.7z.
        /// The stamp has no year.
        /// </summary>
        protected string GenerateDataServerFilename() {
            return Math.Abs(this.UserLogin.GetHashCode()) + "_" + DateTime.Now.ToString("MMddHHmmssfff") + "_" + this.PointDataFilename;
        }

        public override int TerminalCommandType() {
            return TerminalCommand.UploadFileType;
        }

        protected override void FillCommandData(ISession session, TerminalCommand command) {
            base.FillCommandData(session, command);
            string serverDataFilename = this.BuildDataServerFileFor(session, command.Terminal);
            // Data is "serverFile|terminalFile", for example
            // 12345_0315142530123_config.7z|config.7z.
            command.Data = serverDataFilename + "|" + this.PointDataFilename;
        }
    }
}
