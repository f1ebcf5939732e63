/*
 * A persisted point profile with its processor list, name, owning dealer and optional menu. Type
 * builds a fresh descriptor on each call: custom profiles get a CustomProfileType, and all others
 * get a GroupProfileType linked back to this profile.
 */
using System;
using Domain.Core;

namespace Domain.Profiles
{
    [Serializable]
    public class PointProfile : PersistableEntity
    {
        public virtual int AccessType { get; set; }

        public virtual string Processors { get; set; }

        public virtual string Name { get; set; }

        public virtual int DealerId { get; set; }

        public virtual int? MenuId { get; set; }

        public virtual bool IsCustom { get; set; }

        public virtual int version { get; set; }

        public virtual PointProfileType Type
        {
            get
            {
                if (IsCustom)
                    return new CustomProfileType();

                return new GroupProfileType { Profile = this };
            }
        }

        #region Contructor

        public PointProfile()
        {
            Processors = "";
            AccessType = 0;
            DealerId = Dealer.AdminId;
        }

        #endregion
    }
}
