/*
 * Status of a notice, with Ids Waiting 0, Sending 1 and Complete 2.
 */
using System;
using Domain.Core;

namespace Domain
{
    [Serializable]
    public class NoticeStatus : PersistableEntity
    {
        public static int Waiting = 0;
        public static int Sending = 1;
        public static int Complete = 2;

        /// <summary>
        /// Builds a new instance each call, with Id 0, matching Waiting.
        /// </summary>
        public static NoticeStatus WaitingStatus()
        {
            return new NoticeStatus { Id = 0, Name = "Waiting" };
        }

        public virtual string  Name { get; set;}

    }
}
