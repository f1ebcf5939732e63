/*
 * Shows terminal commands for the chosen points in a table built by a model-view builder, and lets
 * the user filter them and confirm or cancel one. A single LoadPointCommandsCommand holds all
 * filter state: the date pickers, the active-only toggle, ConfirmedOnly and the point selection
 * write into it, and RunUpdate executes it. The table view is built once, on the first successful
 * UpdateIfFirstTime or RunUpdate, after which firstTime is cleared and later loads run with a
 * silent activity view. Navigating the table sets selected and re-evaluates both action buttons; a
 * successful confirm or cancel reloads through UpdateTable, and a placeholder panel covers the
 * table while no points are chosen.
 */
namespace Normeno.PriroNia.MonitoringClientControls
{
    using BusinessLogic;
    using BusinessLogic.Descriptions;
    using BusinessLogic.Descriptions.Points;
    using BusinessLogic.Commands.Core;
    using BusinessLogic.Commands;
    using BusinessLogic.Commands.Points;
    using ComponentFactory.Krypton.Toolkit;
    using Domain;
    using Domain.Core;
    using Domain.Tasks;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using NMagritte.Views;
    using NMagritte.WForms;
    using NMagritte.Views.Builders;
    using NMagritte.BuildStrategies;
    using NMagritte.Observables;
    using NMagritte.Descriptions;
    using NMagritte.WForms.Tables;

    public partial class CommandsManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Write-only: true hides the confirm button's panel and makes the load command fetch
        /// confirmed commands only; false shows the panel and clears that flag.
        /// </summary>
        public bool ConfirmedOnly
        {
            set
            {
                confirmPanel.Visible = !value;
                loadCommand.OnlyConfirmed = value;
            }
        }

        /// <summary>
        /// Stays true until a build has gone through without BuildFailed, so a failed build is
        /// retried on the next UpdateIfFirstTime or RunUpdate call.
        /// </summary>
        private bool firstTime;
        /// <summary>
        /// Point ids chosen in the filter dialog or through SetFilteredTerminals; null or empty
        /// means UpdateTable loads nothing.
        /// </summary>
        private int[] filteredTerminals;
        private SetupFilterGag setupFilterGag;
        /// <summary>
        /// One instance for the life of the control: it is registered once in the constructor, and
        /// the filter handlers change its properties in place before each run.
        /// </summary>
        private readonly LoadPointCommandsCommand loadCommand;

        WFSingleItemPanel tableContainer;
        ModelViewBuilder builder;

        /// <summary>
        /// Set by table navigation; it decides which buttons are enabled and supplies the id sent
        /// by confirm and cancel.
        /// </summary>
        TerminalCommand selected;
        /// <summary>
        /// Assigned inside the PointCommands view settings callback when the builder creates the
        /// view, so it stays null until the first build; UpdateTable checks for that.
        /// </summary>
        WFTable tableView;

        public void RefreshColors()
        {
            InterfaceSettings.FillPanel(fillPanel);
            InterfaceSettings.PaintHeaderGroup(actionHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
        }

        public CommandsManagementTab()
        {
            // Created before InitializeComponent, because the designer code wires date handlers
            // that write into this object.
            loadCommand =
              new LoadPointCommandsCommand()
              {
                  EntityClass = typeof(TerminalCommand),
                  Aspect =
                    UI.ModelManager.GetAspect(UI.userData, UserDataAspects.PointCommands),
                  Description =
                    UserDataAspects.PointCommands,
                  OnlyConfirmed = true
              };
            InitializeComponent();
            RefreshColors();

            setupFilterGag = new SetupFilterGag();
            setupFilterGag.Dock = DockStyle.Fill;
            // ButtonSpecs[0] is goFilterButton, the only spec the designer adds; both it and the
            // placeholder's Go button run UpdateTable.
            filterHeaderGroup.ButtonSpecs[0].Click += goFilterButton_Click;
            setupFilterGag.GoButtonClick += goFilterButton_Click;
            firstTime = true;

            CreateContainers();
            CreateBuilder();

            UI.CommandsManager.LoadListCommands.Add(loadCommand);
            UI.ModelManager.GetAspect(UI.userData, UserDataAspects.PointCommands).IsLoaded = true;
        }

        void CreateContainers()
        {
            tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);

            // Each inner array is a path of descriptions starting at the business model: user
            // data, then its point commands, then one command field per path; the two-step paths
            // go through the command's Terminal to the point's Id and Name.
            tableContainer.ItemsStructure =
              new OrderedItemsStructure(new IDescription[][]
                {
                  new IDescription[]
                    {
                      BusinessModelAspects.UserData
                    },
                  new IDescription[]
                    {
                      UserDataAspects.PointCommands
                    },
                  new IDescription[]
                    {
                      TerminalCommandAspects.Id
                    },
                  new IDescription[]
                    {
                      TerminalCommandAspects.Terminal,
                      PaymentPointAspects.Id
                    },
                  new IDescription[]
                    {
                      TerminalCommandAspects.Terminal,
                      PaymentPointAspects.Name
                    },
                  new IDescription[]
                    {
                      TerminalCommandAspects.CreationDateTime
                    },
                  new IDescription[]
                    {
                      TerminalCommandAspects.Name
                    },
                  new IDescription[]
                    {
                      TerminalCommandAspects.StatusName
                    },
                  new IDescription[]
                    {
                      TerminalCommandAspects.ProcessingDateTime
                    },
                  new IDescription[]
                    {
                      TerminalCommandAspects.User
                    },
                  new IDescription[]
                    {
                      TerminalCommandAspects.Data
                    },
                  new IDescription[]
                    {
                      TerminalCommandAspects.Fake
                    }
                });
        }

