/*
 * Defines shared metadata descriptions for the UserData domain object, each built once with
 * NMagritte's Aspect.Of from a key string and a callback that fills in the new instance. Most are
 * relation descriptions that read one child collection straight off a UserData. Two virtual text
 * descriptions render statistics and name the relation they depend on, and one single-option
 * description covers the current dealer. Three command descriptions wrap a UserData in a new
 * command and pass it to CommandsManager.Default. All of them are created during static
 * initialization, where field initializers run in textual order, so a field may safely refer only
 * to fields declared above it.
 */
using System.Collections.Concurrent;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Ads;
using BusinessLogic.Commands.News;
using BusinessLogic.Commands.Points;
using Domain;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;

namespace BusinessLogic.Descriptions
{
    /// <summary>
    /// Every member is static, so each description is one shared instance for the whole process
    /// rather than one per UserData.
    /// </summary>
    public static class UserDataAspects
    {
        /// <summary>
        /// Not required and read-only, with the getter returning UserData.Points as it stands. The
        /// key string passed to Aspect.Of matches the field name here, but that is not true of
        /// every field below, so look fields up by the string actually passed.
        /// </summary>
        public static ToManyRelationDescription<UserData, PaymentPoint> Points = Aspect.Of<ToManyRelationDescription<UserData, PaymentPoint>>
                                          ("Points",
                                           d =>
                                           {
                                               d.DisplayName = "Терминалы";
                                               d.IsRequired = false;
                                               d.IsReadOnly = true;
                                               d.Getter = o => o.Points;
                                           });

        /// <summary>
        /// Flagged virtual and computed rather than stored: each read calls
        /// UserData.PrintPointStatistics anew. IsLong marks the value as long text, and the empty
        /// display name leaves it without a label.
        /// </summary>
        public static TextDescription<UserData> PointStatistics = Aspect.Of<TextDescription<UserData>>
            ("PointStatistics",
             d =>
             {
                 d.DisplayName = "";
                 d.IsVirtual = true;
                 d.IsReadOnly = true;
                 d.IsLong = true;
                 d.Getter = (o => o.PrintPointStatistics());
                 // A jagged array holding a single inner array that contains only Points. Points
                 // is declared above, and static initializers run in textual order, so it is
                 // already assigned here. Moving this field above Points could leave the reference
                 // null if Aspect.Of runs the callback at once.
                 d.Dependencies = new[]
                                  {
                                      new[]
                                      {
                                          Points,
                                      },
                                  };
             });


        public static ToManyRelationDescription<UserData, CabUser> CabUsers = Aspect.Of<ToManyRelationDescription<UserData, CabUser>>
                                          ("CabUsers",
                                           d =>
                                           {
                                               d.DisplayName = "Клиенты";
                                               d.IsRequired = false;
                                               d.IsReadOnly = true;
                                               d.Getter = o => o.CabUsers;
                                           });

        public static ToManyRelationDescription<UserData, Notice> Notices = Aspect.Of<ToManyRelationDescription<UserData, Notice>>
                                           ("Notices",
                                            d =>
                                            {
                                                d.DisplayName = "Уведомления";
                                                d.IsRequired = false;
                                                d.IsReadOnly = true;
                                                d.Getter = o => o.Notices;
                                            });

        public static ToManyRelationDescription<UserData, NoticeType> NoticeTypes = Aspect.Of<ToManyRelationDescription<UserData, NoticeType>>
                                          ("NoticeTypes",
                                           d =>
                                           {
                                               d.DisplayName = "Типы уведомлений";
                                               d.IsRequired = false;
                                               d.IsReadOnly = true;
                                               d.Getter = o => o.NoticeTypes;
                                           });

        /// <summary>
        /// This is the only description in the class with a Setter, which assigns the chosen Dealer
        /// back to UserData.CurrentDealer. It is still flagged read-only and not required.
        /// </summary>
        public static SingleOptionDescription<UserData, Dealer> CurrentDealer = Aspect.Of<SingleOptionDescription<UserData, Dealer>>
            ("CurrentDealer",
             d =>
             {
                 d.DisplayName = "Агенты";
                 d.IsRequired = false;
                 d.IsReadOnly = true;
                 d.Getter = o => o.CurrentDealer;
                 d.Setter = (o, v) => o.CurrentDealer = v;
             });

        /// <summary>
        /// Uses the same display name as CurrentDealer, so only the key "Dealers" and the element
        /// type tell the two apart.
        /// </summary>
        public static ToManyRelationDescription<UserData, Dealer> Dealers = Aspect.Of<ToManyRelationDescription<UserData, Dealer>>
                                          ("Dealers",
                                           d =>
                                           {
                                               d.DisplayName = "Агенты";
                                               d.IsRequired = false;
                                               d.IsReadOnly = true;
                                               d.Getter = o => o.Dealers;
                                           });

