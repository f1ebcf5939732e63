/*
 * Describes the properties of TerminalCommand for generic display and editing, with each static
 * field built by Aspect.Of from a configuration lambda. Stored properties get getter and setter
 * delegates, while Name, StatusName and Fake are virtual and computed by a getter alone. Name and
 * StatusName translate stored text through MultilingualManager.Current, and StatusName lists
 * Status as its dependency. Every description except Data and Fake is required and read-only,
 * which leaves Data as the only stored value not flagged read-only.
 */
using System;
using System.Linq.Expressions;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;
using NMagritte;
using Domain;
using MultilingualSupport;

namespace BusinessLogic.Descriptions.Points
{
    public static class TerminalCommandAspects
    {
        /// <summary>
        /// Calling it makes the runtime build every static description below, because the explicit
        /// static constructor defers field initialization to first access.
        /// </summary>
        public static void Initialize()
        {
        }

        static TerminalCommandAspects()
        {
        }

        public static IntDescription<TerminalCommand>
            Id =
                Aspect.Of<IntDescription<TerminalCommand>>(
                    "Id", d =>
                    {
                        d.DisplayName = "Код";
                        d.IsRequired = true;
                        d.IsIdentity = true;
                        d.IsReadOnly = true;
                        d.Getter = o => o.Id;
                        d.Setter = (o, v) => o.Id = v;
                    });

        public static TextDescription<TerminalCommand>
            Name =
                Aspect.Of<TextDescription<TerminalCommand>>(
                    "Name", d =>
                    {
                        d.DisplayName = "Команда";
                        // Virtual with no setter: the shown value is the translation of the stored
                        // name, not the stored text itself.
                        d.IsVirtual = true;
                        d.BeName();
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        d.Getter = o => MultilingualManager.Current.GetTranslationFor(o.Name);
                        // The icon file name is built from the numeric Type. For example, a
                        // command of Type 3 loads "3.ico" from the "commands" image set.
                        d.ImageGetter = o => Images.Get("commands", o.Type + ".ico");
                    });

        public static IntDescription<TerminalCommand>
            Type =
                Aspect.Of<IntDescription<TerminalCommand>>(
                    "Type", d =>
                    {
                        d.DisplayName = "Тип";
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        d.Getter = o => o.Type;
                        d.Setter = (o, v) => o.Type = v;
                    });

        public static TextDescription<TerminalCommand>
            Data =
                Aspect.Of<TextDescription<TerminalCommand>>(
                    "Data", d =>
                    {
                        d.DisplayName = "Данные";
                        d.Getter = o => o.Data;
                        d.Setter = (o, v) => o.Data = v;
                    });

        public static IntDescription<TerminalCommand>
            Status =
                Aspect.Of<IntDescription<TerminalCommand>>(
                    "Status", d =>
                    {
                        d.DisplayName = "Тип";
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        d.Getter = o => o.Status;
                        d.Setter = (o, v) => o.Status = v;
                    });

        public static TextDescription<TerminalCommand>
            StatusName =
                Aspect.Of<TextDescription<TerminalCommand>>(
                    "StatusName", d =>
                    {
                        d.DisplayName = "Статус";
                        // Computed, like Name, from a translated stored value, and it has no
                        // setter.
                        d.IsVirtual = true;
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        d.Getter = o => MultilingualManager.Current.GetTranslationFor(o.StatusName);
                        // Holds a single dependency path containing only Status, declaring that
                        // this displayed text is derived from the Status value.
                        d.Dependencies = new IntDescription<TerminalCommand>[][] {new IntDescription<TerminalCommand>[] {Status}};
                    });

        public static DateDescription<TerminalCommand>
            CreationDateTime =
                Aspect.Of<DateDescription<TerminalCommand>>(
                    "CreationDateTime", d =>
                    {
                        d.DisplayName = "Время создания";
                        d.PrintFormat = "RRR HH:mm";
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        d.Getter = o => o.CreationDateTime;
                        d.Setter = (o, v) => o.CreationDateTime = v;
                    });

        public static DateDescription<TerminalCommand>
            ProcessingDateTime =
                Aspect.Of<DateDescription<TerminalCommand>>(
                    "ProcessingDateTime", d =>
                    {
                        d.DisplayName = "Время обновления";
                        d.PrintFormat = "RRR HH:mm";
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        // ProcessingDateTime is nullable. A null value counts as empty and is
                        // shown as the EmptyValueName text instead.
                        d.EmptyValuePredicate = o => o.ProcessingDateTime == null;
                        d.EmptyValueName = "---";
                        // Value throws InvalidOperationException on null, so this getter only
                        // works once the empty-value predicate above has ruled null out.
                        d.Getter = o => o.ProcessingDateTime.Value;
                        d.Setter = (o, v) => o.ProcessingDateTime = v;
                    });

        public static TextDescription<TerminalCommand>
            User =
                Aspect.Of<TextDescription<TerminalCommand>>(
                    "User", d =>
                    {
                        d.DisplayName = "Пользователь";
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        // The description is keyed "User", but it stores and reads the login
                        // string rather than a user object.
                        d.Getter = o => o.UserLogin;
                        d.Setter = (o, v) => o.UserLogin = v;
                    });

        public static SingleOptionDescription<TerminalCommand, PaymentPoint>
            Terminal =
                Aspect.Of<SingleOptionDescription<TerminalCommand, PaymentPoint>>(
                    "Terminal", d =>
                    {
                        // References a single PaymentPoint through the Terminal property.
                        // IsInverse is set here and on no other description in this document.
                        d.DisplayName = "Терминал";
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        d.IsInverse = true;
                        d.Getter = o => o.Terminal;
                        d.Setter = (o, v) => o.Terminal = v;
                    });

        public static BoolDescription<TerminalCommand>
            Fake =
                Aspect.Of<BoolDescription<TerminalCommand>>(
                    "Fake", d =>
                    {
                        // Virtual boolean with an empty label and no setter. Its getter returns
                        // false for every command.
                        d.DisplayName = "";
                        d.IsVirtual = true;
                        d.Getter = o => false;
                    });
    }
}
