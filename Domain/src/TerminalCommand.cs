/*
 * Models one remote command queued for a payment point: an integer type and status, free-form
 * Data, creation and processing times, the issuing login and the target terminal. Name and
 * StatusName turn the codes into display text. Name also reads Data for file requests and uploads.
 * CanBeCancelled and IsLogsRequest are the checks made on those codes.
 */
using System;
using Domain.Core;

namespace Domain
{
    /// <summary>
    /// Remote command queued for a terminal; Type and Status values are protocol codes shared with
    /// the terminal.
    /// </summary>
    [Serializable]
    public class TerminalCommand : PersistableEntity
    {
        public const int RebootType = 1;
        public const int RequestFilesType = 5;
        public const int UploadFileType = 7;
        public const int ShutDownType = 13;
        public const int BlockType = 14;
        public const int UnblockType = 15;
        public const int SubmitKeysType = 20;
        public const int GlobalUpdateType = 30;

        public const int CreatedStatus = 0;
        public const int ReceivedStatus = 2;
        public const int CompleteStatus = 7;
        public const int FileTransferStatus = 50;
        public const int FailedStatus = 100;
        public const int DeletedStatus = 102;
        /// <summary>
        /// Status -1 shows as an empty string.
        /// </summary>
        public const int UnconfirmedStatus = -1;

        /// <summary>
        /// The enum gives protocol names to the same integer codes, so a stored Status can be cast
        /// to RemoteStatus; for example, CompleteStatus maps to Success and DeletedStatus to
        /// Cancelled.
        /// </summary>
        public enum RemoteStatus
        {
            Created = CreatedStatus,
            Received = ReceivedStatus,
            Success = CompleteStatus,
            Transferring = FileTransferStatus,
            Fatal = FailedStatus,
            Cancelled = DeletedStatus,
            NotConfirmed = UnconfirmedStatus
        }

        public TerminalCommand()
        {
            // Creation time uses the local clock, while ProcessingDateTime stays null until it is
            // set.
            CreationDateTime = DateTime.Now;
        }

        public virtual int Type { get; set; }
        public virtual int Status { get; set; }
        public virtual String Data { get; set; }

        public virtual DateTime CreationDateTime { get; set; }
        public virtual DateTime? ProcessingDateTime { get; set; }
                
        public virtual PaymentPoint Terminal { get; set; }

        public virtual string Name
        {
            get
            {
                // Types without a case fall to the default and keep their number, so a Type of 0
                // gives "Неизвестная команда (0)".
                switch (Type)
                {
                    case RebootType:
                        return "Перезагрузка";
                    case ShutDownType:
                        return "Выключение терминала";
                    case BlockType:
                        return "Блокировка терминала";
                    case UnblockType:
                        return "Разблокировка терминала";
                    case RequestFilesType:
                        // Data for a log request is expected as "log" plus a separator and then
                        // the argument; Substring(4) throws when Data is shorter than that.
                        if (Data.StartsWith("log")) return "Запрос логов " + Data.Substring(4);
                        // Prefixes are tested in order, so "log" wins over "cfg". Any other Data
                        // falls through to the generic file request text.
                        if (Data.StartsWith("cfg")) return "Запрос конфигурации";
                        return "Запрос файлов";
                    case UploadFileType:
                        // Data is expected as "x|filename"; without a '|' this throws
                        // IndexOutOfRange. A null Data throws in both branches.
                        return "Отправка файла \"" + Data.Split('|')[1] + "\"";
                    case SubmitKeysType:
                        return "Подтверждение генерации ключей";
                    case GlobalUpdateType:
                        return "Глобальное обновление";

                    default:
                        return "Неизвестная команда (" + Type + ")";
                }
            }
        }

        public virtual string StatusName
        {
            get
            {
                // Codes outside the listed constants show their number, so a Status of 3 gives
                // "Unknown (3)".
                switch (Status)
                {
                    case CreatedStatus:
                        return "Создана";
                    case ReceivedStatus:
                        return "Получена";
                    case CompleteStatus:
                        return "Выполнена";
                    case FileTransferStatus:
                        return "Пересылка файлов";
                    case FailedStatus:
                        return "Невыполнена";
                    case DeletedStatus:
                        return "Отменена";
                    case UnconfirmedStatus:
                        return String.Empty;
                    default:
                        return "Unknown (" + Status + ")";
                }
            }
        }

        public virtual string UserLogin { get; set; }

        /// <summary>
        /// Only a command that has not yet been picked up may be cancelled.
        /// </summary>
        public virtual bool CanBeCancelled()
        {
            // Received, transferring, completed, failed, deleted and unconfirmed statuses all
            // return false here.
            return Status == CreatedStatus;
        }

        public virtual bool IsLogsRequest()
	    {
            // The && stops early, so Data is read only when Type is 5. Only the prefix is checked,
            // so both "log" and "logs_1" count as log requests.
            return Type == RequestFilesType && Data.StartsWith("log");
        }
    }
}
