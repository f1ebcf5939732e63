/*
 * Persisted per-provider settings within a profile: online check and pay switches, payment bounds,
 * commissions and processing. New instances start with both online switches off and payments
 * allowed from 0 to 1,000,000. The profile and commission links are optional.
 */
using System;
using Domain.Core;

namespace Domain.Profiles
{
    [Serializable]
    public class ProviderProfile : PersistableEntity
    {
        public virtual bool OnlineCheck { get; set; }
        public virtual bool OnlinePay { get; set; }
        public virtual int MinPayment { get; set; }
        public virtual int MaxPayment { get; set; }
        public virtual Providers.Provider Provider { get; set; }

        public virtual int? ProfileId { get; set; }
        public virtual int? ComissionId { get; set; }
        public virtual int? CabinetComissionId { get; set; }

        public virtual Processing Processing { get; set; }

        public ProviderProfile()
        {
            OnlineCheck = false;
            OnlinePay = false;
            MinPayment = 0;
            MaxPayment = 1000000;
        }
    }
}
