/*
 * Defines how each Processing field is shown and edited. Each static field pairs a key string,
 * which matches the property it reads, with a caption and getter and setter lambdas, all built
 * once by Aspect.Of. The empty static constructor makes these initializers run when the class is
 * first touched, for example by a call to Initialize.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain;

namespace BusinessLogic.Descriptions
{
    /// <summary>
    /// Field descriptions for Processing (a gateway), as the gateways table shows them.
    /// </summary>
    public static class ProcessingAspects
    {
        public static void Initialize()
        {
        }

        static ProcessingAspects()
        {
        }

        public static IntDescription<Processing> Id = Aspect.Of<IntDescription<Processing>>("Id", d =>
        {
            d.DisplayName = "Код";
            // Unlike Name, Id is both the identity and read-only.
            d.IsIdentity = true;
            d.IsReadOnly = true;
            d.Getter = o => o.Id;
            d.Setter = (o, v) => o.Id = v;
        });

        public static TextDescription<Processing> Name = Aspect.Of<TextDescription<Processing>>("Name", d =>
        {
            d.DisplayName = "Имя";
            d.BeName();
            d.Getter = o => o.Name;
            d.Setter = (o, v) => o.Name = v;
        });

        // The fields the gateway editor reads from the listed processing; the entity manager
        // keeps only described fields.
        public static TextDescription<Processing> ClassName = Aspect.Of<TextDescription<Processing>>("ClassName", d =>
        {
            d.DisplayName = "Класс шлюза";
            d.Getter = o => o.ClassName;
            d.Setter = (o, v) => o.ClassName = v;
        });

        public static TextDescription<Processing> OnlineClassName = Aspect.Of<TextDescription<Processing>>("OnlineClassName", d =>
        {
            d.DisplayName = "Класс онлайн-шлюза";
            d.Getter = o => o.OnlineClassName;
            d.Setter = (o, v) => o.OnlineClassName = v;
        });

        /// <summary>
        /// The key is lowercase because the property it reads is lowercase.
        /// </summary>
        public static TextDescription<Processing> Currency = Aspect.Of<TextDescription<Processing>>("currency", d =>
        {
            d.DisplayName = "Валюта";
            d.Getter = o => o.currency;
            d.Setter = (o, v) => o.currency = v;
        });

        public static TextDescription<Processing> ParamsFormat = Aspect.Of<TextDescription<Processing>>("ParamsFormat", d =>
        {
            d.DisplayName = "Параметры шлюза";
            // The description edits the ContentsString text of the ParamsFormat object, not the
            // object itself. The setter changes that object in place, so the Processing keeps the
            // same instance. A null ParamsFormat throws NullReferenceException, and another type
            // throws InvalidCastException.
            d.Getter = o => ((Domain.Core.ParamsFormat)o.ParamsFormat).ContentsString;
            d.Setter = (o, v) => ((Domain.Core.ParamsFormat)o.ParamsFormat).ContentsString = v;
        });

        public static IntDescription<Processing> BankRequisitiesId = Aspect.Of<IntDescription<Processing>>("BankRequisitiesId", d =>
        {
            d.DisplayName = "Реквизиты";
            d.Getter = o => o.BankRequisitiesId;
            d.Setter = (o, v) => o.BankRequisitiesId = v;
        });
    }
}
