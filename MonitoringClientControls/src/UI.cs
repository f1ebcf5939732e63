using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Dealers;
using BusinessLogic.Commands.Points;
using BusinessLogic.Commands.Profiles;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Ads;
using BusinessLogic.Descriptions.CabUsers;
using BusinessLogic.Descriptions.Dealers;
using BusinessLogic.Descriptions.Incassations;
using BusinessLogic.Descriptions.Menu;
using BusinessLogic.Descriptions.Notices;
using BusinessLogic.Descriptions.Payments;
using BusinessLogic.Descriptions.Points;
using BusinessLogic.Descriptions.Profiles;
using BusinessLogic.Descriptions.Tasks;
using BusinessLogic.Descriptions.Users;
using Domain;
using MultilingualSupport;
using NMagritte.BuildStrategies;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.InputControllers;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.WForms;

namespace Normeno.PriroNia.MonitoringClientControls
{
    /// <summary>
    /// Client side of the model: the managers every tab builds its views with, the data of the
    /// signed-in user, the shared load commands, and the requests one tab makes for another.
    /// Initialize must run after sign-in, before any tab is created.
    /// </summary>
    public class UI
    {
        #region Static

        public static StatusStrip StatusStrip { get; set; }

        /// <summary>
        /// Kept in the exe config through Settings.
        /// </summary>
        public static bool ShowDealerComission { get; set; }

        public static bool ShowDealerReward { get; set; }

        public static bool SingleProcessingMode { get; set; }

        public static NMagritte.Descriptions.DescriptionsManager DescriptionsManager { get; private set; }

        /// <summary>
        /// Holds one aspect per entity and description; commands write their results into these
        /// aspects.
        /// </summary>
        public static IModelManager ModelManager { get; private set; }

        /// <summary>
        /// Shares the aspects of ModelManager and loads an aspect from the server the first time it
        /// is read.
        /// </summary>
        public static NMagritte.Observables.EntityManager EntityManager { get; private set; }

        public static IModelManager LoadableManager { get; private set; }

        public static BusinessLogic.Commands.CommandsManager CommandsManager { get; private set; }

        public static BusinessModel businessModel;

        public static UserData userData;

        public static LoadPaymentPointsCommand LoadPointsCommand { get; private set; }

        /// <summary>
        /// Identity and Aspect are set by the caller for the point whose logs are loaded.
        /// </summary>
        public static LoadTerminalLogsCommand LoadPointLogsCommand { get; private set; }

        public static LoadAllPointProfilesCommand LoadProfilesCommand { get; private set; }

        public static LoadAllAdSettingsCommand LoadAdSettingsCommand { get; private set; }

        private static LoadDealersCommand loadDealersCommand;

        #endregion

        #region Events

        public static event ViewRequestDelegate PaymentsViewRequested;

        public static event ViewRequestDelegate IncassationsViewRequested;

        public static event ViewRequestDelegate CommandsViewRequested;

        public static event ViewRequestDelegate UnconfirmedCommandsViewRequested;

        public static event Action<PaymentPoint> LogsViewRequested;

        public static event Action<PaymentPoint> ProfileEditorRequested;

        #endregion

        #region Point commands

        // The commands below only ask for another view; they are raised from the commands panel of
        // the terminals tab, which runs them off the UI thread. Each acts on the selected points.

        private static CommandDescription<PaymentPoint, List<PaymentPoint>> ShowPayments =
            ViewRequestCommand("ShowPayments", "Платежи", points => RequestView(PaymentsViewRequested, points));

        private static CommandDescription<PaymentPoint, List<PaymentPoint>> ShowIncassations =
            ViewRequestCommand("ShowIncassations", "Инкассации", points => RequestView(IncassationsViewRequested, points));

        private static CommandDescription<PaymentPoint, List<PaymentPoint>> ShowCommands =
            ViewRequestCommand("ShowCommands", "Журнал команд", points => RequestView(CommandsViewRequested, points));

        private static CommandDescription<PaymentPoint, List<PaymentPoint>> ShowUnconfirmedCommands =
            ViewRequestCommand("ShowUnconfirmedCommands", "Неподтвержденные команды", points => RequestView(UnconfirmedCommandsViewRequested, points));

        /// <summary>
        /// Logs and profile are shown for the first selected point only. The command is the list,
        /// as above: a PaymentPoint command would first open a details form of the point.
        /// </summary>
        private static CommandDescription<PaymentPoint, List<PaymentPoint>> ShowLogs =
            Aspect.Of<CommandDescription<PaymentPoint, List<PaymentPoint>>>("ShowLogs", d =>
            {
                d.ExecutionAction = points => LogsViewRequested?.Invoke(points[0]);
                d.IsVirtual = true;
                d.DisplayName = "Логи терминала";
                d.Factory = o => o;
            });

