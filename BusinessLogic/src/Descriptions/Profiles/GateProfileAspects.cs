/*
 * Declares the metadata for GateProfile. Each static field is built by Aspect.Of from a property
 * name and a lambda that sets its display label, flags and accessors. The fields are created in
 * textual order when the class is first used. The computed TotalBalance depends on the
 * already-built Content relation.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain.Profiles;

namespace BusinessLogic.Descriptions.Profiles
{
    public static class GateProfileAspects
    {
        /// <summary>
        /// The body is empty, but calling it runs every field initializer below. The explicit
        /// static constructor ties type initialization to the first access of any static member.
        /// </summary>
        public static void Initialize() 
        {
        }

        static GateProfileAspects()
        {
        }

        public static IntDescription<GateProfile> Id = Aspect.Of<IntDescription<GateProfile>>(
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

        public static TextDescription<GateProfile> Name = Aspect.Of<TextDescription<GateProfile>>(
               "Name",
                d =>
                {
                    d.DisplayName = "Имя";
                    d.IsRequired = true;
                    d.BeName();
                    d.Getter = o => o.Name;
                    d.Setter = (o, v) => { o.Name = v; };
                });

        public static ToManyRelationDescription<GateProfile, GateProfileData> Content = Aspect.Of<ToManyRelationDescription<GateProfile, GateProfileData>>(
        "ContentSet",
            d =>
            {
                d.DisplayName = "Шлюзы";
                d.Getter = o => o.ContentSet;
            });

        public static DoubleDescription<GateProfile> TotalBalance = Aspect.Of<DoubleDescription<GateProfile>>(
           "TotalBalance",
                d =>
                {
                    d.DisplayName = "Общий баланс по шлюзам";
                    d.IsVirtual = true;
                    d.IsRequired = true;
                    d.IsReadOnly = true;
                    d.Getter = o => o.TotalBalance;
                    // Content must stay declared above this field. Initializers run in textual
                    // order, so moving Content below would leave it null here.
                    d.Dependencies = new[] { new[] { Content }};
                });
    }
}
