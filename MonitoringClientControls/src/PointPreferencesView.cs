/*
 * Edits point profiles: it fetches the selected profile's data from the remote bridge, hands the
 * parts to pointProfileView, lists the payment points bound to the profile, and saves, copies,
 * deletes or sends the profile through command objects. The fields act as shared state between the
 * overrides. UpdateProfileData fills profile, profileMenu, groupsMenu and profilePoints, and
 * SaveProfile, PrepareSavingProfile, UpdateProfilePointsView and RequestSendingProfile read them,
 * so they expect a profile to have been loaded first. SendProfile sends to the terminals that
 * RequestSendingProfile stored from the selection dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Domain;
using Domain.Core;
using Domain.Menus;
using Domain.Profiles;
using Domain.Providers;
using Storages.Base;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Points;
using BusinessLogic.Commands.Profiles;
using MultilingualSupport;
using Normeno.PriroNia.MonitoringClientRemoting;
using NMagritte;

using Normeno.PriroNia.MonitoringClientControls.PreferencesControls;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public partial class PointPreferencesView : PreferencesView
    {
        #region Variables
        private string fileToUpload;

        /// <summary>
        /// Passed to TerminalSelectionForm as its initial selection.
        /// </summary>
        private int[] profileTerminals;
        /// <summary>
        /// The terminals confirmed in the selection dialog, which SendProfile copies into the
        /// command's PointIds.
        /// </summary>
        private int[] savingProfileTerminals;

        /// <summary>
        /// The profile loaded by UpdateProfileData. PrepareSavingProfile changes its dealer, name
        /// and version, and SaveProfile sends it.
        /// </summary>
        private PointProfile profile;

        /// <summary>
        /// The first and second PointMenu in the loaded container, both parsed before they are
        /// handed to the view.
        /// </summary>
        private PointMenu profileMenu;
        private PointMenu groupsMenu;

        /// <summary>
        /// The points bound to the loaded profile. Whether the list is empty decides if the delete
        /// button is shown.
        /// </summary>
        private List<PaymentPoint> profilePoints;
        /// <summary>
        /// Cache filled by UpdateProfilesList; SelectedProfile and LoadProfilesListFromCache read
        /// from it.
        /// </summary>
        private List<PointProfile> profiles;
        #endregion

        public PointPreferencesView()
        {
            InitializeComponent();
        }

        public override void RefreshColors()
        {
            base.RefreshColors();

            pointProfileView.RefreshColors();

            InterfaceSettings.PaintHeaderGroup(pointsHeaderGroup);
        }

        #region Получение параметров
        public override void Initialize()
        {
            base.Initialize();
            
            // The editing panel is enabled only when the remote provider allows managing point
            // profiles.
            profileDataPanel.Enabled = RemoteServiceProvider.allowManagePointProfiles;

            HookupProfileView();

            // The menu reset button is shown only to super admins.
            synchMenuWithProfileButton.Visible = RemoteServiceProvider.IsSuperAdmin;

            DisableChangesControl();
        }

        private void HookupProfileView()
        {
            // Edits inside the profile sub-view report to DataChanged, and a reset of those edits
            // reports to DataChangesAbsent.
            pointProfileView.WhenChangesHappenDo(DataChanged);
            pointProfileView.WhenChangesResetDo(DataChangesAbsent);
        }

        public override PreferencesControl MainControl
        {
            get { return preferencesControl; }
        }

        protected override string Description
        {
            get
            {
                return "Для начала работы с редактором справа выберите шаблон точки" + Environment.NewLine + Environment.NewLine +
                    "Данный раздел  позволяет создавать и редактировать настройки точек." + Environment.NewLine + Environment.NewLine +
                    "Вкладка \"Провайдеры\" позволяет:" + Environment.NewLine + Environment.NewLine +
                    "- удалять и добавлять провайдеров услуг" + Environment.NewLine +
                    "- выбирать заранее настроенную доп.комиссию (для каждого провайдера)" + Environment.NewLine + Environment.NewLine +
                    "Вкладка «Параметры точки» позволяет настраивать общие параметры точки, такие как шапка чека, отклик терминала, пароль входа в сервисное меню и т.п." + Environment.NewLine +
                    "Вкладка «Интерфейс» позволяет выбрать и привязать к шаблону точки заранее созданный внешний вид интерфейса терминала (см. Редактор интерфейса)" + Environment.NewLine +
                    "Созданный шаблон точки необходимо привязать к нескольким точкам с помощью вкладки «Привязка точек»" + Environment.NewLine;
            }
        }
        #endregion

        #region Действия
        protected override void HandleActionButtonsState()
        {
            base.HandleActionButtonsState();
            // The send button follows the same enabled flag as the base action buttons.
            sendInterfaceButton.Enabled = IsActionsEnabled;
        }

        #region Отправка профиля
        protected override void SendProfile()
        {
            base.SendProfile();

            SendPointProfileCommand sendProfileCommand = new SendPointProfileCommand();
            sendProfileCommand.UserLogin = RemoteServiceProvider.UserLogin;
            // new List<int> over a null array throws ArgumentNullException, so a terminal
            // selection must have been confirmed first.
            sendProfileCommand.PointIds = new List<int>(savingProfileTerminals);
            
            CommandsManager.Default.Executor.Execute(sendProfileCommand);
        }
        #endregion

        #region Обновление данных вида

        protected override void UpdateProfileData()
        {
            base.UpdateProfileData();

            // One call returns a container holding every part of the selected profile: the
            // profile, its config, providers, provider profiles, commissions, menus and bound
            // points.
            Container resultContainer = RemoteServiceProvider.Bridge.GetSmartPointProfile(RemoteServiceProvider.ClientId, selectedProfileID);

            tableCache = new System.Data.DataTable();
            
            profile = resultContainer.GetOne<PointProfile>();

            pointProfileView.SetPointProfile(profile);
            pointProfileView.SetPointConfig(resultContainer.GetOne<PointConfig>());
            pointProfileView.SetProviders(resultContainer.GetAll<ProviderData>());
            pointProfileView.SetProviderProfiles(resultContainer.GetAll<ProviderProfile>());
            pointProfileView.SetComissions(resultContainer.GetAll<ComissionProfile>());

            // The order inside the list matters: index 0 is the profile menu and index 1 is the
            // groups menu. A list with fewer than two menus throws ArgumentOutOfRangeException.
            List<PointMenu> menuArray = resultContainer.GetAll<PointMenu>();
            profileMenu = menuArray[0];
            groupsMenu = menuArray[1];
            // Both menus are parsed before the view receives them.
            profileMenu.Parse();
            groupsMenu.Parse();

            pointProfileView.SetProfileMenu(profileMenu);
            pointProfileView.SetGroupsMenu(groupsMenu);

            profilePoints = resultContainer.GetAll<PaymentPoint>();
        }

        protected override void UpdateProfileDataControl()
        {
            base.UpdateProfileDataControl();

            pointProfileView.RefreshView();

            UpdateProfilePointsView();
        }

        private void UpdateProfilePointsView()
        {
            // Deletion is offered only for an unbound profile: 0 points shows the button, 3 points
            // hides it.
            deleteProfileButton.Visible = (profilePoints.Count == 0);

            pointsView.Items.Clear();

            foreach (PaymentPoint point in profilePoints)
            {
                // Each entry reads "Id: Name", so point 12 named "Kiosk" appears as "12: Kiosk".
                pointsView.Items.Add(point.Id + ": " + point.Name);
            }
        }
        #endregion

        #region Операции с профилем

        protected override void UpdateProfilesList()
        {
            ArrayList profileList = CommandsManager.Default.ExecuteCommand(UI.LoadProfilesCommand) as ArrayList;
            profiles = new List<PointProfile>();
            // The foreach casts each ArrayList element to PointProfile, so an element of another
            // type throws InvalidCastException.
            foreach (PointProfile each in profileList)
            {
                profiles.Add(each);
            }
        }

        protected override void LoadProfilesListFromCache()
        {
            base.LoadProfilesListFromCache();
            // Each cached profile becomes a NameIDFour row holding its name, id, dealer id and
            // access type.
            profiles.ForEach(each => profilesList.Add(new NameIDFour(each.Name, each.Id, each.DealerId, each.AccessType)));
        }

        public PointProfile SelectedProfile
        {
            get
            {
                // Returns null when no cached profile has the selected ID.
                return profiles.Find(each => each.Id == selectedProfileID);
            }
        }

        protected override void DeleteProfile()
        {
            base.DeleteProfile();

            DeletePointProfileCommand deleteProfileCommand = new DeletePointProfileCommand();
            deleteProfileCommand.UserData = UI.userData;
            deleteProfileCommand.Profile = SelectedProfile;

            CommandsManager.Default.ExecuteCommand(deleteProfileCommand);
        }

        protected override void CopyProfile(string name)
        {
            // Appends the translation of "копия" and the current local time in dd-MM-yyyy HH:mm:ss
            // form, so two copies get the same name only when they are made within the same
            // second.
            name = (name + " " + MultilingualManager.Current.GetTranslationFor("копия")) + " " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");

            CopyPointProfileCommand cpyProfileCommand = new CopyPointProfileCommand();
            cpyProfileCommand.UserData = UI.userData;
            cpyProfileCommand.Profile = SelectedProfile;
            cpyProfileCommand.Name = name;

            CommandsManager.Default.ExecuteCommand(cpyProfileCommand);
        }

        protected override void PrepareSavingProfile()
        {
            base.PrepareSavingProfile();

            profile.DealerId = savingSubdealerID;
            profile.Name = savingName;
            // Every save preparation raises the version by one, for example 4 to 5.
            profile.version++;
        }

        protected override void SaveProfile()
        {
            base.SaveProfile();

            // The profile is added to the sub-view's changes as an updated item. The menu body XML
            // is built here, while MainGroup is still attached.
            ModificationContainer changes = pointProfileView.Changes();
            changes.UpdatedItems.Add(profile);
            profileMenu.BuildBodyXml();

            // MainGroup is detached so the command carries the menu without its item tree. The
            // finally block puts it back even when Execute throws.
            RootMenuItem temproMenu = profileMenu.MainGroup;
            profileMenu.MainGroup = null;

            SavePointProfileCommand savePointProfileCommand = new SavePointProfileCommand();
            savePointProfileCommand.Profile = profile;
            savePointProfileCommand.Menu = profileMenu;
            // Takes the first existing PointConfig, so the changes must hold at least one.
            savePointProfileCommand.PointConfig = changes.GetExisted<PointConfig>()[0];
            savePointProfileCommand.CreatedProviders = changes.GetCreated<ProviderProfile>();
            savePointProfileCommand.UpdatedProviders = changes.GetExisted<ProviderProfile>();
            savePointProfileCommand.RemovedProviders = changes.GetRemoved<ProviderProfile>();

            try
            {
                // The provider profiles returned by the save are committed to the sub-view; if
                // Execute throws, the commit is skipped.
                List<ProviderProfile> providers = CommandsManager.Default.Executor.Execute(savePointProfileCommand).
                                                    GetAll<ProviderProfile>();
                pointProfileView.CommitChangesWith(providers);
            }
            finally
            {
                profileMenu.MainGroup = temproMenu;
            }
        }

        protected override void ProfileSaved()
        {
            base.ProfileSaved();
        }

        protected override void CreateProfile()
        {

        }
        #endregion

        #region Обработчики интерфейса

        private void sendInterfaceButton_Click(object sender, EventArgs e)
        {
            // Clicking the button starts terminal selection and, once it is confirmed, the send
            // transaction.
            RequestSendingProfile();
        }

        private void RequestSendingProfile()
        {
            fileToUpload = InterfaceManager.GetMenuChangesBaseDir(profileMenu.SkinName) + "\\update.7z";
            TerminalSelectionForm selectionForm = MultilingualManager.Create<TerminalSelectionForm>();
            selectionForm.Selection = profileTerminals;
            // The SkipRow handler drops terminals that are not bound to this profile from the
            // dialog.
            selectionForm.SkipRow += new EventHandler<TerminalSelectionControlEventArgs>(OnSkipTerminalSelectionRow);
            
            if (selectionForm.ShowDialog() == DialogResult.OK)
            {
                // After OK, the user is asked about unsaved data changes before the selection is
                // stored, and then a ProfileSending transaction is queued and run.
                RequestUserForDataChanges();

                savingProfileTerminals = selectionForm.Selection;

                AddTransaction(TransactionType.ProfileSending);
                RunTransaction();
            }
        }

        private void OnSkipTerminalSelectionRow(object sender, TerminalSelectionControlEventArgs e)
        {
            try
            {
                // A row is skipped when its point has no profile or is bound to a different
                // profile. Any exception while checking also skips the row.
                if (e.Point.Profile == null || e.Point.Profile.Id != selectedProfileID)
                {
                    e.Skip = true;
                }
            }
            catch
            {
                e.Skip = true;
            }
        }

        private void synchMenuWithProfileButton_Click(object sender, EventArgs e)
        {
            // Answering No cancels the reset; the only other choice, Yes, resynchronises the menu
            // in the sub-view.
            if (MultilingualManager.ShowMessage("Вы уверены, что хотите сбросить структуру меню?", 
                                            "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            
            pointProfileView.SynchMenu();
        }
        #endregion
        #endregion
    }
}
