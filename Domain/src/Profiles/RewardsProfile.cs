/*
 * A named, persisted rewards profile with an owning dealer and an access type; new instances start
 * with access type 0 and Dealer.AdminId as the dealer.
 */
using System;
using Domain.Core;
using Domain.Providers;

namespace Domain.Profiles
{
    [Serializable]
    public class RewardsProfile : PersistableEntity
    {
        public virtual string Name { get; set; }
        public virtual int DealerId { get; set; }
        public virtual int AccessType { get; set; }

        public RewardsProfile()
        {
            AccessType = 0;
            DealerId = Dealer.AdminId;
        }
    }
}