        private static CommandDescription<PaymentPoint, List<PaymentPoint>> ShowProfile =
            Aspect.Of<CommandDescription<PaymentPoint, List<PaymentPoint>>>("ShowProfile", d =>
            {
                d.ExecutionAction = points => ProfileEditorRequested?.Invoke(points[0]);
                d.IsVirtual = true;
                d.DisplayName = "Открыть профиль";
                d.Factory = o => o;
                d.ActivePredicate = c => !c.Exists(each => each.Profile == null);
            });

        /// <summary>
        /// The period is today, from midnight to its last millisecond.
        /// </summary>
        /// <summary>
        /// A command of the selected points that only asks for another view.
        /// </summary>
        private static CommandDescription<PaymentPoint, List<PaymentPoint>> ViewRequestCommand(string name, string displayName, Action<List<PaymentPoint>> request)
        {
            return Aspect.Of<CommandDescription<PaymentPoint, List<PaymentPoint>>>(name, d =>
            {
                d.ExecutionAction = request;
                d.IsVirtual = true;
                d.DisplayName = displayName;
                d.Factory = o => o;
            });
        }

        private static void RequestView(ViewRequestDelegate request, List<PaymentPoint> points)
        {
            if (request == null)
                return;
            int[] terminals = points.ConvertAll(each => each.Id).ToArray();
            string terminalName = string.Join(", ", points.ConvertAll(each => each.Name).ToArray());
            request(terminals, terminalName, DateTime.Today, DateTime.Today + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1));
        }

        #endregion

        /// <summary>
        /// Registers the descriptions, builds the managers and the command executor, and creates
        /// the empty user data that the load commands fill. SubdealerID must already be known.
        /// </summary>
        public static void Initialize()
        {
            InitializeDescriptions();
            DescriptionsManager = NMagritte.Descriptions.DescriptionsManager.Default;
            // Without dealer rewards the reward descriptions go, and with them the reward line of
            // the point statistics and the commit-rewards button of the dealers tab.
            if (!ShowDealerReward)
            {
                DescriptionsManager.Descriptions.Remove(DealerAspects.RewardsProfile);
                DescriptionsManager.Descriptions.Remove(DealerAspects.TotalReward);
            }

            ModelManager = new ModelManager();
            EntityLoader entityLoader = new EntityLoader
            {
                DescriptionsManager = DescriptionsManager,
                ModelManager = ModelManager
            };
            EntityManager = new NMagritte.Observables.EntityManager
            {
                DescriptionsManager = DescriptionsManager,
                ModelManager = ModelManager,
                ModelLoader = entityLoader
            };
            entityLoader.EntityManager = EntityManager;
            LoadableManager = EntityManager;

            CommandsManager = new BusinessLogic.Commands.CommandsManager
            {
                DescriptionsManager = DescriptionsManager,
                EntityManager = EntityManager,
                ModelManager = ModelManager,
                Executor = new RemoteCommandExecutor()
            };
            BusinessLogic.Commands.CommandsManager.Default = CommandsManager;
            entityLoader.CommandsManager = CommandsManager;

            businessModel = new BusinessModel();
            userData = businessModel.UserData;

            LoadPointsCommand = ForUserData(new LoadPaymentPointsCommand { DealerId = RemoteServiceProvider.SubdealerID }, UserDataAspects.Points);
            LoadProfilesCommand = ForUserData(new LoadAllPointProfilesCommand { DealerId = RemoteServiceProvider.SubdealerID }, UserDataAspects.PointProfiles);
            LoadAdSettingsCommand = ForUserData(new LoadAllAdSettingsCommand { DealerId = RemoteServiceProvider.SubdealerID }, UserDataAspects.AdSettings);
            loadDealersCommand = ForUserData(new LoadDealersCommand { DealerId = RemoteServiceProvider.SubdealerID }, UserDataAspects.Dealers);
            LoadPointLogsCommand = new LoadTerminalLogsCommand
            {
                Description = PaymentPointAspects.Logs,
                EntityClass = typeof(PaymentPoint),
                AspectName = PaymentPointAspects.Logs.Name
            };
            // Views that read these lists through LoadableManager load them with these commands.
            CommandsManager.LoadListCommands.AddRange(new ICommand[] { LoadPointsCommand, LoadProfilesCommand, LoadAdSettingsCommand, loadDealersCommand });
        }

