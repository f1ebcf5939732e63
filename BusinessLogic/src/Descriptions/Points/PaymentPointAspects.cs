/*
 * Builds the NMagritte metadata for PaymentPoint as static fields, each made by Aspect.Of from a
 * string key and a lambda that configures the description. Property descriptions supply getter and
 * setter delegates over PaymentPoint members, along with flags, empty-value predicates for
 * nullable properties and display names. Virtual descriptions compute text, flags or collections
 * from the entity and name the descriptions they are recomputed from. Command descriptions turn
 * the list of selected points into a command object through Factory, and hand it to
 * CommandsManager.Default through ExecutionAction. Some commands also have a confirmation message,
 * an ActivePredicate over the selection, or membership in the shared CommandsGroup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Points;
using Domain;
using Domain.Profiles;
using NMagritte;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;

namespace BusinessLogic.Descriptions.Points
{
    /// <summary>
    /// Holds the NMagritte descriptions of PaymentPoint. Fields are static and initialise in
    /// textual order, so a field listed in another's Dependencies or Group must be declared above
    /// it. Otherwise it would still be null when the lambda runs.
    /// </summary>
    public static class PaymentPointAspects
    {
        // support

        public static void Initialize()
        {
        }

        /// <summary>
        /// Having an explicit static constructor, even an empty one, makes the field initializers
        /// run on the first access to any static member, not at an earlier point of the runtime's
        /// choosing. Calling the empty Initialize above is therefore enough to build every
        /// description in this class, in declaration order.
        /// </summary>
        static PaymentPointAspects()
        {
        }

        // main aspects

        public static BoolDescription<PaymentPoint> IsActive = Aspect.Of<BoolDescription<PaymentPoint>>("IsActive", d =>
        {
            d.DisplayName = "Активен";
            d.IsRequired = false;
            // The Getter and Setter map the description directly onto PaymentPoint.IsActive.
            // DeleteCommand and RepairCommand read the same property in their ActivePredicate
            // checks.
            d.Getter = o => o.IsActive;
            d.Setter = delegate(PaymentPoint o, bool v) { o.IsActive = v; };
        });

        public static IntDescription<PaymentPoint> Id = Aspect.Of<IntDescription<PaymentPoint>>("Id", d =>
        {
            d.DisplayName = "Точка";
            d.IsRequired = true;
            // The point is marked as the identity value and read-only. A Setter is still supplied,
            // so code that goes through the description can assign Id even though editing is
            // switched off.
            d.IsIdentity = true;
            d.IsReadOnly = true;
            d.Getter = o => o.Id;
            d.Setter = delegate(PaymentPoint o, int v) { o.Id = v; };
            // Id is redisplayed when IsActive changes. IsActive is declared above, so it is not
            // null at this point.
            d.Dependencies = new[] {new BoolDescription<PaymentPoint>[] {IsActive}};
        });

        public static TextDescription<PaymentPoint> Name = Aspect.Of<TextDescription<PaymentPoint>>("Name",
            d =>
            {
                d.DisplayName = "Имя";
                d.IsRequired = true;
                // BeName is called on the description between the flag settings and the accessors.
                // Name2 at the end of the class repeats the same sequence.
                d.BeName();
                d.Getter = o => o.Name;
                d.Setter = delegate(PaymentPoint o, string v) { o.Name = v; };
            });

        /// <summary>
        /// This is an optional text field with no EmptyValuePredicate, so the Getter hands back
        /// o.Address exactly as stored, null included.
        /// </summary>
        public static TextDescription<PaymentPoint> Address = Aspect.Of<TextDescription<PaymentPoint>>(
            "Address", d =>
                       {
                           d.DisplayName = "Адрес точки";
                           d.IsRequired = false;
                           d.Getter = o => o.Address;
                           d.Setter = delegate(PaymentPoint o, string v) { o.Address = v; };
                       });

        public static TextDescription<PaymentPoint> Description = Aspect.Of<TextDescription<PaymentPoint>>(
            "Description", d =>
                           {
                               // This is optional free text, configured exactly like Address apart
                               // from the key, display name and property.
                               d.DisplayName = "Описание";
                               d.IsRequired = false;
                               d.Getter = o => o.Description;
                               d.Setter = delegate(PaymentPoint o, string v) { o.Description = v; };
                           });

        public static TextDescription<PaymentPoint> ExternalCode = Aspect.Of<TextDescription<PaymentPoint>>(
            "ExternalCode", d =>
                            {
                                // Optional text holding the point's code in another system. It is
                                // read and written directly, with no empty predicate or read-only
                                // flag.
                                d.DisplayName = "Код во внешней системе";
                                d.IsRequired = false;
                                d.Getter = o => o.ExternalCode;
                                d.Setter = delegate(PaymentPoint o, string v) { o.ExternalCode = v; };
                            });

        public static TextDescription<PaymentPoint> Account = Aspect.Of<TextDescription<PaymentPoint>>(
            "Account", d =>
                       {
                           // Optional text for the settlement account, with direct accessors and
                           // no validation in this description.
                           d.DisplayName = "Расчетный счет";
                           d.IsRequired = false;
                           d.Getter = o => o.Account;
                           d.Setter = delegate(PaymentPoint o, string v) { o.Account = v; };
                       });

        public static MultipleOptionDescription<PaymentPoint, PointType> Type =
            Aspect.Of<MultipleOptionDescription<PaymentPoint, PointType>>("Type", d =>
            {
                d.DisplayName = "Тип";
                // This is required, and the value must be one of the two PointType entries built
                // by OptionsFactory. The Getter and Setter work with a single PointType object,
                // not a list.
                d.IsRequired = true;
                // Points can only be terminals or cash desks. The option list is rebuilt each time
                // the factory is called.
                d.OptionsFactory = () => new List<PointType> {PointType.Terminal, PointType.CashDesk};
                // Options are matched by PointType.Id, not by reference.
                d.SimilarityIdentifier = o => o.Id;
                d.Getter = o => o.Type;
                d.Setter = delegate(PaymentPoint o, PointType v) { o.Type = v; };
            });

        /// <summary>
        /// This is a required, read-only timestamp. LastConnectTime, LastPaymentTime and
        /// LastSuccessfulPaymentTime list it in their Dependencies, so it must stay declared above
        /// all three.
        /// </summary>
        public static DateDescription<PaymentPoint> CurrentTime = Aspect.Of<DateDescription<PaymentPoint>>(
            "CurrentTime", d =>
                           {
                               d.DisplayName = "Текущее время";
                               d.PrintFormat = "RRR HH:mm";
                               d.IsRequired = true;
                               d.IsReadOnly = true;
                               d.Getter = o => o.CurrentTime;
                               d.Setter = delegate(PaymentPoint o, DateTime v) { o.CurrentTime = v; };
                           });

        public static DateDescription<PaymentPoint> LastConnectTime = Aspect.Of<DateDescription<PaymentPoint>>
            ("LastConnectTime", d =>
                                {
                                    d.DisplayName = "Отклик точки";
                                    d.PrintFormat = "RRR HH:mm";
                                    d.IsRequired = false;
                                    d.IsReadOnly = true;
                                    // The Getter reads .Value, which throws on a missing time. It
                                    // relies on this predicate having marked the value empty
                                    // first.
                                    d.EmptyValuePredicate = o => !o.LastConnectTime.HasValue;
                                    d.Getter = o => o.LastConnectTime.Value;
                                    // The Setter takes a non-null DateTime and stores it in the
                                    // nullable property. Through this description the time can be
                                    // replaced but never cleared back to null.
                                    d.Setter = delegate(PaymentPoint o, DateTime v) { o.LastConnectTime = v; };
                                    // Recomputed together with CurrentTime, so the last-connect
                                    // time is shown against the point's current time.
                                    d.Dependencies = new[] {new[] {CurrentTime}};
                                });

        public static DateDescription<PaymentPoint> LastPaymentTime = Aspect.Of<DateDescription<PaymentPoint>>
            ("LastPaymentTime", d =>
                                {
                                    d.DisplayName = "Платеж";
                                    d.IsRequired = false;
                                    d.IsReadOnly = true;
                                    d.PrintFormat = "RRR HH:mm";
                                    // Same rule as LastConnectTime: an empty predicate guards the
                                    // .Value read below.
                                    d.EmptyValuePredicate = o => !o.LastPaymentTime.HasValue;
                                    d.Getter = o => o.LastPaymentTime.Value;
                                    d.Setter = delegate(PaymentPoint o, DateTime v) { o.LastPaymentTime = v; };
                                    // This has the same dependency on CurrentTime as
                                    // LastConnectTime, so all three time columns are recomputed
                                    // together.
                                    d.Dependencies = new[] {new[] {CurrentTime}};
                                });

        public static DateDescription<PaymentPoint> LastSuccessfulPaymentTime =
            Aspect.Of<DateDescription<PaymentPoint>>
                ("LastSuccessfulPaymentTime", d =>
                                              {
                                                  d.DisplayName = "Проведен";
                                                  d.IsRequired = false;
                                                  d.IsReadOnly = true;
                                                  d.PrintFormat = "RRR HH:mm";
                                                  // The empty check must stay paired with the .Value
                                                  // read on the next line. Without it the Getter
                                                  // throws InvalidOperationException for a point that
                                                  // has no successful payment recorded.
                                                  d.EmptyValuePredicate = o => !o.LastSuccessfulPaymentTime.HasValue;
                                                  d.Getter = o => o.LastSuccessfulPaymentTime.Value;
                                                  d.Setter =
                                                      delegate(PaymentPoint o, DateTime v)
                                                      { o.LastSuccessfulPaymentTime = v; };
                                                  d.Dependencies = new[] {new[] {CurrentTime}};
                                              });

        /// <summary>
        /// Shows two 16-bit counts packed into one NotesCount int. The low half is shown first,
        /// then the high half.
        /// </summary>
        public static TextDescription<PaymentPoint> BothNotesCount =
            Aspect.Of<TextDescription<PaymentPoint>>("BothNotesCount", d =>
            {
                d.DisplayName = "Купюры к/д";
                d.IsRequired = false;
                d.IsReadOnly = true;
                // The description is empty only when NotesCount is null. A stored 0 is not empty
                // and is shown as "0 / 0".
                d.EmptyValuePredicate = o => !o.NotesCount.HasValue;
                d.Getter = o =>
                {
                    // The low 16 bits are the first count. For example, NotesCount 0x00030005
                    // (196613) gives first 5 and second 3, shown as "5 / 3".
                    var first = o.NotesCount.Value & 0xFFFF;
                    // The shift is arithmetic on int, so a packed value with the top bit set gives
                    // a negative second count.
                    var second = o.NotesCount.Value >> 16;
                    // Both ints are concatenated with the separator. For example, NotesCount 65536
                    // gives 65536 & 0xFFFF = 0 and 65536 >> 16 = 1, so the text is "0 / 1".
                    return first + " / " + second;
                };
                // This is a derived display value, so edits are ignored. Raw values are written
                // through NotesCount.
                d.Setter = delegate { };
            });

        /// <summary>
        /// This is the coin counterpart of BothNotesCount, reading CoinsCount. It does not
        /// reference the CoinsCount description field, so declaring it above that field causes no
        /// null reference.
        /// </summary>
        public static TextDescription<PaymentPoint> BothCoinsCount =
            Aspect.Of<TextDescription<PaymentPoint>>("BothCoinsCount", d =>
            {
                d.DisplayName = "Монеты к/х";
                d.IsRequired = false;
                d.IsReadOnly = true;
                // A null CoinsCount marks the value as empty before the Getter's .Value reads can
                // throw.
                d.EmptyValuePredicate = o => !o.CoinsCount.HasValue;
                d.Getter = o =>
                {
                    // Uses the same packing as BothNotesCount: low 16 bits first, high 16 bits
                    // second.
                    var first = o.CoinsCount.Value & 0xFFFF;
                    var second = o.CoinsCount.Value >> 16;
                    // For example, CoinsCount 131082 (2 × 65536 + 10) gives first 10 and second 2,
                    // so the text is "10 / 2".
                    return first + " / " + second;
                };
                // Read-only derived value. Writes go through CoinsCount.
                d.Setter = delegate { };
            });

        public static IntDescription<PaymentPoint> NotesCount = Aspect.Of<IntDescription<PaymentPoint>>(
            "NotesCount", d =>
                          {
                              d.DisplayName = "Купюры";
                              d.IsRequired = false;
                              d.IsReadOnly = true;
                              d.EmptyValuePredicate = o => !o.NotesCount.HasValue;
                              // Raw packed int, unlike BothNotesCount which splits it into two
                              // halves.
                              d.Getter = o => o.NotesCount.Value;
                              // The Setter writes the packed int unchanged. BothNotesCount reads
                              // this same property, so whatever is stored here is what that
                              // description splits.
                              d.Setter = delegate(PaymentPoint o, int v) { o.NotesCount = v; };
                          });

        public static IntDescription<PaymentPoint> CoinsCount = Aspect.Of<IntDescription<PaymentPoint>>(
            "CoinsCount", d =>
                          {
                              d.DisplayName = "Монеты";
                              d.IsRequired = false;
                              d.IsReadOnly = true;
                              d.EmptyValuePredicate = o => !o.CoinsCount.HasValue;
                              // This is the raw packed coin count, unlike BothCoinsCount which
                              // formats its two halves. The EmptyValuePredicate above guards the
                              // .Value read.
                              d.Getter = o => o.CoinsCount.Value;
                              d.Setter = delegate(PaymentPoint o, int v) { o.CoinsCount = v; };
                          });

        public static DoubleDescription<PaymentPoint> NotesAmount =
            Aspect.Of<DoubleDescription<PaymentPoint>>("NotesAmount", d =>
            {
                d.DisplayName = "Сумма";
                d.IsRequired = false;
                d.IsReadOnly = true;
                // NotesAmount is a nullable double. This predicate marks the value empty before
                // the Getter's .Value read.
                d.EmptyValuePredicate = o => !o.NotesAmount.HasValue;
                d.Getter = o => o.NotesAmount.Value;
                d.Setter = delegate(PaymentPoint o, double v) { o.NotesAmount = v; };
            });

        public static DoubleDescription<PaymentPoint> DayAmount = Aspect.Of<DoubleDescription<PaymentPoint>>(
            "DayAmount", d =>
                         {
                             d.DisplayName = "Зачислено";
                             d.IsRequired = true;
                             d.IsReadOnly = true;
                             // DayAmount is read directly with no EmptyValuePredicate, so no null
                             // guard is involved. Whatever double the entity holds, zero included,
                             // is returned.
                             d.Getter = o => o.DayAmount;
                             d.Setter = delegate(PaymentPoint o, double v) { o.DayAmount = v; };
                         });

        /// <summary>
        /// DayAmountState lists this field in its Dependencies, so it must stay declared above that
        /// description.
        /// </summary>
        public static DoubleDescription<PaymentPoint> DayAmountAll = Aspect.Of<DoubleDescription<PaymentPoint>>(
            "DayAmountAll", d =>
                            {
                                d.DisplayName = "Принято";
                                d.IsRequired = true;
                                d.IsReadOnly = true;
                                // The Getter returns the entity's value unchanged. DayAmountState
                                // formats the same property into its text.
                                d.Getter = o => o.DayAmountAll;
                                d.Setter = delegate(PaymentPoint o, double v) { o.DayAmountAll = v; };
                            });

        /// <summary>
        /// DayLimit is the second dependency of DayAmountState, which likewise requires it to be
        /// declared first.
        /// </summary>
        public static DoubleDescription<PaymentPoint> DayLimit = Aspect.Of<DoubleDescription<PaymentPoint>>(
            "DayLimit", d =>
                        {
                            d.DisplayName = "Макс.сумма";
                            d.IsRequired = true;
                            d.IsReadOnly = true;
                            // DayLimit is nullable even though it is marked required. The
                            // predicate keeps the .Value read below from running on null.
                            d.EmptyValuePredicate = o => !o.DayLimit.HasValue;
                            d.Getter = o => o.DayLimit.Value;
                            d.Setter = delegate(PaymentPoint o, double v) { o.DayLimit = v; };
                        });

        /// <summary>
        /// Virtual text showing day takings against the day limit, for example "1500/3000".
        /// </summary>
        public static TextDescription<PaymentPoint>
            DayAmountState = Aspect.Of<TextDescription<PaymentPoint>>("DayAmountState", d =>
            {
                d.DisplayName = "Прин./Лим.";
                // Virtual and with no Setter: the text is computed from other properties each time
                // the Getter runs and is never written back to the entity.
                d.IsVirtual = true;
                d.IsReadOnly = true;
                // Treated as empty when there is no limit or the limit is zero, so no meaningless
                // "x/0" is shown.
                d.EmptyValuePredicate = o => o.DayLimit == null || o.DayLimit == 0 || o.DayLimit == null;
                // The nullable DayLimit is concatenated without .Value, so the Getter itself
                // cannot throw on null. For example, DayAmountAll 1200 and DayLimit 5000 give
                // "1200/5000".
                d.Getter = o => o.DayAmountAll + "/" + o.DayLimit;
                // Rebuilt when either of the two source values changes.
                d.Dependencies = new[] {new[] {DayAmountAll}, new[] {DayLimit}};
            });

        public static DoubleDescription<PaymentPoint> DayComission =
            Aspect.Of<DoubleDescription<PaymentPoint>>("DayComission", d =>
            {
                d.DisplayName = "Доп.ком.";
                d.IsRequired = true;
                d.IsReadOnly = true;
                // This is required and read-only. The Getter reads the non-nullable double
                // directly, with no empty predicate.
                d.Getter = o => o.DayComission;
                d.Setter = delegate(PaymentPoint o, double v) { o.DayComission = v; };
            });

        public static DoubleDescription<PaymentPoint> DayReward =
            Aspect.Of<DoubleDescription<PaymentPoint>>("DayReward", d =>
            {
                d.DisplayName = "Вознагр.";
                // Unlike DayComission, this one is not required. It is also read-only and uses a
                // direct Getter.
                d.IsRequired = false;
                d.IsReadOnly = true;
                d.Getter = o => o.DayReward;
                d.Setter = delegate(PaymentPoint o, double v) { o.DayReward = v; };
            });

        /// <summary>
        /// This is the raw SIM balance as a nullable int. SimBalanceValue lists it in its
        /// Dependencies, so it must stay declared above that description.
        /// </summary>
        public static IntDescription<PaymentPoint> SimBalance =
            Aspect.Of<IntDescription<PaymentPoint>>("SimBalance", d =>
            {
                d.DisplayName = "Баланс сим-карты";
                d.IsRequired = false;
                d.IsReadOnly = true;
                d.EmptyValuePredicate = o => !o.SimBalance.HasValue;
                d.Getter = o => o.SimBalance.Value;
                // The Setter stores a non-null int. The predicate above and the Getter's .Value
                // read handle the null case.
                d.Setter = delegate(PaymentPoint o, int v) { o.SimBalance = v; };
            });

        /// <summary>
        /// Virtual companion of SimBalance. It has no Setter, and it shows the value the entity
        /// derives from the raw SimBalance int.
        /// </summary>
        public static DoubleDescription<PaymentPoint> SimBalanceValue =
            Aspect.Of<DoubleDescription<PaymentPoint>>("SimBalanceValue", d =>
            {
                // This uses the same display name as SimBalance, so the two descriptions are told
                // apart only by their key and value type.
                d.DisplayName = "Баланс сим-карты";
                d.IsRequired = false;
                d.IsReadOnly = true;
                d.IsVirtual = true;
                // SimBalanceValue is a nullable double on the entity. The predicate has to mark it
                // empty before the .Value read in the Getter.
                d.EmptyValuePredicate = o => !o.SimBalanceValue.HasValue;
                d.Getter = o => o.SimBalanceValue.Value;
                // Refreshed whenever the raw SimBalance changes.
                d.Dependencies = new[] {new[] {SimBalance}};
            });

        public static IntDescription<PaymentPoint> SignalLevel =
            Aspect.Of<IntDescription<PaymentPoint>>("SignalLevel", d =>
            {
                d.DisplayName = "Уровень сигнала";
                d.IsRequired = false;
                d.IsReadOnly = true;
                // This is optional and read-only. A null SignalLevel is treated as empty, and the
                // Getter only unwraps a present value.
                d.EmptyValuePredicate = o => !o.SignalLevel.HasValue;
                d.Getter = o => o.SignalLevel.Value;
                d.Setter = delegate(PaymentPoint o, int v) { o.SignalLevel = v; };
            });

        public static IntDescription<PaymentPoint> BlockMode = Aspect.Of<IntDescription<PaymentPoint>>(
            "BlockMode", d =>
                         {
                             d.DisplayName = "Состояние";
                             d.IsRequired = false;
                             d.IsReadOnly = true;
                             // BlockMode is a plain int, so no empty predicate is needed. The
                             // Getter and Setter pass the stored number through as it is.
                             d.Getter = o => o.BlockMode;
                             d.Setter = delegate(PaymentPoint o, int v) { o.BlockMode = v; };
                         });

        public static SingleOptionDescription<PaymentPoint, PointProfile> Profile =
            Aspect.Of<SingleOptionDescription<PaymentPoint, PointProfile>>("Profile", d =>
            {
                d.DisplayName = "Профиль";
                d.IsRequired = false;
                // EmptyValueName supplies the text used when no profile is assigned.
                // SendPointProfileCommand below is disabled for any selected point whose Profile
                // is null.
                d.EmptyValueName = "Не назначен";
                d.Getter = o => o.Profile;
                // HasProfile lists this field in its Dependencies, so Profile must stay declared
                // above it.
                d.Setter = delegate(PaymentPoint o, PointProfile v) { o.Profile = v; };
            });

        /// <summary>
        /// Virtual flag that reads true when the point has no profile. The getter inverts
        /// HasProfile(), so "true" means a warning is shown.
        /// </summary>
        public static BoolDescription<PaymentPoint> HasProfile = Aspect.Of<BoolDescription<PaymentPoint>>(
            "HasProfile", d =>
                          {
                              // The display name is empty so that the column shows only the icon
                              // and the TruthDisplayString.
                              d.DisplayName = "";
                              d.IsVirtual = true;
                              d.IsRequired = false;
                              // The entity's HasProfile() result is negated, so a true value from
                              // this description goes with the TruthDisplayString set below.
                              d.Getter = o => !o.HasProfile();
                              // The same error.ico image is returned for every point, whatever its
                              // state; Images.Get is passed only the file name.
                              d.ImageGetter = o => Images.Get("error.ico");
                              d.TruthDisplayString = "Профиль не назначен";
                              // Recomputed when Profile is reassigned.
                              d.Dependencies = new[]
                                               {new SingleOptionDescription<PaymentPoint, PointProfile>[] {Profile}};
                          });

        public static SingleOptionDescription<PaymentPoint, Dealer> Dealer =
            Aspect.Of<SingleOptionDescription<PaymentPoint, Dealer>>("Dealer", d =>
            {
                d.DisplayName = "Агент";
                // This is required, unlike Profile and AdSettings, and it has no EmptyValueName
                // for an unassigned value.
                d.IsRequired = true;
                d.Getter = o => o.Dealer;
                d.Setter = delegate(PaymentPoint o, Dealer v) { o.Dealer = v; };
            });

        public static SingleOptionDescription<PaymentPoint, AdSettings> AdSettings =
            Aspect.Of<SingleOptionDescription<PaymentPoint, AdSettings>>("AdSettings", d =>
            {
                d.DisplayName = "Настройки рекламы";
                d.IsRequired = false;
                // This uses the same empty text as Profile for a point with no advertising
                // settings. The option is optional and has a plain Getter and Setter.
                d.EmptyValueName = "Не назначен";
                d.Getter = o => o.AdSettings;
                d.Setter = delegate(PaymentPoint o, AdSettings v) { o.AdSettings = v; };
            });

        /// <summary>
        /// The raw set of recent device events. LastDeviceEvents and LastBadEvents are derived from
        /// it.
        /// </summary>
        public static ToManyRelationDescription<PaymentPoint, DeviceEvent> LastEventsSet =
            Aspect.Of<ToManyRelationDescription<PaymentPoint, DeviceEvent>>("LastEvents", d =>
            {
                // The key passed to Aspect.Of is "LastEvents", not the field name LastEventsSet.
                // There is no Setter, so the relation is read-only through this description.
                d.DisplayName = "Состояние терминала";
                d.IsRequired = true;
                d.IsReadOnly = true;
                d.Getter = o => o.LastEventsSet;
            });

        public static ToManyRelationDescription<PaymentPoint, DeviceEvent> LastDeviceEvents =
            Aspect.Of<ToManyRelationDescription<PaymentPoint, DeviceEvent>>("LastDeviceEvents", d =>
            {
                d.DisplayName = "Устройства";
                d.IsRequired = true;
                d.IsReadOnly = true;
                d.IsVirtual = true;
                // The Getter returns the entity's own filtered collection. The Dependencies entry
                // below makes it refresh whenever LastEventsSet changes.
                d.Getter = o => o.LastDeviceEvents;
                d.Dependencies = new[]
                                 {new ToManyRelationDescription<PaymentPoint, DeviceEvent>[] {LastEventsSet}};
            });

        public static ToManyRelationDescription<PaymentPoint, DeviceEvent> LastBadEvents =
            Aspect.Of<ToManyRelationDescription<PaymentPoint, DeviceEvent>>("LastBadEvents", d =>
            {
                d.DisplayName = "Ошибки терминала";
                d.IsRequired = true;
                d.IsReadOnly = true;
                d.IsVirtual = true;
                // The dependency array below is typed IDescription[] because it mixes a relation
                // description from this class with one from DeviceEventAspects. Reading
                // DeviceEventAspects.State also runs that class's static initialization if it has
                // not yet run.
                d.Getter = o => o.LastBadEvents;
                // Depends on both the event set and each event's State, because which events count
                // as bad follows from their state.
                d.Dependencies = new[] {new IDescription[] {LastEventsSet, DeviceEventAspects.State}};
            });

        public static ToManyRelationDescription<PaymentPoint, TerminalCommand> ActiveCommandsSet =
            Aspect.Of<ToManyRelationDescription<PaymentPoint, TerminalCommand>>("ActiveCommands", d =>
            {
                d.DisplayName = "Активные команды";
                d.IsReadOnly = true;
                // The key is "ActiveCommands" while the field is ActiveCommandsSet. IsRequired is
                // not set, and there is no Setter.
                d.Getter = o => o.ActiveCommandsSet;
            });

        public static IntDescription<PaymentPoint> ProtocolVersion =
            Aspect.Of<IntDescription<PaymentPoint>>("ProtocolVersion", d =>
            {
                d.DisplayName = "Версия протокола";
                // Unlike most fields here, neither IsRequired nor IsReadOnly is set, so both keep
                // the description's defaults. The predicate still guards the .Value read.
                d.EmptyValuePredicate = (o) => !o.ProtocolVersion.HasValue;
                d.Getter = o => o.ProtocolVersion.Value;
                d.Setter = delegate(PaymentPoint o, int v) { o.ProtocolVersion = v; };
            });

        public static IntDescription<PaymentPoint> Ip = Aspect.Of<IntDescription<PaymentPoint>>("Ip", d =>
        {
            d.DisplayName = "Ip";
            d.EmptyValuePredicate = (o) => !o.Ip.HasValue;
            // The IP address is stored as a nullable int. The Getter and Setter pass that int
            // through as it is, with no address formatting in this description.
            d.Getter = o => o.Ip.Value;
            d.Setter = delegate(PaymentPoint o, int v) { o.Ip = v; };
        });

        public static TextDescription<PaymentPoint> VersionInfo =
            Aspect.Of<TextDescription<PaymentPoint>>("VersionInfo", d =>
            {
                // Unlike the other virtual descriptions in this class, VersionInfo declares no
                // Dependencies.
                d.IsVirtual = true;
                d.DisplayName = "Версия ПО(протокол,IP)";
                // Built by the entity from its version, protocol and IP fields. It is virtual, so
                // it has no Setter.
                d.Getter = o => o.PrintingVersionInfo();
            });

        public static ToManyRelationDescription<PaymentPoint, TerminalLogFile> Logs =
            Aspect.Of<ToManyRelationDescription<PaymentPoint, TerminalLogFile>>("Logs", d =>
            {
                d.DisplayName = "Логи терминала";
                // Logs are loaded separately from the point row, so listing points does not pull
                // in their log files.
                d.SeparateLoading = true;
                // This is required and read-only, with no Setter. The relation is only exposed for
                // reading through the Getter.
                d.IsRequired = true;
                d.IsReadOnly = true;
                d.Getter = o => o.Logs;
            });

        // commands

        public static CommandDescription<PaymentPoint, EditPointCommand> EditCommand =
            Aspect.Of<CommandDescription<PaymentPoint, EditPointCommand>>("EditCommand", d =>
            {
                // ExecutionAction receives the command that Factory built and passes it to
                // CommandsManager.Default. Every command description in this class follows this
                // same pattern.
                d.ExecutionAction = delegate(EditPointCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.IsVirtual = true;
                // Edit has no SubmitMessage and no ActivePredicate, so it runs without
                // confirmation whatever the selected point's state.
                d.DisplayName = "Редактировать точку";
                // Only the first selected point is edited. With an empty selection, o[0] throws.
                d.Factory = o => new EditPointCommand {Point = o[0]};
            });

        /// <summary>
        /// Deletion is a deactivation: it sends ActivationPointCommand with ActiveState false, not
        /// a removal.
        /// </summary>
        public static CommandDescription<PaymentPoint, ActivationPointCommand> DeleteCommand =
            Aspect.Of<CommandDescription<PaymentPoint, ActivationPointCommand>>("DeleteCommand", d =>
            {
                d.ExecutionAction = delegate(ActivationPointCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.IsVirtual = true;
                d.DisplayName = "Удалить точку";
                // The confirmation text is shown before the deactivation command is executed.
                d.SubmitMessage = "Вы уверены, что хотите удалить точку?";
                // The predicate below checks every selected point, but the command carries only
                // o[0]. With two active points selected, the command is enabled and holds just the
                // first point.
                d.Factory = o => new ActivationPointCommand {Point = o[0], ActiveState = false};
                // Enabled only when every selected point is active. An empty selection also
                // passes.
                d.ActivePredicate =
                    delegate(List<PaymentPoint> c) { return !(c.Exists(delegate(PaymentPoint each) { return !each.IsActive; })); };
            });

        public static CommandDescription<PaymentPoint, ActivationPointCommand> RepairCommand =
            Aspect.Of<CommandDescription<PaymentPoint, ActivationPointCommand>>("RepairCommand", d =>
            {
                d.ExecutionAction = delegate(ActivationPointCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.IsVirtual = true;
                d.DisplayName = "Восстановить терминал";
                // This differs from DeleteCommand only in its texts, in ActiveState true, and in
                // the inverted predicate below.
                d.SubmitMessage = "Вы уверены, что хотите восстановить терминал?";
                // Reactivates the first selected point only.
                d.Factory = o => new ActivationPointCommand {Point = o[0], ActiveState = true};
                // Enabled only when every selected point is inactive. This is the mirror of
                // DeleteCommand.
                d.ActivePredicate =
                    delegate(List<PaymentPoint> c) { return !(c.Exists(delegate(PaymentPoint each) { return each.IsActive; })); };
            });

        public static CommandDescription<PaymentPoint, SubmitPointKeysCommand> SubmitKeysCommand =
            Aspect.Of<CommandDescription<PaymentPoint, SubmitPointKeysCommand>>("SubmitKeysCommand", d =>
            {
                // This has no SubmitMessage or ActivePredicate, so it runs on any non-empty or
                // empty selection without confirmation.
                d.ExecutionAction = delegate(SubmitPointKeysCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.IsVirtual = true;
                d.DisplayName = "Сгенерить ключи";
                // Acts on the whole selection, unlike Edit, Delete and Repair, which take only
                // o[0].
                d.Factory = o => new SubmitPointKeysCommand {Points = o};
            });

        public static CommandDescription<PaymentPoint, UploadFileCommand> UploadFileCommand =
            Aspect.Of<CommandDescription<PaymentPoint, UploadFileCommand>>("UploadFileCommand", d =>
            {
                d.ExecutionAction = delegate(UploadFileCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.IsVirtual = true;
                d.DisplayName = "Отправить файлы";
                // The whole selection is passed as Points. There is no confirmation or enablement
                // check for this command.
                d.Factory = o => new UploadFileCommand {Points = o};
            });

        public static CommandDescription<PaymentPoint, SendPointMessageCommand> SendPointMessageCommand =
            Aspect.Of<CommandDescription<PaymentPoint, SendPointMessageCommand>>("SendPointMessageCommand", d =>
            {
                d.ExecutionAction = delegate(SendPointMessageCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.IsVirtual = true;
                d.DisplayName = "Отправить сообщение";
                // Like UploadFileCommand, the whole selection goes into Points, with no
                // confirmation or predicate.
                d.Factory = o => new SendPointMessageCommand {Points = o};
            });

        public static CommandDescription<PaymentPoint, SendPointProfileCommand> SendPointProfileCommand =
            Aspect.Of<CommandDescription<PaymentPoint, SendPointProfileCommand>>("SendPointProfileCommand", d =>
            {
                d.ExecutionAction = delegate(SendPointProfileCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.IsVirtual = true;
                d.SubmitMessage = "Вы уверены, что хотите отправить установки выбранным терминалам?";
                d.DisplayName = "Отправить установки";
                // The predicate checks Profile directly. For example, with [point with profile,
                // point with null Profile], Exists finds the second one and the command is
                // disabled.
                d.Factory = o => new SendPointProfileCommand {Points = o};
                // Disabled if any selected point has no profile, since there would be no settings
                // to send.
                d.ActivePredicate =
                    delegate(List<PaymentPoint> c) { return !(c.Exists(delegate(PaymentPoint each) { return each.Profile == null; })); };
            });

        /// <summary>
        /// Declared before the commands that use it, so their Group is not null.
        /// </summary>
        public static AspectsGroup CommandsGroup = new AspectsGroup {Name = "Команды"};

        public static CommandDescription<PaymentPoint, BlockPointCommand> BlockCommand =
            Aspect.Of<CommandDescription<PaymentPoint, BlockPointCommand>>("BlockCommand", d =>
            {
                d.ExecutionAction = delegate(BlockPointCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.SubmitMessage = "Вы уверены, что хотите заблокировать терминал?";
                d.IsVirtual = true;
                // Setting Group to CommandsGroup puts this command in the same group as the other
                // terminal commands declared after that field.
                d.Group = CommandsGroup;
                d.DisplayName = "Заблокировать терминал";
                // Block and Unblock both build BlockPointCommand over the whole selection. They
                // differ only in BlockState, which is true here, and in the command type their
                // predicates check.
                d.Factory = o => new BlockPointCommand {Points = o, BlockState = true};
                d.ActivePredicate =
                    delegate(List<PaymentPoint> c)
                    {
                        // Disabled while any selected point already has an active command of type
                        // 14. This keeps a second one from being queued.
                        return !(c.Exists(delegate(PaymentPoint each) { return each.HasActiveCommand(TerminalCommand.BlockType); }))
                            ;
                    };
            });

        public static CommandDescription<PaymentPoint, BlockPointCommand> UnblockCommand =
            Aspect.Of<CommandDescription<PaymentPoint, BlockPointCommand>>("UnblockCommand", d =>
            {
                d.ExecutionAction = delegate(BlockPointCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.SubmitMessage = "Вы уверены, что хотите разблокировать терминал?";
                d.IsVirtual = true;
                d.Group = CommandsGroup;
                d.DisplayName = "Разблокировать терминал";
                // BlockState is false for unblocking. The Points list, ExecutionAction and Group
                // are the same as for BlockCommand.
                d.Factory = o => new BlockPointCommand {Points = o, BlockState = false};
                d.ActivePredicate =
                    delegate(List<PaymentPoint> c)
                    {
                        // Same guard as BlockCommand, but for active command type 15.
                        return !(c.Exists(
                                     delegate(PaymentPoint each) { return each.HasActiveCommand(TerminalCommand.UnblockType); }));
                    };
            });

        public static CommandDescription<PaymentPoint, RebootPointCommand> RebootCommand =
            Aspect.Of<CommandDescription<PaymentPoint, RebootPointCommand>>("RebootCommand", d =>
            {
                // This belongs to CommandsGroup and acts on every selected point.
                d.ExecutionAction = delegate(RebootPointCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.SubmitMessage = "Вы уверены, что хотите перегрузить терминал?";
                d.IsVirtual = true;
                d.Group = CommandsGroup;
                d.DisplayName = "Перегрузить терминал";
                // Has no ActivePredicate, so it is always enabled. The confirmation message is the
                // only guard.
                d.Factory = o => new RebootPointCommand {Points = o};
            });

        public static CommandDescription<PaymentPoint, ShutDownPointCommand> ShutDownCommand =
            Aspect.Of<CommandDescription<PaymentPoint, ShutDownPointCommand>>("ShutDownCommand", d =>
            {
                d.ExecutionAction = delegate(ShutDownPointCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.SubmitMessage = "Вы уверены, что хотите выключить терминал?";
                d.IsVirtual = true;
                d.Group = CommandsGroup;
                d.DisplayName = "Выключить терминал";
                // There is no ActivePredicate, so, as with RebootCommand, the confirmation message
                // is the only check before execution.
                d.Factory = o => new ShutDownPointCommand {Points = o};
            });

        public static CommandDescription<PaymentPoint, RequestCfgsPointCommand> RequestCfgsCommand =
            Aspect.Of<CommandDescription<PaymentPoint, RequestCfgsPointCommand>>("RequestCfgsCommand", d =>
            {
                d.ExecutionAction = delegate(RequestCfgsPointCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                // This is grouped with the other terminal commands and has a confirmation prompt
                // but no ActivePredicate.
                d.SubmitMessage = "Хотите запросить установки с терминала?";
                d.IsVirtual = true;
                d.Group = CommandsGroup;
                d.DisplayName = "Запросить установки";
                d.Factory = o => new RequestCfgsPointCommand {Points = o};
            });

        public static CommandDescription<PaymentPoint, DownloadFilesPointCommand> DownloadFilesPointCommand =
            Aspect.Of<CommandDescription<PaymentPoint, DownloadFilesPointCommand>>("DownloadFilesCommand", d =>
            {
                d.ExecutionAction = delegate(DownloadFilesPointCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                d.IsVirtual = true;
                // The key "DownloadFilesCommand" differs from the field name
                // DownloadFilesPointCommand. This command has no SubmitMessage.
                d.DisplayName = "Открыть загруж.настройки";
                d.Group = CommandsGroup;
                // Opens the configuration files of the first selected point only. The full name is
                // needed because this field has the same name as the command class.
                d.Factory = o => BusinessLogic.Commands.Points.DownloadFilesPointCommand.ForConfig(o[0].Id);
            });

        public static CommandDescription<PaymentPoint, CancelAllPointCommand> CancelAllCommand =
            Aspect.Of<CommandDescription<PaymentPoint, CancelAllPointCommand>>("CancelAllCommand", d =>
            {
                d.ExecutionAction = delegate(CancelAllPointCommand c) { CommandsManager.Default.ExecuteCommand(c); };
                // The confirmation is required before cancelling commands on the whole selection.
                d.SubmitMessage = "Вы уверены, что хотите отменить все команды";
                d.IsVirtual = true;
                d.Group = CommandsGroup;
                d.DisplayName = "Отменить все команды";
                // Applies to every selected point. There is no predicate, so it is enabled even
                // when no commands are active.
                d.Factory = o => new CancelAllPointCommand {Points = o};
            });

        public static TextDescription<PaymentPoint> PointNominals =
            Aspect.Of<TextDescription<PaymentPoint>>("PointNominals", d =>
            {
                // The display name is the key itself rather than a localized label like the other
                // fields.
                d.DisplayName = "PointNominals";
                d.IsVirtual = true;
                d.IsReadOnly = true;
                // This is marked as long text. It is read-only and virtual, with no Setter.
                d.IsLong = true;
                // Long virtual text built by the entity from its nominal data.
                d.Getter = o => o.PrintPointNominals();
            });

        public static ToManyRelationDescription<PaymentPoint, TerminalNote> NotesSet =
            Aspect.Of<ToManyRelationDescription<PaymentPoint, TerminalNote>>("NotesSet", d =>
            {
                // This is a read-only to-many relation of TerminalNote with no Setter.
                // PointNominals above is built by an entity method and does not list it as a
                // dependency.
                d.DisplayName = "Номиналы";
                d.IsRequired = true;
                d.IsReadOnly = true;
                d.Getter = o => o.NotesSet;
            });

        /// <summary>
        /// Registered under the same aspect key "Name" as the Name field above, with identical
        /// settings.
        /// </summary>
        public static TextDescription<PaymentPoint> Name2 = Aspect.Of<TextDescription<PaymentPoint>>("Name",
            d =>
            {
                // Every setting from here on matches the Name field: the same display name, the
                // same required flag, the BeName call and accessors over o.Name.
                d.DisplayName = "Имя";
                d.IsRequired = true;
                d.BeName();
                d.Getter = o => o.Name;
                d.Setter = delegate(PaymentPoint o, string v) { o.Name = v; };
            });
    }
}
