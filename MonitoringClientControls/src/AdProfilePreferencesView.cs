/*
 * Edits an advertising template: it loads the template's ads, per-ad settings and ad types from
 * the remote bridge, shows each ad as a grid row with a checkbox, type and duration, and records
 * every edit in a ModificationsManager. UpdateProfileData must run before the grid is built,
 * because BuildDataTable reads the ads, ad types and tracked ad profiles it loads. Each row's Tag
 * holds its AdProfile object, which the edit handlers change in place and then report to the
 * manager as created, updated or removed. SaveProfile assigns the template to the selected
 * terminals, commits the tracked changes and passes the server's returned ad profiles back to the
 * manager. Sending to terminals goes through a dialog that lists only points already using this
 * template, and then through a queued transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Points;
using BusinessLogic.Commands.Profiles;
using Domain;
using Domain.Advertisement;
using Domain.Core;
using Domain.Profiles;
using Storages.Base;
using MultilingualSupport;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public partial class AdProfilePreferencesView : PreferencesView
	{
		/// <summary>
		/// Last grid cell that received focus; the space-key handler skips this cell when it
		/// toggles checkboxes.
		/// </summary>
		private Cell focused_cell;
        /// <summary>
        /// Terminals the template was last assigned to; only AssignProfile sets it, and it
        /// preselects terminals in the points grid and in the send dialog.
        /// </summary>
        private int[] profileTerminals;
        /// <summary>
        /// Target terminals for the pending save or send, taken from the points grid on save or
        /// from the dialog on send.
        /// </summary>
        private int[] savingProfileTerminals;
		private TerminalSelectionControl pointsSelectionControl; 

        /// <summary>
        /// Template loaded by UpdateProfileData; PrepareSavingProfile overwrites its name and
        /// dealer before commit.
        /// </summary>
        private AdSettings profile;
        private List<Ad> ads;
        private ModificationsManager modificationsManager;
        /// <summary>
        /// BuildDataTable replaces this with the manager's current state, so it includes checks
        /// that are not yet saved.
        /// </summary>
        private List<AdProfile> adProfiles;
		/// <summary>
		/// BuildDataTable uses the first entry as the default type for unchecked ads, so the list
		/// must not be empty while any ad passes the filter.
		/// </summary>
		private List<AdType> adTypes; 
        /// <summary>
        /// All templates, loaded by UpdateProfilesList; SelectedProfile searches this list.
        /// </summary>
        private List<AdSettings> adSettings;

	    public AdProfilePreferencesView()
	    {
            InitializeComponent();
	    }

        public override void RefreshColors()
        {
            base.RefreshColors();
            InterfaceSettings.PaintXPTable(dataTableView);
        }

        public override void Initialize()
        {
            base.Initialize();

            pointsSelectionControl = new TerminalSelectionControl();
            pointsSelectionControl.Dock = DockStyle.Fill;
            pointsPanel.Controls.Add(pointsSelectionControl);

            // Any edit or check in the terminal grid marks the view as changed.
            pointsSelectionControl.dataTable.EditingStopped += (a, c) => DataChanged();
            pointsSelectionControl.dataTable.CellCheckChanged += (a, c) => DataChanged();

            // The checkbox column is shown only to a main subdealer or a super admin; the type
            // column only to a super admin.
            enableColumn.Visible = RemoteServiceProvider.IsMainSubdealer || RemoteServiceProvider.IsSuperAdmin;
            adTypeColumn.Visible = RemoteServiceProvider.IsSuperAdmin;

            // Gives the grid an empty model before any template is loaded.
            dataTableView.TableModel = new TableModel();
            modificationsManager = new ModificationsManager();
        }

		public AdSettings SelectedProfile {
			// Find returns null when no loaded template has selectedProfileID, and commands built
			// from this property then carry a null profile.
			get { return adSettings.Find(each => each.Id == selectedProfileID); }
		}

	    public override PreferencesControl MainControl
		{
			get { return preferencesControl; }
		}

		protected override string Description
		{
			get { return "Для начала работы с редактором справа выберите шаблон рекламы\r\n\r\nДанный раздел  позволяет создавать и редактировать шаблоны рекламы."; }
		}

		protected override void HandleActionButtonsState()
		{
			base.HandleActionButtonsState();

			sendInterfaceButton.Enabled = IsActionsEnabled;
		}


        protected override void SendProfile()
        {
            base.SendProfile();

            // The command carries only the login and point ids, so savingProfileTerminals must be
            // set first; a null array makes the List constructor throw.
            SendPointAdSettingsCommand c = new SendPointAdSettingsCommand()
            {
                UserLogin = RemoteServiceProvider.UserLogin,
                PointIds = new List<int>(savingProfileTerminals)
            };

            CommandsManager.Default.Executor.Execute(c);
        }

        protected void AssignProfile()
        {
            // Stores the pending selection as the assigned one, so later refreshes and the send
            // dialog start from it.
            profileTerminals = savingProfileTerminals;

            CommandsManager.Default.ExecuteCommand(new AssignAdSettingsCommand()
            {
                UserData = UI.userData,
                Profile = SelectedProfile,
                PointIds = new List<int>(profileTerminals)
            });
        }

        protected override void UpdateProfileData()
        {
            base.UpdateProfileData();

            // One bridge call returns a container holding the template, all ads, this template's
            // ad profiles and the ad types.
            Container container = RemoteServiceProvider.Bridge.GetAdSettings(RemoteServiceProvider.ClientId, selectedProfileID);
            profile = container.GetOne<AdSettings>();
            ads = container.GetAll<Ad>();
            adProfiles = container.GetAll<AdProfile>();
            adTypes = container.GetAll<AdType>();
            tableCache = new DataTable();

            // Clears earlier tracked edits before registering the freshly loaded ad profiles and
            // template.
            modificationsManager.Reset();
            modificationsManager.AddAll(adProfiles);
            modificationsManager.Add(profile);

            pointsSelectionControl.BasicDoTransaction();
        }

        protected override void UpdateProfileDataControl()
        {
            base.UpdateProfileDataControl();

            // Sets the stored selection first; after the transaction completes, every point whose
            // AdSettings id equals selectedProfileID is also marked.
            pointsSelectionControl.Selection = profileTerminals;

            BuildDataTable();

            pointsSelectionControl.CompleteTransaction(true);
            pointsSelectionControl.SetSelectionForAllThat(each => each.AdSettings != null && each.AdSettings.Id == selectedProfileID);
        }

	    private void BuildDataTable()
	    {
            // Uses a fresh model on every call, so rows do not pile up when the filter changes.
            dataTableView.TableModel = new TableModel();

            adProfiles = modificationsManager.CurrentStateOf<AdProfile>();

            foreach (Ad each in ads)
            {
                // Case-insensitive substring match: the filter "sale" keeps an ad named "Winter
                // Sale", and an empty filter keeps every ad.
                if (!each.Name.ToLower().Contains(filterInput.Text.ToLower())) continue;

                // An ad without a tracked AdProfile appears unchecked, with a placeholder profile
                // that uses the first ad type; the placeholder is reported to the manager only
                // when the row is checked.
                AdProfile adProfile = adProfiles.Find(profile => profile.Ad == each);
                bool selected = adProfile != null;

                if (!selected)
                {
                    adProfile = new AdProfile()
                    {
                        Ad = each,
                        AdType = adTypes[0],
                        SettingsId = selectedProfileID
                    };
                }

                
                // The handlers index cells by AdColumnType, so the cell order here must follow it:
                // checkbox, id, name, type, duration. Cells after the checkbox are disabled on
                // unchecked rows.
                Row row = new Row(
                new Cell[] {
                    new Cell() { Checked = selected },
                    new Cell() {Text = each.Id.ToString(), Enabled = selected },
                    new Cell() {Text = each.Name, Enabled = selected },
                    new Cell() {Text = adProfile.AdType.Title, Enabled = selected},
                    new Cell() {Data = adProfile.DurationSeconds, Enabled = selected}
                });

                // The handlers read this Tag, change the AdProfile object in place and pass it to
                // modificationsManager.
                row.Tag = adProfile;
                dataTableView.TableModel.Rows.Add(row);
            }
	    }

        protected override void UpdateProfilesList()
        {
            ArrayList result = CommandsManager.Default.ExecuteCommand(UI.LoadAdSettingsCommand);
            adSettings  = new List<AdSettings>();
            foreach (AdSettings each in result)
            {
                adSettings.Add(each);
            }
        }

        protected override void LoadProfilesListFromCache()
        {
            base.LoadProfilesListFromCache();
            foreach (AdSettings each in adSettings)
            {
                // Lists each template by name, id and dealer id.
                profilesList.Add(new NameIDFour(each.Name, each.Id, each.DealerId, 1));
            }
        }

        protected override void DeleteProfile()
        {
            base.DeleteProfile();
            CommandsManager.Default.ExecuteCommand(new DeleteAdSettingsCommand()
            {
                UserData = UI.userData,
                Profile = SelectedProfile
            });
        }

        protected override void CopyProfile(string name)
        {
            // Appends the translated word for copy and a timestamp in day-month-year
            // hour:minute:second form, so repeated copies of one template get different names.
            name = name + " " + MultilingualManager.Current.GetTranslationFor("копия") + " " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");

            CommandsManager.Default.ExecuteCommand(new CopyAdSettingsCommand()
            {
                UserData = UI.userData,
                Profile = SelectedProfile,
                Name = name
            });
        }

        protected override void PrepareSavingProfile()
        {
            base.PrepareSavingProfile();
            profile.DealerId = savingSubdealerID;
            profile.Name = savingName;

            // Marks the template as updated so that its new name and dealer are included in the
            // commit in SaveProfile.
            modificationsManager.Updated(profile);
        }

        protected override void SaveProfile()
        {
            base.SaveProfile();

            // Must be read before AssignProfile, which copies this selection into
            // profileTerminals.
            savingProfileTerminals = pointsSelectionControl.Selection;

            AssignProfile();

            Container c = RemoteServiceProvider.Bridge.CommitChanges(
                RemoteServiceProvider.ClientId,
                modificationsManager.Container);

            // The manager takes the ad profiles returned by the server after the tracked changes
            // are committed.
            modificationsManager.CommitWith(c.GetAll<AdProfile>());
        }

        protected override void CreateProfile()
        {
            
        }


        #region controls handling

		private void operatorsTable_BeginEditing(object sender, CellEditEventArgs e)
		{
            // Only combo-box and number editors may open, and every other editor is cancelled. For
            // the type column the combo items are refilled from adTypes each time, so they match
            // the current template.
            if (e.Editor is ComboBoxCellEditor)
            {
                if (e.Column == (int)AdColumnType.Type)
                {
                    ((ComboBoxCellEditor)e.Editor).Items.Clear();
                    adTypes.ForEach(each => ((ComboBoxCellEditor)e.Editor).Items.Add(new NameIDFour(each.Title, each.Id, 0, 0)));
                    return;
                }
            }
            else if (!(e.Editor is NumberCellEditor))
            {
                e.Cancel = true;
            }
		}

		private void operatorsTable_CellCheckChanged(object sender, CellCheckBoxEventArgs e)
		{
			// Checking a row enables its other cells and reports its AdProfile as created;
			// unchecking disables them and reports it as removed.
			if (e.Column == (int)AdColumnType.Checkbox)
			{
				bool isChecked = e.Cell.Checked;
				foreach (Cell each in e.Cell.Row.Cells)
				{
					if (each.Index != (int)AdColumnType.Checkbox)
					{
						each.Enabled = isChecked;
					}
				}

			    DataChanged();

                if (isChecked) modificationsManager.Created(e.Cell.Row.Tag);
                else modificationsManager.Removed(e.Cell.Row.Tag);
			}
		}

        private void operatorsTable_EditingStopped(object sender, CellEditEventArgs e)
        {
            DataChanged();

            if (e.Editor is ComboBoxCellEditor)
            {
                NameIDFour trio = (NameIDFour)((ComboBoxCellEditor)e.Editor).SelectedItem;

                // The chosen type goes to every selected row whose cell is enabled and editable,
                // so several rows are edited at once; an exception on a row leaves it unchanged.
                foreach (Row each in e.Table.SelectedItems)
                {
                    if (each.Cells[e.Column].Enabled && each.Cells[e.Column].Editable)
                    {
                        try
                        {
                            AdProfile adProfile = (AdProfile)each.Tag;

                            AdColumnType type = (AdColumnType) e.Column;
                            
                            if (type == AdColumnType.Type)
                            {
                                adProfile.AdType = adTypes.Find(atype => atype.Id == trio.id);
                            }
                            else
                            {
                                continue;
                            }

                            each.Cells[e.Column].Text = trio.name;
                            modificationsManager.Updated(adProfile);
                        }
                        catch
                        { }
                    }
                }
            }
            else if (e.Editor is NumberCellEditor)
            {
                // The editor's raw text is parsed for each row. Text such as "12.5" makes
                // int.Parse throw before the assignment, and the catch leaves that row's duration
                // unchanged.
                string text = ((NumberCellEditor) e.Editor).TextBox.Text;

                foreach (Row each in e.Table.SelectedItems)
                {
                    if (!each.Cells[e.Column].Enabled) continue;

                    try
                    {
                        AdProfile adProfile = (AdProfile)each.Tag;

                        AdColumnType type = (AdColumnType)e.Column;

                        if (type == AdColumnType.Duration)
                        {
                            adProfile.DurationSeconds = int.Parse(text);
                        }
                        else
                        {
                            continue;
                        }

                        each.Cells[e.Column].Data = int.Parse(text);
                        modificationsManager.Updated(adProfile);
                    }
                    catch
                    { }
                }
            }
        }

		private void operatorsTable_HeaderClick(object sender, HeaderMouseEventArgs e)
		{
			// Clicking the checkbox header unchecks every row if any row is checked; otherwise it
			// checks every row.
			if (e.Column != dataTableView.ColumnModel.Columns[(int)AdColumnType.Checkbox] || dataTableView.TableModel == null) return;

			bool check = true;

            foreach (Row each in dataTableView.TableModel.Rows)
            {
                if (each.Cells[(int)AdColumnType.Checkbox].Checked)
                {
                    check = false;
                    break;
                }
            }

            foreach (Row each in dataTableView.TableModel.Rows)
            {
                each.Cells[(int)AdColumnType.Checkbox].Checked = check;
            }
		}

		private void operatorsTable_HeaderDoubleClick(object sender, HeaderMouseEventArgs e)
		{
		}

		private void operatorsTable_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == ' ')
			{
				if (dataTableView.SelectedItems.Length == 0) return;

				// All selected rows take the inverse of the first selected row's state, except the
				// focused cell.
				bool check = !dataTableView.SelectedItems[0].Cells[(int)AdColumnType.Checkbox].Checked;

				foreach (Row each in dataTableView.SelectedItems)
				{
					if (each.Cells[(int)AdColumnType.Checkbox] != focused_cell)
					{
						each.Cells[(int)AdColumnType.Checkbox].Checked = check;
					}
				}
			}
		}

		private void operatorsTable_CellGotFocus(object sender, CellFocusEventArgs e)
		{
			focused_cell = e.Cell;
		}

        private void filterInput_TextChanged(object sender, EventArgs e)
        {
            BuildDataTable();
        }

        private void sendInterfaceButton_Click(object sender, EventArgs e)
        {
            RequestSendingProfile();
        }

        private void RequestSendingProfile()
        {
            TerminalSelectionForm form = MultilingualManager.Create<TerminalSelectionForm>();

            form.Selection = profileTerminals;
            form.SkipRow += OnSkipTerminalSelectionRow;
            if (form.ShowDialog() == DialogResult.OK)
            {
                RequestUserForDataChanges();
                // The points chosen in the dialog become the send target before the ProfileSending
                // transaction is queued and run.
                savingProfileTerminals = form.Selection;

                AddTransaction(TransactionType.ProfileSending);
                RunTransaction();
            }
        }

        void OnSkipTerminalSelectionRow(object sender, TerminalSelectionControlEventArgs e)
        {
            try
            {
                // Hides points that do not use this template; an exception while reading a point
                // hides its row as well.
                if (e.Point.AdSettings == null || e.Point.AdSettings.Id != selectedProfileID)
                    e.Skip = true;
            }
            catch
            {
                e.Skip = true;
            }
        }

        #endregion

    }
}
