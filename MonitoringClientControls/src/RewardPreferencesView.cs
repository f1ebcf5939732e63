/*
 * Shows the rewards of one rewards profile in an editable table and saves edited rows back through
 * commands, as a view plugged into PreferencesView. UpdateProfilesList fills profiles, and
 * LoadProfilesListFromCache copies it into the selector. UpdateProfileData loads rewards for
 * SelectedProfile, and UpdateProfileDataControl builds one row per usable reward.
 * dataTable_EditingStopped writes edited text into the selected rows, normalises the percent cell
 * and records the rows in changedRows. PrepareSavingProfile turns the recorded rows into
 * saveCommand, which SaveProfile then executes, so it must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using NMagritte.Views;

using BusinessLogic;
using BusinessLogic.Descriptions;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Profiles;

using Domain.Providers;
using Domain.Profiles;

using XPTable.Models;
using XPTable.Editors;
using XPTable.Events;

using ComponentFactory.Krypton.Toolkit;

using System.Data;
using System.Drawing;

using Normeno.PriroNia.MonitoringClientRemoting;


namespace Normeno.PriroNia.MonitoringClientControls
{
    /// <summary>
    /// Сводный тарифный профиль просмотра настроек
    /// </summary>
    public class RewardPreferencesView : PreferencesView
    {
        
        private bool isReadOnly = false;

        #region Конструктор

        public RewardPreferencesView()
        {
            InitializeComponent();
            // Created here as well as on each profile load, so an edit made before the first load
            // still has a list to add to.
            changedRows = new List<Row>();
            // Only head subdealers and super-admins may change profiles; for everyone else the
            // actions group is hidden, which removes save, copy, delete and add-absent.
            isReadOnly = !RemoteServiceProvider.IsMainSubdealer && !RemoteServiceProvider.IsSuperAdmin;            
            this.actionsHeaderGroup.Visible = !isReadOnly;
            // The designer code sets only the column model. UpdateProfileDataControl clears and
            // refills the rows of this model.
            this.dataTable.TableModel = new TableModel();
        }
        #endregion

        /// <summary>
        /// Hands the base view the designer-built control that holds the buttons, the selector and
        /// the table panel.
        /// </summary>
        public override PreferencesControl MainControl
        {
            get { return preferencesControl; }
        }

        #region PreferencesView members

        /// <summary>
        /// Null until PrepareSavingProfile first runs. It is replaced on every save, so SaveProfile
        /// sends whatever the latest preparation collected.
        /// </summary>
        private SaveRewardsProfileCommand saveCommand;
        /// <summary>
        /// Rows edited since the last profile data load. The same row is added once per edit, so it
        /// can appear several times.
        /// </summary>
        private List<Row> changedRows;

        /// <summary>
        /// Stays null until UpdateProfilesList runs. Both LoadProfilesListFromCache and
        /// SelectedProfile enumerate it.
        /// </summary>
        private ArrayList profiles = null;

        /// <summary>
        /// Rewards of the selected profile as of the last UpdateProfileData call.
        /// </summary>
        List<ProcessingReward> rewards;
        protected override void UpdateProfileData()
        {
            base.UpdateProfileData();

            // Reset so edits made under the previously selected profile are never sent with this
            // one.
            changedRows = new List<Row>();

            LoadProcessingRewardsCommand command
                    = new LoadProcessingRewardsCommand { 
	                    UserData = UI.userData,
                        Profile = SelectedProfile
	                };
	        // The rewards are kept for UpdateProfileDataControl, which builds the table rows from
	        // them.
	        rewards = (
	            CommandsManager.Default.Executor.Execute(command)
	            ).GetAll<ProcessingReward>();

            this.tableCache = new DataTable();
        }

        protected override void UpdateProfileDataControl()
        {
            base.UpdateProfileDataControl();

            // Old rows are removed first so that a reload replaces the table instead of appending
            // to it.
            this.dataTable.TableModel.Rows.Clear();

            // Cell order (id, provider, processing, percent, fee amount, fee percent) must match
            // the column model, because later code reads cells by index.
            foreach (ProcessingReward pr in rewards)
            {
                // Rewards without provider data or processing get no row, so they can be neither
                // edited nor saved from this view.
                if (pr.ProviderData != null && pr.ProviderData.Processing!= null)
                {
                    Row row = new Row(
                            new Cell(pr.ProviderData.Id),
                            new Cell(pr.ProviderData.Provider.Name),
                            new Cell(pr.ProviderData.Processing.Name),
                            new Cell(pr.Percent.ToString("0.0000%")),
                            new Cell(pr.AdditionalFeeAmount.ToString("0.00")),
                            new Cell(pr.AdditionalFeePercent.ToString("0.0000%"))
                            );
	                row.Tag = pr;
                    this.dataTable.TableModel.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Normalises the edited percent cell only. An empty cell is marked pink and left
        /// empty; unparsable text is marked red and left as typed.
        /// </summary>
        private void UpdateSubcomRow(Row row)
        {
            // Only the percent cell is normalised, even when a fee column was edited. Example:
            // "12.5%" is cut to "12.5" and, if ParseNumber reads 12.5, becomes "12.5000 %" with
            // the separator of Tools.format.
            Cell cell = row.Cells[(int)ColumnType.Percent];
            double d = 0.0;
            if (cell.Text == "")
            {
                cell.BackColor = Color.LightPink;
                return;
            }
            else
            {
                // Restores the row colour, clearing a pink or red mark left by an earlier edit.
                cell.BackColor = row.BackColor;
            }
            string s = cell.Text;
            int i = s.IndexOf('%');
            // Text from the first '%' onward is dropped; a '%' in first position is kept, which
            // makes the parse fail.
            if (i > 0) { s = s.Substring(0, i); }
            try
            {
                d = Tools.ParseNumber(s);
                // The value stays in percent units. CollectRewardsWith divides it by 100 when
                // saving.
                cell.Text = d.ToString("F04", Tools.format) + " %";
            }
            catch
            {
                // The bad text stays in the cell. CollectRewardsWith fails on the same text and
                // skips that row with a message.
                cell.BackColor = Color.Red;
            }
            return;
        }

        /// <summary>
        /// Loads every reward profile of the current dealer. The result is kept in profiles and
        /// becomes visible only when LoadProfilesListFromCache runs.
        /// </summary>
        protected override void UpdateProfilesList()
        {
            LoadAllRewardProfilesCommand command
                    = new LoadAllRewardProfilesCommand {
                    EntityClass = typeof(RewardsProfile),
                    DealerId = UI.userData.CurrentDealer.Id,
                    Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.RewardProfiles),
					Description = UserDataAspects.RewardProfiles
                };
            profiles = CommandsManager.Default.ExecuteCommand(command);
        }

        protected override void LoadProfilesListFromCache()
        {
            base.LoadProfilesListFromCache();

            // The foreach casts each element to RewardsProfile, so an element of any other type
            // throws InvalidCastException.
            foreach (RewardsProfile profile in profiles)
                this.profilesList.Add(new NameIDFour(profile.Name, profile.Id, profile.DealerId, profile.AccessType));
        }


        /// <summary>
        /// Returns null when no loaded profile has the selected id. The profiles list must already
        /// be loaded.
        /// </summary>
        public RewardsProfile SelectedProfile
        {
            get
            {
                // Linear search. The first profile whose id matches is returned.
                foreach (RewardsProfile profile in profiles)
                    if (profile.Id == selectedProfileID)
                        return profile;

                return null;
            }
        }

        protected override void DeleteProfile()
        {
            base.DeleteProfile();

            // Deletes whatever SelectedProfile returns at this moment, which is null if the
            // selected id is not in profiles.
            DeleteRewardsProfileCommand command
                    = new DeleteRewardsProfileCommand
	                {
	                    UserData = UI.userData,
	                    Profile = SelectedProfile
	                };
            CommandsManager.Default.ExecuteCommand(command);
        }

        protected override void CopyProfile(string name)
        {
            // The timestamp suffix keeps repeated copies of one profile under distinct names.
            name += " копия " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");

            CopyRewardsProfileCommand command
                    = new CopyRewardsProfileCommand
	                {
	                    UserData = UI.userData,
                        Name = name,
                        Profile = SelectedProfile
	                };
            CommandsManager.Default.ExecuteCommand(command);
        }


        /// <summary>
        /// Builds the save command from the base view's saving fields. Reward objects are created
        /// only for the rows recorded in changedRows.
        /// </summary>
        protected override void PrepareSavingProfile()
        {
            base.PrepareSavingProfile();

            // A new profile object carries only the id, name, dealer and access type. Each
            // collected reward points to it.
            saveCommand = new SaveRewardsProfileCommand
	                {
	                    Profile = new RewardsProfile
	                                    {
	                                        Id = selectedProfileID,
	                                        Name = savingName,
	                                        DealerId = savingSubdealerID,
	                                        AccessType = savingAccessType
	                                    },
	                };
            // Rewards are collected here, before SaveProfile runs, so edits made after this point
            // are not in the command.
            saveCommand.Rewards = CollectRewardsWith(saveCommand.Profile);
            // savingData is reset to an empty DataSet after the command is built.
            savingData = new DataSet();
        }

        /// <summary>
        /// Builds rewards only from rows in changedRows; untouched rows are not sent. A row edited
        /// several times appears several times in the result.
        /// </summary>
        private List<ProcessingReward> CollectRewardsWith(RewardsProfile profile)
        {
            List<ProcessingReward> res = new List<ProcessingReward>();

            foreach (Row row in changedRows)
            {
                try
                {
                    // Cells are read by ColumnType index, so these indexes must follow the column
                    // order set in InitializeComponent.
                    string subcom = row.Cells[(int)ColumnType.Percent].Text;
                    int remPositon = subcom.IndexOf('%');
                    // Percent text is cut at '%' and divided by 100: "12.5000 %" gives 12.5,
                    // stored as 0.125.
                    if (remPositon > 0) { subcom = subcom.Substring(0, remPositon); }

                    string addfeecom = row.Cells[(int)ColumnType.AdditionalFeePercent].Text;
                    int remPositonadd = addfeecom.IndexOf('%');
                    if (remPositonadd > 0) { addfeecom = addfeecom.Substring(0, remPositonadd); }

                    // Example: percent "12.5000 %" gives 0.125, fee percent "1.5000 %" gives
                    // 0.015, and fee amount "10.00" gives 10. The provider id is parsed from the
                    // id cell's Data, not its Text.
                    ProcessingReward reward = new ProcessingReward() {
                        Profile = profile, 
                        ProviderData = new ProviderData {Id=int.Parse(row.Cells[(int)ColumnType.OperatorId].Data.ToString())}, 
                        Percent = Tools.ParseNumber(subcom) / 100.0,
                        AdditionalFeeAmount = Tools.ParseNumber(row.Cells[(int)ColumnType.AdditionalFeeAmount].Text),
                        AdditionalFeePercent = Tools.ParseNumber(addfeecom) / 100.0
                    };

                    // Reached only if every parse succeeded, so a row is either added whole or not
                    // at all.
                    res.Add(reward);
                }
                catch
                {
                    // One message is shown per failing row, and the loop goes on with the
                    // remaining rows.
                    MultilingualSupport.MultilingualManager.ShowMessage("Строка с кодом оператора {0} содержит некорректное значение и не будет сохранена.",
                        new[] { Convert.ToString(row.Cells[(int)ColumnType.OperatorId].Data) }, "Внимание");
                    continue;
                }
            }
            return res;

        }

        protected override void SaveProfile()
        {
            base.SaveProfile();

            // Sends the command built by the latest PrepareSavingProfile. That command holds only
            // the rewards collected at that time.
            CommandsManager.Default.ExecuteCommand(saveCommand);
        }

        /// <summary>
        /// No creation logic is needed here, because the designer hides the create button.
        /// </summary>
        protected override void CreateProfile() {}
        #endregion

        #region Обработчики событий DataTable

        private void dataTable_EditingStopped(object sender, CellEditEventArgs e)
        {
            // The base view is told about the change before any cells are written.
            DataChanged();


            // The value typed into the editor is applied to every selected row, so one edit can
            // change many providers at once.
            string data = ((TextCellEditor)(e.Editor)).TextBox.Text;

            foreach (Row row in e.Table.SelectedItems)
            {
                // Read-only columns (id, provider, processing) are never written, even when they
                // are part of the selection.
                if ((row.Cells[e.Column]).Enabled && (row.Cells[e.Column]).Editable)
                {
                    row.Cells[e.Column].Text = data;
                    UpdateSubcomRow(row);
                    // Added even if the row is already in the list, which yields duplicate rewards
                    // on save.
                    changedRows.Add(row);
                }
            }
            
            // Cancelled because the text has already been written to each row above; letting the
            // table commit would write the raw editor text again over the normalised value.
            e.Cancel = true;
        }
        #endregion

        private void addAbsentProvidersButton_Click(object sender, EventArgs e)
        {
            // The server command runs inside UI.DoInProgress, and it only receives the selected
            // profile's id.
            UI.DoInProgress(new NMagritte.Views.Action(() =>
            {
                var options = new AddAbsentRewardsCommand()
                {
                    ProfileId = this.selectedProfileID
                };

                CommandsManager.Default.ExecuteCommand(options);

            }));

            // After the server adds the missing providers, the profile data is reloaded so the new
            // rows are shown.
            AddTransaction(PreferencesView.TransactionType.ProfileDataUpdate);
            RunTransaction();
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer container that Dispose releases together with the base view's resources.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of columns added to columnModel below defines the cell indexes that ColumnType
        /// and the row-building code rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.preferencesControl = new PreferencesControl();
            this.addAbsentProvidersButton = new KryptonButton();
            this.dataTable = new XPDataTable.XPDataTable();
            this.columnModel = new ColumnModel();
            this.idColumn = new NumberColumn();
            this.nameColumn = new TextColumn();
            this.processingColumn = new TextColumn();
            this.percentColumn = new TextColumn();
            this.additionalFeeAmountColumn = new TextColumn();
            this.additionalFeePercentColumn = new TextColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.addAbsentProvidersButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // preferencesControl.ActionButtonsPanel
            // 
            this.preferencesControl.ActionButtonsPanel.BackColor = Color.Transparent;
            this.preferencesControl.ActionButtonsPanel.Controls.Add(this.addAbsentProvidersButton);
            this.preferencesControl.ActionButtonsPanel.Dock = DockStyle.Fill;
            this.preferencesControl.ActionButtonsPanel.FlowDirection = FlowDirection.TopDown;
            this.preferencesControl.ActionButtonsPanel.Location = new Point(1, 28);
            this.preferencesControl.ActionButtonsPanel.Name = "ActionButtonsPanel";
            this.preferencesControl.ActionButtonsPanel.Padding = new Padding(10, 10, 0, 0);
            this.preferencesControl.ActionButtonsPanel.Size = new Size(186, 207);
            this.preferencesControl.ActionButtonsPanel.TabIndex = 16;
            // 
            // preferencesControl.ActionsHeaderGroup
            // 
            this.preferencesControl.ActionsHeaderGroup.Dock = DockStyle.Top;
            this.preferencesControl.ActionsHeaderGroup.HeaderVisibleSecondary = false;
            this.preferencesControl.ActionsHeaderGroup.Location = new Point(0, 217);
            this.preferencesControl.ActionsHeaderGroup.Margin = new Padding(0);
            this.preferencesControl.ActionsHeaderGroup.Name = "ActionsHeaderGroup";
            this.preferencesControl.ActionsHeaderGroup.Size = new Size(188, 236);
            this.preferencesControl.ActionsHeaderGroup.TabIndex = 19;
            this.preferencesControl.ActionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.preferencesControl.ActionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // preferencesControl.CopyProfileButton
            // 
            this.preferencesControl.CopyProfileButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.preferencesControl.CopyProfileButton.Location = new Point(13, 13);
            this.preferencesControl.CopyProfileButton.Name = "CopyProfileButton";
            this.preferencesControl.CopyProfileButton.Size = new Size(156, 25);
            this.preferencesControl.CopyProfileButton.TabIndex = 20;
            this.preferencesControl.CopyProfileButton.Values.Text = "Сделать копию профиля";
            // 
            // preferencesControl.CreateProfileButton
            // 
            this.preferencesControl.CreateProfileButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.preferencesControl.CreateProfileButton.Location = new Point(13, 75);
            this.preferencesControl.CreateProfileButton.Name = "CreateProfileButton";
            this.preferencesControl.CreateProfileButton.Size = new Size(156, 25);
            this.preferencesControl.CreateProfileButton.TabIndex = 17;
            this.preferencesControl.CreateProfileButton.Values.Text = "Создать новый профиль";
            this.preferencesControl.CreateProfileButton.Visible = false;
            // 
            // preferencesControl.DeleteProfileButton
            // 
            this.preferencesControl.DeleteProfileButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.preferencesControl.DeleteProfileButton.Location = new Point(13, 44);
            this.preferencesControl.DeleteProfileButton.Name = "DeleteProfileButton";
            this.preferencesControl.DeleteProfileButton.Size = new Size(156, 25);
            this.preferencesControl.DeleteProfileButton.TabIndex = 16;
            this.preferencesControl.DeleteProfileButton.Values.Text = "Удалить профиль";
            // 
            // preferencesControl
            // 
            this.preferencesControl.Dock = DockStyle.Fill;
            // 
            // preferencesControl.FillPanel
            // 
            this.preferencesControl.FillPanel.AutoScroll = true;
            this.preferencesControl.FillPanel.Dock = DockStyle.Fill;
            this.preferencesControl.FillPanel.Location = new Point(0, 0);
            this.preferencesControl.FillPanel.Name = "FillPanel";
            this.preferencesControl.FillPanel.Size = new Size(188, 724);
            this.preferencesControl.FillPanel.TabIndex = 1;
            // 
            // preferencesControl.FilterHeaderGroup
            // 
            this.preferencesControl.FilterHeaderGroup.HeaderVisibleSecondary = false;
            this.preferencesControl.FilterHeaderGroup.Location = new Point(0, 0);
            this.preferencesControl.FilterHeaderGroup.Margin = new Padding(0);
            this.preferencesControl.FilterHeaderGroup.Name = "FilterHeaderGroup";
            this.preferencesControl.FilterHeaderGroup.Size = new Size(188, 217);
            this.preferencesControl.FilterHeaderGroup.TabIndex = 2;
            this.preferencesControl.FilterHeaderGroup.ValuesPrimary.Heading = "Выбор";
            this.preferencesControl.FilterHeaderGroup.ValuesPrimary.Image = null;
            this.preferencesControl.Location = new Point(0, 0);
            this.preferencesControl.Name = "preferencesControl";
            // 
            // preferencesControl.ProfileDataPanel
            // 
            this.preferencesControl.ProfileDataPanel.BorderStyle = BorderStyle.FixedSingle;
            this.preferencesControl.ProfileDataPanel.Controls.Add(this.dataTable);
            this.preferencesControl.ProfileDataPanel.Dock = DockStyle.Fill;
            this.preferencesControl.ProfileDataPanel.Location = new Point(13, 43);
            this.preferencesControl.ProfileDataPanel.Name = "ProfileDataPanel";
            this.preferencesControl.ProfileDataPanel.Size = new Size(686, 678);
            this.preferencesControl.ProfileDataPanel.TabIndex = 46;
            // 
            // preferencesControl.ProfileNameTextBox
            // 
            this.preferencesControl.ProfileNameTextBox.Location = new Point(65, 0);
            this.preferencesControl.ProfileNameTextBox.Margin = new Padding(0);
            this.preferencesControl.ProfileNameTextBox.Name = "ProfileNameTextBox";
            this.preferencesControl.ProfileNameTextBox.Size = new Size(122, 20);
            this.preferencesControl.ProfileNameTextBox.TabIndex = 1;
            // 
            // preferencesControl.SaveProfileButton
            // 
            this.preferencesControl.SaveProfileButton.Location = new Point(13, 106);
            this.preferencesControl.SaveProfileButton.Name = "SaveProfileButton";
            this.preferencesControl.SaveProfileButton.Size = new Size(156, 25);
            this.preferencesControl.SaveProfileButton.TabIndex = 15;
            this.preferencesControl.SaveProfileButton.Values.Text = "Сохранить Профиль";
            this.preferencesControl.Size = new Size(904, 724);
            this.preferencesControl.TabIndex = 0;
            this.preferencesControl.View = null;
            // 
            // addAbsentProvidersButton
            // 
            this.addAbsentProvidersButton.Location = new Point(13, 137);
            this.addAbsentProvidersButton.Name = "addAbsentProvidersButton";
            this.addAbsentProvidersButton.Size = new Size(156, 25);
            this.addAbsentProvidersButton.TabIndex = 23;
            this.addAbsentProvidersButton.Values.Text = "Доб. отсут. провайдеров";
            this.addAbsentProvidersButton.Click += new EventHandler(this.addAbsentProvidersButton_Click);
            // 
            // dataTable
            // 
            this.dataTable.ColumnModel = this.columnModel;
            this.dataTable.Dock = DockStyle.Fill;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = GridLines.Both;
            this.dataTable.GridLineStyle = GridLineStyle.Dot;
            this.dataTable.HeaderFont = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.Location = new Point(0, 0);
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.Size = new Size(684, 676);
            this.dataTable.SortedColumnBackColor = Color.Transparent;
            this.dataTable.TabIndex = 17;
            this.dataTable.Text = "dataTable";
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 100;
            this.dataTable.ToolTipInitialDelay = 100;
            this.dataTable.EditingStopped += new CellEditEventHandler(this.dataTable_EditingStopped);
            // 
            // columnModel
            // 
            this.columnModel.Columns.AddRange(new Column[] {
            this.idColumn,
            this.nameColumn,
            this.processingColumn,
            this.percentColumn,
            this.additionalFeeAmountColumn,
            this.additionalFeePercentColumn});
            // 
            // idColumn
            // 
            this.idColumn.Editable = false;
            this.idColumn.Text = "Код оператора";
            this.idColumn.Width = 50;
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Text = "Название оператора";
            this.nameColumn.Width = 150;
            // 
            // processingColumn
            // 
            this.processingColumn.Editable = false;
            this.processingColumn.Text = "Процессинг";
            // 
            // percentColumn
            // 
            this.percentColumn.Text = "Проц.комиссия";
            // 
            // additionalFeeAmountColumn
            // 
            this.additionalFeeAmountColumn.Text = "Значение доп.комиссии";
            // 
            // additionalFeePercentColumn
            // 
            this.additionalFeePercentColumn.Text = "Проц.доп.комиссии";
            // 
            // RewardPreferencesView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.preferencesControl);
            this.Name = "RewardPreferencesView";
            this.Size = new Size(904, 724);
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
            ((System.ComponentModel.ISupportInitialize)(this.addAbsentProvidersButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);
        }

        private PreferencesControl preferencesControl;
        /// <summary>
        /// Multi-select table whose EditingStopped handler applies one edit to all selected rows.
        /// </summary>
        private XPDataTable.XPDataTable dataTable;
        private ColumnModel columnModel;
        private NumberColumn idColumn;
        private TextColumn nameColumn;
        private TextColumn processingColumn;
        private KryptonButton addAbsentProvidersButton;
        private TextColumn percentColumn;
        private TextColumn additionalFeePercentColumn;
        private TextColumn additionalFeeAmountColumn;

        #endregion
    
    }
}
