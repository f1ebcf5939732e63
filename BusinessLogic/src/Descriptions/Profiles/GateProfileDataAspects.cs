/*
 * Describes GateProfileData, the element type of GateProfile's ContentSet relation. It has an
 * identity Id and two single-choice references: a required Processing and a Balance of type
 * GatewayBalance. Each description is built once by Aspect.Of, with accessors that read and write
 * the matching property.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain;
using Domain.Profiles;

namespace BusinessLogic.Descriptions.Profiles
{
    public static class GateProfileDataAspects
    {
        public static void Initialize() 
        {
        }

        static GateProfileDataAspects()
        {
        }

        public static IntDescription<GateProfileData> Id = Aspect.Of<IntDescription<GateProfileData>>(
            "Id",
            d =>
            {
                d.DisplayName = "Код";
                d.IsRequired = true;
                d.IsIdentity = true;
                d.IsReadOnly = true;

                d.Getter = o => o.Id;
                d.Setter = (o, v) => { o.Id = v; };
            });

        public static SingleOptionDescription<GateProfileData, Processing> Processing = Aspect.Of<SingleOptionDescription<GateProfileData, Processing>>("Processing", d =>
        {
            d.DisplayName = "Процессинг";
            d.IsRequired = true;
            d.Getter = o => o.Processing;
            d.Setter = (o, v) => { o.Processing = v; };
        });

        /// <summary>
        /// Unlike Processing, this is not marked IsRequired. No read-only flag is set here either,
        /// even though GatewayBalance's own Value and Time are read-only.
        /// </summary>
        public static SingleOptionDescription<GateProfileData, GatewayBalance> Balance = Aspect.Of<SingleOptionDescription<GateProfileData, GatewayBalance>>("Balance", d =>
        {
            d.DisplayName = "Баланс";
            d.Getter = o => o.Balance;
            d.Setter = (o, v) => { o.Balance = v; };
        });
    }
}
