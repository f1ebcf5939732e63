/*
 * Gathers account data and builds an add-user or edit-user command from it. The constructor loads
 * notice types and adds a notice-type filter view. SetSubdealers fills the agent combo and the
 * user groups, and the chosen group decides whether a terminal picker appears. On OK, the command
 * runs through DoInProgress. If the group is a cashier group, terminals are also seized, and the
 * OK event fires only when the action did not fail. The Permissions property converts the
 * permission checkboxes to and from a bitmask.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Normeno.PriroNia.MonitoringClientRemoting;
using Domain;
using NMagritte.WForms;
using NMagritte.Views;
using System.Collections.Generic;
using MultilingualSupport;
using Domain.Tasks;
using System.Drawing;
using Domain.Core;
using BusinessLogic.Commands.Notices;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Descriptions;
using BusinessLogic.Commands.Users;
using BusinessLogic.Commands.Core;


namespace Normeno.PriroNia.MonitoringClientControls
{
	public partial class AccountEditControl : AsyncTransactionControl
	{
		public bool LockPermissions;
		public bool EditAdmin;
		/// <summary>
		/// Backing field of AdditionMode; assigning it directly skips enabling or disabling the
		/// login and password boxes.
		/// </summary>
		public bool additionMode;
		bool isUserWithKeys = false;

		/// <summary>
		/// Also registered in UI.CommandsManager.LoadListCommands, so it outlives this control's
		/// own use in the constructor.
		/// </summary>
		LoadAllNoticeTypesCommand loadNoticeTypesCommand;
		List<DataFilter> filters;
		/// <summary>
		/// Its Items hold the ids of the chosen notice types; okButton_Click looks each one up in
		/// noticeTypes.
		/// </summary>
		DataFilter filter;
		/// <summary>
		/// Keyed by notice type Id; a duplicate id from the load command makes Dictionary.Add throw
		/// in the constructor.
		/// </summary>
		Dictionary<int, NoticeType> noticeTypes;
		int _subdealerID;

		/// <summary>
		/// Событие, возникающее при подтверждении (OK)
		/// </summary>
		public event EventHandler OK;

		/// <summary>
		/// Событие, возникающее при нажатии Cancel
		/// </summary>
		public event EventHandler Cancel;

		/// <summary>
		/// Terminal picker shown only for cashier groups; rows whose point type id is 0 are
		/// skipped.
		/// </summary>
		TerminalSiezeControl terminalsView;
		private ArrayList userGroups;
		/// <summary>
		/// Set only through the AccountLogin setter; the edit command sends this value as the
		/// login, not the current text of loginTextBox.
		/// </summary>
		private string oldLogin = string.Empty;
		/// <summary>
		/// Refreshed on every group change and again on OK; IsCashDeskSelected reads it.
		/// </summary>
		private UserGroup selectedGroup;
		private string keyBody;
		private WFSingleItemPanel tableContainer;

		/// <summary>
		/// InitializeComponent must run first because every later step touches designer controls.
		/// </summary>
		public AccountEditControl()
		{
			InitializeComponent();

			// -1 means no group to preselect in UpdateUserGroupList.
			GroupId = -1;
			comboSubdealers.Visible = RemoteServiceProvider.AllowManageSubdealers || RemoteServiceProvider.AllowViewSubdealers;
			lblSubdealerId.Visible = RemoteServiceProvider.AllowManageSubdealers || RemoteServiceProvider.AllowViewSubdealers;

			terminalsView = new TerminalSiezeControl();
			terminalsView.AutoScroll = true;
			terminalsView.SkipRow += new EventHandler<TerminalSelectionControlEventArgs>(terminalsView_SkipRow);
			// Starts in edit mode, so login and password are disabled until a caller sets
			// AdditionMode to true.
			AdditionMode = false;
			comboSubdealers.DisplayMember = "Name";
			// Wraps bottomMostPanel; DoInProgress uses it to run actions and show their failure
			// messages.
			this.tableContainer = new WFSingleItemPanel(bottomMostPanel, new ToolTip(), new StatusStrip());
			loadNoticeTypesCommand = new LoadAllNoticeTypesCommand() { EntityClass = typeof(NoticeType), Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.NoticeTypes), Description = UserDataAspects.NoticeTypes };
			UI.CommandsManager.LoadListCommands.Add(loadNoticeTypesCommand);
			// Runs synchronously in the constructor, so creating the control waits for the notice
			// types to load.
			ArrayList tmpList = BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(loadNoticeTypesCommand);
			noticeTypes = new Dictionary<int, NoticeType>();
			foreach (NoticeType noticeType in tmpList)
				noticeTypes.Add(noticeType.Id, noticeType);
			filters = new List<DataFilter>();
			filter = new NoticeTypeFilter();
			AddFilter(filter);
			MultilingualManager.Current.Hook(this);
		}

		void terminalsView_SkipRow(object sender, TerminalSelectionControlEventArgs e)
		{
			if (e.Point.Type.Id == 0)
				e.Skip = true;
		}

		public string AccountName
		{
			get
			{
				return nameTextBox.Text;
			}
			set
			{
				nameTextBox.Text = value;
			}
		}

		public bool StrongKeys
		{
			get
			{
				return strongkeysInput.Checked;
			}
			set
			{
				strongkeysInput.Checked = value;
			}
		}

		/// <summary>
		/// Only add mode lets the user type a login and password. The edit command never sends a
		/// password.
		/// </summary>
		public bool AdditionMode
		{
			get
			{
				return additionMode;
			}
			set
			{
				additionMode = value;
				passwordTextBox.Enabled = additionMode;
				loginTextBox.Enabled = additionMode;
			}
		}

		/// <summary>
		/// Setting the login also records it as oldLogin, which edit mode and the terminal view use
		/// to identify the account.
		/// </summary>
		public string AccountLogin
		{
			get
			{
				return loginTextBox.Text;
			}
			set
			{
				oldLogin = value;
				loginTextBox.Text = value;
			}
		}

		public string AccountPassword
		{
			get
			{
				return passwordTextBox.Text;
			}
			set
			{
				passwordTextBox.Text = value;
			}
		}

		public string Email
		{
			get
			{
				return emailTextBox.Text;
			}
			set
			{
				emailTextBox.Text = value;
			}
		}

		public string Phone
		{
			get
			{
				return phoneTextBox.Text;
			}
			set
			{
				phoneTextBox.Text = value;
			}
		}		

		/// <summary>
		/// The ids must be keys of noticeTypes, or okButton_Click throws KeyNotFoundException when
		/// looking them up.
		/// </summary>
		public void setNoticeTypes(int[] items)
		{
			filter.Items = items;
		}

		/// <summary>
		/// Each checkbox maps to one ClientPermissions bit. For example, ticking only the terminal
		/// and payment view boxes yields CanViewTerminals | CanViewPayments.
		/// </summary>
		public int Permissions
		{
			get
			{
				int permissions = 0;

				if (chkViewTerminals.Checked)
					permissions |= (int)ClientPermissions.CanViewTerminals;
				if (chkViewPayments.Checked)
					permissions |= (int)ClientPermissions.CanViewPayments;
				if (chkAddTerminal.Checked)
					permissions |= (int)ClientPermissions.CanAddTerminal;
                if (chkCancelPayments.Checked)
                    permissions |= (int)ClientPermissions.CanCancelPayments;
                if (chkDeleteTerminal.Checked)
                    permissions |= (int)ClientPermissions.CanDeleteTerminal;
                if (chkPerformCommands.Checked)
                    permissions |= (int)ClientPermissions.CanPerformCommands;
                if (chkViewIncassations.Checked)
                    permissions |= (int)ClientPermissions.CanViewIncassations;
                if (chkViewAllTerminals.Checked)
                    permissions |= (int)ClientPermissions.CanViewAllTerminals;
				if (chkViewAllProfiles.Checked)
					permissions |= (int)ClientPermissions.CanManageAllProfiles;
                if (chkManageAccounts.Checked)
                    permissions |= (int)ClientPermissions.CanManageUsers;
				if (chkViewPreprocessing.Checked)
					permissions |= (int)ClientPermissions.CanViewPreprocessing;
                if (chkManageSubdealers.Checked)
                    permissions |= (int)ClientPermissions.CanManageSubdealers;
				if (chkManageGateProfiles.Checked)
					permissions |= (int)ClientPermissions.CanSetGateProfiles;
				if (chkPaymentExecution.Checked)
					permissions |= (int)ClientPermissions.CanExecutePayments;
				if (chkChangeTerminalParameters.Checked)
					permissions |= (int)ClientPermissions.CanChangeTerminalParameters;
				if (chkViewAccounts.Checked)
					permissions |= (int)ClientPermissions.CanViewUsers;
				if (chkViewSubdealers.Checked)
					permissions |= (int)ClientPermissions.CanViewSubdealers;
				if (chkViewReports.Checked)
					permissions |= (int)ClientPermissions.CanViewReports;
				
				return permissions;
			}
			// Each checkbox is set from its bit, and bits with no checkbox are dropped. Setting
			// chkPaymentExecution raises chk_CheckedChanged, which rebuilds the extra panel.
			set
			{
				int rights = value;

				chkManageGateProfiles.Checked = (rights & (int)ClientPermissions.CanSetGateProfiles) != 0;
				chkManageSubdealers.Checked = (rights & (int)ClientPermissions.CanManageSubdealers) != 0;
				chkViewPreprocessing.Checked = (rights & (int)ClientPermissions.CanViewPreprocessing) != 0;
				chkManageAccounts.Checked = (rights & (int)ClientPermissions.CanManageUsers) != 0;
				chkViewAllProfiles.Checked = (rights & (int)ClientPermissions.CanManageAllProfiles) != 0;
				chkViewAllTerminals.Checked = (rights & (int)ClientPermissions.CanViewAllTerminals) != 0;
				chkViewIncassations.Checked = (rights & (int)ClientPermissions.CanViewIncassations) != 0;
				chkViewPayments.Checked = (rights & (int)ClientPermissions.CanViewPayments) != 0;
				chkViewTerminals.Checked = (rights & (int)ClientPermissions.CanViewTerminals) != 0;
				chkPerformCommands.Checked = (rights & (int)ClientPermissions.CanPerformCommands) != 0;
				chkDeleteTerminal.Checked = (rights & (int)ClientPermissions.CanDeleteTerminal) != 0;
				chkCancelPayments.Checked = (rights & (int)ClientPermissions.CanCancelPayments) != 0;
				chkAddTerminal.Checked = (rights & (int)ClientPermissions.CanAddTerminal) != 0;
				chkChangeTerminalParameters.Checked = (rights & (int)ClientPermissions.CanChangeTerminalParameters) != 0;
				chkPaymentExecution.Checked = (rights & (int)ClientPermissions.CanExecutePayments) != 0;
				chkViewReports.Checked = (rights & (int)ClientPermissions.CanViewReports) != 0;
				chkViewAccounts.Checked = (rights & (int)ClientPermissions.CanViewUsers) != 0;
				chkViewSubdealers.Checked = (rights & (int)ClientPermissions.CanViewSubdealers) != 0;
			}
		}

		/// <summary>
		/// Kept in step with the agent combo by comboSubdealers_SelectedIndexChanged; both commands
		/// send it as the user's dealer id.
		/// </summary>
		public int SubdealerID
		{
			get
			{
					return _subdealerID;
			}
			set
			{
					_subdealerID = value;
			}
		}
		
		/// <summary>
		/// Walks the dealer tree depth-first. In add mode every node is listed, and the match is
		/// selected without stopping. In edit mode only the matching node is listed and the walk
		/// ends there. Example: root 1 with children 2 and 3, editing agent 3: only 3 is added and
		/// selected.
		/// </summary>
		private void subSetSubdealers(Dealer node, int subdealerID)
		{
			bool cond = (subdealerID == node.Id);
			if (AdditionMode | cond)
				comboSubdealers.Items.Add(node);
			if (cond) 
			{
				comboSubdealers.SelectedItem = node;
				if (!AdditionMode)
					return;
			}
			
			foreach (Dealer subNode in node.SubdealersSet)
				subSetSubdealers(subNode, subdealerID);
		}
		
		/// <summary>
		/// Selecting an item raises SelectedIndexChanged, which updates SubdealerID. The combo is
		/// enabled only with two or more entries.
		/// </summary>
		public void SetSubdealers(Dealer node)
		{
			comboSubdealers.Items.Clear();
			subSetSubdealers(node, SubdealerID);

			comboSubdealers.Enabled = comboSubdealers.Items.Count > 1;

			// Falls back to the first entry; if no entry was added at all, Items[0] throws
			// ArgumentOutOfRangeException.
			if (comboSubdealers.SelectedItem == null)
			{
				comboSubdealers.SelectedItem = comboSubdealers.Items[0];
			}

            // All user groups are reloaded on every call.
            LoadAllEntitiesCommand command = new LoadAllEntitiesCommand { EntityClass = typeof(UserGroup) };
			userGroups = CommandsManager.Default.ExecuteCommand(command);
			UpdateUserGroupList();
		}

		private void UpdateUserGroupList()
		{

			// Binding the source raises SelectedValueChanged, which refreshes selectedGroup and
			// the extra panel before GroupId is applied.
			groupsListBox.DataSource = userGroups;

			groupsListBox.DisplayMember = "Name";
			groupsListBox.ValueMember = "Id";
			if (GroupId != -1)
				groupsListBox.SelectedValue = GroupId;
		}

		protected override Control GagParent
		{
			get
			{
				return this;
			}
		}

		public int GroupId { get; set; }
	
		#region OK / Cancel
		
		/// <summary>
		/// The agent check comes first; without an agent, no command is built.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			if (comboSubdealers.SelectedItem == null)
			{
				MultilingualManager.ShowMessage("Выберите Агента");
				return;
			}

			selectedGroup = (UserGroup)groupsListBox.SelectedItem;

			List<NoticeType> listNoticeType = new List<NoticeType>();

			// Turns the chosen notice type ids into NoticeType objects for the user record.
			foreach (int i in filter.Items)
				listNoticeType.Add(noticeTypes[i]);
			
			ICommand command;

			// The add command carries the typed login and the password. The edit command carries
			// oldLogin and no password.
			if (AdditionMode)
			{
                command = new AddUserCommand()
                {
                    User = new User() { 
						Login = loginTextBox.Text, 
						Name = nameTextBox.Text, 
						Dealer = new Dealer() { Id = SubdealerID }, 
						Group = selectedGroup, 
						RestrictedEntry = StrongKeys, 
						Email = emailTextBox.Text, 
						Phone = phoneTextBox.Text, 
						NoticeTypes = listNoticeType 
					}
				};

				((AddUserCommand)command).Password = passwordTextBox.Text;
			}
			else
			{
                command = new EditUserCommand()
                {
                    User = new User() { 
						Login = oldLogin, 
						Name = nameTextBox.Text, 
						Dealer = new Dealer() { Id = SubdealerID }, 
						Group = selectedGroup, 
						RestrictedEntry = StrongKeys, 
						Email = emailTextBox.Text, 
						Phone = phoneTextBox.Text, 
						NoticeTypes = listNoticeType 
					}
                };
			}

            // The command and, for cashiers, the terminal seizing run inside one activity; a
            // failure in either shows a message and skips OK. The seizing is completed, and OK
            // raised, only when something subscribes to OK.
            if (DoInProgress(() =>
                {

                    CommandsManager.Default.ExecuteCommand(command);

                    if (IsCashDeskSelected())
                    {
                        terminalsView.Login = AccountLogin;
                        terminalsView.DoSiezingTransaction();
                    }
                }))
                    if (OK != null)
                    {
                        if (IsCashDeskSelected())
                        {
                            terminalsView.CompleteTransaction(true);
                        }
                        OK(this, new EventArgs());
                    }

		}

		#endregion

		#region Control blocking

		/// <summary>
		/// Shared by the name, login and password boxes. A change of AdditionMode alone does not
		/// re-check the OK button, so callers invoke HandleControlBlocking themselves.
		/// </summary>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			HandleControlBlocking();
		}

		public void HandleControlBlocking()
		{
			// OK waits for name and login, and for the password only when adding: an edit keeps
			// the stored password.
			okButton.Enabled = nameTextBox.Text != "" && loginTextBox.Text != "" && (!AdditionMode || passwordTextBox.Text != "");
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
                Cancel(this, new EventArgs());
        }
       
		#endregion

		/// <summary>
		/// Only the payment-execution checkbox changes the extra panel; the handler ignores all
		/// other checkboxes.
		/// </summary>
		private void chk_CheckedChanged(object sender, EventArgs e)
		{
			if (sender == chkPaymentExecution)
			{
				ConfigureExtraPanel();
			}
		}

		/// <summary>
		/// The outcome depends on the selected group, not on whether a checkbox is ticked. For a
		/// cashier, a label and the terminal view are added, set up with the current agent and
		/// oldLogin, and the table is refreshed.
		/// </summary>
		private void ConfigureExtraPanel()
		{
			if (IsCashDeskSelected())
			{
				// Отображение 
				Label lbl = new Label();
				lbl.TextAlign = ContentAlignment.MiddleCenter;
				lbl.Text = "Выберите точку из списка, через которую будут приниматься платежи";
				lbl.AutoSize = true;
				terminalsView.SubdealerID = SubdealerID;
				terminalsView.Login = oldLogin;
				terminalsView.ViewAllTerminals = true;
				extraConfigPanel.Controls.Add(lbl);
				extraConfigPanel.Controls.Add(terminalsView);
				terminalsView.UpdateTable();
				return;
			}
			// Скрываем панель
			extraConfigPanel.Controls.Clear();
		}

		/// <summary>
		/// With no group selected, the answer is false.
		/// </summary>
		private bool IsCashDeskSelected()
		{
			if (selectedGroup == null)
			{
				return false;
			}
			return selectedGroup.IsCachier();
		}
		
		private void comboSubdealers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An empty selection gives agent id 0.
			SubdealerID = comboSubdealers.SelectedItem == null ? 0 : ((Dealer)comboSubdealers.SelectedItem).Id;
		}

		private void groupsListBox_SelectedValueChanged(object sender, EventArgs e)
		{
			selectedGroup = (UserGroup)groupsListBox.SelectedItem;
			ConfigureExtraPanel();
		}

		#region Filters
		/// <summary>
		/// The filter joins the shared filters list before SetModel, so the view receives the list
		/// that already contains it.
		/// </summary>
		void AddFilter(DataFilter dataFilter)
		{
			DataFilterView dataFilterView = new DataFilterView();
			dataFilterView.Width = filtersPanel.Width;
			filters.Add(dataFilter);
			dataFilterView.SetModel(filters, dataFilter);
			filtersPanel.Controls.Add(dataFilterView);
		} 
		#endregion

		/// <summary>
		/// Runs the action through an activity view on tableContainer. When ActivityFailure is set,
		/// its message is shown and false is returned; otherwise true.
		/// </summary>
		public bool DoInProgress(NMagritte.Views.Action action)
		{
			IActivityView activityView = tableContainer.CreateActivityViewOn(action);

			activityView.Run();
			if (activityView.ActivityFailure != null)
			{
				tableContainer.ShowUserMessageWithSubmit(activityView.ActivityFailure.Message);
				return false;
			}
			else return true;
		}
	}
}
