/*
 * Describes RewardsProfile with four required, read-only descriptions: an identity Id, a Name
 * marked with BeName, and the integers DealerId and AccessType. Every one still has a setter, so
 * the description can write into the domain object even where IsReadOnly is set.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain.Profiles;

namespace BusinessLogic.Descriptions.Profiles
{
    public static class RewardsProfileAspects
    {
        /// <summary>
        /// Calling this forces the field initializers to run, because the explicit static
        /// constructor below makes any static member access trigger them.
        /// </summary>
        public static void Initialize() 
        {
        }

        static RewardsProfileAspects()
        {
        }

        public static IntDescription<RewardsProfile> Id = Aspect.Of<IntDescription<RewardsProfile>>(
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

        public static TextDescription<RewardsProfile> Name = Aspect.Of<TextDescription<RewardsProfile>>(
               "Name",
                d =>
                {
                    d.DisplayName = "Имя";
                    d.IsRequired = true;
                    d.IsReadOnly = true;
                    d.BeName();
                    d.Getter = o => o.Name;
                    d.Setter = (o, v) => { o.Name = v; };
                });

        public static IntDescription<RewardsProfile> DealerId = Aspect.Of<IntDescription<RewardsProfile>>(
               "DealerId",
                d =>
                {
                    d.DisplayName = "Имя";
                    d.IsRequired = true;
                    d.IsReadOnly = true;
                    d.Getter = o => o.DealerId;
                    d.Setter = (o, v) => { o.DealerId = v; };
                });

        /// <summary>
        /// AccessType is handled as a plain int, so the description carries no set of allowed
        /// values. Any integer passes through the getter and setter.
        /// </summary>
        public static IntDescription<RewardsProfile> AccessType = Aspect.Of<IntDescription<RewardsProfile>>(
               "AccessType",
                d =>
                {
                    d.DisplayName = "Имя";
                    d.IsRequired = true;
                    d.IsReadOnly = true;
                    d.Getter = o => o.AccessType;
                    d.Setter = (o, v) => { o.AccessType = v; };
                });
    }
}
