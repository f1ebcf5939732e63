/*
 * Device type record with fixed Ids 1, 2, 4 and 8, and two static factories for the printer and
 * the notes acceptor.
 */
using System;

using Domain.Core;

namespace Domain
{
    [Serializable]
    public class Device:PersistableEntity
    {
        public static readonly int PrinterId = 1;
        public static readonly int NotesAcceptorId = 2;
        public static readonly int SoftVersionId = 4;
        public static readonly int TerminalId = 8;

        /// <summary>
        /// Each read builds a new Device, so two reads are different objects with equal Id and
        /// name.
        /// </summary>
        public static Device Printer
        {
            get
            {
                 return new Device{Id = PrinterId, Name = "printer"};
            }
        }

        public virtual string Name { get; set; }

        public static Device NotesAcceptor
        {
            get
            {
                return new Device{Id = NotesAcceptorId, Name = "notesAcceptor"};
            }
        }

    }
}