        public static ToManyRelationDescription<UserData, User> Users = Aspect.Of<ToManyRelationDescription<UserData, User>>
                                          ("Users",
                                           d =>
                                           {
                                               d.DisplayName = "Пользователи";
                                               d.IsRequired = false;
                                               d.IsReadOnly = true;
                                               d.Getter = o => o.Users;
                                           });

        public static ToManyRelationDescription<UserData, Domain.Profiles.PointProfile> PointProfiles =
            Aspect.Of<ToManyRelationDescription<UserData, Domain.Profiles.PointProfile>>("PointProfiles",
              d =>
              {
                  d.DisplayName = "Установки терминалов";
                  d.IsRequired = false;
                  d.IsReadOnly = true;
                  d.Getter = o => o.PointProfiles;
              });

        public static ToManyRelationDescription<UserData, Domain.Profiles.AdSettings> AdSettings =
            Aspect.Of<ToManyRelationDescription<UserData, Domain.Profiles.AdSettings>>("AdSettings",
              d =>
              {
                  d.DisplayName = "Установки рекламы";
                  d.IsRequired = false;
                  d.IsReadOnly = true;
                  d.Getter = o => o.AdSettings;
              });

        /// <summary>
        /// Registered under the key "RewardsProfiles", which differs from the field name
        /// RewardProfiles. Anything that finds this description by key must use the string passed
        /// here.
        /// </summary>
        public static ToManyRelationDescription<UserData, Domain.Profiles.RewardsProfile> RewardProfiles =
            Aspect.Of<ToManyRelationDescription<UserData, Domain.Profiles.RewardsProfile>>("RewardsProfiles",
              d =>
              {
                  d.DisplayName = "Вознаграждения";
                  d.IsRequired = false;
                  d.IsReadOnly = true;
                  d.Getter = o => o.RewardProfiles;
              });

        /// <summary>
        /// This and the next five relation descriptions set neither IsRequired nor IsReadOnly, so
        /// those flags keep whatever defaults the description type gives them.
        /// </summary>
        public static ToManyRelationDescription<UserData, Domain.Providers.Provider> Providers =
            Aspect.Of<ToManyRelationDescription<UserData, Domain.Providers.Provider>>("Providers",
              d =>
              {
                  d.DisplayName = "Провайдеры";
                  d.Getter = o => o.Providers;
              });

        public static ToManyRelationDescription<UserData, Domain.Advertisement.Ad> Ads =
            Aspect.Of<ToManyRelationDescription<UserData, Domain.Advertisement.Ad>>("Ads",
              d =>
              {
                  d.DisplayName = "Реклама";
                  d.Getter = o => o.Ads;
              });

        public static ToManyRelationDescription<UserData, Domain.News.UserMessage> UserMessages =
            Aspect.Of<ToManyRelationDescription<UserData, Domain.News.UserMessage>>("UserMessages",
              d =>
              {
                  d.DisplayName = "Объявления";
                  // The getter reads UserData.Messages, even though the field and key are named
                  // UserMessages.
                  d.Getter = o => o.Messages;
              });

        public static ToManyRelationDescription<UserData, Processing> Processings =
            Aspect.Of<ToManyRelationDescription<UserData, Processing>>("Processings",
              d =>
              {
                  d.DisplayName = "Шлюзы";
                  d.Getter = o => o.Processings;
              });

        public static ToManyRelationDescription<UserData, Domain.Tasks.Task> Tasks =
            Aspect.Of<ToManyRelationDescription<UserData, Domain.Tasks.Task>>("Tasks",
              d =>
              {
                  d.DisplayName = "Реестры";
                  d.Getter = o => o.Tasks;
              });

        /// <summary>
        /// Registered under the key "TaskDescriptions", not "TaskTypes".
        /// </summary>
        public static ToManyRelationDescription<UserData, Domain.Tasks.TaskType> TaskTypes =
            Aspect.Of<ToManyRelationDescription<UserData, Domain.Tasks.TaskType>>("TaskDescriptions",
              d =>
              {
                  d.DisplayName = "Типы реестров";
                  d.Getter = o => o.TaskTypes;
              });

         /// <summary>
         /// Like the early relations, this one is explicitly not required and read-only.
         /// </summary>
         public static ToManyRelationDescription<UserData, Incassation> Incassations =
            Aspect.Of<ToManyRelationDescription<UserData, Incassation>>("Incassations",
              d =>
              {
                  d.DisplayName = "Инкассации";
                  d.IsRequired = false;
                  d.IsReadOnly = true;
                  d.Getter = o => o.Incassations;
              });