        void CreateBuilder()
        {
            builder = new ModelViewBuilder()
            {
                ModelManager = UI.LoadableManager,
                Context = new ModelContext()
                {
                    Model = new ValueHolder(UI.businessModel)
                }
            };
            builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
            // Returning false keeps an entry, so only the user-data and PointCommands descriptions
            // and those about TerminalCommand or PaymentPoint survive; every other description is
            // removed.
            builder.DescriptionsManager.Descriptions.RemoveAll(delegate(IDescription each)
            {
                if (each.IsSameAs(BusinessModelAspects.UserData))
                    return false;
                if (each.IsSameAs(UserDataAspects.PointCommands))
                    return false;
                if(each.IsAbout<TerminalCommand>())
                    return false;
                if(each.IsAbout<PaymentPoint>())
                    return false;
                return true;
        } );
            builder.CommandsContext.Contents = new ArrayList { UI.userData };
            InitializeStrategies();
            InitializeViewSettings();
        }

    	void InitializeViewSettings()
        {
            // The navigation callback casts the navigated object to TerminalCommand before
            // updating the buttons; the view is captured as a WFTable, so a view of another type
            // would make this cast throw.
            builder.Settings.AddSettingsFor<UserData>(UserDataAspects.PointCommands, delegate(NMagritte.InputControllers.IViewController c, UserData m)
                {
                    c.NavigateBy(delegate(object o)
                        {
                            selected = (TerminalCommand)o;
                            SelectionChanged();
                        });
                    tableView = (WFTable)c.GetView();
                });

            // The status cell takes the BackColor of the matching legend label, so table and
            // legend always use the same colours; for example a Cancelled command gets LightCoral.
            // Any status not listed, such as NotConfirmed, resets to the default colour.
            builder.Settings.AddSettingsFor<TerminalCommand>(TerminalCommandAspects.StatusName, (c, command) =>
                {
                    Color? color = null;
                    switch (command.Status)
                    {
                        case (int)TerminalCommand.RemoteStatus.Created:
                        color = createdLabel.BackColor;
                        break;
                        case (int)TerminalCommand.RemoteStatus.Received:
                        color = receivedLabel.BackColor;
                        break;
                        case (int)TerminalCommand.RemoteStatus.Fatal:
                        color = fatalLabel.BackColor;
                        break;
                        case (int)TerminalCommand.RemoteStatus.Cancelled:
                        color = cancelledLabel.BackColor;
                        break;
                        case (int)TerminalCommand.RemoteStatus.Transferring:
                        color = transferringLabel.BackColor;
                        break;
                        case (int)TerminalCommand.RemoteStatus.Success:
                        color = successLabel.BackColor;
                        break;
                    }
                    if (color != null)
                        c.ViewContainer.BackColor = color.Value;
                    else
                        c.ViewContainer.ResetBackColor();
                });
        }

