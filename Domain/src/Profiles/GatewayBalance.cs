/*
 * Gateway balance snapshot; PrintString yields the translated label, the value and the time, for
 * example "Balance: 12.5 (time)", formatted by the current culture.
 */
using System;
using MultilingualSupport;

namespace Domain.Profiles
{
    [Serializable]
    public class GatewayBalance
    {
        public virtual double Value { get; set; }

        public virtual DateTime Time { get; set; }

        public virtual string PrintString()
        {
            return MultilingualManager.Current.GetTranslationFor("Баланс") + ": " + Value + " (" + Time + ")";
        }
    }
}
