/*
 * Persisted reward terms linking a rewards profile to provider data, with a fixed amount, a
 * percent, payment bounds and additional fees. New instances cap payments at 1,000,000 and start
 * with no additional fees, while Amount, Percent and the minimum start at zero.
 */
using System;
using Domain.Core;
using Domain.Providers;

namespace Domain.Profiles
{
    [Serializable]
    public class ProcessingReward : PersistableEntity
    {
        public virtual RewardsProfile Profile { get; set; }
        public virtual ProviderData ProviderData { get; set; }

        public virtual double Amount { get; set; }
        public virtual double Percent { get; set; }
        public virtual double MinPaymentAmount { get; set; }
        public virtual double MaxPaymentAmount { get; set; }
        public virtual double AdditionalFeeAmount { get; set; }
        public virtual double AdditionalFeePercent { get; set; }

        public ProcessingReward()
        {
            MaxPaymentAmount = 1000000;
            AdditionalFeeAmount = 0;
            AdditionalFeePercent = 0;
        }
    }
}
