/*
 * Gateway profile settings screen built on the PreferencesView hooks. It loads the current
 * dealer's gateway profiles through the command executor and fetches the selected profile's data
 * from the remote bridge. That data is shown in gateProfileView and sent back unchanged on save,
 * after which a profile-update transaction runs. A server-side key check stores its text result,
 * which ProfileCheckCompleted later shows in a message overlay. The profiles list must be loaded
 * before LoadProfilesListFromCache reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Profiles;
using Domain.Profiles;
using ComponentFactory.Krypton.Toolkit;
using System.Data;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Settings screen for the dealer's gateway profiles; copy, delete and create are hidden or
	/// left empty, so only viewing, saving and the server-side key check do anything here.
	/// </summary>
	public class GatewayPreferencesView : PreferencesView
	{
		/// <summary>
		/// Set for the selected profile in UpdateProfileData; this same list is handed to
		/// gateProfileView.SetData and later passed to SaveGateProfileData.
		/// </summary>
		private List<GateProfileData> profileData;
		/// <summary>
		/// Null until UpdateProfilesList runs; LoadProfilesListFromCache iterates it and would
		/// throw on null.
		/// </summary>
		private List<GateProfile> profiles;
		public GatewayPreferencesView()
		{
			InitializeComponent();
		}

		public override void Initialize()
		{
			base.Initialize();

			// Any edit to the gateway data disables the check until the profile is saved again, so
			// the server never checks keys that differ from what is shown.
			this.gateProfileView.OnEditComplete += delegate (object a, EventArgs c)
			{
				this.profileCheckButton.Enabled = false;
			};

			this.copyProfileButton.Visible = false;
			this.deleteProfileButton.Visible = false;
		}

		public override PreferencesControl MainControl
		{
			get
			{
				return this.preferencesControl;
			}
		}

		protected override void HandleActionButtonsState()
		{
			base.HandleActionButtonsState();

			// The check button is enabled exactly when the base marks actions as enabled.
			this.profileCheckButton.Enabled = this.IsActionsEnabled;
		}

		protected override void UpdateProfileData()
		{
			base.UpdateProfileData();
			this.tableCache = new DataTable();
			// The data is fetched for the currently selected profile id and replaces any earlier
			// list, together with a fresh table cache.
			this.profileData = RemoteServiceProvider.Bridge.GetGateProfileData(
							RemoteServiceProvider.ClientId, this.selectedProfileID);
		}

		protected override void UpdateProfileDataControl()
		{
			base.UpdateProfileDataControl();
			this.gateProfileView.SetData(this.profileData);
		}

		protected override void UpdateProfilesList()
		{
			LoadAllGateProfilesCommand cmd = new LoadAllGateProfilesCommand();
			cmd.EntityClass = typeof(GateProfile);
			// Only the current dealer's gateway profiles are loaded.
			cmd.DealerId = UI.userData.CurrentDealer.Id;
			var response = CommandsManager.Default.Executor.Execute(cmd);
			// Each call replaces the previous list with a new one from the response.
			profiles = response.GetAll<GateProfile>();
		}

		protected override void LoadProfilesListFromCache()
		{
			base.LoadProfilesListFromCache();

			foreach (GateProfile item in this.profiles)
			{
				// The base list is prepared first, then one NameIDFour entry is appended per
				// loaded profile, carrying its name, id, dealer id and access type.
				this.profilesList.Add(new NameIDFour(item.Name, item.Id, item.DealerId, item.AccessType));
			}
		}

		protected override void DeleteProfile()
		{
		}

		protected override void CopyProfile(string name)
		{
		}

		protected override void PrepareSavingProfile()
		{
			base.PrepareSavingProfile();

			this.savingData = new DataSet();
			// Saving re-enables the check, because the server now holds the data the user sees.
			this.profileCheckButton.Enabled = true;
		}

		protected override void SaveProfile()
		{
			base.SaveProfile();

			// The selected id, the name being saved and the current data list are sent together.
			// The profile-update transaction below is queued only after this call returns.
			RemoteServiceProvider.Bridge.SaveGateProfileData(
							RemoteServiceProvider.ClientId,
							this.selectedProfileID,
							this.savingName,
							this.profileData
				);

			this.AddTransaction(TransactionType.ProfileDataUpdate);
			this.RunTransaction();
		}

		protected override void CreateProfile()
		{
			DateTime now = DateTime.Now;
			string savingName = "Профиль " + now.ToString("dd-MM-yyyy HH:mm:ss");
		}

		protected override void CheckProfile()
		{
			base.CheckProfile();

			// The result is only stored here; ProfileCheckCompleted decides whether to display it.
			this.savingCheckResult =
				RemoteServiceProvider.Bridge.CheckGateProfile(
					RemoteServiceProvider.ClientId, this.selectedProfileID);
		}

		protected override void ProfileCheckCompleted()
		{
			base.ProfileCheckCompleted();

			// An empty result means there is nothing to show; the result is cleared after display
			// so the same message does not appear again on the next completion.
			if (this.savingCheckResult != "")
			{
				this.messageGag.HeaderText = "Результат проверки ключей:";
				this.messageGag.MessageText = this.savingCheckResult;
				// Adding the overlay to GagParent and bringing it to front places it above the
				// settings controls.
				this.GagParent.Controls.Add(this.messageGag);
				this.messageGag.BringToFront();
				this.savingCheckResult = "";
			}
		}

		protected override void ShowProfileData()
		{
			base.ShowProfileData();

			// The check button follows the delete button's enabled state.
			this.profileCheckButton.Enabled = this.deleteProfileButton.Enabled;
		}

		private void profileCheckButton_Click(object sender, System.EventArgs e)
		{
			// Pending edits are offered for saving first, because the server checks the stored
			// profile, not the on-screen data.
			RequestUserForDataChanges();
			// The check is queued as a transaction, like a save, rather than called directly.
			this.AddTransaction(TransactionType.ProfileCheck);
			RunTransaction();
		}

		private void subdealerKeyControl_OnEditComplete(object sender, System.EventArgs e)
		{
			// This handler is wired in InitializeComponent. The handler added in Initialize also
			// runs on the same event, so one edit both flags the change and disables the check.
			this.DataChanged();
		}

		#region Component Designer generated code
		private IContainer components;
		private PreferencesControl preferencesControl;
		private GateProfileDataView gateProfileView;
		private KryptonButton profileCheckButton;
		private RichTextBox richTextBox1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The check button is placed in the shared action panel and the data view fills the
		/// profile data panel. The edit handler is subscribed here, before Initialize adds its own.
		/// </summary>
		private void InitializeComponent()
		{
            this.preferencesControl = new Normeno.PriroNia.MonitoringClientControls.PreferencesControl();
            this.profileCheckButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.gateProfileView = new Normeno.PriroNia.MonitoringClientControls.GateProfileDataView();
            this.preferencesControl.ActionButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.ActionsHeaderGroup)).BeginInit();
            this.preferencesControl.ActionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CopyProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CreateProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.DeleteProfileButton)).BeginInit();
            this.preferencesControl.FillPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.FilterHeaderGroup)).BeginInit();
            this.preferencesControl.ProfileDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.SaveProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileCheckButton)).BeginInit();
            this.SuspendLayout();
            // 
            // preferencesControl
            // 
            this.preferencesControl.ActionButtonsPanel.BackColor = System.Drawing.Color.Transparent;
            this.preferencesControl.ActionButtonsPanel.Controls.Add(this.profileCheckButton);
            this.preferencesControl.ActionButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.ActionButtonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.preferencesControl.ActionButtonsPanel.Location = new System.Drawing.Point(1, 28);
            this.preferencesControl.ActionButtonsPanel.Name = "ActionButtonsPanel";
            this.preferencesControl.ActionButtonsPanel.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.preferencesControl.ActionButtonsPanel.Size = new System.Drawing.Size(186, 253);
            this.preferencesControl.ActionButtonsPanel.TabIndex = 16;
            // 
            // preferencesControl.ActionsHeaderGroup
            // 
            this.preferencesControl.ActionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.preferencesControl.ActionsHeaderGroup.HeaderVisibleSecondary = false;
            this.preferencesControl.ActionsHeaderGroup.Location = new System.Drawing.Point(0, 217);
            this.preferencesControl.ActionsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.preferencesControl.ActionsHeaderGroup.Name = "ActionsHeaderGroup";
            this.preferencesControl.ActionsHeaderGroup.Size = new System.Drawing.Size(188, 282);
            this.preferencesControl.ActionsHeaderGroup.TabIndex = 19;
            this.preferencesControl.ActionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.preferencesControl.ActionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // preferencesControl.CopyProfileButton
            // 
            this.preferencesControl.CopyProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesControl.CopyProfileButton.Location = new System.Drawing.Point(13, 13);
            this.preferencesControl.CopyProfileButton.Name = "CopyProfileButton";
            this.preferencesControl.CopyProfileButton.Size = new System.Drawing.Size(157, 25);
            this.preferencesControl.CopyProfileButton.TabIndex = 20;
            this.preferencesControl.CopyProfileButton.Values.Text = "Сделать копию Шлюза";
            // 
            // preferencesControl.CreateProfileButton
            // 
            this.preferencesControl.CreateProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesControl.CreateProfileButton.Location = new System.Drawing.Point(13, 75);
            this.preferencesControl.CreateProfileButton.Name = "CreateProfileButton";
            this.preferencesControl.CreateProfileButton.Size = new System.Drawing.Size(157, 25);
            this.preferencesControl.CreateProfileButton.TabIndex = 17;
            this.preferencesControl.CreateProfileButton.Values.Text = "Создать новый профиль";
            this.preferencesControl.CreateProfileButton.Visible = false;
            // 
            // preferencesControl.DeleteProfileButton
            // 
            this.preferencesControl.DeleteProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesControl.DeleteProfileButton.Location = new System.Drawing.Point(13, 44);
            this.preferencesControl.DeleteProfileButton.Name = "DeleteProfileButton";
            this.preferencesControl.DeleteProfileButton.Size = new System.Drawing.Size(157, 25);
            this.preferencesControl.DeleteProfileButton.TabIndex = 16;
            this.preferencesControl.DeleteProfileButton.Values.Text = "Удалить Шлюз";
            this.preferencesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // FillPanel
            // 
            this.preferencesControl.FillPanel.Controls.Add(this.richTextBox1);
            this.preferencesControl.FillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.FillPanel.Location = new System.Drawing.Point(0, 0);
            this.preferencesControl.FillPanel.Name = "FillPanel";
            this.preferencesControl.FillPanel.Size = new System.Drawing.Size(188, 675);
            this.preferencesControl.FillPanel.TabIndex = 1;
            // 
            // preferencesControl.FilterHeaderGroup
            // 
            this.preferencesControl.FilterHeaderGroup.HeaderVisibleSecondary = false;
            this.preferencesControl.FilterHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.preferencesControl.FilterHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.preferencesControl.FilterHeaderGroup.Name = "FilterHeaderGroup";
            this.preferencesControl.FilterHeaderGroup.Size = new System.Drawing.Size(188, 217);
            this.preferencesControl.FilterHeaderGroup.TabIndex = 2;
            this.preferencesControl.FilterHeaderGroup.ValuesPrimary.Heading = "Выбор";
            this.preferencesControl.FilterHeaderGroup.ValuesPrimary.Image = null;
            this.preferencesControl.Location = new System.Drawing.Point(0, 0);
            this.preferencesControl.Name = "preferencesControl";
            // 
            // ProfileDataPanel
            // 
            this.preferencesControl.ProfileDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.preferencesControl.ProfileDataPanel.Controls.Add(this.gateProfileView);
            this.preferencesControl.ProfileDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.ProfileDataPanel.Location = new System.Drawing.Point(13, 43);
            this.preferencesControl.ProfileDataPanel.Name = "ProfileDataPanel";
            this.preferencesControl.ProfileDataPanel.Size = new System.Drawing.Size(701, 629);
            this.preferencesControl.ProfileDataPanel.TabIndex = 46;
            // 
            // preferencesControl.ProfileNameTextBox
            // 
            this.preferencesControl.ProfileNameTextBox.Location = new System.Drawing.Point(65, 0);
            this.preferencesControl.ProfileNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.preferencesControl.ProfileNameTextBox.Name = "ProfileNameTextBox";
            this.preferencesControl.ProfileNameTextBox.Size = new System.Drawing.Size(122, 20);
            this.preferencesControl.ProfileNameTextBox.TabIndex = 1;
            // 
            // preferencesControl.SaveProfileButton
            // 
            this.preferencesControl.SaveProfileButton.Location = new System.Drawing.Point(13, 106);
            this.preferencesControl.SaveProfileButton.Name = "SaveProfileButton";
            this.preferencesControl.SaveProfileButton.Size = new System.Drawing.Size(156, 25);
            this.preferencesControl.SaveProfileButton.TabIndex = 15;
            this.preferencesControl.SaveProfileButton.Values.Text = "Сохранить Шлюз";
            this.preferencesControl.Size = new System.Drawing.Size(919, 675);
            this.preferencesControl.TabIndex = 0;
            this.preferencesControl.View = null;
            // 
            // profileCheckButton
            // 
            this.profileCheckButton.Location = new System.Drawing.Point(13, 137);
            this.profileCheckButton.Name = "profileCheckButton";
            this.profileCheckButton.Size = new System.Drawing.Size(157, 25);
            this.profileCheckButton.TabIndex = 44;
            this.profileCheckButton.Values.Text = "Проверить Шлюз";
            this.profileCheckButton.Click += new System.EventHandler(this.profileCheckButton_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(3, 502);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(182, 163);
            this.richTextBox1.TabIndex = 21;
            this.richTextBox1.Text = "В разделе \"Настройки шлюзов\" пользователь с правами Администратор вводит параметры" +
    " для работы с платежной системой";
            this.richTextBox1.Visible = false;
            // 
            // gateProfileView
            // 
            this.gateProfileView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gateProfileView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gateProfileView.Location = new System.Drawing.Point(0, 0);
            this.gateProfileView.Name = "gateProfileView";
            this.gateProfileView.Size = new System.Drawing.Size(699, 627);
            this.gateProfileView.TabIndex = 0;
            this.gateProfileView.OnEditComplete += new System.EventHandler(this.subdealerKeyControl_OnEditComplete);
            // 
            // GatewayPreferencesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.preferencesControl);
            this.Name = "GatewayPreferencesView";
            this.Size = new System.Drawing.Size(919, 675);
            this.Controls.SetChildIndex(this.preferencesControl, 0);
            this.preferencesControl.ActionButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.ActionsHeaderGroup)).EndInit();
            this.preferencesControl.ActionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CopyProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CreateProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.DeleteProfileButton)).EndInit();
            this.preferencesControl.FillPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.FilterHeaderGroup)).EndInit();
            this.preferencesControl.ProfileDataPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.SaveProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileCheckButton)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