        /// <summary>
        /// Registered under the key "Payment" in the singular. PaymentStatistics below refers to
        /// this field directly, not to the key.
        /// </summary>
        public static ToManyRelationDescription<UserData, Domain.Payments.Payment> Payments = Aspect.Of<ToManyRelationDescription<UserData, Domain.Payments.Payment>>
                                          ("Payment",
                                           d =>
                                           {
                                               d.DisplayName = "Платежи";
                                               d.IsRequired = false;
                                               d.IsReadOnly = true;
                                               d.Getter = o => o.Payments;
                                           });

        /// <summary>
        /// Mirrors PointStatistics, with its text produced by UserData.PrintPaymentStatistics on
        /// every read.
        /// </summary>
        public static TextDescription<UserData> PaymentStatistics = Aspect.Of<TextDescription<UserData>>
            ("PaymentStatistics",
             d =>
             {
                 d.DisplayName = "";
                 d.IsVirtual = true;
                 d.IsReadOnly = true;
                 d.IsLong = true;
                 d.Getter = (o => o.PrintPaymentStatistics());
                 // Names Payments as the one dependency, using the same one-inner-array shape as
                 // PointStatistics. Payments is initialized just above, so it is already assigned
                 // when this initializer runs.
                 d.Dependencies = new[]
                                  {
                                      new[]
                                      {
                                          Payments,
                                      },
                                  };
             });

         public static ToManyRelationDescription<UserData, TerminalCommand> PointCommands = Aspect.Of<ToManyRelationDescription<UserData, TerminalCommand>>
                                          ("PointCommands",
                                           d =>
                                           {
                                               d.DisplayName = "Команды";
                                               d.IsRequired = false;
                                               d.IsReadOnly = true;
                                               d.Getter = o => o.PointCommands;
                                           });

        /// <summary>
        /// Command descriptions create a command on demand and then execute it. The Factory
        /// receives an indexable argument and takes element 0 as the owning UserData. For example,
        /// passed a one-element sequence holding user data U, it yields an AddPointCommand whose
        /// UserData is U.
        /// </summary>
        public static CommandDescription<UserData, AddPointCommand> AddPointCommand =
            Aspect.Of<CommandDescription<UserData, AddPointCommand>>("AddPointCommand", d =>
            {
                // Execution goes to the process-wide CommandsManager.Default rather than running
                // the command directly.
                d.ExecutionAction = c => CommandsManager.Default.ExecuteCommand(c);
                d.IsVirtual = true;
                d.DisplayName = "Создать терминал";
                d.Factory = o => new AddPointCommand { UserData = o[0] };
            });

        /// <summary>
        /// Same pattern as AddPointCommand, with element 0 of the factory argument becoming the new
        /// CreateAdCommand's UserData.
        /// </summary>
        public static CommandDescription<UserData, CreateAdCommand> CreateAdCommand =
            Aspect.Of<CommandDescription<UserData, CreateAdCommand>>("CreateAdCommand", d =>
            {
                d.ExecutionAction = c => CommandsManager.Default.ExecuteCommand(c);
                d.IsVirtual = true;
                d.DisplayName = "Новая реклама";
                d.Factory = o => new CreateAdCommand { UserData = o[0] };
            });

        /// <summary>
        /// Same pattern again: element 0 of the factory argument becomes the UserData of the new
        /// CreateNewsCommand.
        /// </summary>
        public static CommandDescription<UserData, CreateNewsCommand> CreateNewsCommand =
            Aspect.Of<CommandDescription<UserData, CreateNewsCommand>>("CreateNewsCommand", d =>
            {
                d.ExecutionAction = c => CommandsManager.Default.ExecuteCommand(c);
                d.IsVirtual = true;
                d.DisplayName = "Добавить объявление";
                d.Factory = o => new CreateNewsCommand { UserData = o[0] };
            });

        /// <summary>
        /// The body is empty, but calling it touches the class and so runs the static constructor
        /// and every field initializer above, in declaration order. This registers all the
        /// descriptions at a chosen point instead of on first use.
        /// </summary>
        public static void Initialize()
        {

        }

        /// <summary>
        /// An explicit static constructor, even an empty one, makes the C# runtime run the field
        /// initializers exactly when the class is first used. Without it the runtime could run them
        /// earlier. Removing it would change when the descriptions above are built.
        /// </summary>
        static UserDataAspects()
        {
        }
    }
}
