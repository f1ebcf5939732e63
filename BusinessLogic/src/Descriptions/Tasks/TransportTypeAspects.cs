/*
 * Describes TransportType for NMagritte: its identity, name, class name, file-transport flag and
 * parameters format, each bound by a getter and setter to the entity's property. The parameters
 * appear twice: once as the ParamsFormat option itself, and once as the text of its
 * ContentsString, which reads and writes through that same ParamsFormat object.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain.Tasks;

namespace BusinessLogic.Descriptions.Tasks
{
    public static class TransportTypeAspects
    {
        /// <summary>
        /// Calling this runs the static field initializers, which the explicit static constructor
        /// holds back until the type is first used.
        /// </summary>
        public static void Initialize()
        {
        }

        static TransportTypeAspects()
        {
        }

        public static IntDescription<TransportType> Id = Aspect.Of<IntDescription<TransportType>>("Id", d =>
        {
            d.DisplayName = "Код";
            d.IsIdentity = true;
            d.Getter = o => o.Id;
            d.Setter = (o, v) => o.Id = v;
        });

        public static TextDescription<TransportType> Name = Aspect.Of<TextDescription<TransportType>>("Name", d =>
        {
            d.DisplayName = "Имя";
            d.BeName();
            d.Getter = o => o.Name;
            d.Setter = (o, v) => o.Name = v;
        });

        public static TextDescription<TransportType> ClassName = Aspect.Of<TextDescription<TransportType>>("ClassName", d =>
        {
            d.DisplayName = "Имя класса";
            d.Getter = o => o.ClassName;
            d.Setter = (o, v) => o.ClassName = v;
        });

        public static BoolDescription<TransportType> IsFileTransport = Aspect.Of<BoolDescription<TransportType>>("IsFileTransport", d =>
        {
            d.DisplayName = "Файловый транспорт";
            d.Getter = o => o.IsFileTransport;
            d.Setter = (o, v) => o.IsFileTransport = v;
        });

        public static SingleOptionDescription<TransportType, Domain.Core.ParamsFormat> ParamsFormat = Aspect.Of<SingleOptionDescription<TransportType, Domain.Core.ParamsFormat>>("ParamsFormat", d =>
        {
            d.DisplayName = "Формат";
            d.Getter = o => o.ParamsFormat;
            d.Setter = (o, v) => o.ParamsFormat = v;
        });

        /// <summary>
        /// The parameters as stored, described as the gateways' are: the entity manager copies
        /// nothing of a ParamsFormat through the reference above.
        /// </summary>
        public static TextDescription<TransportType> ParamsFormatContents = Aspect.Of<TextDescription<TransportType>>("ParamsFormatContents", d =>
        {
            d.DisplayName = "Параметры транспорта";
            // This dereferences ParamsFormat, so a TransportType whose ParamsFormat is null throws
            // NullReferenceException here. The setter likewise changes the existing object's
            // ContentsString rather than assigning a new ParamsFormat.
            d.Getter = o => o.ParamsFormat.ContentsString;
            d.Setter = (o, v) => o.ParamsFormat.ContentsString = v;
        });
    }
}
