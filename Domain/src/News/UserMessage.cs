/*
 * A persisted message with a title, content and timestamp; new instances start with empty text and
 * the current local time.
 */
using System;
using Domain.Core;

namespace Domain.News
{
    [Serializable]
    public class UserMessage : PersistableEntity
    {
        public virtual string Title { get; set; }
        public virtual string Content { get; set; }
        public virtual DateTime DateTime { get; set; }

        public UserMessage()
        {
            Content = "";
            Title = "";
            DateTime = DateTime.Now;
        }
    }
}
