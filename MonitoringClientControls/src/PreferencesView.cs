/*
 * Base profile editor that runs its work as a queue of transactions on the base class's
 * transactionWorker. User actions enqueue TransactionType values and call RunTransaction, which
 * takes one value from the queue and starts the worker. DoTransaction calls virtual hooks that are
 * empty here and refreshes data; CompleteTransaction then updates controls and calls
 * RunTransaction again to chain the next queued item, or clears the queue on failure.
 * selectedProfileID and profilesList hold the current selection, and ExistsDataChanges with the
 * save button tracks unsaved edits. The control-named properties forward to MainControl.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Threading;
using Normeno.PriroNia.MonitoringClientRemoting;
using Domain;
using BusinessLogic.Commands.Core;
using NMagritte;
using System.Collections.Generic;
using System.Data;
using MultilingualSupport;
using BusinessLogic.Commands;
using ComponentFactory.Krypton.Toolkit;
using Action = Normeno.PriroNia.MonitoringClientRemoting.Action;

namespace Normeno.PriroNia.MonitoringClientControls {

	public class PreferencesView : AsyncTransactionControl {
		/// <summary>
		/// NoTransaction marks the view as idle, and ExistsActiveTransaction tests for it.
		/// </summary>
		protected enum TransactionType {
			NoTransaction,
			ProfilesListUpdate, ProfileDataUpdate,
			ProfileCreate, ProfileSave, ProfileCopy, ProfileDelete,
			ProfileCheck, ProfileSending,
			SynchNames, SynchWithProfile
		}
		/// <summary>
		/// DoTransaction can rewrite this value, for example ProfileCreate becomes
		/// ProfileDataUpdate, so CompleteTransaction handles the step as a data update.
		/// </summary>
		private TransactionType currentTransaction;
		/// <summary>
		/// Created in Initialize, so Initialize must run before any Run* method queues work.
		/// </summary>
		private Queue<TransactionType> transactions;
		protected MessageGag messageGag;


		protected List<NameIDFour> profilesList;
		protected bool ExistsDataChanges;

		protected DataTable profilesCache;
		protected int savingAccessType;
		protected DataSet savingData;
		protected string savingName;
		protected string savingCheckResult="";
		protected int savingSubdealerID;
		/// <summary>
		/// -1 means no profile is selected; ShowProfilesList and ShowProfileData then hide
		/// mainPanel.
		/// </summary>
		protected int selectedProfileID=-1;
		protected NameIDPair profileSubdealer;

		/// <summary>
		/// ToString returns the name, so list and combo controls display the name.
		/// </summary>
		protected class NameIDPair {
			public readonly int id;
			public readonly string name;

			public NameIDPair( string n, int i ) {
				name = n;
				id = i;
			}

			public override string ToString() {
				return name;
			}
		}

		protected Dealer dealer;


		protected DataTable tableCache;
		protected NameIDFour newSelectedProfileItem;
		/// <summary>
		/// Starts true, so RunProfileDataUpdate and RunProfilesListUpdate do nothing until
		/// Initialize clears it.
		/// </summary>
		protected bool blockUpdating = true;

		/// <summary>
		/// Once DisableChangesControl sets this, DataChanged, DataChangesAbsent and
		/// BasicDataChangesAbsent all return without doing anything.
		/// </summary>
		private bool changesControlDisabled;
		private System.ComponentModel.IContainer components=null;

		public PreferencesView() {
			InitializeComponent();
		}

		/// <summary>
		/// Must be called once after construction. It creates the queue before hooking the refresh
		/// button and clearing blockUpdating, and ends with the save button disabled.
		/// </summary>
		public virtual void Initialize() {
			subdealerPanel.Visible = RemoteServiceProvider.IsSuperAdminGroup ||
				RemoteServiceProvider.AllowManageSubdealers ||
				RemoteServiceProvider.AllowViewSubdealers;

			transactions = new Queue<TransactionType>();
			currentTransaction = TransactionType.NoTransaction;
			MainControl.View = this;
			RefreshColors();

			// The filter header's first button reloads the profile list, and also the selected
			// profile's data when something is selected.
			filterHeaderGroup.ButtonSpecs[0].Click += delegate {
				RunUpdate();
			};

			blockUpdating = false;

			messageGag = new MessageGag { Dock = DockStyle.Fill };
			// The gag removes itself from GagParent when the user confirms it.
			messageGag.OK += delegate {
				GagParent.Controls.Remove( messageGag );
			};
			descriptionBox.Text = Description;
			MainControl.profileNameTextBox.TextChanged += delegate {
				DataChanged();
			};
			BasicDataChangesAbsent();
		}


		public virtual void RefreshColors() {
			InterfaceSettings.FillPanel( fillPanel );
			InterfaceSettings.PaintHeaderGroup( MainControl.filterHeaderGroup );
			InterfaceSettings.PaintHeaderGroup( MainControl.actionsHeaderGroup );
		}

		/// <summary>
		/// Subclasses override this to supply the real control, and every shortcut property below
		/// reads through it.
		/// </summary>
		public virtual PreferencesControl MainControl {
			get { return new PreferencesControl(); }
		}

		public event Action CloseAppRequested;

		/// <summary>
		/// Looks the name up in profilesList by the selected id; returns null when nothing is
		/// selected.
		/// </summary>
		public string SelectedProfileName {
			get {
				if ( selectedProfileID < 0 ) {
					return null;
				}
				return profilesList.Find(
					delegate( NameIDFour each ) {
						return each.id == selectedProfileID;
					}
				).name;
			}
		}

		protected int SelectedSubdealerId {
			get { return GetSubdealerID( selectedProfileID ); }
		}

		protected void AddTransaction( TransactionType aTransaction ) {
			transactions.Enqueue( aTransaction );
		}

		protected virtual string Description {
			get {
				return "Для начала работы с редактором справа выберите шаблон ";
			}
		}

		/// <summary>
		/// Gags and the description box are hosted in the side bar's first panel.
		/// </summary>
		protected override Control GagParent {
			get {
				return sideBarContainer.Panel1;
			}
		}

		/// <summary>
		/// Linear search by id; returns -1 when no profile has that id.
		/// </summary>
		public int GetSubdealerID( int id ) {
			foreach( NameIDFour each in profilesList ) {
				if( each.id == id ) {
					return each.subdealerID;
				}
			}
			return -1;
		}

		// This function is used to channel the compatibility with parts of control
		#region property shortcuts

		public KryptonPanel bottomMostPanel {
			get {
				return MainControl.bottomMostPanel;
			}
		}

		public KryptonSplitContainer sideBarContainer {
			get {
				return MainControl.sideBarContainer;
			}
		}

		public ButtonSpecHeaderGroup goFilterButton {
			get {
				return MainControl.goFilterButton;
			}
		}

		public TableLayoutPanel profileNamePanel {
			get {
				return MainControl.profileNamePanel;
			}
		}

		public TableLayoutPanel subdealerPanel {
			get {
				return MainControl.subdealerPanel;
			}
		}

		public TableLayoutPanel profileIdPanel {
			get {
				return MainControl.profileIdPanel;
			}
		}

		public TableLayoutPanel mainPanel {
			get {
				return MainControl.mainPanel;
			}
		}

		public FlowLayoutPanel fillPanel {
			get {
				return MainControl.fillPanel;
			}
		}

		public FlowLayoutPanel actionButtonsPanel {
			get {
				return MainControl.actionButtonsPanel;
			}
		}

		public Panel profileDataPanel {
			get {
				return MainControl.profileDataPanel;
			}
		}

		public KryptonHeaderGroup filterHeaderGroup {
			get {
				return MainControl.filterHeaderGroup;
			}
		}

		public KryptonHeaderGroup actionsHeaderGroup {
			get {
				return MainControl.actionsHeaderGroup;
			}
		}

		public KryptonButton copyProfileButton {
			get {
				return MainControl.copyProfileButton;
			}
		}

		public KryptonButton createProfileButton {
			get {
				return MainControl.createProfileButton;
			}
		}

		public KryptonButton deleteProfileButton {
			get {
				return MainControl.deleteProfileButton;
			}
		}

		public Label profileNameLabel {
			get {
				return MainControl.profileNameLabel;
			}
		}

		public Label subdealerLabel {
			get {
				return MainControl.subdealerLabel;
			}
		}

		public Label profileIdLabel {
			get {
				return MainControl.profileIdLabel;
			}
		}

		public FlowLayoutPanel baseProfileDataPanel {
			get {
				return MainControl.baseProfileDataPanel;
			}
		}

		public CheckBox accessCheckBox {
			get {
				return MainControl.accessCheckBox;
			}
		}

		public TextBox subdealerInput {
			get {
				return MainControl.subdealerInput;
			}
		}

		public TextBox subdealerIdInput {
			get {
				return MainControl.subdealerIdInput;
			}
		}

		public TextBox profileIdTextBox {
			get {
				return MainControl.profileIdTextBox;
			}
		}

		public TextBox profileNameTextBox {
			get {
				return MainControl.profileNameTextBox;
			}
		}

		public ListBox profileComboBox {
			get {
				return MainControl.profileComboBox;
			}
		}

		public KryptonButton saveProfileButton {
			get {
				return MainControl.saveProfileButton;
			}
		}


		#endregion property

		#region Channeling

		/// <summary>
		/// Returns at once while the worker is busy, since the running step will chain to the next
		/// one when it completes. With an empty queue it returns the view to idle. The lock keeps
		/// dequeuing to one caller at a time. The wait loop polls every 20 ms until the worker
		/// reports busy, so a caller that arrives right after this sees IsBusy and leaves the queue
		/// alone.
		/// </summary>
		public override void RunTransaction() {
			if( transactionWorker.IsBusy ) return;

			lock( transactions ) {
				if( transactions.Count == 0 ) {
					ResetTransactions();
					return;
				}

				currentTransaction = transactions.Dequeue();
				filterHeaderGroup.Enabled = false;
				base.RunTransaction();

				while( transactionWorker.IsBusy == false ) {
					Thread.Sleep( 20 );
				}
			}
		}

		/// <summary>
		/// Check, name sync, profile sync and sending return straight after their hook and skip the
		/// list refresh below. Create, save, copy and delete fall through to UpdateProfilesList.
		/// Copy and delete also queue follow-up refreshes, which CompleteTransaction starts once
		/// this step succeeds.
		/// </summary>
		protected override void DoTransaction() {
			try {
				// The selection changes only here, when a data update actually runs, so a queued
				// selection takes effect in order.
				if( currentTransaction == TransactionType.ProfileDataUpdate )
				selectedProfileID = newSelectedProfileItem.id;

				switch( currentTransaction ) {
					case TransactionType.ProfileCheck:
						CheckProfile();
						return;
					case TransactionType.SynchNames:
						SynchNames();
						return;
					case TransactionType.SynchWithProfile:
						SynchWithProfile();
						return;
					case TransactionType.ProfileSending:
						SendProfile();
						return;
					case TransactionType.ProfileCreate:
						CreateProfile();
						currentTransaction = TransactionType.ProfileDataUpdate;
						break;
					case TransactionType.ProfileSave:
						SaveProfile();
						break;
					case TransactionType.ProfileCopy:
						// If the selected id is not in the list, this fallback name is passed to
						// CopyProfile.
						string copyingName = "неизвестная";
						foreach( NameIDFour each in profilesList ) {
							if( each.id == selectedProfileID ) {
								copyingName = each.name;
								break;
							}
						}
						CopyProfile( copyingName );
						AddTransaction( TransactionType.ProfilesListUpdate );
						AddTransaction( TransactionType.ProfileDataUpdate );
						break;
					case TransactionType.ProfileDelete:
						DeleteProfile();
						selectedProfileID = -1;
						AddTransaction( TransactionType.ProfilesListUpdate );
						break;
				}
				savingData = null;

				UpdateProfilesList();
				if( currentTransaction == TransactionType.ProfileDataUpdate ) {
					// Cleared before loading, so CompleteTransaction refreshes the data controls
					// only when an override of UpdateProfileData fills tableCache again.
					tableCache = null;
					if( selectedProfileID != -1 ) {
						// Loads the Dealer whose id is the selected entry's subdealerID and keeps
						// the first result for the subdealer fields.
						var command = new LoadEntityCommand() {
							EntityClass = typeof( Dealer ),
							Identity = newSelectedProfileItem.subdealerID
						};
						dealer = (Dealer)CommandsManager.Default.ExecuteCommand( command )[ 0 ];
						UpdateProfileData();
					}
				}
			} catch( Exception e ) {
				throw e;
			}
		}

		/// <summary>
		/// A return inside try still runs the finally block, so a profile check also chains to the
		/// next queued transaction.
		/// </summary>
		public override void CompleteTransaction( bool success ) {
			try {
				filterHeaderGroup.Enabled = true;
				base.CompleteTransaction( success );

				if( currentTransaction == TransactionType.ProfileCheck ) {
					ProfileCheckCompleted();
					return;
				}

				switch( currentTransaction ) {
					case TransactionType.ProfilesListUpdate:
						ProfilesListUpdateCompleted();
						ShowProfilesList();
						break;
					case TransactionType.ProfileDataUpdate:
						if( tableCache != null ) {
							// Name and access come from the list entry that matches the selected
							// id; an entry with access 0 leaves the checkbox unchecked.
							profileNameTextBox.Text = "";
							foreach( NameIDFour each in profilesList ) {
								if( each.id == selectedProfileID ) {
									profileNameTextBox.Text = each.name;
									accessCheckBox.Checked = each.access != 0;
									break;
								}
							}
							profileIdTextBox.Text = selectedProfileID.ToString();
							profileSubdealer = new NameIDPair( dealer.Name, dealer.Id );
							if( tableCache == null ) {
								break;
							}
							UpdateProfileDataControl();
							// The form is marked unchanged only after a successful load, because
							// setting the name box while the transaction is active does not mark
							// it as changed.
							if( success ) {
								DataChangesAbsent();
							}
						}
						ShowProfileData();
						break;
					case TransactionType.ProfileSave:
						if( success ) {
							ProfileSaved();
							DataChangesAbsent();
						}
						break;
				}
			} catch( Exception ) {
				ResetTransactions();
			} finally {
				// On failure the rest of the queue is dropped. On success the next item starts, or
				// the view returns to idle when the queue is empty.
				if( !success ) {
					ResetTransactions();
				} else {
					RunTransaction();
				}

				HandleActionButtonsState();

				// Raised each time the view ends up idle, provided a handler is attached.
				if( !ExistsActiveTransaction() && CloseAppRequested != null ) {
					CloseAppRequested();
				}
			}
		}

		protected virtual void ProfileSaved() { }

		private void ResetTransactions() {
			transactions.Clear();
			currentTransaction = TransactionType.NoTransaction;
		}

		protected virtual void UpdateProfileData() { }

		protected virtual void UpdateProfilesList() { }

		protected virtual void ProfilesListUpdateCompleted() {
			ReloadProfilesCompoBox();
			// Puts the description box into the side-bar panel once the list has been rebuilt.
			GagParent.Controls.Add( descriptionBox );
		}

		protected void ReloadProfilesCompoBox() {
			profilesList = new List<NameIDFour>();
			LoadProfilesListFromCache();
		}

		protected virtual void LoadProfilesListFromCache() { }

		protected virtual void ProfileCheckCompleted() { }

		protected virtual void DeleteProfile() { }

		protected virtual void CopyProfile( string name ) { }

		protected virtual void SaveProfile() { }

		protected virtual void CreateProfile() { }

		protected virtual void CheckProfile() { }

		protected virtual void SendProfile() { }

		protected virtual void SynchNames() { }

		protected virtual void SynchWithProfile() { }

		protected virtual void UpdateProfileDataControl() { }

		/// <summary>
		/// Rebuilds the list box and reselects the entry whose id equals selectedProfileID; with no
		/// match, nothing is selected.
		/// </summary>
		protected virtual void ShowProfilesList() {
			ResetSearchInput();
			profileComboBox.Items.Clear();
			int selectedItem = -1;

			if( profilesList != null ) {
				foreach( NameIDFour each in profilesList ) {
					profileComboBox.Items.Add( each );
				}
				selectedItem = selectedProfileID;
			}

			foreach( var each in profileComboBox.Items ) {
				if( ( (NameIDFour)each ).id == selectedItem ) {
					profileComboBox.SelectedItem = each;
					break;
				}
			}

			profileComboBox.Enabled = profileComboBox.Items.Count > 0;
			mainPanel.Visible = selectedProfileID == -1 ? false : true;
			mainPanel.Dock = DockStyle.Fill;
			HandleActionButtonsState( );
		}

		private void ResetSearchInput() {
			MainControl.ResetSearchInput();
		}

		/// <summary>
		/// Delete is disabled when the list holds one profile or none; for example, with a single
		/// profile selected only Copy stays enabled.
		/// </summary>
		protected virtual void HandleActionButtonsState( ) {
			copyProfileButton.Enabled = IsActionsEnabled;
			if ( profilesList.Count <= 1 ) {
				deleteProfileButton.Enabled = false;
			} else {
				deleteProfileButton.Enabled = IsActionsEnabled;
			}
		}

		protected bool IsActionsEnabled {
			get {
				return profileComboBox.SelectedItem != null;
			}
		}

		protected virtual void ShowProfileData() {
			mainPanel.Visible = selectedProfileID == -1 ? false : true;
			mainPanel.Dock = DockStyle.Fill;

			// Both actions start disabled while a profile's data is shown.
			copyProfileButton.Enabled = false;
			deleteProfileButton.Enabled = false;
			if( selectedProfileID != -1 ) {

				subdealerInput.Text = profileSubdealer.name;
				subdealerIdInput.Text = profileSubdealer.id.ToString();
				deleteProfileButton.Enabled = copyProfileButton.Enabled && mainPanel.Enabled;
			}
		}

		/// <summary>
		/// Captures the inputs into the saving fields before the save runs. If the name changed, a
		/// list update is queued after the save so the list shows the new name.
		/// </summary>
		protected virtual void PrepareSavingProfile() {
			savingName = profileNameTextBox.Text;
			savingSubdealerID = profileSubdealer.id;
			savingAccessType = accessCheckBox.Checked ? 1 : 0;
			if( SelectedProfileName != savingName ) {
				AddTransaction( TransactionType.ProfilesListUpdate );
			}
		}
		#endregion Channeling

		#region Control's actions

		public void gateCheckButton_Click( object sender, EventArgs e ) {
			RunProfileChecking();
		}

		public void RunProfileSaving() {
			// The save is queued before PrepareSavingProfile may add a list update, so the save
			// runs first.
			AddTransaction( TransactionType.ProfileSave );
			PrepareSavingProfile();
			RunTransaction();
		}

		public void RunProfileDeletion() {
			AddTransaction( TransactionType.ProfileDelete );
			RunTransaction();
		}

		public void RunProfileCopy() {
			// If the user chooses to save, the save is queued ahead of the copy.
			RequestUserForDataChanges();
			AddTransaction( TransactionType.ProfileCopy );
			RunTransaction();
		}
		private void RunProfileChecking() {
			AddTransaction( TransactionType.ProfileCheck );
			RunTransaction();
		}

		public void RunProfileCreation() {
			AddTransaction( TransactionType.ProfileCreate );
			RunTransaction();
		}

		public void RunProfileDataUpdate() {
			// The unsaved-changes prompt comes before the blockUpdating check, so it appears even
			// when the update itself is skipped.
			RequestUserForDataChanges();
			if( blockUpdating ) {
				return;
			}
			AddTransaction( TransactionType.ProfileDataUpdate );
			RunTransaction();
		}

		public virtual void RunProfilesListUpdate() {

			if( blockUpdating ) {
				return;
			}
			AddTransaction( TransactionType.ProfilesListUpdate );
			RunTransaction();
		}

		#endregion Control's actions

		#region User Actions

		/// <summary>
		/// Ignores selection changes during a transaction, such as ShowProfilesList reselecting an
		/// item while it refreshes the list.
		/// </summary>
		public void SelectedProfileChanged() {
			if( ExistsActiveTransaction( ) ) {
				return;
			}
			ShowSelectedProfile();
		}

		public void ShowSelectedProfile() {
			newSelectedProfileItem = SelectedProfileItem;
			if( newSelectedProfileItem == null ) return;
			// Reselecting the profile already shown does not reload it.
			if( selectedProfileID != newSelectedProfileItem.id ) {
				NewProfileSelected();
				RunProfileDataUpdate();
			}
		}

		NameIDFour SelectedProfileItem {
			get {
				var item = profileComboBox.SelectedItem;
				if( item == null ) {
					return null;
				}
				return (NameIDFour)item;
			}
		}

		protected virtual void NewProfileSelected() { }

		/// <summary>
		/// A data update is queued as well only when the list has a selection.
		/// </summary>
		public virtual void RunUpdate() { // This function is needed to update profiles list after login. Can't be called from constructor because configuration is not loaded in constructor
			AddTransaction( TransactionType.ProfilesListUpdate );
			if( IsActionsEnabled ) {
				AddTransaction( TransactionType.ProfileDataUpdate );
			}
			RunTransaction();
		}

		protected bool ExistsActiveTransaction() {
			return currentTransaction != TransactionType.NoTransaction;
		}

		/// <summary>
		/// Returns true only when there are unsaved changes and the user answers Yes; a save is
		/// then queued and started.
		/// </summary>
		public bool RequestUserForDataChanges() {
			if (ExistsDataChanges && MultilingualManager.ShowMessage("Вы хотите сохранить изменения?", "Внимание! Существуют несохраненные изменения", MessageBoxButtons.YesNo) == DialogResult.Yes) {
				RunProfileSaving();
				return true;
			}
			return false;
		}

		protected void DataChangesAbsent() {
			if(changesControlDisabled) {
				return;
			}

			// Invoke runs the reset on the control's own thread, since this is also called from
			// transaction completion.
			this.Invoke((Action)delegate {
				BasicDataChangesAbsent();
			});
		}

		protected void BasicDataChangesAbsent( ) {
			if( changesControlDisabled ) {
				return;
			}
			ExistsDataChanges = false;
			saveProfileButton.Enabled = false;
		}

		protected void DataChanged() {
			if( changesControlDisabled ) {
				return;
			}
			// Text changes made while a transaction is loading data are not counted as user edits.
			if ( ExistsActiveTransaction( ) ) { 
				return;
			}
			this.Invoke( (Action)delegate {
				ExistsDataChanges = true;
				saveProfileButton.Enabled = true;
			} );
		}

		/// <summary>
		/// After this the save button stays enabled and change tracking stops for good.
		/// </summary>
		protected void DisableChangesControl() {
			ExistsDataChanges = false;
			saveProfileButton.Enabled = true;
			changesControlDisabled = true;
		}

		#endregion Actions

		RichTextBox descriptionBox;

		#region Code Генератор компонентов

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.descriptionBox = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// descriptionBox
			// 
			this.descriptionBox.BackColor = System.Drawing.Color.White;
			this.descriptionBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.descriptionBox.Location = new System.Drawing.Point(149, 45);
			this.descriptionBox.Name = "descriptionBox";
			this.descriptionBox.ReadOnly = true;
			this.descriptionBox.Size = new System.Drawing.Size(424, 364);
			this.descriptionBox.TabIndex = 0;
			this.descriptionBox.Text = "dfgdfgdfg";
			this.descriptionBox.Visible = false;
			// 
			// PreferencesView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.descriptionBox);
			this.Name = "PreferencesView";
			this.Size = new System.Drawing.Size(679, 576);
			this.ResumeLayout(false);

		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
