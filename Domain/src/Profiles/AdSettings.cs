/*
 * Named ad settings record whose owning dealer defaults to Dealer.AdminId.
 */
using System;
using Domain.Core;

namespace Domain.Profiles
{
    [Serializable]
    public class AdSettings : PersistableEntity
    {
        public AdSettings()
        {
            DealerId = Dealer.AdminId;
        }

        public virtual string Name { get; set; }

        public virtual int DealerId { get; set; }

    }
}