        void InitializeStrategies()
        {
            // User data is built inline, while point commands use the build strategy their
            // description prefers.
            builder.Settings.AddStrategy(new InlineBuildStrategy()
            {
                Description = BusinessModelAspects.UserData
            });
            builder.Settings.AddStrategy(UserDataAspects.PointCommands.PreferredDetailsBuildStrategy());
        }

        /// <summary>
        /// Builds the view without loading data, then attaches the placeholder, context menu and
        /// cell-focus handler to the table captured during the build.
        /// </summary>
        public void UpdateIfFirstTime()
        {
            if(firstTime)
                try
                {
                    tableContainer.Reset();
                    builder.BuildViewInBackgroundOn(tableContainer);
                    tableView.GetTable().Controls.Add(setupFilterGag);
                    tableView.GetTable().ContextMenuStrip = contextMenuStrip;
                    tableView.GetTable().CellGotFocus += dataTable_CellGotFocus;
                    setupFilterGag.BringToFront();
                    firstTime = false;
                }
                catch (BuildFailed) { }
        }

        /// <summary>
        /// Text of the most recently focused cell; it starts empty, so cell copy does nothing until
        /// a cell has had focus.
        /// </summary>
        string lastFocusCell = string.Empty;
        void goFilterButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        public void RunUpdate()
        {
            // Serializes overlapping updates on this control, since a load and a first-time build
            // must not interleave.
            lock(this)
            {
                NMagritte.Views.Action action = delegate { CommandsManager.Default.ExecuteCommand(loadCommand); };
                IActivityView updateView;
                // The first load shows a visible activity view and later loads a silent one; a
                // failure message is shown to the user but does not stop the first-time build
                // below.
                if(firstTime)
                    updateView = tableContainer.CreateActivityViewOn(action);
                else
                    updateView = tableContainer.CreateSilentActivityViewOn(action);
                updateView.Run();
                if(updateView.ActivityFailure != null)
                    tableContainer.ShowUserMessageWithSubmit(updateView.ActivityFailure.Message);
                // Unlike UpdateIfFirstTime, this build does not attach the placeholder, context
                // menu or cell-focus handler.
                if(firstTime)
                    try
                    {
                        tableContainer.Reset();
                        builder.BuildViewInBackgroundOn(tableContainer);
                        firstTime = false;
                    }
                    catch (BuildFailed) { }
            }
        }

        public void UpdateTable()
        {
            // Null and empty selections are treated alike: nothing is loaded, and the placeholder
            // covers the table instead, once the table has been built.
            if(filteredTerminals!= null && filteredTerminals.Length > 0)
            {
                if (tableView!=null)
                    tableView.GetTable().Controls.Remove(setupFilterGag);
                // Copied just before the run, so each load uses the selection current at that
                // moment.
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
        /// Only stores the selection and its display text; nothing loads until UpdateTable is
        /// called.
        /// </summary>
        public void SetFilteredTerminals(int[] terminals, string boxText)
        {
            filteredTerminals = terminals;
            this.terminalFilterTextBox.Text = boxText;
        }

        private void SelectionChanged()
        {
            // The table's build also navigates, on its own thread; the buttons change on theirs.
            Control owner = HandleOwner.Of(deleteButton);
            // Invoke re-enters this method synchronously on the thread that owns the buttons, and
            // this call returns without touching them.
            if (owner.InvokeRequired)
            {
                owner.Invoke(new MethodInvoker(SelectionChanged));
                return;
            }
            // Cancel depends on the command's own CanBeCancelled; confirm is allowed only while
            // the status is NotConfirmed.
            this.deleteButton.Enabled =
              selected != null &&
              selected.CanBeCancelled();
            this.confirmButton.Enabled =
              selected != null &&
              selected.Status == (int)TerminalCommand.RemoteStatus.NotConfirmed;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (selected == null) return;
            // The user must accept the prompt; then the cancel runs inside UI.DoInProgress, and
            // the table reloads only when that call returns true.
            bool result =
              tableContainer.ShowUserMessageWithSubmit("Вы действительно хотите отменить команду?");
            if (!result) return;
            bool OK =
              UI.DoInProgress(delegate
                {
                    CancelPointCommand cancelCommand =
                      new CancelPointCommand()
                      {
                          CommandId = selected.Id
                      };
                    CommandsManager.Default.ExecuteCommand(cancelCommand);
                });
            if (OK)
                UpdateTable();
        }


        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so nothing is copied without a selection.
            if (tableView.GetTable().SelectedItems.Length > 0)
                Clipboard.SetText(PaymentsViewTab.getSelectedText(tableView.GetTable().SelectedItems, ";"));
        }

        private void dataTable_CellGotFocus(object sender, XPTable.Events.CellFocusEventArgs e)
        {
            lastFocusCell = e.Cell.Text;
        }

        private void cellCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any clipboard exception is swallowed, so a failed copy leaves the clipboard
            // unchanged without an error.
            try
            {
                if (lastFocusCell != "")
                    Clipboard.SetText(lastFocusCell);
            }
            catch { }
        }

