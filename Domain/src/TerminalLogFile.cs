using System;

namespace Domain
{
    /// <summary>
    /// Файл лога терминала.
    /// </summary>
    [Serializable]
    public class TerminalLogFile
    {
        public TerminalLogFile()
        {
        }

        /// <summary>
        /// Запрошен с точки.
        /// </summary>
        public const int RequestedStatus = 0;

        /// <summary>
        /// Передается на сервер.
        /// </summary>
        public const int SendToServerStatus = 1;

        /// <summary>
        /// Загружен на сервер.
        /// </summary>
        public const int ServerDownloadedStatus = 2;

        /// <summary>
        /// Загружен на клиенте.
        /// </summary>
        public const int ClientDownloadedStatus = 3;

        /// <summary>
        /// Имя файла.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Дата получения или обновления файла.
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        /// <summary>
        /// Размер файла в байтах.
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// Статус загрузки файла.
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Название статуса файла.
        /// </summary>
        public string StatusName
        {
            get
            {
                // Each known status maps to a fixed Russian label; the cases must match the
                // constants above.
                switch (Status)
                {
                    case RequestedStatus:
                        return "\u0417\u0430\u043F\u0440\u043E\u0448\u0435\u043D \u0441 \u0442\u043E\u0447\u043A\u0438";
                    case SendToServerStatus:
                        return "\u041F\u0435\u0440\u0435\u0434\u0430\u0435\u0442\u0441\u044F \u043D\u0430 \u0441\u0435\u0440\u0432\u0435\u0440";
                    case ServerDownloadedStatus:
                        return "\u0417\u0430\u0433\u0440\u0443\u0436\u0435\u043D \u043D\u0430 \u0441\u0435\u0440\u0432\u0435\u0440\u0435";
                    case ClientDownloadedStatus:
                        return "\u0417\u0430\u0433\u0440\u0443\u0436\u0435\u043D \u043D\u0430 \u043A\u043B\u0438\u0435\u043D\u0442\u0435";
                    // An unknown status falls back to its number as text, so a new status still
                    // shows something.
                    default:
                        return Status.ToString();
                }
            }
        }
    }
}
