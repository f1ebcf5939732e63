/*
 * Describes PointProfile's identity, name, custom-settings flag, menu, dealer and access type as
 * NMagritte descriptions built with Aspect.Of. Every description here is marked IsRequired. All of
 * them except Name also carry IsReadOnly, so Name is the only description without that flag.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain.Profiles;

namespace BusinessLogic.Descriptions.Profiles
{
    public static class PointProfileAspects
    {
        /// <summary>
        /// Calling this triggers initialization of the static description fields, since the
        /// explicit static constructor ties it to the type's first use.
        /// </summary>
        public static void Initialize()
        {
        }

        static PointProfileAspects()
        {
        }

        public static IntDescription<PointProfile> Id = Aspect.Of<IntDescription<PointProfile>>("Id", d =>
        {
            d.DisplayName = "Код";
            d.IsRequired = true;
            d.IsIdentity = true;
            d.IsReadOnly = true;
            d.Getter = o => o.Id;
            d.Setter = (o, v) => o.Id = v;
        });

        public static TextDescription<PointProfile> Name = Aspect.Of<TextDescription<PointProfile>>("Name", d =>
        {
            d.DisplayName = "Имя";
            d.IsRequired = true;
            d.BeName();
            d.Getter = o => o.Name;
            d.Setter = (o, v) => o.Name = v;
        });

        public static BoolDescription<PointProfile> CustomState = Aspect.Of<BoolDescription<PointProfile>>("CustomState", d =>
        {
            d.DisplayName = "Тип настроек";
            d.IsRequired = true;
            d.IsReadOnly = true;
            // Only the true value gets a display string here, and false is given none.
            d.TruthDisplayString = "Индивидуальный";
            d.Getter = o => o.IsCustom;
            d.Setter = (o, v) => o.IsCustom = v;
        });

        public static IntDescription<PointProfile> MenuId = Aspect.Of<IntDescription<PointProfile>>("MenuId", d =>
        {
            d.DisplayName = "Меню";
            d.IsRequired = true;
            d.IsReadOnly = true;
            // MenuId is nullable: this predicate reports it empty when it has no value, and the
            // getter's .Value throws InvalidOperationException when MenuId is null.
            d.EmptyValuePredicate = o => !o.MenuId.HasValue;
            d.Getter = o => o.MenuId.Value;
            d.Setter = (o, v) => o.MenuId = v;
        });

        public static IntDescription<PointProfile> DealerId = Aspect.Of<IntDescription<PointProfile>>("DealerId", d =>
        {
            d.DisplayName = "Меню";
            d.IsRequired = true;
            d.IsReadOnly = true;
            d.Getter = o => o.DealerId;
            d.Setter = (o, v) => o.DealerId = v;
        });

        public static IntDescription<PointProfile> AccessType = Aspect.Of<IntDescription<PointProfile>>("AccessType", d =>
        {
            d.DisplayName = "AccessType";
            d.IsRequired = true;
            d.IsReadOnly = true;
            d.Getter = o => o.AccessType;
            d.Setter = (o, v) => o.AccessType = v;
        });
    }
}
