/*
 * Kind of notice, with a factory for the Email type.
 */
using System;
using Domain.Core;

namespace Domain
{
    [Serializable]
    public class NoticeType : PersistableEntity
    {
        /// <summary>
        /// New instance each call, with Id 0 and name Email.
        /// </summary>
        public static NoticeType EmailType()
        {
            return new NoticeType { Id = 0, Name = "Email" };
        }

        public virtual string  Name { get; set;}

        /// <summary>
        /// Makes the name what shows wherever the type is turned into text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
