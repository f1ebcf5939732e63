/*
 * Holds a user's name, login, contact data, status flags, dealer and group links, and a set of
 * notice types kept in NoticeTypesSet.
 */
using System;
using System.Collections.Generic;
using Domain.Core;
using Iesi.Collections.Generic;

namespace Domain
{
    [Serializable]
    public class BasicUser : PersistableEntity
    {
        /// <summary>
        /// Starting with an empty set lets AddNoticeType work on a new user at once.
        /// </summary>
        public BasicUser()
        {
            NoticeTypesSet = new HashSet<NoticeType>();
        }

        public virtual string Name { get; set; }
        public virtual string Login { get; set; }
        public virtual Dealer Dealer { get; set; }
        public virtual int Permissions { get; set; }
        public virtual bool RestrictedEntry { get; set; }
        public virtual bool IsActivated { get; set; }
        public virtual bool IsBlocked { get; set; }
        public virtual UserGroup Group { get; set; }
        public virtual string Email { get; set; }
        public virtual string Phone { get; set; }
        public virtual int MessageId { get; set; }

        /// <summary>
        /// True only when the group's Id is 3; Group must be set, as a null Group throws here.
        /// </summary>
        public virtual bool IsAdmin()
        {
            return Group.Id == 3;
        }

        public virtual ISet<NoticeType> NoticeTypesSet { get; set; }

        /// <summary>
        /// Get copies the set into a new list, so edits to that list are lost; use AddNoticeType.
        /// Set replaces the set, and duplicates collapse.
        /// </summary>
        public virtual List<NoticeType> NoticeTypes
        {
            get
            {
                return new List<NoticeType>(NoticeTypesSet);
            }
            set
            {
                NoticeTypesSet = new HashSet<NoticeType>(value);
            }
        }

        public virtual void AddNoticeType(NoticeType noticeType)
        {
            NoticeTypesSet.Add(noticeType);
        }
    }
}
