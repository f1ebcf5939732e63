/*
 * Shows operator accounts in a table that a description-driven view builder generates from the
 * shared business model. It also hosts side-bar buttons for adding, editing, deleting, blocking
 * and re-registering the row that was picked. The constructor wires the designer layout, the
 * overlay controls and the load command, and CreateContainers and CreateBuilder set the columns
 * and how rows react. RunUpdate runs the load command and builds the table on the first successful
 * pass, while UpdateIfFirstTime only builds. Picking a row stores it in selected and calls
 * SelectionChanged, which sets which buttons are enabled, and the button handlers then read
 * selected. Overlays are added to bottomMostPanel and removed again by their own event handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Domain;

using MultilingualSupport;

using NMagritte.Descriptions;
using NMagritte.BuildStrategies;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.WForms;

using XPTable.Models;
using XPTable.Editors;

using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Users;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Users;
using BusinessLogic.Descriptions.Dealers;

using NMagritte.InputControllers;

using Action = NMagritte.Views.Action;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Tab that lists operator accounts in a generated table and opens add, edit and delete
	/// overlays over the whole tab. Most actions act on the account last picked in the table.
	/// </summary>
	public class AccountsManagementTab : AsyncTransactionControl
	{
        /// <summary>
        /// One edit control serves both add and edit. Each opening sets its fields again before
        /// showing it, and AdditionMode tells it which flow it is in.
        /// </summary>
        private AccountEditControl accountEditControl;
        /// <summary>
        /// Covers the access group while no account is selected. SelectionChanged shows and hides
        /// it.
        /// </summary>
        private SimpleGag accessGag;
        /// <summary>
        /// Yes/no overlay for deletion. deleteAccountButton_Click adds it to bottomMostPanel, and
        /// either answer removes it.
        /// </summary>
        private QuestionGag deleteAccountGag;

	    /// <summary>
	    /// Holds the last password accepted by the re-registration form so the delegate given to
	    /// UI.DoInProgress can read it. It keeps that value after the command finishes.
	    /// </summary>
	    private string newUserPassword = null;

        private WFPanel tableContainer;
        /// <summary>
        /// Only changes the dealer that the next load asks for. The table reloads only on
        /// RunUpdate.
        /// </summary>
        public int SubdealerID
        {
            set
            {
                loadCommand.DealerId = value;
            }
        }
        /// <summary>
        /// Loads the users into the Users aspect of UI.userData. The constructor sets it up,
        /// SubdealerID retargets it and RunUpdate executes it.
        /// </summary>
        private LoadAllUsersCommand loadCommand;
        /// <summary>
        /// Builds the table view once, on the first pass of UpdateIfFirstTime or RunUpdate that
        /// does not throw BuildFailed.
        /// </summary>
        private ModelViewBuilder builder;
        /// <summary>
        /// The last row picked in the table, or null before any pick. Only the navigate callback
        /// registered in InitializeViewSettings sets it.
        /// </summary>
        private User selected;
        /// <summary>
        /// True until a build finishes without BuildFailed. RunUpdate also uses it to choose
        /// between a visible and a silent progress view.
        /// </summary>
        private bool firstTime;

        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Repaints the fill panel and both header groups from InterfaceSettings, so a later call
        /// reapplies whatever the settings hold at that point.
        /// </summary>
        public void RefreshColors()
        {
            InterfaceSettings.FillPanel(fillPanel);
            InterfaceSettings.PaintHeaderGroup(accessHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
        }

		public AccountsManagementTab()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Must follow InitializeComponent, because it paints controls that the designer code
            // creates.
            RefreshColors();

            // The gag is docked inside accessHeaderGroup and brought to front so it hides the
            // access controls until a row is selected.
            accessGag = new SimpleGag();
            accessGag.Dock = DockStyle.Fill;
            accessHeaderGroup.Controls.Add(accessGag);
            accessGag.Text = Normeno.PriroNia.MonitoringClientControls.Properties.Resources.AccountAccessGagText;
            accessGag.BringToFront();

            // Created once and docked to fill. It appears only when add or edit adds it to
            // bottomMostPanel.
            accountEditControl = new AccountEditControl();
            accountEditControl.Dock = DockStyle.Fill;
            accountEditControl.OK += new EventHandler(accountEditControl_OK);
            accountEditControl.Cancel += new EventHandler(accountEditControl_Cancel);

            // Created once like the edit control and shown only when delete is clicked.
            deleteAccountGag = new QuestionGag();
            deleteAccountGag.Dock = DockStyle.Fill;
            deleteAccountGag.YesButtonClick += new EventHandler(deleteAccount_Yes);
            deleteAccountGag.NoButtonClick += new EventHandler(deleteAccount_No);

		    // Both read-only filter boxes start with translated empty-filter text.
		    terminalsAccessTextBox.Text = Translator.Get(Normeno.PriroNia.MonitoringClientControls.Properties.Resources.EmptyTerminalFilterText);
		    operatorsAccessTextBox.Text = Translator.Get(Normeno.PriroNia.MonitoringClientControls.Properties.Resources.EmptyOperatorFilterText);

            // Without the manage-accounts right, the block and unblock buttons are hidden entirely
            // rather than just disabled.
            adminPanel.Visible = RemoteServiceProvider.AllowManageAccounts;

            firstTime = true;
            // tableContainer must exist before any update, because RunUpdate and UpdateIfFirstTime
            // both work on it.
            CreateContainers();
            CreateBuilder();

            // The load command is registered with the shared command manager so that list loads
            // elsewhere include it. The dealer starts as the current user's dealer until
            // SubdealerID is set.
            loadCommand = new LoadAllUsersCommand();
            // Aspect targets the Users aspect of UI.userData, which is the same aspect the table
            // lists, so a load feeds the rows shown.
            loadCommand.EntityClass = typeof(User);
            loadCommand.DealerId = UI.userData.CurrentDealer.Id;
            loadCommand.Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Users);
            loadCommand.Description = UserDataAspects.Users;
            UI.CommandsManager.LoadListCommands.Add(loadCommand);
		}

        private void CreateContainers()
        {
            // The table lives in a single-item panel over tablePanel. It has its own tooltip and
            // uses the shared status strip.
            this.tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);
            // Each inner array is a path of descriptions. The two-element rows go through the
            // user's Dealer to its Id or its Name.
            tableContainer.ItemsStructure = new OrderedItemsStructure(
                new IDescription[][]{
                    new IDescription[] { BusinessModelAspects.UserData },
                    new IDescription[] { UserDataAspects.Users },
                    new IDescription[] { UserAspects.Login },
                    new IDescription[] { UserAspects.Name },
                    new IDescription[] { UserAspects.Dealer, DealerAspects.Id}, 
                    new IDescription[] { UserAspects.Dealer, DealerAspects.Name},                      
                    new IDescription[] { UserAspects.Group }, 
                    new IDescription[] { UserAspects.Email },  
                    new IDescription[] { UserAspects.Phone },                  
                    new IDescription[] { UserAspects.IsBlocked },
                    new IDescription[] { UserAspects.IsActivated },                                                                                  
                }
            );
        }

        private void CreateBuilder()
        {
            // The builder reads models through UI.LoadableManager and starts from UI.businessModel
            // wrapped in a ValueHolder.
            builder = new ModelViewBuilder();
            builder.ModelManager = UI.LoadableManager;
            builder.Context = new ModelContext { Model = new ValueHolder(UI.businessModel) };
            // Copies every default description first, so the filter below only has to remove
            // entries.
            builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
            // Keeps only the user-data root, the users list, and descriptions about User,
            // UserGroup, Dealer and NoticeType. Every other description is dropped, so the table
            // cannot show columns for them.
            builder.DescriptionsManager.Descriptions.RemoveAll(delegate(IDescription each) {
                if (each.IsSameAs(BusinessModelAspects.UserData)) return false;
                if (each.IsSameAs(UserDataAspects.Users))     return false;
                if (each.IsAbout<User>())                     return false;
                if (each.IsAbout<UserGroup>())                return false;                
                if (each.IsAbout<Dealer>())                   return false;
                if (each.IsAbout<NoticeType>())               return false;                
                return true;
            });
            // Commands that the builder runs get UI.userData as their context.
            builder.CommandsContext.Contents = new ArrayList { UI.userData };
            // Dealer Id and Name both come from Dealer, so each gets its own display name to keep
            // the two columns apart.
            builder.DescriptionsManager.Mutate(DealerAspects.Id,
                delegate(IDescription d) { d.DisplayName = "Код Агента"; }
            );
            builder.DescriptionsManager.Mutate(DealerAspects.Name,
                delegate(IDescription d) { d.DisplayName = "Имя Агента"; }
            );  
            // Strategies and view settings are registered here, before any build. The build itself
            // happens later, in UpdateIfFirstTime or RunUpdate.
            InitializeStrategies();            
            InitializeViewSettings();
        }

        /// <summary>
        /// The builder applies each setting registered here when it creates the view for the
        /// matching aspect.
        /// </summary>
        private void InitializeViewSettings()
        {
            // Every row pick in the users list goes through here. It stores the row as the
            // selected account and refreshes which buttons are enabled.
            this.builder.Settings.AddSettingsFor<UserData>(UserDataAspects.Users, 
                delegate(IViewController c, UserData m) {
                    // The cast assumes every item in the users list is a User.
                    c.NavigateBy(delegate(Object o) {
                        this.selected = (User)o;
                        SelectionChanged();
                    });
                }
            );
            // Accounts that are not activated get a pink row. Both branches set the color, so the
            // result depends only on the current value.
            this.builder.Settings.AddSettingsFor<User>(UserAspects.IsActivated, 
               delegate(IViewController c, User user) {
                   if (user.IsActivated) {
                       c.ViewContainer.ResetBackColor();
                   }
                   else {
                       c.ViewContainer.BackColor = System.Drawing.Color.LightPink;
                   }
               }
           );
        }

        /// <summary>
        /// UserData is built inline, so the users list appears directly in the table container. The
        /// users list uses its preferred details strategy, and the Group reference gets a simple
        /// reference preview strategy.
        /// </summary>
        private void InitializeStrategies() {
            builder.Settings.AddStrategy(new InlineBuildStrategy { Description = BusinessModelAspects.UserData });
            builder.Settings
                .AddStrategy(UserDataAspects.Users.PreferredDetailsBuildStrategy());
            builder.Settings
                .AddStrategy(new SimpleReferencePreviewBuildStrategy { Description = UserAspects.Group });
        }

		/// <summary>
		/// firstTime is cleared only after the build returns without BuildFailed. After a failed
		/// build, the next call tries again.
		/// </summary>
		public void UpdateIfFirstTime()
        {
            // Unlike RunUpdate, this runs no load command, so the view is built over whatever the
            // model already holds.
            if(firstTime) {
                try {
                    // Reset clears the container first, so a retry after BuildFailed starts from
                    // an empty container. Any exception other than BuildFailed propagates and
                    // leaves firstTime set.
                    tableContainer.Reset();
                    builder.BuildViewInBackgroundOn(tableContainer);
                    firstTime = false;
                }
                catch(BuildFailed) {}
            }
        }

        /// <summary>
        /// The lock makes concurrent calls on this instance load and build one at a time.
        /// </summary>
        public void RunUpdate()
        {
            lock (this) {
                IActivityView view;
                // Failures raised by the load are read from ActivityFailure after Run returns, not
                // caught here.
                Action action = delegate() {
                    CommandsManager.Default.ExecuteCommand(loadCommand);
                };
                // Only the first load shows a visible progress view. Later reloads run silently.
                if (firstTime) view = tableContainer.CreateActivityViewOn(action);
                else view = tableContainer.CreateSilentActivityViewOn(action);
                view.Run();
                // A failed load shows its message, but the first-time build below is still
                // attempted.
                if (view.ActivityFailure != null) {
                    tableContainer.ShowUserMessageWithSubmit(view.ActivityFailure.Message);
                }
                // For example, on the first call a failed load shows its message, and then the
                // build is still tried. If that build throws BuildFailed, firstTime stays true, so
                // the next RunUpdate again uses the visible progress view and retries the build.
                if(firstTime) {
                    try {
                        tableContainer.Reset();
                        builder.BuildViewInBackgroundOn(tableContainer);
                        firstTime = false;
                        // Leaving the lock here has the same effect as falling through to the end.
                        return;
                    }
                    catch(BuildFailed) {}
                }
            }
        }

        /// <summary>
        /// The question overlay is removed before the transaction starts, so the tab is uncovered
        /// while it runs.
        /// </summary>
        private void deleteAccount_Yes(Object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(deleteAccountGag);
            // The deletion runs through the base class's RunTransaction.
            this.RunTransaction();
        }

        private void deleteAccount_No(Object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(deleteAccountGag);
        }

        /// <summary>
        /// Only OK reloads the table. Cancel just closes the overlay.
        /// </summary>
        private void accountEditControl_OK(object sender, EventArgs e)
        {
            // The overlay is removed first, and the reload then shows the saved change in the
            // table.
            this.bottomMostPanel.Controls.Remove(accountEditControl);
            this.UpdateTable();
        }

        private void accountEditControl_Cancel(object sender, EventArgs e)
        {
            this.bottomMostPanel.Controls.Remove(accountEditControl);
        }

        /// <summary>
        /// Public alias for RunUpdate, which always runs the load.
        /// </summary>
        public void UpdateTable()
        {
            this.RunUpdate();
        }

        /// <summary>
        /// Public alias for UpdateIfFirstTime, which does nothing once the view has been built.
        /// </summary>
        public void UpdateIfNeeded()
        {
            this.UpdateIfFirstTime();
        }

        // Service functions

        private void SelectionChanged()
        {
            // With nothing selected, the access group stays enabled, but the gag is shown over it.
            if (null == this.selected) {
                this.accessHeaderGroup.Enabled = true;
                this.editUserButton.Enabled = false;
                this.deleteUserButton.Enabled = false;
                this.registerUserButton.Enabled = false;
                this.adminPanel.Enabled = false;
                this.accessGag.Show();
                return;
            }
            // The account with login "admin" cannot be edited, deleted, re-registered, blocked or
            // unblocked from here. The match is exact and case-sensitive.
            if (this.selected.Login == "admin") {
                this.editUserButton.Enabled = false;
                this.deleteUserButton.Enabled = false;
                this.registerUserButton.Enabled = false;
                this.adminPanel.Enabled = false;
            }
            else {
                // For other accounts, all of these buttons follow the same account-management
                // right.
                this.editUserButton.Enabled = RemoteServiceProvider.AllowManageAccounts;
                this.deleteUserButton.Enabled = RemoteServiceProvider.AllowManageAccounts;
                this.registerUserButton.Enabled = RemoteServiceProvider.AllowManageAccounts;
                this.adminPanel.Enabled = RemoteServiceProvider.AllowManageAccounts;
            }
            // Whichever branch ran above, the access group follows the manage-accounts right,
            // admin included.
            this.accessHeaderGroup.Enabled = RemoteServiceProvider.AllowManageAccounts;

            // Only the action opposite to the current state is offered. Both buttons sit in
            // adminPanel, so a disabled panel overrides these flags.
            if (!this.selected.IsBlocked) {
                this.blockButton.Enabled = true;
                this.unblockButton.Enabled = false;
            }
            else {
                this.blockButton.Enabled = false;
                this.unblockButton.Enabled = true;   
            }

            // Hiding the gag exposes the access controls only after a real selection.
            this.accessGag.Hide();
        }

        // button handlers

        private void addAccountButton_Click(object sender, EventArgs e)
        {
            // This button stays enabled in the designer and is not touched by SelectionChanged, so
            // the right is checked again here.
            if (!RemoteServiceProvider.AllowManageAccounts) return;            
            // AdditionMode true together with blank name, login and password fields marks a new
            // account.
            accountEditControl.AdditionMode     = true;
            accountEditControl.AccountName      = "";
            accountEditControl.StrongKeys       = false;
            accountEditControl.AccountLogin     = "";
            accountEditControl.AccountPassword  = "";
            // A new account starts with Permissions 0, no notice types, and the current subdealer.
            accountEditControl.Permissions      = 0;
            accountEditControl.Email            = "";
            accountEditControl.Phone            = "";
            accountEditControl.setNoticeTypes(new int[0]);
            // The subdealer comes from RemoteServiceProvider, not from the dealer that loadCommand
            // is currently set to load.
            accountEditControl.SubdealerID      = RemoteServiceProvider.SubdealerID;
            this.accountEditControl.SetSubdealers(UI.GetFullCurrentDealer());
            // The right check above has already passed by this point, so this sets LockPermissions
            // to false.
            this.accountEditControl.LockPermissions = !RemoteServiceProvider.AllowManageAccounts;

            // The edit control is docked to fill bottomMostPanel. BringToFront puts it over
            // sideBarContainer, so it covers the table and side bar until OK or Cancel removes it.
            this.bottomMostPanel.Controls.Add(accountEditControl);
            accountEditControl.HandleControlBlocking();
            accountEditControl.BringToFront();
            // The add image is set after the control is shown. The edit flow sets its own image
            // before showing it.
            accountEditControl.pictureBox.Image = Normeno.PriroNia.MonitoringClientControls.Properties.Resources.AccountantAddition;
        }

        /// <summary>
        /// This button is enabled only while an account is selected. The null check also covers a
        /// call made without a selection.
        /// </summary>
        private void deleteAccountButton_Click(object sender, EventArgs e)
        {
            if (null == this.selected) {
                return;
            }
            // Read before the overlay opens, so the question keeps this name even if the selection
            // changes later.
            string userName = this.selected.Name;
            // The question names the account by its display name, not its login.
            this.deleteAccountGag.QuestionText = "Вы действительно хотите удалить учетную запись '"
                + userName + "'?";
            // Like the edit control, the question overlay covers the table and the side bar until
            // Yes or No removes it.
            this.bottomMostPanel.Controls.Add(deleteAccountGag);
            deleteAccountGag.BringToFront();
        }

        /// <summary>
        /// Relies on a selected account. The edit button is enabled only after SelectionChanged
        /// sees one.
        /// </summary>
        private void editAccountButton_Click(object sender, EventArgs e)
        {
            // AdditionMode false tells the shared control that it is editing the fields filled in
            // below.
            this.accountEditControl.AdditionMode = false;
            this.accountEditControl.AccountName = selected.Name;
            this.accountEditControl.AccountLogin = selected.Login;
            // The password field starts empty when editing. The stored password is never loaded
            // into the form.
            this.accountEditControl.AccountPassword = "";
            // StrongKeys mirrors the account's RestrictedEntry flag.
            this.accountEditControl.StrongKeys = selected.RestrictedEntry;
            this.accountEditControl.Permissions = selected.Permissions;
            this.accountEditControl.pictureBox.Image = Normeno.PriroNia.MonitoringClientControls.Properties.Resources.SubdealerEdit;
            // The selected account must have a Dealer and a Group, because both are dereferenced
            // here.
            this.accountEditControl.SubdealerID = selected.Dealer.Id;
            this.accountEditControl.GroupId = selected.Group.Id;
            this.accountEditControl.Email = selected.Email;
            this.accountEditControl.Phone = selected.Phone;

            // Copies notice type Ids, not list positions. For example, types with Ids 2 and 5 give
            // {2, 5}.
            int[] indexes = new int[selected.NoticeTypes.Count];
            for(int i = 0; i < selected.NoticeTypes.Count; i++) {
                indexes[i] = selected.NoticeTypes[i].Id;
            }
            accountEditControl.setNoticeTypes(indexes);

            // The subdealer list is fetched again on every opening, so it follows the current
            // dealer tree.
            this.accountEditControl.SetSubdealers(UI.GetFullCurrentDealer());
            this.accountEditControl.LockPermissions = !RemoteServiceProvider.AllowManageAccounts;
            // This check ignores case, so "Admin" also counts as the admin account.
            this.accountEditControl.EditAdmin = this.accountEditControl.AccountLogin.ToLower() == "admin";

            // The same overlay steps as in the add flow: add to bottomMostPanel,
            // HandleControlBlocking, and then bring to front.
            this.bottomMostPanel.Controls.Add(accountEditControl);
            accountEditControl.HandleControlBlocking();
            accountEditControl.BringToFront();
        }


        private void selectTerminalsAccessButton_Click(object sender, EventArgs e)
        {
        }

        private void selectProvidersAccessButton_Click(object sender, EventArgs e)
        {
        }       

        private void refreshButton_Click(object sender, EventArgs e)
        {
            // goFilterButton is also wired to this handler, so both trigger a full RunUpdate.
            this.UpdateTable();
        }

        /// <summary>
        /// Asks for confirmation first. Declining leaves the account untouched. The block command
        /// identifies the account by login.
        /// </summary>
        private void blockButton_Click(object sender, EventArgs e)
        {
            if (null == this.selected) {
                return;
            }
            // ShowUserMessageWithSubmit returns whether the user confirmed.
            if (!tableContainer.ShowUserMessageWithSubmit(
                "Вы действительно хотите заблокировать пользователя?")) return;
            // Uses UI.DoInProgress, not this tab's DoInProgress, so the table is not reloaded
            // afterwards.
            UI.DoInProgress(delegate() {
                UserControllingCommand command = new UserControllingCommand();
                // The login is read when the delegate runs, from whatever is selected at that
                // moment.
                command.Login = this.selected.Login;
                command.Block = true;
                CommandsManager.Default.ExecuteCommand(command);
            });
            // The row stays selected, so its buttons follow the new state here.
            SelectionChanged();
        }

        /// <summary>
        /// Mirror of blockButton_Click, with Block set to false.
        /// </summary>
        private void unblockButton1_Click(object sender, EventArgs e)
        {
            if (null == this.selected) {
                return;
            }
            if (!tableContainer.ShowUserMessageWithSubmit(
                "Вы действительно хотите разблокировать пользователя?")) return;
            // Uses UI.DoInProgress as in blocking, so the table is not reloaded here either.
            UI.DoInProgress(delegate() {
                UserControllingCommand command = new UserControllingCommand();
                command.Login = this.selected.Login;
                command.Block = false;
                CommandsManager.Default.ExecuteCommand(command);
            });
            // The row stays selected, so its buttons follow the new state here.
            SelectionChanged();
        }

        /// <summary>
        /// The warning is always shown before the password form. The command runs only if the form
        /// reports a good password. Closing the form any other way changes nothing.
        /// </summary>
        private void registerUserButton_Click(object sender, EventArgs e)
        {
            // This warning is informational only. There is no cancel choice before the password
            // form opens.
            MultilingualManager.ShowMessage(
                "Данное действие удалит старые/утерянные электронные ключи защиты для выбранного пользователя." + "\r\n"
                + "Вам необходимо ввести новый первичный пароль для пользователя." + "\r\n"
                + "При новом входе в систему пользователю будут созданы новые электронные ключи.",
                    "Внимание!");

            PasswordChangingForm form = MultilingualManager.Create<PasswordChangingForm>();
            // Pre-fills the form with the selected login so the new password is tied to that
            // account.
            form.Login = this.selected.Login;            
            form.ShowDialog();
            // Checked after the modal dialog closes. The command runs only on a good password.
            if (form.IsGoodPassword()) {
                // The password is kept in a field, and the delegate reads it and the selected
                // login when it runs.
                newUserPassword = form.NewPassword;
                UI.DoInProgress(delegate() {
                    DeactivateUserCommand command = new DeactivateUserCommand();
                    // The command pairs the selected login with the new password stored in
                    // newUserPassword.
                    command.Login = this.selected.Login;
                    command.Password = newUserPassword;
                    CommandsManager.Default.ExecuteCommand(command);
                });
            }
        }

	    /// <summary>
	    /// Runs the action under a visible progress view. On failure, it shows the failure message
	    /// and returns false.
	    /// </summary>
	    public bool DoInProgress(Action action) {
	        // Always uses the visible activity view, unlike RunUpdate's silent reloads.
	        IActivityView view = tableContainer.CreateActivityViewOn(action);
	        view.Run();
	        if (view.ActivityFailure != null) {
	            tableContainer.ShowUserMessageWithSubmit(view.ActivityFailure.Message);
                return false;
	        }
		    return true;
	    }

	    /// <summary>
	    /// Reloads the table only after a successful action. A failed action leaves the current
	    /// rows in place.
	    /// </summary>
	    public bool DoInProgressWithUpdate(Action action) {
	        // For example, a failing action makes this return false with no reload, while a
	        // successful one returns true after RunUpdate has finished.
	        bool result = DoInProgress(action);
            if(result) UpdateTable();
			return result;
	    }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The base class handles child controls.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ComponentFactory.Krypton.Toolkit.KryptonLabel terminalAccessLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel operatorthe = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.accessHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.selectProvidersAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.operatorsAccessTextBox = new System.Windows.Forms.TextBox();
            this.selectTerminalsAccessButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalsAccessTextBox = new System.Windows.Forms.TextBox();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.addUserButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteUserButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.editUserButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.adminPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.blockButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.unblockButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.registerUserButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.loginColumn = new XPTable.Models.TextColumn();
            this.subdealerIdColumn = new XPTable.Models.TextColumn();
            this.subdealerNameColumn = new XPTable.Models.TextColumn();
            this.terminalCountColumn = new XPTable.Models.TextColumn();
            this.operatorsCountColumn = new XPTable.Models.TextColumn();
            this.groupColumn = new XPTable.Models.TextColumn();
            this.blockedColumn = new XPTable.Models.ImageColumn();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.fillPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(terminalAccessLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(operatorthe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).BeginInit();
            this.accessHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectProvidersAccessButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsAccessButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addUserButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteUserButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editUserButton)).BeginInit();
            this.adminPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blockButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unblockButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerUserButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // terminalAccessLabel
            // 
            terminalAccessLabel.AutoSize = true;
            terminalAccessLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            terminalAccessLabel.Location = new System.Drawing.Point(4, 38);
            terminalAccessLabel.Name = "terminalAccessLabel";
            terminalAccessLabel.Size = new System.Drawing.Size(45, 19);
            terminalAccessLabel.TabIndex = 9;
            terminalAccessLabel.TabStop = false;
            terminalAccessLabel.Values.Text = "Точки:";
            // 
            // operatorthe
            // 
            operatorthe.AutoSize = true;
            operatorthe.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            operatorthe.Location = new System.Drawing.Point(4, 82);
            operatorthe.Name = "kryptonLabel1";
            operatorthe.Size = new System.Drawing.Size(72, 19);
            operatorthe.TabIndex = 12;
            operatorthe.TabStop = false;
            operatorthe.Values.Text = "Операторы:";
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(592, 616);
            this.bottomMostPanel.TabIndex = 1;
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.sideBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBarContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sideBarContainer.IsSplitterFixed = true;
            this.sideBarContainer.Location = new System.Drawing.Point(0, 0);
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.tablePanel);
            // 
            // sideBarContainer.Panel2
            // 
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.accessHeaderGroup);
            this.sideBarContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
            this.sideBarContainer.Size = new System.Drawing.Size(592, 616);
            this.sideBarContainer.SplitterDistance = 400;
            this.sideBarContainer.TabIndex = 0;
            // 
            // tablePanel
            // 
            this.tablePanel.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel.Location = new System.Drawing.Point(0, 0);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(400, 616);
            this.tablePanel.TabIndex = 1;
            // 
            // accessHeaderGroup
            // 
            this.accessHeaderGroup.Controls.Add(this.selectProvidersAccessButton);
            this.accessHeaderGroup.Controls.Add(this.operatorsAccessTextBox);
            this.accessHeaderGroup.Controls.Add(operatorthe);
            this.accessHeaderGroup.Controls.Add(this.selectTerminalsAccessButton);
            this.accessHeaderGroup.Controls.Add(this.terminalsAccessTextBox);
            this.accessHeaderGroup.Controls.Add(terminalAccessLabel);
            this.accessHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.accessHeaderGroup.HeaderVisibleSecondary = false;
            this.accessHeaderGroup.Location = new System.Drawing.Point(0, 244);
            this.accessHeaderGroup.Name = "accessHeaderGroup";
            this.accessHeaderGroup.Size = new System.Drawing.Size(188, 129);
            this.accessHeaderGroup.TabIndex = 2;
            this.accessHeaderGroup.ValuesPrimary.Heading = "Права доступа";
            this.accessHeaderGroup.ValuesPrimary.Image = null;
            this.accessHeaderGroup.Visible = false;
            // 
            // selectProvidersAccessButton
            // 
            this.selectProvidersAccessButton.Location = new System.Drawing.Point(156, 99);
            this.selectProvidersAccessButton.Name = "selectProvidersAccessButton";
            this.selectProvidersAccessButton.Size = new System.Drawing.Size(28, 22);
            this.selectProvidersAccessButton.TabIndex = 11;
            this.selectProvidersAccessButton.Values.Text = "...";
            this.selectProvidersAccessButton.Click += new System.EventHandler(this.selectProvidersAccessButton_Click);
            // 
            // operatorsAccessTextBox
            // 
            this.operatorsAccessTextBox.Location = new System.Drawing.Point(4, 100);
            this.operatorsAccessTextBox.Name = "operatorsAccessTextBox";
            this.operatorsAccessTextBox.ReadOnly = true;
            this.operatorsAccessTextBox.Size = new System.Drawing.Size(150, 20);
            this.operatorsAccessTextBox.TabIndex = 10;
            // 
            // selectTerminalsAccessButton
            // 
            this.selectTerminalsAccessButton.Location = new System.Drawing.Point(156, 55);
            this.selectTerminalsAccessButton.Name = "selectTerminalsAccessButton";
            this.selectTerminalsAccessButton.Size = new System.Drawing.Size(28, 22);
            this.selectTerminalsAccessButton.TabIndex = 1;
            this.selectTerminalsAccessButton.Values.Text = "...";
            this.selectTerminalsAccessButton.Click += new System.EventHandler(this.selectTerminalsAccessButton_Click);
            // 
            // terminalsAccessTextBox
            // 
            this.terminalsAccessTextBox.Location = new System.Drawing.Point(4, 56);
            this.terminalsAccessTextBox.Name = "terminalsAccessTextBox";
            this.terminalsAccessTextBox.ReadOnly = true;
            this.terminalsAccessTextBox.Size = new System.Drawing.Size(150, 20);
            this.terminalsAccessTextBox.TabIndex = 0;
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.ButtonSpecs.Add(this.goFilterButton);
            this.actionsHeaderGroup.Controls.Add(this.flowLayoutPanel1);
            this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.actionsHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.actionsHeaderGroup.Size = new System.Drawing.Size(188, 244);
            this.actionsHeaderGroup.TabIndex = 1;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.Go;
            this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.addUserButton);
            this.flowLayoutPanel1.Controls.Add(this.deleteUserButton);
            this.flowLayoutPanel1.Controls.Add(this.editUserButton);
            this.flowLayoutPanel1.Controls.Add(this.adminPanel);
            this.flowLayoutPanel1.Controls.Add(this.registerUserButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 28);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 6, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(186, 215);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // addUserButton
            // 
            this.addUserButton.Location = new System.Drawing.Point(8, 9);
            this.addUserButton.Name = "addUserButton";
            this.addUserButton.Size = new System.Drawing.Size(169, 25);
            this.addUserButton.TabIndex = 0;
            this.addUserButton.Values.Text = "Добавить";
            this.addUserButton.Click += new System.EventHandler(this.addAccountButton_Click);
            // 
            // deleteUserButton
            // 
            this.deleteUserButton.Enabled = false;
            this.deleteUserButton.Location = new System.Drawing.Point(8, 40);
            this.deleteUserButton.Name = "deleteUserButton";
            this.deleteUserButton.Size = new System.Drawing.Size(169, 25);
            this.deleteUserButton.TabIndex = 1;
            this.deleteUserButton.Values.Text = "Удалить";
            this.deleteUserButton.Visible = true;
            this.deleteUserButton.Click += new System.EventHandler(this.deleteAccountButton_Click);
            // 
            // editUserButton
            // 
            this.editUserButton.Enabled = false;
            this.editUserButton.Location = new System.Drawing.Point(8, 71);
            this.editUserButton.Name = "editUserButton";
            this.editUserButton.Size = new System.Drawing.Size(169, 25);
            this.editUserButton.TabIndex = 2;
            this.editUserButton.Values.Text = "Редактировать";
            this.editUserButton.Click += new System.EventHandler(this.editAccountButton_Click);
            // 
            // adminPanel
            // 
            this.adminPanel.BackColor = System.Drawing.Color.Transparent;
            this.adminPanel.Controls.Add(this.blockButton);
            this.adminPanel.Controls.Add(this.unblockButton);
            this.adminPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.adminPanel.Location = new System.Drawing.Point(5, 99);
            this.adminPanel.Margin = new System.Windows.Forms.Padding(0);
            this.adminPanel.Name = "adminPanel";
            this.adminPanel.Size = new System.Drawing.Size(175, 63);
            this.adminPanel.TabIndex = 1;
            // 
            // blockButton
            // 
            this.blockButton.Location = new System.Drawing.Point(3, 3);
            this.blockButton.Name = "blockButton";
            this.blockButton.Size = new System.Drawing.Size(169, 25);
            this.blockButton.TabIndex = 5;
            this.blockButton.Values.Text = "Заблокировать";
            this.blockButton.Click += new System.EventHandler(this.blockButton_Click);
            // 
            // unblockButton
            // 
            this.unblockButton.Location = new System.Drawing.Point(3, 34);
            this.unblockButton.Name = "unblockButton";
            this.unblockButton.Size = new System.Drawing.Size(169, 25);
            this.unblockButton.TabIndex = 6;
            this.unblockButton.Values.Text = "Разблокировать";
            this.unblockButton.Click += new System.EventHandler(this.unblockButton1_Click);
            // 
            // registerUserButton
            // 
            this.registerUserButton.Enabled = false;
            this.registerUserButton.Location = new System.Drawing.Point(8, 165);
            this.registerUserButton.Name = "registerUserButton";
            this.registerUserButton.Size = new System.Drawing.Size(169, 25);
            this.registerUserButton.TabIndex = 5;
            this.registerUserButton.Values.Text = "Повторная регистрация";
            this.registerUserButton.Click += new System.EventHandler(this.registerUserButton_Click);
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.nameColumn,
            this.loginColumn,
            this.subdealerIdColumn,
            this.subdealerNameColumn,
            this.terminalCountColumn,
            this.operatorsCountColumn,
            this.groupColumn,
            this.blockedColumn});
            // 
            // numberColumn
            // 
            this.numberColumn.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.numberColumn.Editable = false;
            this.numberColumn.Resizable = false;
            this.numberColumn.Selectable = false;
            this.numberColumn.Sortable = false;
            this.numberColumn.Text = "№";
            this.numberColumn.Width = 40;
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Text = "Имя";
            this.nameColumn.Width = 80;
            // 
            // loginColumn
            // 
            this.loginColumn.Editable = false;
            this.loginColumn.Text = "Логин";
            this.loginColumn.Width = 60;
            // 
            // subdealerIdColumn
            // 
            this.subdealerIdColumn.Editable = false;
            this.subdealerIdColumn.Text = "Код Агента";
            // 
            // subdealerNameColumn
            // 
            this.subdealerNameColumn.Text = "Имя Агент";
            // 
            // terminalCountColumn
            // 
            this.terminalCountColumn.Editable = false;
            this.terminalCountColumn.Text = "Доступно точек";
            // 
            // operatorsCountColumn
            // 
            this.operatorsCountColumn.Text = "Доступно операторов";
            this.operatorsCountColumn.Visible = false;
            // 
            // groupColumn
            // 
            this.groupColumn.Text = "Группа";
            // 
            // blockedColumn
            // 
            this.blockedColumn.Text = "Статус";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // fillPanel
            // 
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.Location = new System.Drawing.Point(0, 373);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(188, 243);
            this.fillPanel.TabIndex = 3;
            // 
            // AccountsManagementTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "AccountsManagementTab";
            this.Size = new System.Drawing.Size(592, 616);
            ((System.ComponentModel.ISupportInitialize)(terminalAccessLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(operatorthe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accessHeaderGroup)).EndInit();
            this.accessHeaderGroup.ResumeLayout(false);
            this.accessHeaderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectProvidersAccessButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsAccessButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addUserButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteUserButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editUserButton)).EndInit();
            this.adminPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blockButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unblockButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registerUserButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Root panel of the tab. The edit and delete overlays are added to it and brought to
        /// front.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteUserButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addUserButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton editUserButton;
        private ColumnModel dataColumnModel;
        private TextColumn nameColumn;
        private TextColumn loginColumn;
        private TextColumn subdealerIdColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup accessHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsAccessButton;
        private TextBox terminalsAccessTextBox;
        private TextColumn terminalCountColumn;
        private TextColumn numberColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectProvidersAccessButton;
        private TextBox operatorsAccessTextBox;
        private TextColumn operatorsCountColumn;
        private TextColumn groupColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton unblockButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton blockButton;
        private FlowLayoutPanel adminPanel;
        private ImageColumn blockedColumn;
        private ErrorProvider errorProvider;
        private TextColumn subdealerNameColumn;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton registerUserButton;
        /// <summary>
        /// Host panel that tableContainer fills with the generated table.
        /// </summary>
        private Panel tablePanel;
        /// <summary>
        /// Takes the side-bar space left below the two header groups and is painted by
        /// RefreshColors.
        /// </summary>
        private Panel fillPanel;
    }
}
