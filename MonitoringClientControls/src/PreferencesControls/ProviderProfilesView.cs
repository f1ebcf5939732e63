/*
 * Shows one table row per logic provider and lets the user switch provider profiles on or off and
 * edit their commission, cabinet commission, processing and online check, one row at a time or in
 * bulk. SetNativeProviders groups raw provider data into logicProviders and processings,
 * SetProviderProfiles and SetComissions store lists, and RefreshView then loads the profiles into
 * modificationsManager and rebuilds the table and tool combo boxes, so all three setters must run
 * before RefreshView. Each row's Tag holds its ProviderProfile, and every edit reaches
 * modificationsManager through Created, Removed or Updated. GetProviderProfiles and Changes read
 * that state back, and CommitChangesWith finishes a save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Domain.Profiles;
using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPDataTable;
using Cell = XPTable.Models.Cell;
using ComissionProfile = Domain.Profiles.ComissionProfile;
using Provider = Domain.Providers.Provider;
using ProviderProfile = Domain.Profiles.ProviderProfile;
using Normeno.PriroNia.MonitoringClientRemoting;
using Domain.Providers;
using Domain;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{
    public partial class ProviderProfilesView : UserControl
    {
        /// <summary>
        /// Working copy of the profiles: RefreshView fills it, the handlers report edits to it, and
        /// BuildDataTable and the bulk buttons read CurrentStateOf from it.
        /// </summary>
        private ModificationsManager modificationsManager;
        /// <summary>
        /// Raw provider entries from SetNativeProviders; they are read only to build logicProviders
        /// and processings.
        /// </summary>
        private List<ProviderData> nativeProviders;
        private List<ProviderProfile> providerProfiles;
        /// <summary>
        /// Native entries grouped by Provider; the keys decide which rows exist, and the first
        /// entry of each list supplies the default processing.
        /// </summary>
        private Dictionary<Provider, List<ProviderData>> logicProviders;
        private List<ComissionProfile> comissions;
        /// <summary>
        /// Processings keyed by id, taken from every native entry that has one; the tool combo
        /// boxes and the processing edit read from it.
        /// </summary>
        private Dictionary<int, Processing> processings;
        /// <summary>
        /// Enable cell that last got focus, set by CellGotFocus and skipped by the space-key
        /// toggle.
        /// </summary>
        private Cell focused_cell;

        public event Action<ProviderProfile> ProfileAdded;
        public event Action<ProviderProfile> ProfileRemoved;
        public event Normeno.PriroNia.MonitoringClientRemoting.Action ManyProfilesChanged;

        private void InvokeManyProfilesChanged()
        {
            if (ManyProfilesChanged != null)
                ManyProfilesChanged();
        }

        /// <summary>
        /// Raised with the profile of the first selected row.
        /// </summary>
        public event Action<ProviderProfile> SelectionChanged;

        private void InvokeSelectionChanged(ProviderProfile obj)
        {
            if( SelectionChanged != null )
                SelectionChanged(obj);
        }

        private void InvokeProfileAdded(ProviderProfile obj)
        {
            if (ProfileAdded != null)
                ProfileAdded(obj);
        }

        private void InvokeProfileRemoved(ProviderProfile obj)
        {
            if (ProfileRemoved != null)
                ProfileRemoved(obj);
        }

        /// <summary>
        /// Column and tool visibility is fixed here from role flags, so a role change needs a new
        /// control.
        /// </summary>
        public ProviderProfilesView()
        {
            InitializeComponent();
            // The enable check box column is shown only to a main subdealer or a super admin.
            enableColumn.Visible = RemoteServiceProvider.IsMainSubdealer || RemoteServiceProvider.IsSuperAdmin;
            // Processing, online check and the tools panel are hidden in single processing mode;
            // otherwise a main subdealer needs the matching permission, while a super admin always
            // sees them.
            processingColumn.Visible = !UI.SingleProcessingMode && (RemoteServiceProvider.IsMainSubdealer && RemoteServiceProvider.allowViewProcessings || RemoteServiceProvider.IsSuperAdmin);
            onlineCheckColumn.Visible = !UI.SingleProcessingMode && (RemoteServiceProvider.IsMainSubdealer && RemoteServiceProvider.allowManagePointProfiles || RemoteServiceProvider.IsSuperAdmin);
            toolsPanel.Visible = !UI.SingleProcessingMode && (RemoteServiceProvider.IsMainSubdealer && RemoteServiceProvider.allowViewProcessings || RemoteServiceProvider.IsSuperAdmin);
            
            // Starts with an empty model so the table has one before BuildDataTable runs.
            operatorsTable.TableModel = new TableModel();
            modificationsManager = new ModificationsManager();

            // Each tool combo box matches items by Id, prints Name, and starts with an empty list
            // and a null value until RefreshTools fills it.
            mainProcessingInput.ModelIdentySelector = o => ((Processing)o).Id;
            mainProcessingInput.TextPrinter = new MVP.TextPrinters.PluggablePrinter<Processing>(p => p.Name);
            mainProcessingInput.Values = new ArrayList();
            mainProcessingInput.Model = new MVP.Observables.ValueHolder<Processing>(null);

            extraProcessingInput.ModelIdentySelector = o => ((Processing)o).Id;
            extraProcessingInput.TextPrinter = new MVP.TextPrinters.PluggablePrinter<Processing>(p => p.Name);
            extraProcessingInput.Values = new ArrayList();
            extraProcessingInput.Model = new MVP.Observables.ValueHolder<Processing>(null);

            comissionInput.ModelIdentySelector = o => ((ComissionProfile)o).Id;
            comissionInput.TextPrinter = new MVP.TextPrinters.PluggablePrinter<ComissionProfile>(p => p.Name);
            comissionInput.Values = new ArrayList();
            comissionInput.Model = new MVP.Observables.ValueHolder<ComissionProfile>(null);
        }

        /// <summary>
        /// Repaints the table with the shared interface colours.
        /// </summary>
        public void RefreshColors()
        {
            InterfaceSettings.PaintXPTable(operatorsTable);
        }

        /// <summary>
        /// Stamped on every profile this view creates.
        /// </summary>
        public int ProfileId { set; get; }

        /// <summary>
        /// Values are cell and column indexes, so they must follow the column order in
        /// operatorsColumnModel and the cell order in BuildDataTable; the trailing fakeColumn at
        /// index 7 has no member.
        /// </summary>
        public enum OperatorsColumnType
        {
            Enable = 0,
            Id = 1,
            Name = 2,
            Comission = 3,
            CabinetComission = 4,
            Processing = 5,
            OnlineCheck = 6
        }

        /// <summary>
        /// Rebuilds the provider maps at once; a later call replaces them, but the table only
        /// changes on the next rebuild.
        /// </summary>
        public void SetNativeProviders(List<ProviderData> aProviders)
        {
            nativeProviders = aProviders;
            CollectProvidersData();
        }

        /// <summary>
        /// Only stored; it reaches the table when RefreshView loads it into modificationsManager.
        /// </summary>
        public void SetProviderProfiles(List<ProviderProfile> aProviderProfiles)
        {
            providerProfiles = aProviderProfiles;
        }

        public void SetComissions(List<ComissionProfile> aComissionProfiles)
        {
            comissions = aComissionProfiles;
        }

        /// <summary>
        /// Entries without a logic provider are skipped, and each provider's list keeps input
        /// order. Example: entries A and B for provider P and C with none give {P: [A, B]}.
        /// </summary>
        private void CollectProvidersData()
        {
            this.logicProviders = new Dictionary<Provider, List<ProviderData>>();
            this.processings = new Dictionary<int, Processing>();
            nativeProviders.ForEach(each =>
                {
                    if (!each.AssigedLogicProvider())
                        return;
                    List<ProviderData> items;
                    if (!logicProviders.TryGetValue(each.Provider, out items))
                    {
                        items = new List<ProviderData>();
                        logicProviders.Add(each.Provider, items);
                    }
                    items.Add(each);

                    // Indexer assignment, so several entries sharing a processing id keep one map
                    // entry.
                    if (each.AssigedProcessingType()) processings[each.Processing.Id] = each.Processing;
                });
        }

        /// <summary>
        /// Adds the action to modificationsManager's ModificationHappen event.
        /// </summary>
        public void WhenChangesHappenDo(Normeno.PriroNia.MonitoringClientRemoting.Action action)
        {
            modificationsManager.ModificationHappen += action;
        }

        /// <summary>
        /// Adds the action to modificationsManager's ModificationsReset event.
        /// </summary>
        public void WhenChangesResetDo(Normeno.PriroNia.MonitoringClientRemoting.Action action)
        {
            modificationsManager.ModificationsReset += action;
        }

        public bool IsManyProfilesUpdated { get; set; }

        /// <summary>
        /// Returns modificationsManager's current profiles, including unsaved edits.
        /// </summary>
        public IEnumerable GetProviderProfiles()
        {
            return modificationsManager.CurrentStateOf<ProviderProfile>();
        }

        /// <summary>
        /// Runs the action at once; manyProfiles has no effect on what runs.
        /// </summary>
        private void ModifyProfilesBy(bool manyProfiles, MonitoringClientRemoting.Action action)
        {
            action();
        }

        /// <summary>
        /// Order matters: the manager is reset and loaded first, because BuildDataTable reads its
        /// state. RefreshTools then needs at least one processing and one commission, since it
        /// selects item [0] of each.
        /// </summary>
        public void RefreshView()
        {
            modificationsManager.Reset();
            modificationsManager.AddAll(providerProfiles);
            BuildDataTable();
            RefreshTools();
        }

        private void RefreshTools()
        {
            // Processings come from the native data map, not from the existing profiles.
            ArrayList tempProcessings = new ArrayList(this.processings.Values);

            // Each combo box is set to null, given its new list, then set to the first item.
            mainProcessingInput.Model.ValueObject = null;
            mainProcessingInput.Values = tempProcessings;
            mainProcessingInput.Model.ValueObject = tempProcessings[0];

            extraProcessingInput.Model.ValueObject = null;
            extraProcessingInput.Values = tempProcessings;
            extraProcessingInput.Model.ValueObject = tempProcessings[0];

            comissionInput.Model.ValueObject = null;
            comissionInput.Values = new ArrayList(comissions);
            comissionInput.Model.ValueObject = comissions[0];
        }

        /// <summary>
        /// Replaces the whole TableModel, so rows, selection and focus are rebuilt each time, while
        /// edits survive in modificationsManager. Rows come from logicProviders, not from the
        /// profile list.
        /// </summary>
        private void BuildDataTable()
        {
            operatorsTable.TableModel = new TableModel();
            // Refreshed from the manager so the rows show unsaved edits.
            providerProfiles = modificationsManager.CurrentStateOf<ProviderProfile>();
            foreach (Provider provider in logicProviders.Keys)
            {
                // Case-insensitive substring match; an empty filter matches every provider.
                if (!provider.Name.ToLower().Contains(filterInput.Text.ToLower()))
                    continue;

                // Matched by Provider reference with ==, whereas the bulk buttons match by
                // Provider.Id.
                ProviderProfile profile = providerProfiles.Find(each => each.Provider == provider);
                bool isProfileExists = (profile != null);
                string comissionText = "";
                string cabinetComissionText = "";
                Processing processing;

                if (isProfileExists)
                {
                    // A commission id not in comissions leaves the cell text empty.
                    ComissionProfile comission = comissions.Find(each => each.Id == profile.ComissionId);
                    if (comission != null)
                        comissionText = comission.Name;

                    ComissionProfile cabinetComission = comissions.Find(each => each.Id == profile.CabinetComissionId);
                    if (cabinetComission != null)
                        cabinetComissionText = cabinetComission.Name;

                    processing = profile.Processing;
                }
                else
                {
                    // Providers without a profile whose first native entry has no processing get
                    // no row.
                    if (!ExistsProcessingsFor(provider))
                        continue;
                    processing = GetAnyProcessingFor(provider);
                    // Needs at least one commission that FilterSatisfiedComissions allows for this
                    // provider; both commission ids get the same default.
                    ComissionProfile comission = GetComissionsFor(provider)[0];
                    // заменим сразу фиктивный обьект чтоб табличка не обновлялась
                    profile = new ProviderProfile
                    {
                        ProfileId = ProfileId,
                        Provider = provider,
                        ComissionId = comission.Id,
                        CabinetComissionId = comission.Id,
                        Processing = processing
                    };

                    comissionText = comission.Name;
                    cabinetComissionText = comission.Name;
                }
                // Cells follow the OperatorsColumnType order; only the Enable cell stays enabled
                // on rows without a profile.
                Cell[] cells = new Cell[]
                {
                    new Cell { Checked = isProfileExists },
                    new Cell { Text = provider.Id.ToString(), Enabled = isProfileExists },
                    new Cell{ Text = provider.Name, Enabled = isProfileExists },
                    new Cell{ Text = comissionText, Enabled = isProfileExists },
                    new Cell{ Text = cabinetComissionText, Enabled = isProfileExists },
                    new Cell{ Text = processing.Name }
                    ,new Cell { Checked = profile.OnlineCheck }
                };

                Cell cpcell = cells[(int)OperatorsColumnType.Processing];
                Cell ococell = cells[(int)OperatorsColumnType.OnlineCheck];
                Row row = new Row(cells);
                // The processing and online check cells are enabled the same way as the others
                // after the row is built.
                cpcell.Enabled = isProfileExists;
                ococell.Enabled = isProfileExists;
                // Handlers cast the Tag back to ProviderProfile; for an unchecked row it is the
                // default profile that enabling will pass to Created.
                row.Tag = profile;

                operatorsTable.TableModel.Rows.Add(row);
            }
        }

        /// <summary>
        /// The processing of the provider's first native entry; throws if the provider is not a
        /// logicProviders key.
        /// </summary>
        Processing GetAnyProcessingFor(Provider provider)
        {
            return logicProviders[provider][0].Processing;
        }

        /// <summary>
        /// One processing per native entry of the provider, in input order.
        /// </summary>
        List<Processing> GetProcessingsFor(Provider provider)
        {
            return logicProviders[provider]
                .ConvertAll(each => each.Processing);
        }

        /// <summary>
        /// Looks only at the provider's first native entry.
        /// </summary>
        public bool ExistsProcessingsFor(Provider provider)
        {
            return logicProviders[provider][0].AssigedProcessingType();
        }

        /// <summary>
        /// Applies the provider's own filter to all known commissions.
        /// </summary>
        public List<ComissionProfile> GetComissionsFor(Provider provider)
        {
            return provider.FilterSatisfiedComissions(this.comissions);
        }

        /// <summary>
        /// Loads each combo box editor with the options of the row's own provider, so every row can
        /// offer a different list. Any editor other than a combo box is cancelled.
        /// </summary>
        private void operatorsTable_BeginEditing(object sender, CellEditEventArgs e)
        {
            if (e.Editor is ComboBoxCellEditor)
            {
                // Columns 3 and 4, commission and cabinet commission, share the same option list.
                if (e.Column >= (int)OperatorsColumnType.Comission && e.Column <= (int)OperatorsColumnType.CabinetComission)
                {
                    ((ComboBoxCellEditor)e.Editor).Items.Clear();
                    ProviderProfile profile = e.Cell.Row.Tag as ProviderProfile;
                    GetComissionsFor(profile.Provider).ForEach(each =>
                        ((ComboBoxCellEditor)e.Editor).Items.Add(new NameIDFour(each.Name, each.Id, 0, 0)));
                }
                else if (e.Column == (int)OperatorsColumnType.Processing)
                {
                    ProviderProfile profile = e.Cell.Row.Tag as ProviderProfile;
                    ((ComboBoxCellEditor)e.Editor).Items.Clear();
                    GetProcessingsFor(profile.Provider).ForEach(each =>
                        ((ComboBoxCellEditor)e.Editor).Items.Add(new NameIDFour(each.Name, each.Id, 0, 0)));
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// A check on the Enable column creates or removes the row's profile. A check on the online
        /// check column spreads the new value to every selected row.
        /// </summary>
        private void operatorsTable_CellCheckChanged(object sender, CellCheckBoxEventArgs e)
		{
            if (e.Column == (int)OperatorsColumnType.Enable)
            {
                bool enabled = e.Cell.Checked;
                ProviderProfile profile;

                // Index 0 is the Enable cell itself, which must stay clickable.
                foreach (Cell cell in e.Cell.Row.Cells)
                    if (cell.Index != 0)
                        cell.Enabled = enabled;

                profile = (ProviderProfile)e.Cell.Row.Tag;

                if (enabled)
                {
                    modificationsManager.Created(profile);
                    InvokeProfileAdded(profile);
                }
                else
                {
                    modificationsManager.Removed(profile);
                    InvokeProfileRemoved(profile);
                }
            }
            else if (e.Column == (int)OperatorsColumnType.OnlineCheck )
            {
                bool doOnlineCheck = e.Cell.Checked;

                // Rows that already hold the value are skipped. If setting Checked below raises
                // this handler again, those rows are already equal and get skipped.
                foreach( Row each in operatorsTable.SelectedItems)
                {
                    ProviderProfile profile = each.Tag as ProviderProfile;
                    if (profile.OnlineCheck == doOnlineCheck)
                        continue;

                    profile.OnlineCheck = doOnlineCheck;
                    modificationsManager.Updated(profile);

                    each.Cells[(int)OperatorsColumnType.OnlineCheck].Checked = doOnlineCheck;
                }
            }
		}

        /// <summary>
        /// Applies the chosen combo item to every selected row whose cell in that column is enabled
        /// and editable, so one edit can change many rows.
        /// </summary>
        private void operatorsTable_EditingStopped(object sender, CellEditEventArgs e)
        {
            if (e.Editor is ComboBoxCellEditor)
            {
                NameIDFour trio = (NameIDFour)((ComboBoxCellEditor)e.Editor).SelectedItem;
                if (trio == null)
                    return;

                foreach (Row row in e.Table.SelectedItems)
                {
                    if (!row.Cells[e.Column].Enabled || !row.Cells[e.Column].Editable)
                        continue;
                    try
                    {
                        string text = "";
                        ProviderProfile profile = (ProviderProfile)row.Tag;
                        OperatorsColumnType column = (OperatorsColumnType)e.Column;

                        switch (column)
                        {
                            case OperatorsColumnType.Comission:
                                List<ComissionProfile> comissions = GetComissionsFor(profile.Provider);
                                profile.ComissionId = trio.id;
                                text = trio.name;
                                // If the chosen commission is not allowed for this row's provider,
                                // the first allowed one is used. Example: choice 7, allowed [3, 5]
                                // gives ComissionId 3 and that name.
                                if (comissions.Exists(each => each.Id == trio.id) == false)
                                {
                                    profile.ComissionId = comissions[0].Id;
                                    text = comissions[0].Name;
                                }
                                break;
                            case OperatorsColumnType.CabinetComission:
                                List<ComissionProfile> cabinetComissions = GetComissionsFor(profile.Provider);
                                profile.CabinetComissionId = trio.id;
                                text = trio.name;
                                if (cabinetComissions.Exists(each => each.Id == trio.id) == false)
                                {
                                    profile.CabinetComissionId = cabinetComissions[0].Id;
                                    text = cabinetComissions[0].Name;
                                }
                                break;
                            case OperatorsColumnType.Processing:
                                List<Processing> processings = GetProcessingsFor(profile.Provider);
                                // The processing is taken from the shared processings map. An
                                // invalid choice keeps the current processing if the provider
                                // still offers it, otherwise it uses the provider's first one.
                                if (processings.Exists(each => each.Id == trio.id))
                                    profile.Processing = this.processings[trio.id];
                                else if (processings.Exists(each => each.Id == profile.Processing.Id) == false)
                                    profile.Processing = processings[0];
                                text = profile.Processing.Name;
                                break;
                            default:
                                continue;
                        }
                        row.Cells[e.Column].Text = text;
                        // Any exception for a row is swallowed and the loop goes on to the next
                        // selected row.
                        modificationsManager.Updated(profile);
                    }
                    catch
                    {
                    }
                }
            }
            else if (e.Editor is NumberCellEditor)
            {
                // The typed text is parsed as an int for each selected row; a failed parse leaves
                // that row unchanged.
                string text = ((NumberCellEditor)e.Editor).TextBox.Text;

                foreach (Row row in e.Table.SelectedItems)
                    try
                    {
                        row.Cells[e.Column].Data = int.Parse(text);
                    }
                    catch { }
            }
        }

        /// <summary>
        /// Only a click on the Enable header acts: if no row is checked it checks all, otherwise it
        /// unchecks all. Example: three rows with one checked become all unchecked.
        /// </summary>
        private void operatorsTable_HeaderClick(object sender, XPTable.Events.HeaderMouseEventArgs e)
        {
            if (e.Column != operatorsTable.ColumnModel.Columns[(int)OperatorsColumnType.Enable] || operatorsTable.TableModel == null)
                return;

            bool selectAll = operatorsTable.TableModel.Rows.Cast<Row>().All(each => !each.Cells[(int)OperatorsColumnType.Enable].Checked);
            
            ModifyProfilesBy(operatorsTable.TableModel.Rows.Count > 10, () =>
                {
                    foreach (Row row in operatorsTable.TableModel.Rows)
                        row.Cells[(int)OperatorsColumnType.Enable].Checked = selectAll;
                });
        }

        private void operatorsTable_HeaderDoubleClick(object sender, XPTable.Events.HeaderMouseEventArgs e)
        {
        }

        private void operatorsTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space sets every selected Enable box to the opposite of the first selected row's
            // value, except the cell that last got focus.
            if (e.KeyChar == ' ' && operatorsTable.SelectedItems.Length != 0)
            {
                bool toggle = !operatorsTable.SelectedItems[0].Cells[(int)OperatorsColumnType.Enable].Checked;

                ModifyProfilesBy(operatorsTable.SelectedItems.Length > 10, () =>
                    {
                        foreach (Row row in operatorsTable.SelectedItems)
                            if (row.Cells[(int)OperatorsColumnType.Enable] != focused_cell)
                                row.Cells[(int)OperatorsColumnType.Enable].Checked = toggle;
                    });
            }
        }

        private void operatorsTable_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
        {
            focused_cell = e.Cell;
        }

        /// <summary>
        /// Rebuilds on every keystroke; default profiles for unchecked rows are recreated fresh
        /// each time.
        /// </summary>
        private void filterInput_TextChanged(object sender, EventArgs e)
        {
            BuildDataTable();
        }

        /// <summary>
        /// For every logic provider: with no profile, one is created if the provider offers the
        /// chosen processing. A profile whose provider does not offer it is removed, and any other
        /// profile is switched to it. Afterwards the table is rebuilt.
        /// </summary>
        private void doMainProcessingButton_Click(object sender, EventArgs e)
        {
            if (!mainProcessingInput.Model.IsValueExists())
                return;

            ModifyProfilesBy(true, () =>
                {
                    Processing mainProcessing = (Processing)mainProcessingInput.Model.ValueObject;
                    providerProfiles = modificationsManager.CurrentStateOf<ProviderProfile>();
                    foreach (Provider provider in logicProviders.Keys)
                    {
                        ProviderProfile profile = providerProfiles.Find(each => each.Provider.Id == provider.Id);
                        if (profile == null)
                        {
                            // The new profile takes the provider's first allowed commission, so
                            // the provider needs at least one.
                            if (ExistsProcessingsFor(provider) && GetProcessingsFor(provider).Contains(mainProcessing))
                            {
                                ComissionProfile comission = GetComissionsFor(provider)[0];
                                ProviderProfile newProfile = new ProviderProfile
                                {
                                    ProfileId = ProfileId,
                                    Provider = provider,
                                    ComissionId = comission.Id,
                                    Processing = mainProcessing
                                };
                                modificationsManager.Created(newProfile);
                                InvokeProfileAdded(newProfile);
                            }
                            continue;
                        }

                        List<Processing> processings = GetProcessingsFor(provider);
                        if ( !processings.Contains(mainProcessing) )
                        {
                            modificationsManager.Removed(profile);
                            InvokeProfileRemoved(profile);
                        }
                        else if (profile.Processing != mainProcessing)
                        {
                            profile.Processing = mainProcessing;
                            modificationsManager.Updated(profile);
                        }
                    }
                    BuildDataTable();
                });
        }

        /// <summary>
        /// Only providers without a profile that offer the chosen processing get a new profile;
        /// existing profiles are untouched.
        /// </summary>
        private void addExtraProcessingButton_Click(object sender, EventArgs e)
        {
            if (!extraProcessingInput.Model.IsValueExists())
                return;

            ModifyProfilesBy(true, () =>
            {
                Processing extraProcessing = (Processing)extraProcessingInput.Model.ValueObject;
                providerProfiles = modificationsManager.CurrentStateOf<ProviderProfile>();
                foreach (Provider provider in logicProviders.Keys)
                {
                    ProviderProfile profile = providerProfiles.Find(each => each.Provider.Id == provider.Id);
                    if (profile != null) continue;

                    if (ExistsProcessingsFor(provider) && GetProcessingsFor(provider).Contains(extraProcessing))
                    {
                        ComissionProfile comission = GetComissionsFor(provider)[0];
                        ProviderProfile newProfile = new ProviderProfile
                        {
                            ProfileId = ProfileId,
                            Provider = provider,
                            ComissionId = comission.Id,
                            Processing = extraProcessing,
                        };
                        modificationsManager.Created(newProfile);
                        InvokeProfileAdded(newProfile);
                    }
                }
                BuildDataTable();
            });
        }

        /// <summary>
        /// Sets the chosen commission only on current profiles whose provider allows it and whose
        /// commission differs, then rebuilds the table.
        /// </summary>
        private void setComissionButton_Click(object sender, EventArgs e)
        {
            if (!comissionInput.Model.IsValueExists())
                return;

            ComissionProfile comission = (ComissionProfile)comissionInput.Model.ValueObject;
            providerProfiles = modificationsManager.CurrentStateOf<ProviderProfile>();
            foreach (ProviderProfile each in providerProfiles)
            {
                if (GetComissionsFor(each.Provider).Contains(comission) && each.ComissionId != comission.Id)
                {
                    each.ComissionId = comission.Id;
                    modificationsManager.Updated(each);
                }
            }
            BuildDataTable();
        }

        /// <summary>
        /// Exposes the manager's container of recorded modifications.
        /// </summary>
        public Storages.Base.ModificationContainer Changes()
        {
            return modificationsManager.Container;
        }

        //После совершения каких то изменений с объектами, происходит их сохранение на сервер.
        //Те профили с iD = 0 помеченные как  TypeOfRegistration.Create становятся после этого из активных неактивными.
        //Необходимо сделать перерегистрацию таких профилей и обновить список соответственно.
        public void CommitChangesWith(List<ProviderProfile> createdProfiles)
        {
            // Each created profile is matched to the current profile by Provider.Id before Commit.
            // A created profile whose provider has no current profile makes Find return null and
            // throws.
            List<ProviderProfile> profiles = modificationsManager.CurrentStateOf<ProviderProfile>();
            createdProfiles.ForEach(created => profiles.Find(each => each.Provider.Id == created.Provider.Id).Id = created.Id);
            modificationsManager.Commit();
        }

        /// <summary>
        /// An empty selection raises nothing; otherwise only the first selected row's profile is
        /// sent.
        /// </summary>
        private void operatorsTable_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            if (operatorsTable.SelectedItems.Length == 0)
                return;
            ProviderProfile profile = (ProviderProfile)operatorsTable.SelectedItems[0].Tag;
            InvokeSelectionChanged(profile);
        }
    }
}
