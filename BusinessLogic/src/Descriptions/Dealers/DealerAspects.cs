/*
 * Describes Dealer for NMagritte: scalar fields (key, name, count, totals and blocked status),
 * single-choice links to requisites, a senior dealer, a rewards profile, a gate profile and an
 * account, and two to-many relations for point profiles and subdealers. Each scalar and option
 * aspect reads and writes the matching Dealer property through getter and setter lambdas, while
 * the two relations have only getters. Field initializers run in declaration order once the static
 * constructor is triggered, for instance by calling the empty Initialize.
 */
using System.Security;
using Domain;
using Domain.Core;
using Domain.Profiles;
using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Helpers;

namespace BusinessLogic.Descriptions.Dealers
{
    /// <summary>
    /// Дополнительные атрибуты
    /// </summary>
    public static class DealerAspects
    {
        /// <summary>
        /// Создание атрибутов
        /// </summary>
        public static void Initialize() { }
        /// <summary>
        /// Without an explicit static constructor, the runtime could run the initializers at any
        /// time before first field access rather than exactly on first access to the class.
        /// </summary>
        static DealerAspects() { }

        #region Конструктор
        /// <summary>
        /// The key is required, marked as the identity and read-only, while the setter lambda still
        /// lets code assign it.
        /// </summary>
        public static IntDescription<Dealer> Id = Aspect.Of<IntDescription<Dealer>>(
            "Id",
            d =>
            {
                d.DisplayName = "Агент";
                d.IsRequired = true;
                d.IsIdentity = true;
                d.IsReadOnly = true;
                d.Getter = o => o.Id;
                d.Setter = (o, v) => o.Id = v;
            });
        public static TextDescription<Dealer> Name = Aspect.Of<TextDescription<Dealer>>(
            "Name",
            d =>
            {
                d.DisplayName = "Имя";
                d.IsRequired = true;
                d.BeName();

                d.Getter = o => o.Name;
                d.Setter = (o, v) => o.Name = v;
            });
        /// <summary>
        /// PointsCount and the two totals below are required and marked read-only, yet their
        /// setters still write the Dealer properties.
        /// </summary>
        public static IntDescription<Dealer> PointsCount = Aspect.Of<IntDescription<Dealer>>(
            "PointsCount",
            d =>
            {
                d.DisplayName = "Кол-во точек";
                d.IsRequired = true;
                d.IsReadOnly = true;
                d.Getter = o => o.PointsCount;
                d.Setter = (o, v) => o.PointsCount = v;
            });
        public static DoubleDescription<Dealer> TotalComission = Aspect.Of<DoubleDescription<Dealer>>(
            "TotalComission",
            d =>
            {
                d.DisplayName = "Доп.комиссия";
                d.IsRequired = true;
                d.IsReadOnly = true;
                d.Getter = o => o.TotalComission;
                d.Setter = (o, v) => o.TotalComission = v;
            });
        public static DoubleDescription<Dealer> TotalReward = Aspect.Of<DoubleDescription<Dealer>>(
            "TotalReward",
            d =>
            {
                d.DisplayName = "Вознаграждение";
                d.IsRequired = true;
                d.IsReadOnly = true;
                d.Getter = o => o.TotalReward;
                d.Setter = (o, v) => o.TotalReward = v;
            });
        public static SingleOptionDescription<Dealer, SubjectRequisities> BankRequisities = Aspect.Of<SingleOptionDescription<Dealer, SubjectRequisities>>(
            "BankRequisities",
            d =>
            {
                d.DisplayName = "Реквизиты";
                d.Getter = o => o.BankRequisities;
                d.Setter = (o, v) => o.BankRequisities = v;
            });
        /// <summary>
        /// Parent is an option over Dealer itself, so a dealer refers to another dealer of the same
        /// type as its senior agent.
        /// </summary>
        public static SingleOptionDescription<Dealer, Dealer> Parent = Aspect.Of<SingleOptionDescription<Dealer, Dealer>>(
            "Parent",
            d =>
            {
                d.DisplayName = "Старший Агент";
                d.Getter = o => o.Parent;
                d.Setter = (o, v) => o.Parent = v;
            });
        /// <summary>
        /// Both profile options are required, and the label for their empty choice is set to an
        /// empty string.
        /// </summary>
        public static SingleOptionDescription<Dealer, RewardsProfile> RewardsProfile = Aspect.Of<SingleOptionDescription<Dealer, RewardsProfile>>(
            "RewardsProfile",
            d =>
            {
                d.DisplayName = "Тарифный план";
                d.EmptyValueName = "";
                d.IsRequired = true;
                d.Getter = o => o.RewardsProfile;
                d.Setter = (o, v) => o.RewardsProfile = v;
            });
        public static SingleOptionDescription<Dealer, GateProfile> GateProfile = Aspect.Of<SingleOptionDescription<Dealer, GateProfile>>(
            "GateProfile",
            d =>
            {
                d.DisplayName = "Профиль шлюза";
                d.EmptyValueName = "";
                d.IsRequired = true;
                d.Getter = o => o.GateProfile;
                d.Setter = (o, v) => o.GateProfile = v;
            });
        /// <summary>
        /// For a true value the displayed text says the agent is blocked, and the image getter
        /// ignores the dealer and always returns the same lock icon.
        /// </summary>
        public static BoolDescription<Dealer> IsBlocked = Aspect.Of<BoolDescription<Dealer>>(
            "IsBlocked",
            d =>
            {
                d.DisplayName = "Статус";
                d.IsRequired = true;
                d.IsReadOnly = true;
                d.Getter = o => o.IsBlocked;
                d.Setter = (o, v) => o.IsBlocked = v;
                d.TruthDisplayString = "Агент заблокирован";
                d.ImageGetter = o => NMagritte.Images.Get("icon_lock.ico");
            });
        public static SingleOptionDescription<Dealer, Account> Account = Aspect.Of<SingleOptionDescription<Dealer, Account>>(
            "Account",
            d =>
            {
                d.DisplayName = "Счет Агента";
                d.IsRequired = true;
                d.Getter = o => o.Account;
                d.Setter = (o, v) => o.Account = v;
            });
        /// <summary>
        /// The aspect name is the PointProfilesSet property it reads, not the field name, and with
        /// no setter the collection is exposed through its getter only.
        /// </summary>
        public static ToManyRelationDescription<Dealer, PointProfile> PointProfiles = Aspect.Of<ToManyRelationDescription<Dealer, PointProfile>>(
            "PointProfilesSet",
            d =>
   			{
				d.DisplayName = "Профили точек";
                d.Getter = o => o.PointProfilesSet;
            });
        /// <summary>
        /// The field is typed as the IDescription interface, so callers see only that interface,
        /// while the concrete to-many description is flagged virtual and, like point profiles, has
        /// no setter.
        /// </summary>
        public static IDescription Subdealers = Aspect.Of<ToManyRelationDescription<Dealer, Dealer>>(
            "Subdealers",
            d =>
            {
                d.DisplayName = "Агенты";
                d.IsVirtual = true;
                d.Getter = o => o.Subdealers;
            });
        #endregion
    }
}
