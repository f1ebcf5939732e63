/*
 * Describes the inputs of BasicAdCommand: a required ad name, a required preview file and an
 * optional full file. Each aspect reads and writes the command's own property, and each one is
 * explicitly left writable.
 */
using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Helpers;
using BusinessLogic.Commands.Ads;
using BusinessLogic.Commands;
namespace BusinessLogic.Descriptions.Ads
{
    /// <summary>
    /// Дополнительные атрибуты
    /// </summary>
    public static class BasicAdCommandAspects
    {
        /// <summary>
        /// Создание атрибутов
        /// </summary>
        public static void Initialize() { }
        /// <summary>
        /// Because this constructor exists, the field initializers run when the class is first
        /// accessed, for instance through Initialize.
        /// </summary>
        static BasicAdCommandAspects() { }
        #region Конструктор
        public static TextDescription<BasicAdCommand> AdName = Aspect.Of<TextDescription<BasicAdCommand>>(
            "AdName",
            d =>
            {
                d.DisplayName = "Название";
                d.IsRequired = true;
                d.IsReadOnly = false;
                d.Getter = o => o.AdName;
                d.Setter = (o, v) => o.AdName = v;
            });
        public static FileContentDescription<BasicAdCommand> PreviewContent = Aspect.Of<FileContentDescription<BasicAdCommand>>(
            "PreviewContent",
            d =>
            {
                d.DisplayName = "Превью файл";
                d.IsRequired = true;
                d.IsReadOnly = false;
                d.Getter = o => o.PreviewContent;
                d.Setter = (o, v) => o.PreviewContent = v;
            });
        /// <summary>
        /// Only the full file is optional; the name and the preview are both required.
        /// </summary>
        public static FileContentDescription<BasicAdCommand> FullContent = Aspect.Of<FileContentDescription<BasicAdCommand>>(
            "FullContent",
            d =>
            {
                d.DisplayName = "Полный файл";
                d.IsRequired = false;
                d.IsReadOnly = false;
                d.Getter = o => o.FullContent;
                d.Setter = (o, v) => o.FullContent = v;
            });
        #endregion
    }
}