        /// <summary>
        /// Runs on CloseUp and cuts the time off, e.g. 14:30 on a day becomes 00:00 that day;
        /// setting Value raises ValueChanged when the time changes, which passes the new start to
        /// the load command.
        /// </summary>
        private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
        {
            dateFromFilterBox.Value = dateFromFilterBox.Value.Date;
        }

        /// <summary>
        /// Moves the end to the day's last millisecond: date at 00:00 plus one day minus 1 ms gives
        /// 23:59:59.999, so the whole chosen day is included.
        /// </summary>
        private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
        {
            dateToFilterBox.Value = dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
        }

        private void selectTerminalsFilterButton_Click(object sender, EventArgs e)
        {
            // The filter is seeded with the current selection; if the dialog is dismissed, the
            // selection and text stay as they were.
            PointsFilter tf = new PointsFilter() { DealerId = RemoteServiceProvider.SubdealerID };
            tf.Items = filteredTerminals;
            string[] selectedTerminals;
            bool allSelected;

            if (!DictionaryForm.RequestUserSelection("Выберите точки", tf, out allSelected, out selectedTerminals))
            {
                return;
            }

            // The chosen ids are read back from the filter; choosing points does not load anything
            // until Go is pressed.
            filteredTerminals = tf.Items;

            if (allSelected)
            {
                terminalFilterTextBox.Text = Translator.Get(Normeno.PriroNia.MonitoringClientControls.Properties.Resources.AllTerminalFilterText);
            }
            else
            {
                // With no ids chosen, the box shows the empty-filter text and UpdateTable will
                // leave the placeholder over the table.
                if (tf.Items != null && tf.Items.Length > 0)
                {
                    terminalFilterTextBox.Text = string.Join(", ", selectedTerminals);
                }
                else
                {
                    terminalFilterTextBox.Text = Translator.Get(Normeno.PriroNia.MonitoringClientControls.Properties.Resources.EmptyTerminalFilterText);
                }
            }
        }

        private void viewActiveCommands_Click(object sender, EventArgs e)
        {
            // While active-only is checked the date pickers are disabled, but StartPeriod and
            // EndPeriod keep their last values in the load command.
            dateFromFilterBox.Enabled = !viewActiveCommands.Checked;
            dateToFilterBox.Enabled = !viewActiveCommands.Checked;
            loadCommand.OnlyActive = viewActiveCommands.Checked;
        }

        /// <summary>
        /// ValueChanged copies every change straight into the load command's period start.
        /// </summary>
        void dateFromFilterBox_ValueChanged_1(object sender, System.EventArgs e)
        {
            loadCommand.StartPeriod = dateFromFilterBox.Value;
        }

        /// <summary>
        /// Same for the period end, including the end-of-day value set on CloseUp.
        /// </summary>
        void dateToFilterBox_ValueChanged_1(object sender, EventArgs e)
        {
            loadCommand.EndPeriod = dateToFilterBox.Value;
        }

        private void confirmButton_Click(object sender, EventArgs e)
        {
            // Follows the same sequence as cancel: prompt, ConfirmPointCommand for the selected id
            // inside UI.DoInProgress, then a reload only on success.
            if (selected == null) return;
            bool result = tableContainer.ShowUserMessageWithSubmit(
                    "Вы действительно хотите подтвердить команду?");
            if (!result) return;
            bool OK =
                UI.DoInProgress(delegate
                {
                    ConfirmPointCommand confirmCommand =
                        new ConfirmPointCommand()
                        {
                            CommandId = selected.Id
                        };
                    CommandsManager.Default.ExecuteCommand(confirmCommand);
                });
            if (OK)
                UpdateTable();

        }
    }
}