        private static TCommand ForUserData<TCommand>(TCommand command, IDescription description) where TCommand : LoadListAspectCommand
        {
            command.Description = description;
            command.EntityClass = typeof(UserData);
            command.AspectName = description.Name;
            command.Aspect = ModelManager.GetAspect(userData, description);
            return command;
        }

        /// <summary>
        /// Each call runs the static initializers that register a class's descriptions, so
        /// DescriptionsManager.Default holds all of them before the first view copies it.
        /// </summary>
        private static void InitializeDescriptions()
        {
            BusinessModelAspects.Initialize();
            UserDataAspects.Initialize();
            UserMessageAspects.Initialize();
            ProviderDataAspects.Initialize();
            ProviderAspects.Initialize();
            ProcessingAspects.Initialize();
            AdAspects.Initialize();
            AdSettingsAspects.Initialize();
            BasicAdCommandAspects.Initialize();
            CabUserAspects.Initialize();
            DealerAspects.Initialize();
            DealerAccountAspects.Initialize();
            SubjectRequisitiesAspects.Initialize();
            IncassationAspects.Initialize();
            IncassationNoteAspects.Initialize();
            PointMenuAspects.Initialize();
            NoticeAspects.Initialize();
            NoticeStatusAspects.Initialize();
            PaymentAspects.Initialize();
            NativePaymentStateAspects.Initialize();
            PaymentStatusAspects.Initialize();
            PaymentErrorAspects.Initialize();
            PaymentPointAspects.Initialize();
            BasicPointCommandAspects.Initialize();
            AddPointCommandAspects.Initialize();
            EditPointCommandAspects.Initialize();
            DeviceAspects.Initialize();
            DeviceEventAspects.Initialize();
            DeviceStateAspects.Initialize();
            PointTypeAspects.Initialize();
            SendPointMessageCommandAspects.Initialize();
            SubmitPointKeysCommandAspects.Initialize();
            UploadFileCommandAspects.Initialize();
            TerminalCommandAspects.Initialize();
            TerminalLogFileAspects.Initialize();
            GateProfileAspects.Initialize();
            GateProfileDataAspects.Initialize();
            GatewayBalanceAspects.Initialize();
            GroupProfileTypeAspects.Initialize();
            PointProfileAspects.Initialize();
            PointProfileTypeAspects.Initialize();
            RewardsProfileAspects.Initialize();
            TaskAspects.Initialize();
            TaskStatusAspects.Initialize();
            TaskTypeAspects.Initialize();
            TransportTypeAspects.Initialize();
            UserAspects.Initialize();
            UserGroupAspecs.Initialize();
            NoticeTypeAspects.Initialize();
            SettingsAspects.Initialize();
            Translator.ProcessDescriptions();
        }

        #region Dealers

        /// <summary>
        /// Loads the dealers under the signed-in one and rebuilds the tree under CurrentDealer.
        /// </summary>
        public static void LoadAllDealers()
        {
            CommandsManager.ExecuteCommand(loadDealersCommand);
        }

        public static bool IsDealersLoaded()
        {
            return ModelManager.GetAspect(userData, UserDataAspects.Dealers).IsLoaded;
        }

        /// <summary>
        /// Loads the dealers once, with progress shown, and returns the current dealer with its
        /// subdealers. After a failed load the dealer has no subdealers; IsDealersLoaded tells.
        /// </summary>
        public static Dealer GetFullCurrentDealer()
        {
            if (!IsDealersLoaded())
                DoInProgress(LoadAllDealers, "Загрузка агентов");
            return userData.CurrentDealer;
        }

        /// <summary>
        /// Looks only among the loaded dealers; null when none has that id.
        /// </summary>
        public static Dealer GetDealer(int dealerId)
        {
            return userData.Dealers.Find(each => each.Id == dealerId);
        }

        /// <summary>
        /// The action runs each time a load brings a new balance of the current dealer's account.
        /// </summary>
        public static void WhenDealerBalanceChanged(NMagritte.Observables.Action action)
        {
            Dealer dealer = userData.CurrentDealer;
            if (!dealer.HasAccount())
                return;
            ModelManager.GetAspect(dealer.Account, DealerAccountAspects.Balance).ValueChanged += action;
        }

        #endregion

        #region Dialogs

        public static bool DoInProgress(NMagritte.Views.Action action)
        {
            return DoInProgress(action, "Loading...");
        }

        /// <summary>
        /// Runs the action under a modal progress window titled with the message. A failure is
        /// shown to the user; false means the action failed or was aborted.
        /// </summary>
        public static bool DoInProgress(NMagritte.Views.Action action, string message)
        {
            ActivityView activityView = new ActivityView { Activity = action, Text = message };
            activityView.Run();
            if (activityView.ActivityFailure != null)
            {
                MultilingualManager.ShowMessage(activityView.ActivityFailure.Message, "");
                return false;
            }
            return !activityView.ActivityAborted;
        }

