/*
 * Shows a table of incassations loaded by one reusable LoadIncassationsCommand, with a sidebar for
 * picking terminals, choosing between a latest-N filter and a date-range filter, and showing
 * per-incassation details. The constructor wires the filter inputs, creates the table container
 * and view builder, and registers the load command. UpdateIfFirstTime or RunUpdate builds the view
 * once. The go buttons call UpdateTable, which loads only when terminals are selected and
 * otherwise lays the SetupFilterGag overlay over the table. Filter handlers change the shared
 * filter objects and loadCommand in place, so the next load uses them. Row navigation sets
 * selected and refills the details text box.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

using ComponentFactory.Krypton.Toolkit;

using NMagritte.Descriptions;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Observables;
using NMagritte.BuildStrategies;
using NMagritte.WForms;
using NMagritte.WForms.Tables;

using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Incassations;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Incassations;
using BusinessLogic.Descriptions.Points;
using BusinessLogic.Descriptions.Tasks;

using Domain;
using Domain.Tasks;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public partial class IncassationsViewTab : AsyncTransactionControl
    {
        /// <summary>
        /// Stays true until a view build succeeds; RunUpdate also uses it to choose a visible or a
        /// silent activity view.
        /// </summary>
        bool firstTime;
        /// <summary>
        /// The same instance is executed for every load; its Filter, OnlyBad and PointIds are
        /// changed in place by the handlers and by UpdateTable.
        /// </summary>
        LoadIncassationsCommand loadCommand;
        WFSingleItemPanel tableContainer;
        
        /// <summary>
        /// Terminal ids from the selection dialog or SetFilteredTerminals; null or empty means
        /// nothing is chosen, and UpdateTable then shows the overlay instead of loading.
        /// </summary>
        private int [] filteredTerminals;
        /// <summary>
        /// Overlay laid over the table while no terminals are chosen; its go button is wired to the
        /// same handler as the header's go button.
        /// </summary>
        private SetupFilterGag setupFilterGag;

        /// <summary>
        /// Reapplies InterfaceSettings painting to the sidebar filler and the three header groups;
        /// public so callers can repaint after a colour change.
        /// </summary>
        public void RefreshColors()
        {
            InterfaceSettings.FillPanel(fillPanel);
            InterfaceSettings.PaintHeaderGroup(incassationInfoHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
        }
        
        /// <summary>
        /// InitializeComponent must run first because every following step touches designer
        /// controls.
        /// </summary>
        public IncassationsViewTab()
        {
            InitializeComponent();
            RefreshColors();
            
            setupFilterGag = new SetupFilterGag();
            setupFilterGag.Dock = DockStyle.Fill;
            setupFilterGag.BringToFront();
            
            terminalFilterTextBox.Text = Translator.Get(Properties.Resources.EmptyTerminalFilterText);
            // Setting Value fires the ValueChanged handlers, which copy these bounds into
            // dateFilter; that works here because field initializers run before the constructor
            // body. If today is day 10, the range runs from day 3 at 00:00 to day 10 at 23:59:59.
            dateFromFilterBox.Value = DateTime.Now.Date - new TimeSpan(7,0,0,0,0);
            dateToFilterBox.Value = DateTime.Now.Date + new TimeSpan(23, 59, 59);

            // ButtonSpecs[0] is goFilterButton, added to the header group by the designer.
            filterHeaderGroup.ButtonSpecs[0].Click += goFilterButton_Click;
            setupFilterGag.GoButtonClick += goFilterButton_Click;

            firstTime = true;
            
            CreateContainers();
            CreateBuilder();
            
            
            // Starts with latestDataFilter to match the designer, where the "latest" radio button
            // is checked.
            loadCommand = new LoadIncassationsCommand() {
                EntityClass = typeof (Incassation),
                Aspect = UI.ModelManager.GetAspect(
                    UI.userData,
                    UserDataAspects.Incassations),
                Description = UserDataAspects.Incassations,
                Filter = latestDataFilter
            };

            UI.CommandsManager.LoadListCommands.Add(loadCommand);
            UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Incassations).IsLoaded = true;
        }
        
        void CreateContainers()
        {
            // The built table is hosted inside tablePanel, and status text goes to UI.StatusStrip.
            tableContainer = new WFSingleItemPanel(
                    tablePanel,
                    new ToolTip(),
                    UI.StatusStrip);

            // Each inner array is a description path starting at the business model; the
            // two-element paths go through IncassationAspects.Point to the related payment point's
            // id and name.
            tableContainer.ItemsStructure = new OrderedItemsStructure(
                new IDescription [][] {
                    new IDescription[] { BusinessModelAspects.UserData },
                    new IDescription[] { UserDataAspects.Incassations },
                    new IDescription[] { IncassationAspects.Id },
                    new IDescription[] { IncassationAspects.Point, PaymentPointAspects.Id },
                    new IDescription[] { IncassationAspects.Point, PaymentPointAspects.Name },
                    new IDescription[] { IncassationAspects.EventDateTime },
                    new IDescription[] { IncassationAspects.Amount },
                    new IDescription[] { IncassationAspects.FullMonitoringAmount },
                    new IDescription[] { IncassationAspects.Comission },
                    new IDescription[] { IncassationAspects.BadAmount }
            });
        }
        
        void CreateBuilder()
        {
            // Views are built against UI.businessModel, with loading through UI.LoadableManager.
            builder = new ModelViewBuilder() {
                ModelManager = UI.LoadableManager,
                Context = new ModelContext() {
                    Model = new ValueHolder(UI.businessModel)
                }};

            this.builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);

            // A false return keeps a description: only user data, its incassations aspect, and
            // descriptions about Incassation, PaymentPoint or Dealer survive, and all others are
            // removed.
            this.builder.DescriptionsManager.Descriptions.RemoveAll(each => {
                if (each.IsSameAs(BusinessModelAspects.UserData))
                    return false;

                if (each.IsSameAs(UserDataAspects.Incassations))
                    return false;

                if (each.IsAbout<Incassation>())
                    return false;
                
                if (each.IsAbout<PaymentPoint>())
                    return false;
                
                if (each.IsAbout<Dealer>())
                    return false;

                return true;
            });

            // Commands run from the built views get UI.userData as their context contents.
            builder.CommandsContext.Contents =
                new System.Collections.ArrayList() { UI.userData };

            InitializeStrategies();
            InitializeViewSettings();
        }

        private void InitializeViewSettings()
        {
            builder.Settings
                .AddSettingsFor<UserData>(
                    UserDataAspects.Incassations,
                    delegate(NMagritte.InputControllers.IViewController c, UserData m)
                    {
                        // Navigating to a row stores its model as selected and refreshes the
                        // sidebar through SelectionChanged.
                        c.NavigateBy(delegate(Object o)
                        {
                            selected = (Incassation) o;
                            SelectionChanged();
                        });

                        // tableView is assigned only when the builder applies this setting, so it
                        // stays null until the view has been built.
                        tableView = (WFTable) c.GetView();
                    });

            builder.Settings
                .AddSettingsFor<Incassation>(
                    IncassationAspects.FullMonitoringAmount,
                    delegate(NMagritte.InputControllers.IViewController c, Incassation incassation)
                    {
                        // Cells of incassations that IsBad does not flag get the default
                        // background; bad ones are shaded light pink.
                        if (!incassation.IsBad())
                        {
                            c.ViewContainer.ResetBackColor();
                            return;
                        }
                        
                        c.ViewContainer.BackColor =
                            System.Drawing.Color.LightPink;
                    });
        }

        private void InitializeStrategies()
        {
            // User data is built inline; the incassations list uses the strategy that aspect
            // prefers for details.
            builder.Settings.AddStrategy(
                new InlineBuildStrategy() {
                    Description = BusinessModelAspects.UserData
                });

            builder.Settings.AddStrategy(
                UserDataAspects.Incassations.PreferredDetailsBuildStrategy());
        }
        
        /// <summary>
        /// Builds the view once and lays the overlay over it, because no terminals are chosen yet.
        /// A BuildFailed is swallowed and leaves firstTime true, so a later call tries again.
        /// </summary>
        public void UpdateIfFirstTime()
        {
            if (firstTime)
            {
                try
                {
                    tableContainer.Reset();
                    builder.BuildViewInBackgroundOn(tableContainer);
                    
                    (tableView.GetTable()).Controls.Add(setupFilterGag);
                    setupFilterGag.BringToFront();
                    
                    firstTime = false;
                }
                catch (BuildFailed) {}
            }
        }

        private ModelViewBuilder builder;
        
        Incassation selected;

        DateIncassationFilter dateFilter = new DateIncassationFilter();
        LatestDataFilter latestDataFilter = new LatestDataFilter();

        NMagritte.WForms.Tables.WFTable tableView;

        /// <summary>
        /// The lock on this lets only one update run at a time. The load runs inside an activity
        /// view: the first load uses a visible one and later loads a silent one.
        /// </summary>
        public void RunUpdate() {
                lock (this) {
                    NMagritte.Views.Action action = delegate() {
                        CommandsManager.Default.ExecuteCommand(
                            loadCommand);
                    };

                    NMagritte.Views.IActivityView activity;

                    if (firstTime) {
                        activity =
                            tableContainer.CreateActivityViewOn(action);
                    } else {
                        activity =
                            tableContainer.CreateSilentActivityViewOn(action);
                    }

                    activity.Run();
                    // A failure is only shown to the user; the method still goes on to build the
                    // view and refresh the statistics.
                    if (activity.ActivityFailure != null) {
                        tableContainer.ShowUserMessageWithSubmit(
                            activity.ActivityFailure.Message);
                    }

                    if (firstTime) {
                        try {
                            tableContainer.Reset();
                            builder.BuildViewInBackgroundOn(tableContainer);
                            firstTime = false;
                        }
                        catch (NMagritte.Views.Builders.BuildFailed) {}
                    }

                    // The details box falls back to the aggregate statistics after each load.
                    noteDataTextBox.Text = UI.userData.PrintIncassationStatistics();
                }
        }
        
        /// <summary>
        /// Only stores the selection and its label; nothing loads until UpdateTable is called.
        /// </summary>
        public void SetFilteredTerminals(int[] terminals, string boxText)
        {
            filteredTerminals = terminals;
            terminalFilterTextBox.Text = boxText;
        }
        
        /// <summary>
        /// With filteredTerminals {3, 7}, the overlay is removed, PointIds becomes [3, 7] and a
        /// load runs. With null or empty, the overlay returns on top of an existing table and no
        /// load happens, so the previous rows stay.
        /// </summary>
        public void UpdateTable()
        {
            if (filteredTerminals != null && filteredTerminals.Length > 0)
            {
                tableView.GetTable().Controls.Remove(setupFilterGag);
                loadCommand.PointIds = filteredTerminals;
                RunUpdate();    
            }
            else if (tableView != null)
            {
                tableView.GetTable().Controls.Add(setupFilterGag);
                setupFilterGag.BringToFront();
            }
        }

        /// <summary>
        /// The dialog edits filter.Items in place; if it returns false, the previous terminals and
        /// label stay untouched.
        /// </summary>
        private void selectTerminalsFilterButton_Click(object sender, EventArgs e)
        {
            PointsFilter filter = new PointsFilter();
            filter.DealerId = RemoteServiceProvider.SubdealerID;
            filter.Items = filteredTerminals;

            bool selectedAll;

            string [] selectedPoints;
            
            if (!DictionaryForm.RequestUserSelection("Выберите точки", filter, out selectedAll, out selectedPoints))
                return;

            // Read back from the filter after the dialog confirms, because that is where the new
            // choice is stored.
            filteredTerminals = filter.Items;

            // Label: the "all" text if everything was picked, the selected names joined by commas
            // if some were, or the empty text otherwise.
            if (selectedAll)
                terminalFilterTextBox.Text = Translator.Get(Properties.Resources.AllTerminalFilterText);
            else
                if (filter.Items != null && filter.Items.Length > 0)
                    terminalFilterTextBox.Text =
                        String.Join(", ", selectedPoints);
                else
                    terminalFilterTextBox.Text = Translator.Get(Properties.Resources.EmptyTerminalFilterText);
        }
        
         private void goFilterButton_Click(object sender, EventArgs e)
         {
            UpdateTable();
        }
                
        /// <summary>
        /// Switching radio buttons fires both handlers; only the one becoming checked replaces
        /// loadCommand.Filter, and the other just disables its inputs.
        /// </summary>
        private void dateRangeFilterRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bool newstate = dateRangeFilterRadioButton.Checked;

            dateFromFilterBox.Enabled = newstate;
            dateToFilterBox.Enabled = newstate;

            if (newstate) {
                loadCommand.Filter = dateFilter;
            }
        }
        
        private void latestFilterRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            bool newstate = latestFilterRadioButton.Checked;
            
            latestFilterBox.Enabled = newstate;

            if (newstate) {
                loadCommand.Filter = latestDataFilter;
            }
        }
        
        /// <summary>
        /// With no selection, the row action buttons are hidden and the box shows aggregate
        /// statistics. Otherwise it lists the selected incassation's notes, grouped by validator.
        /// </summary>
        private void SelectionChanged()
        {
            if (selected == null)
            {
                viewPaymentsButton.Visible = false;
                recalculateButton.Visible = false;
                noteDataTextBox.Text = UI.userData.PrintIncassationStatistics();
                return;
            }

            viewPaymentsButton.Visible = true;
            
            recalculateButton.Visible = true;
            
            StringBuilder notesList = new StringBuilder();

            notesList.AppendLine(Translator.Get("Детализация по номиналам"));

            List<IncassationNote> notes = selected.Notes;
            // The loop below writes a header each time ValidatorNumber changes, so one validator's
            // notes share one header only if this sort puts them next to each other.
            notes.Sort();
            
            // The value -1 forces a header before the first note, unless that note's
            // ValidatorNumber is itself -1.
            int validatorNumber = -1;
            
            foreach (IncassationNote note in notes)
            {
                if (validatorNumber != note.ValidatorNumber)
                {
                    validatorNumber = note.ValidatorNumber;
                    
                    notesList.AppendLine("------------------------------------");
                    
                    // 1048576 is bit 20 and 65536 is bit 16. Bit 20 clear gives "Купюроприёмник".
                    // Bit 20 set gives "Монетоприёмник" when bit 16 is also set (for example
                    // 1114112) and "Хоппер" when it is not.
                    if (((note.ValidatorNumber & 1048576) == 1048576))
                        
                        if (((note.ValidatorNumber & 65536) == 65536))
                            notesList.AppendLine("  " + Translator.Get("Монетоприёмник"));
                        else
                            notesList.AppendLine("  " + Translator.Get("Хоппер"));
                    else
                        notesList.AppendLine("  " + Translator.Get("Купюроприёмник"));
                }
                
                // One line per note: nominal, currency, count, and the unit "монет" or "купюр",
                // chosen by the same bit 20.
                notesList.AppendLine(
                    note.Nominal + " " +
                    note.Currency + " - " +
                    note.Count + " " +
                    (
                        ((note.ValidatorNumber & 1048576) == 1048576) ?
                            Translator.Get("монет") :
                            Translator.Get("купюр")
                    )
                );
            }
            
            if (notes.Count == 0)
            {
                notesList.AppendLine(Translator.Get("нет купюр!"));
            }
            else
            {
                notesList.AppendLine("------------------------------------");
                // The total is the incassation's Amount, labelled with the currency of the first
                // note after sorting.
                notesList.AppendLine(
                    Translator.Get("Итого") + ": " +
                    selected.Amount + " " +
                    notes[0].Currency);
            }

            noteDataTextBox.Text = notesList.ToString();
        }
        
        /// <summary>
        /// Asks the host to show payments for the selected point, from PaymentsStartPeriod, or a
        /// fixed early default when that is null, up to the incassation's EventDateTime. Nothing
        /// happens if no handler is attached.
        /// </summary>
        private void viewPaymentsButton_Click
            (object sender, EventArgs e)
        {
            if (selected == null)
                return;

            if (PaymentsViewRequested != null)
            {
                    DateTime startTime = new DateTime(2000,1,1);
                
                    if (selected.PaymentsStartPeriod != null)
                        startTime = selected.PaymentsStartPeriod.Value;

                    PaymentsViewRequested(
                        new int[] { selected.Point.Id },
                        selected.Point.Name,
                        startTime,
                        selected.EventDateTime
                    );
            }
        }

        public event ViewRequestDelegate PaymentsViewRequested;
        
        /// <summary>
        /// Resets every row in the table's current selection, not only selected, then calls
        /// UpdateTable, which reloads with the current filters only if terminals are chosen.
        /// </summary>
        void recalculateButton_Click (object sender, EventArgs e)
        {
            if (selected == null)
                return;
            
            // Ids are collected on the UI thread before DoInProgress runs the reset command.
            List<int> incassations = new List<int>();

            foreach (var eachSelection in tableView.Selection)
            {
                Incassation selection = (Incassation)eachSelection.GetModel();
                incassations.Add(selection.Id);
            }

            UI.DoInProgress(() => {
                    ResetIncassationsCommand resetInc =
                        new ResetIncassationsCommand() {
                            Ids = incassations.ToArray()
                        };
                    
                    CommandsManager.Default.ExecuteCommand(resetInc);
                }
            );
            
            UpdateTable();
        }

        /// <summary>
        /// Opens a new entity for an incassations task bound to the current subdealer; the panel
        /// shows only its start and end period fields.
        /// </summary>
        void exportButton_Click (object sender, EventArgs e)
        {
            WFSingleItemPanel reportButtons =
                new WFSingleItemPanel(
                    this,
                    new ToolTip(),
                    UI.StatusStrip);

            Task task = Task.ForIncassations();
            task.DealerId = RemoteServiceProvider.SubdealerID;
            
            reportButtons.ItemsStructure = new OrderedItemsStructure(
                new IDescription [][] {
                    new IDescription[] { TaskAspects.StartPeriod },
                    new IDescription[] { TaskAspects.EndPeriod }
                }
            );

            UI.AddNewEntity(
                "Отправить отчет за период",
                task,
                reportButtons);
        }

        #region Фильтры
        /// <summary>
        /// These handlers only change the shared filter objects or loadCommand; the change takes
        /// effect at the next load. The box allows whole numbers from 1 to 1000.
        /// </summary>
        private void latestFilterBox_ValueChanged(object sender, EventArgs e)
        {
            latestDataFilter.MaxResults = ((int) latestFilterBox.Value);
        }

        private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
        {
            dateFilter.StartPeriod = dateFromFilterBox.Value;
        }

        private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
        {
            dateFilter.EndPeriod = dateToFilterBox.Value;
        }

        /// <summary>
        /// Restricts the next load to incassations the server marks as bad.
        /// </summary>
        private void viewProblemIncassationsCheck_CheckedChanged(object sender, EventArgs e)
        {
            loadCommand.OnlyBad = viewProblemIncassationsCheck.Checked;
        }
        #endregion
    }
}
