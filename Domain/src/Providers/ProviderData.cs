/*
 * Links a Provider to a Processing and holds the settings for that pairing: the provider's id on
 * the processing side, the reward type and percent, a payment parameter template, and the check,
 * request and payment URLs.
 */
using System;
using Domain.Core;

namespace Domain.Providers
{
    [Serializable]
    public class ProviderData : PersistableEntity
    {
        public ProviderData()
        {
            // The template starts as an empty string, not null.
            PaymentParamsTemplate = "";
        }

        public virtual Provider Provider { get; set; }
        public virtual Processing Processing { get; set; }

        public virtual string NativeProviderId { get; set; }
        public virtual int RewardType { get; set; }
        public virtual double RewardPercent { get; set; }
        public virtual string PaymentParamsTemplate { get; set; }

        public virtual string CheckUrl { get; set; }
        public virtual string RequestUrl { get; set; }
        public virtual string PaymentUrl { get; set; }

        public virtual bool AssigedProcessingType()
        {
            return Processing != null;
        }

        public virtual bool AssigedLogicProvider()
        {
            return Provider != null;
        }
    }
}