        /// <summary>
        /// Shows a form over the container with the fields its ItemsStructure names; on OK the
        /// entity is saved on the server.
        /// </summary>
        public static void AddNewEntity(string title, object entity, IViewContainer container)
        {
            ModelViewBuilder entityBuilder = new ModelViewBuilder
            {
                ModelManager = EntityManager,
                Context = new ModelContext { Model = new ValueHolder(entity) }
            };
            entityBuilder.Descriptions.AddRange(DescriptionsManager.Descriptions);

            IForm form = container.CreateForm();
            form.Title = title;
            form.BasePanel.ItemsStructure = container.ItemsStructure;
            entityBuilder.BuildViewInBackgroundOn(form.BasePanel);

            bool result = form.ShowModal();
            form.BasePanel.UnhookModel();
            if (!result)
                return;

            AddEntityCommand command = new AddEntityCommand { Entity = entity };
            DoInProgress(delegate { CommandsManager.ExecuteCommand(command); });
        }

        /// <summary>
        /// Shows the items of the model's list aspect in a form; returns the items selected when
        /// OK is pressed, or an empty list.
        /// </summary>
        public static ArrayList RequestUserSelection<T>(string title, T model, IDescription aspect, IViewContainer container)
        {
            ArrayList selection = new ArrayList();
            ModelViewBuilder selectionBuilder = new ModelViewBuilder
            {
                ModelManager = LoadableManager,
                Context = new ModelContext { Model = new ValueHolder(model) }
            };
            selectionBuilder.Descriptions.AddRange(DescriptionsManager.Descriptions);
            // Keeps the list and the fields of its items, without their commands.
            selectionBuilder.Descriptions.RemoveAll(each => each != aspect &&
                !(each.IsAbout(aspect.AspectClass) && !(each is ICommandDescription)));
            // The list is shown as a table, whose selected rows are the answer.
            selectionBuilder.Settings.AddStrategy(aspect.PreferredDetailsBuildStrategy());
            selectionBuilder.Settings.AddSettingsFor<T>(aspect, delegate(IViewController c, T m)
            {
                c.NavigateBy(delegate { selection = new ArrayList(c.Selection); });
            });

            IForm form = container.CreateForm();
            form.Title = title;
            selectionBuilder.BuildViewInBackgroundOn(form.BasePanel);

            bool result = form.ShowModal();
            form.BasePanel.UnhookModel();
            if (!result)
                return new ArrayList();
            return selection;
        }

        /// <summary>
        /// Opens the template editor in a window with the template of the point selected, once
        /// the list of templates has loaded. Must run on the UI thread.
        /// </summary>
        public static void OpenProfileEditorFor(PaymentPoint point)
        {
            PointPreferencesView view = new PointPreferencesView { Dock = DockStyle.Fill };
            Form form = new Form
            {
                Text = point.Name,
                Width = 1000,
                Height = 700,
                StartPosition = FormStartPosition.CenterParent
            };
            form.Controls.Add(view);
            MultilingualManager.Current.Hook(form);
            view.Initialize();

            bool profileSelected = false;
            // Raised each time the view's queued work is done; the first time, the list is there.
            view.CloseAppRequested += delegate
            {
                if (profileSelected)
                    return;
                profileSelected = true;
                foreach (NameIDFour each in view.profileComboBox.Items)
                {
                    if (each.id == point.Profile.Id)
                    {
                        view.profileComboBox.SelectedItem = each;
                        break;
                    }
                }
            };
            form.Shown += delegate { view.RunProfilesListUpdate(); };
            form.ShowDialog();
        }

        /// <summary>
        /// A deep copy through serialization, for editing an entity apart from the one shown.
        /// </summary>
        public static object Copy(object entity)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, entity);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }

        #endregion

        /// <summary>
        /// A builder over the business model of the signed-in user, with every registered
        /// description and the user data shown in place, as every tab builds it; each UI gets its
        /// own.
        /// </summary>
        public UI()
        {
            Builder = new ModelViewBuilder
            {
                ModelManager = LoadableManager,
                Context = new ModelContext { Model = new ValueHolder(businessModel) }
            };
            Builder.Descriptions.AddRange(DescriptionsManager.Descriptions);
            Builder.Settings.AddStrategy(new InlineBuildStrategy { Description = BusinessModelAspects.UserData });
            Builder.CommandsContext.Contents = new ArrayList { userData };
        }

        public ModelViewBuilder Builder { get; private set; }
    }
}
