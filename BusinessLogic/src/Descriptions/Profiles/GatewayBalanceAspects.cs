/*
 * Describes GatewayBalance through a numeric Value and its update Time. Both are required and
 * read-only, yet each keeps a setter on the domain object.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain.Profiles;

namespace BusinessLogic.Descriptions.Profiles
{
    public static class GatewayBalanceAspects
    {
        public static void Initialize() 
        {
        }

        static GatewayBalanceAspects()
        {
        }

        public static DoubleDescription<GatewayBalance> Value = Aspect.Of<DoubleDescription<GatewayBalance>>(
                "Value",
                    d =>
                    {
                        d.DisplayName = "Баланс";
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        d.Getter = o => o.Value;
                        d.Setter = (o, v) => { o.Value = v; };
                    });

        public static DateDescription<GatewayBalance> Time = Aspect.Of<DateDescription<GatewayBalance>>(
               "Time",
                d =>
                {
                    d.DisplayName = "Время обновления";
                    d.IsRequired = true;
                    d.IsReadOnly = true;
                    // Only Time in this class sets a PrintFormat. The string is handed to the
                    // description as is and governs how the date is rendered as text.
                    d.PrintFormat = "RRR HH:mm";
                    d.Getter = o => o.Time;
                    d.Setter = (o, v) => { o.Time = v; };
                });
    }
}
