/*
 * Message to send, holding its text and a status that starts as Waiting.
 */
using System;

using Domain.Core;

namespace Domain
{
    [Serializable]
    public class Notice : PersistableEntity
    {
        public Notice()
        {
            // Each notice gets its own new status object with Id 0.
            NoticeStatus = NoticeStatus.WaitingStatus();
        }
        
        public virtual string Message { get; set; }

        public virtual NoticeStatus NoticeStatus { get; set; }

    }
}
