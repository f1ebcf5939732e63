/*
 * Describes Ad for NMagritte: an identity integer Id and a Name text marked as the object's name,
 * each reading and writing the Ad property through getter and setter lambdas, plus an edit command
 * description.
 */
using System.Security;
using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Helpers;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Ads;
using Domain.Advertisement;

namespace BusinessLogic.Descriptions.Ads
{
    /// <summary>
    /// Дополнительные атрибуты
    /// </summary>
    public static class AdAspects
    {
        /// <summary>
        /// Создание атрибутов
        /// </summary>
        public static void Initialize() { }
        /// <summary>
        /// Because this explicit static constructor exists, the field initializers run when the
        /// class is first accessed, so calling the empty Initialize builds every aspect at that
        /// point.
        /// </summary>
        static AdAspects() { }
        #region Конструктор
        public static IntDescription<Ad> Id = Aspect.Of<IntDescription<Ad>>(
            "Id",
            d =>
            {
                d.DisplayName = "Код";
                d.IsIdentity = true;
                d.Getter = o => o.Id;
                d.Setter = (o, v) => o.Id = v;
            });
        public static TextDescription<Ad> Name = Aspect.Of<TextDescription<Ad>>(
            "Name",
            d =>
            {
                d.DisplayName = "Имя";
                d.BeName();
                d.Getter = o => o.Name;
                d.Setter = (o, v) => o.Name = v;
            });
        public static CommandDescription<Ad, EditAdCommand> EditCommand = Aspect.Of<CommandDescription<Ad, EditAdCommand>>(
            "EditAdCommand",
            d =>
            {
                d.ExecutionAction =  c => CommandsManager.Default.ExecuteCommand(c);
                d.IsVirtual = true;
                d.DisplayName = "Изменить рекламу";
                // The factory builds the command from the first element of its argument, and the
                // execution action passes that command to the default commands manager.
                d.Factory = o => new EditAdCommand { Ad = o[0] };
            });
        #endregion
    }
}
