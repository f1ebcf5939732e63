/*
 * Describes AdSettings for NMagritte with three aspects: an identity integer Id, a Name text
 * marked as the object's name, and an integer DealerId, each bound to the matching AdSettings
 * property by getter and setter lambdas.
 */
using System.Security;
using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Helpers;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Ads;
using Domain.Profiles;
using Domain.Core;

namespace BusinessLogic.Descriptions.Ads
{
    /// <summary>
    /// Дополнительные атрибуты
    /// </summary>
    public static class AdSettingsAspects
    {
        /// <summary>
        /// Создание атрибутов
        /// </summary>
        public static void Initialize() { }
        /// <summary>
        /// Because this constructor exists, the field initializers run when the class is first
        /// accessed, and calling the empty Initialize relies on that.
        /// </summary>
        static AdSettingsAspects() { }
        #region Конструктор
        public static IntDescription<AdSettings> Id = Aspect.Of<IntDescription<AdSettings>>(
            "Id",
            d =>
            {
                d.DisplayName = "Код";
                d.IsIdentity = true;
                d.Getter = o => o.Id;
                d.Setter = (o, v) => o.Id = v;
            });
        public static TextDescription<AdSettings> Name = Aspect.Of<TextDescription<AdSettings>>(
            "Name",
            d =>
            {
                d.DisplayName = "Имя";
                d.BeName();
                d.Getter = o => o.Name;
                d.Setter = (o, v) => o.Name = v;
            });
        /// <summary>
        /// DealerId holds the agent's numeric key as a plain integer rather than as an option over
        /// Dealer objects, so it is described as a number.
        /// </summary>
        public static IntDescription<AdSettings> DealerId = Aspect.Of<IntDescription<AdSettings>>(
            "DealerId",
            d =>
            {
                d.DisplayName = "Код Агента";
                d.Getter = o => o.DealerId;
                d.Setter = (o, v) => o.DealerId = v;
            });
        #endregion
    }
}
