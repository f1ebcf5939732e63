/*
 * Shows a filtered, colour-coded list of payments with a details pane and summary statistics, and
 * runs operator actions on the chosen payment. The constructor wires the filter controls to one
 * LoadPaymentsCommand and builds two model view builders: one for the table and statistics, and a
 * child one for the details of a single payment. Nothing loads until at least one terminal is
 * chosen. Until then UpdateTable keeps a placeholder over the table, and once terminals are set it
 * runs RunUpdate. Table navigation sets the shared `selected` payment, which drives the details
 * pane, the enabled state of the action buttons and the commands those buttons send.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Payments;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Dealers;
using BusinessLogic.Descriptions.Payments;
using BusinessLogic.Descriptions.Points;
using BusinessLogic.Descriptions.Tasks;
using Domain;
using Domain.Core;
using Domain.Payments;
using Domain.Providers;
using Domain.Tasks;
using Normeno.PriroNia.MonitoringClientControls.Properties;
using MultilingualSupport;
using NMagritte;
using NMagritte.BuildStrategies;
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.WForms;
using NMagritte.WForms.Tables;
using XPTable.Events;
using XPTable.Models;
using Action=NMagritte.Views.Action;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public partial class PaymentsViewTab : AsyncTransactionControl
    {
        /// <summary>
        /// Point ids sent as loadCommand.PointIds; null or empty keeps the placeholder up and
        /// blocks loading.
        /// </summary>
        private int[] filteredTerminals;
        /// <summary>
        /// Placeholder placed over the table while no terminal filter is set; its go button runs
        /// the same path as the filter header button.
        /// </summary>
        private SetupFilterGag setupFilterGag;
        /// <summary>
        /// Overlay added on top of bottomMostPanel for re-running one payment with new parameters;
        /// its exit event removes it again.
        /// </summary>
        private PaymentsResurrectionView paymentResurrectionView;
        /// <summary>
        /// Provider ids chosen in the dictionary dialog, copied into extraFilter.Providers unless
        /// the user chose all.
        /// </summary>
        private int[] filteredOperators;
        /// <summary>
        /// Status ids chosen in the dictionary dialog, copied into extraFilter.Statuses unless the
        /// user chose all.
        /// </summary>
        private int[] filteredStatuses;
        /// <summary>
        /// Wraps the whole tab; it hosts the report entity form and the activity views run by
        /// DoInProgress.
        /// </summary>
        private WFSingleItemPanel mainContainer;
        /// <summary>
        /// True until the first successful table build; UpdateIfFirstTime and RunUpdate both check
        /// it and clear it only after a build that did not throw BuildFailed.
        /// </summary>
        private bool firstTime;
        /// <summary>
        /// One command reused for every load; the date pickers, filter checkbox and UpdateTable
        /// write into it, and RunUpdate runs it.
        /// </summary>
        private LoadPaymentsCommand loadCommand;
        private WFSingleItemPanel tableContainer;
        private ModelViewBuilder builder;
        /// <summary>
        /// Payment last reached by table navigation, or null; every action handler returns early
        /// when it is null.
        /// </summary>
        private Payment selected;
        /// <summary>
        /// Captured from the Payments settings callback during the build, so it stays null until
        /// the table has been built.
        /// </summary>
        private WFTable tableView;
        private WFSingleItemPanel statisticsContainer;
        private WFSingleItemPanel notesContainer;
        private WFDetailsPanel paymentDetailesContainer;
        private ModelViewBuilder detailsBuilder;

        /// <summary>
        /// Filter used while searching by parameters is off; it holds the provider and status
        /// restrictions, where null means no restriction.
        /// </summary>
        private ExtraParamsPaymentFilter extraFilter = new ExtraParamsPaymentFilter();
        /// <summary>
        /// Filter used while searching by parameters is on; only its Pattern is set here, from the
        /// account search box.
        /// </summary>
        private RequisitePaymentFilter requisiteFilter = new RequisitePaymentFilter();

        /// <summary>
        /// Text of the last table cell that got focus, copied by the copy-cell menu item.
        /// </summary>
        private string lastFocusCell;

        #region [...] CStyle [...]

        #region UsedColors

        /// <summary>
        /// Row colours, shared with the legend labels so the legend matches the table; the designer
        /// starts every legend label red and BuildLegendPanel replaces that.
        /// </summary>
        private static Color waitColor = Color.LightCyan;
        private static Color acceptedColor = Color.LemonChiffon;
        private static Color fatalColor = Color.MistyRose;
        private static Color successColor = Color.LightGreen;
        private static Color submitColor = Color.FromArgb(196,198,255);
        private static Color resurrectColor = Color.LightGray;
        private static Color handbillColor = Color.GreenYellow;
        private static Color cancelledColor = Color.DarkOrange;

        #endregion

        /// <summary>
        /// Repaints the side bar panel and the three header groups through InterfaceSettings; it is
        /// public, so it can be run again after a theme change.
        /// </summary>
        public void RefreshColors()
        {
            InterfaceSettings.FillPanel(fillPanel);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(legendHeaderGroup);
            InterfaceSettings.PaintHeaderGroup(filterHeaderGroup);
        }

        #endregion

        public PaymentsViewTab()
        {
            // Created before InitializeComponent and before the date pickers are set, because
            // their ValueChanged handlers write into this command; extraFilter already exists here
            // because field initializers run before the constructor body.
            loadCommand = new LoadPaymentsCommand
            {
                EntityClass = typeof(Payment),
                Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Payments),
                Description = UserDataAspects.Payments,
                Filter = extraFilter
            };

            InitializeComponent();

            // Appends the translated result cap to the splitter caption, using
            // LoadPaymentsCommand.MaxResultsCount so the text follows the constant.
            splitterButton.Text = splitterButton.Text + ". " +
                                  Translator.Get("Выводиться не более ") +
                                  LoadPaymentsCommand.MaxResultsCount +
                                  Translator.Get(" платежей");

            BuildLegendPanel();

            mainContainer = new WFSingleItemPanel(bottomMostPanel, new ToolTip(), UI.StatusStrip);
            RefreshColors();

            setupFilterGag = new SetupFilterGag();
            setupFilterGag.Dock = DockStyle.Fill;

            paymentResurrectionView = new PaymentsResurrectionView();
            paymentResurrectionView.Dock = DockStyle.Fill;
            paymentResurrectionView.ExitRequested += resurrectPaymentView_Exit;

            terminalFilterTextBox.Text = Translator.Get(Resources.EmptyTerminalFilterText);

            // Default window: if today is day D, the range runs from D minus 3 days at 00:00:00 to
            // D at 23:59:59.999; each assignment fires ValueChanged and is copied into
            // loadCommand.
            dateFromFilterBox.Value = DateTime.Now.Date - TimeSpan.FromDays(3);
            dateToFilterBox.Value = DateTime.Now.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);

            filterHeaderGroup.ButtonSpecs[0].Click += goFilterButton_Click;
            // The placeholder's go button runs the same handler as the filter header's go button,
            // so both paths end in UpdateTable.
            setupFilterGag.GoButtonClick += goFilterButton_Click;

            // Re-run buttons are visible only when payments may be cancelled, and the whole
            // actions group only when payments may be executed.
            resurrectPaymentButton.Visible = RemoteServiceProvider.AllowCancelPayments;
            massResurrectButton.Visible = RemoteServiceProvider.AllowCancelPayments;
            actionsHeaderGroup.Visible = RemoteServiceProvider.AllowPaymentsExecuting;

            // Leaves every filter empty, so the first UpdateTable keeps the placeholder up instead
            // of loading.
            ResetFilters();

            // The summary and details pane starts hidden; splitterButton toggles it.
            splitContainer1.Panel2Collapsed = true;

            this.firstTime = true;

            // Containers must exist before the builder, because InitializeStrategies passes
            // statisticsContainer as the statistics build target and it would otherwise be null.
            CreateContainers();
            CreateBuilder();

            // Registers the load command with the shared list commands and marks the Payments
            // aspect as loaded.
            UI.CommandsManager.LoadListCommands.Add(loadCommand);
            UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Payments).IsLoaded = true;
        }

        /// <summary>
        /// Applies the row colour constants to the legend labels, one label for each state checked
        /// in the row colour callback.
        /// </summary>
        private void BuildLegendPanel()
        {
            submitLabel.BackColor = submitColor;
            successLabel.BackColor = successColor;
            fatalLabel.BackColor = fatalColor;
            acceptedLabel.BackColor = acceptedColor;
            waitLabel.BackColor = waitColor;
            resurrectedLabel.BackColor = resurrectColor;
            cancelledLabel.BackColor = cancelledColor;
            handbillLabel.BackColor = handbillColor;
        }

        /// <summary>
        /// Builds the table, statistics and details containers and fixes which columns each one
        /// shows, in what order.
        /// </summary>
        private void CreateContainers()
        {
            tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);

            // The two column lists differ only in the Processing column, which is shown only
            // outside single processing mode and only to a super admin.
            if(!UI.SingleProcessingMode && RemoteServiceProvider.IsSuperAdmin)
                tableContainer.ItemsStructure = new OrderedItemsStructure(new[]
                                                                          {
                                                                              new[]{BusinessModelAspects.UserData},
                                                                              new[]{UserDataAspects.Payments},
                                                                              new[]{UserDataAspects.PaymentStatistics},
                                                                              new IDescription[]{PaymentPointAspects.Dealer, DealerAspects.Id},
                                                                              new IDescription[]{PaymentPointAspects.Dealer, DealerAspects.Name},
                                                                              new IDescription[]{PaymentAspects.Point, PaymentPointAspects.Id},
                                                                              new IDescription[]{PaymentAspects.Point, PaymentPointAspects.Name},
                                                                              new[]{PaymentAspects.CreationDateTime},
                                                                              new[]{PaymentAspects.InitializeDateTime},
                                                                              new[]{PaymentAspects.ProcessingDateTime},
                                                                              new[]{PaymentAspects.SmartParams},
                                                                              new[]{PaymentAspects.ChequeNumber},
                                                                              new[]{PaymentAspects.Provider},
                                                                              new[]{PaymentAspects.AmountAll},
                                                                              new[]{PaymentAspects.Amount},
                                                                              new[]{PaymentAspects.Processing},
                                                                              new[]{PaymentAspects.Creator},
                                                                              new[]{PaymentAspects.IsNotOriginal}
                                                                          });
            else
                tableContainer.ItemsStructure = new OrderedItemsStructure(new[]
                                                                          {
                                                                              new[]{BusinessModelAspects.UserData},
                                                                              new[]{UserDataAspects.Payments},
                                                                              new[]{UserDataAspects.PaymentStatistics},
                                                                              new IDescription[]{PaymentPointAspects.Dealer, DealerAspects.Id},
                                                                              new IDescription[]{PaymentPointAspects.Dealer, DealerAspects.Name},
                                                                              new IDescription[]{PaymentAspects.Point, PaymentPointAspects.Id},
                                                                              new IDescription[]{PaymentAspects.Point, PaymentPointAspects.Name},
                                                                              new[]{PaymentAspects.CreationDateTime},
                                                                              new[]{PaymentAspects.InitializeDateTime},
                                                                              new[]{PaymentAspects.ProcessingDateTime},
                                                                              new[]{PaymentAspects.SmartParams},
                                                                              new[]{PaymentAspects.ChequeNumber},
                                                                              new[]{PaymentAspects.Provider},
                                                                              new[]{PaymentAspects.AmountAll},
                                                                              new[]{PaymentAspects.Amount},
                                                                              new[]{PaymentAspects.Creator},
                                                                              new[]{PaymentAspects.IsNotOriginal}
                                                                          });

            statisticsContainer = new WFSingleItemPanel(statisticsPanel, new ToolTip(), UI.StatusStrip);
            // Registers the statistics container as a dependent of the table container, so it is
            // handled together with the table it summarises.
            tableContainer.AddDependent(statisticsContainer);
            
            paymentDetailesContainer = new WFDetailsPanel(paymentDetailsPanel, new ToolTip(), UI.StatusStrip);
            // The details pane shows one payment: point, parameters, status and error, native
            // status and native error, and the creation and processing sessions.
            paymentDetailesContainer.ItemsStructure = new OrderedItemsStructure(new IDescription[][]{
                                                                                     new[]{PaymentAspects.Point},
                                                                                     new[]{PaymentAspects.SmartParams},
                                                                                     new[]{PaymentAspects.Status},
                                                                                     new[]{PaymentAspects.Error},
                                                                                     new[]{PaymentAspects.NativeStatus},
                                                                                     new[]{PaymentAspects.NativeError},
                                                                                     new[]{PaymentAspects.CreationSession},
                                                                                     new[]{PaymentAspects.ProcessingSession}
                                                                                 });
        }

        /// <summary>
        /// Sets up the table builder over the business model: a filtered description set, a command
        /// context of the user data, the build strategies and view settings, and last the details
        /// builder, which is derived from it.
        /// </summary>
        private void CreateBuilder()
        {
            builder = new ModelViewBuilder
                      {
                          ModelManager = UI.LoadableManager,
                          Context = new ModelContext
                                    {
                                        Model = new ValueHolder(UI.businessModel)
                                    }
                      };
            
            builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
            // The predicate returns true to remove, so every description is dropped except the
            // user data and payments aspects and those about payments, points, dealers, providers,
            // processings, statuses, errors, users and native payment states.
            builder.DescriptionsManager.Descriptions.RemoveAll(each =>
                                                                   {
                                                                       if (each.IsSameAs(BusinessModelAspects.UserData))
                                                                           return false;
                                                                       if (each.IsSameAs(UserDataAspects.Payments))
                                                                           return false;
                                                                       if (each.IsSameAs(UserDataAspects.PaymentStatistics))
                                                                           return false;
                                                                       if (each.IsAbout<Payment>())
                                                                           return false;
                                                                       if (each.IsAbout<PaymentPoint>())
                                                                           return false;
                                                                       if (each.IsAbout<Dealer>())
                                                                           return false;
                                                                       if (each.IsAbout<Provider>())
                                                                           return false;
                                                                       if (each.IsAbout<Processing>())
                                                                           return false;
                                                                       if (each.IsAbout<PaymentStatus>())
                                                                           return false;
                                                                       if (each.IsAbout<PaymentError>())
                                                                           return false;
                                                                       if (each.IsAbout<User>())
                                                                           return false;
                                                                       if (each.IsAbout<NativePaymentState>())
                                                                           return false;
                                                                       return true;
                                                                   });


            // Commands built from this view act on the current user data object.
            builder.CommandsContext.Contents = new System.Collections.ArrayList{UI.userData};

            // Strategies are added before the view settings and before the details builder, which
            // is created as a child of this builder.
            InitializeStrategies();
            InitializeViewSettings();

            CreateDetailesBuilder();
        }

        /// <summary>
        /// Derives a details builder from the table builder for a blank Payment, then gives it its
        /// own descriptions manager and empty settings so it keeps none of the parent's filtering
        /// or strategies.
        /// </summary>
        private void CreateDetailesBuilder()
        {
            detailsBuilder = (ModelViewBuilder)builder.CreateChildForEntity(new Payment());
            detailsBuilder.DescriptionsManager = new DescriptionsManager();
            detailsBuilder.Descriptions.Clear();


            // Unlike the table builder, the details builder keeps the full default description
            // set.
            detailsBuilder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
            detailsBuilder.Settings = new BuildSettings();

            // Point, status, error and the native status and error are shown as simple reference
            // previews rather than as nested views.
            detailsBuilder.Settings.AddStrategy(new SimpleReferencePreviewBuildStrategy {Description = PaymentAspects.Point});
            detailsBuilder.Settings.AddStrategy(new SimpleReferencePreviewBuildStrategy { Description = PaymentAspects.Status });
            detailsBuilder.Settings.AddStrategy(new SimpleReferencePreviewBuildStrategy { Description = PaymentAspects.Error });
            detailsBuilder.Settings.AddStrategy(new SimpleReferencePreviewBuildStrategy { Description = PaymentAspects.NativeStatus });
            detailsBuilder.Settings.AddStrategy(new SimpleReferencePreviewBuildStrategy { Description = PaymentAspects.NativeError });
        }

        /// <summary>
        /// Hooks table navigation to the details pane and action buttons, and sets the background
        /// colour of each payment row.
        /// </summary>
        private void InitializeViewSettings()
        {
            builder.Settings.AddSettingsFor<UserData>(
                UserDataAspects.Payments,
                (c, m) =>
                    {
                        c.NavigateBy(o =>
                        {
                                         // Runs on each navigation; a null object clears the
                                         // details and disables every action button.
                                         selected = (Payment) o;

                                         paymentDetailesContainer.Reset();
                                         if(selected != null)
                                         {
                                             // The native state command runs first, before the
                                             // details model is replaced and the details view
                                             // rebuilt for this payment.
                                             LoadPaymentState();
                                             detailsBuilder.Context.Model.Value = o;
                                             detailsBuilder.BuildViewOn(paymentDetailesContainer);
                                         }

                                         SelectionChanged();
                                     });
                        
                        // Keeps the table view built for the payments collection; UpdateTable, the
                        // context menu and the submit handler use it.
                        tableView = (WFTable) c.GetView();
                    }
                );

            // The checks are not exclusive, so the last match wins, in order wait, accepted or
            // error, fatal, success, handbill, cancelled, resurrected, needs submit. For example,
            // a payment that is fatal and also needs submit ends up with submitColor; if nothing
            // matches, the colour is left unchanged.
            builder.Settings.AddSettingsFor<Payment>(
                PaymentAspects.IsNotOriginal,
                (c, payment) =>
                    {
                        if (payment.IsWait())
                            c.ViewContainer.BackColor = waitColor;
                        if (payment.HasError() || payment.IsAccepted())
                            c.ViewContainer.BackColor = acceptedColor;
                        if (payment.IsFatal())
                            c.ViewContainer.BackColor = fatalColor;
                        if (payment.IsSuccessful())
                            c.ViewContainer.BackColor = successColor;
                        if (payment.IsHandbilled())
                            c.ViewContainer.BackColor = handbillColor;
                        if (payment.IsCancelled())
                            c.ViewContainer.BackColor = cancelledColor;
                        if (payment.IsResurrect())
                            c.ViewContainer.BackColor = resurrectColor;
                        if (payment.NeedsSubmit())
                            c.ViewContainer.BackColor = submitColor;

                    }
                );
        }

        /// <summary>
        /// Runs the native state command for the selected payment synchronously inside
        /// UI.DoInProgress, which handles the progress display and any failure.
        /// </summary>
        private void LoadPaymentState()
        {
            UI.DoInProgress(
                () =>
                    {
                        var loadStateCommand = new LoadPaymentNativeStateCommand
                                                    {
                                                        Payment = selected
                                                    };
                        CommandsManager.Default.ExecuteCommand(loadStateCommand);
                    });
        }

        /// <summary>
        /// Builds user data inline, the payments collection with its preferred details strategy,
        /// and four payment references as simple previews; statistics are built as a single item
        /// into statisticsContainer.
        /// </summary>
        private void InitializeStrategies()
        {
            builder.Settings.AddStrategy(new InlineBuildStrategy
                                         {
                                             Description = BusinessModelAspects.UserData
                                         });

            builder.Settings.AddStrategy(UserDataAspects.Payments.PreferredDetailsBuildStrategy());

            builder.Settings.AddStrategy(new SimpleReferencePreviewBuildStrategy {Description = PaymentAspects.Provider});
            builder.Settings.AddStrategy(new SimpleReferencePreviewBuildStrategy { Description = PaymentAspects.Processing });
            builder.Settings.AddStrategy(new SimpleReferencePreviewBuildStrategy { Description = PaymentAspects.Status });
            builder.Settings.AddStrategy(new SimpleReferencePreviewBuildStrategy { Description = PaymentAspects.Creator });

            builder.Settings.AddStrategy(new SingleItemBuildStrategy
                                         {
                                             Description = UserDataAspects.PaymentStatistics,
                                             DefinitionBuildContainer = statisticsContainer,
                                             ItemStrategy = UserDataAspects.PaymentStatistics.DefaultBuildStrategy()
                                         });
        }

        /// <summary>
        /// Builds the table once, then lays the placeholder over it and attaches the context menu
        /// and cell focus tracking. It relies on tableView having been assigned by the Payments
        /// settings callback once the build call returns. On BuildFailed, firstTime stays true, so
        /// a later call tries again.
        /// </summary>
        public void UpdateIfFirstTime()
        {
               // Every call after the first successful build returns here.
               if (this.firstTime == false) return;
               try
               {
                    tableContainer.Reset();
                    builder.BuildViewInBackgroundOn(tableContainer);
                    this.tableView.GetTable().Controls.Add(setupFilterGag);
                    this.tableView.GetTable().ContextMenuStrip = contextMenuStrip1;
                    this.tableView.GetTable().CellGotFocus += dataTable_CellGotFocus;
                    setupFilterGag.BringToFront();
                    this.firstTime = false;
               }
               catch (BuildFailed)
               {
               }
        }

        /// <summary>
        /// Runs the load command inside an activity view on the table container, locked on this
        /// control so two loads cannot overlap.
        /// </summary>
        public void RunUpdate()
        {
               lock (this)
               {
                    Action updateAction = () =>
                                              {
                                                  CommandsManager.Default.ExecuteCommand(loadCommand);
                                              };

                    IActivityView activityView;

                    // Before the first build the activity is shown; later reloads use the silent
                    // activity view.
                    if (firstTime)
                    {
                        activityView = tableContainer.CreateActivityViewOn(updateAction);
                    }
                    else
                    {
                        activityView = tableContainer.CreateSilentActivityViewOn(updateAction);
                    }

                    activityView.Run();

                    // A failed load shows its message but does not stop the first-time rebuild
                    // below.
                    if (activityView.ActivityFailure != null)
                    {
                        tableContainer.ShowUserMessageWithSubmit(activityView.ActivityFailure.Message);
                    }

                    // Builds the table when it has not yet been built; after UpdateIfFirstTime has
                    // succeeded, firstTime is false and this block is skipped.
                    if (firstTime)
                    {
                        try
                        {
                            tableContainer.Reset();
                            builder.BuildViewInBackgroundOn(tableContainer);
                            firstTime = false;
                        }
                        catch (BuildFailed)
                        {
                        }
                    }
               }
        }

        /// <summary>
        /// Clears all three filter id lists and shows their placeholder texts; setting the provider
        /// and status restrictions to null removes them from extraFilter.
        /// </summary>
        public void ResetFilters()
        {
            SetFilteredTerminals(new int[0], Translator.Get(Resources.EmptyTerminalFilterText));
            SetFilteredOperators(new int[0], Translator.Get(Resources.EmptyOperatorFilterText));
            SetFilteredStatuses(new int[0], Translator.Get("Выберите"));
            extraFilter.Providers = null;
            extraFilter.Statuses = null;
        }

        /// <summary>
        /// Removes the re-run overlay added by resurrectPaymentButton_Click, showing the table
        /// again.
        /// </summary>
        private void resurrectPaymentView_Exit(object sender, EventArgs e)
        {
            bottomMostPanel.Controls.Remove(paymentResurrectionView);
        }


        /// <summary>
        /// Stores the ids and box text only; the ids reach loadCommand when UpdateTable runs next.
        /// </summary>
        public void SetFilteredTerminals(int[] terminals, string boxText)
        {
            filteredTerminals = terminals;
            terminalFilterTextBox.Text = boxText;
        }


        /// <summary>
        /// Stores the ids and box text only; extraFilter is not changed here.
        /// </summary>
        public void SetFilteredOperators(int[] operators, string boxText)
        {
            filteredOperators = operators;
            providerFilterTextBox.Text = boxText;
        }


        /// <summary>
        /// Stores the ids and box text only; extraFilter is not changed here.
        /// </summary>
        public void SetFilteredStatuses(int[] statuses, string boxText)
        {
            filteredStatuses = statuses;
            statusFilterTextBox.Text = boxText;
        }


        /// <summary>
        /// Loads only when at least one terminal is set. For example, with terminals {5, 7} it
        /// removes the placeholder, sets PointIds to them and runs RunUpdate; with null or an empty
        /// array it puts the placeholder back on top, provided the table exists.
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

        private void goFilterButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// Enables each action from the permission flag and the selected payment's state; with no
        /// selection every action is off.
        /// </summary>
        private void SelectionChanged()
        {
            if (selected == null)
            {
                resurrectPaymentButton.Enabled = false;
                massResurrectButton.Enabled = false;
                handbillButton.Enabled = false;
                cancelPaymentButton.Enabled = false;
                submitPaymentButton.Enabled = false;

                return;
            }

            // Both re-run modes need a fatal payment.
            resurrectPaymentButton.Enabled = RemoteServiceProvider.AllowCancelPayments && selected.IsFatal();
            massResurrectButton.Enabled = RemoteServiceProvider.AllowCancelPayments && selected.IsFatal();
            // Manual billing is allowed for a payment that is neither successful nor resurrected,
            // or for one that needs submit.
            handbillButton.Enabled = RemoteServiceProvider.AllowCancelPayments &&
                                     ((!selected.IsSuccessful() && !selected.IsResurrect()) ||
                                      selected.NeedsSubmit());
            // Manual cancel is allowed for waiting, fatal or needs-submit payments.
            cancelPaymentButton.Enabled = RemoteServiceProvider.AllowCancelPayments &&
                                     (selected.IsWait() || selected.IsFatal() || selected.NeedsSubmit());

            submitPaymentButton.Enabled = RemoteServiceProvider.AllowCancelPayments &&
                                          selected.NeedsSubmit();
        }

        #region [...] Table Export [...]

        /// <summary>
        /// Joins cell text, or the cell data when the text is null, with the delimiter after every
        /// cell, including the last, and ends each row with CRLF. For example, one row of cells "A"
        /// and "B" with ";" gives "A;B;\r\n"; no rows give an empty string.
        /// </summary>
        internal static string getSelectedText(Row[] rows, string delimiter)
        {
            StringBuilder builder = new StringBuilder();

            foreach (Row row in rows)
            {
                foreach (Cell cell in row.Cells)
                {
                    builder.Append(cell.Text ?? cell.Data).Append(delimiter);
                }
                builder.Append("\r\n");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Enables copy and export of the selection only when rows are selected, the all-rows items
        /// only when the model has rows, and copy-cell when there are rows and a focused cell text
        /// that is not empty.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool haveSelection = tableView.GetTable().SelectedItems.Length > 0;
            bool empty=tableView.GetTable().TableModel.Rows.Count==0;

            copyToolStripMenuItem.Enabled = haveSelection;
            copyAllToolStripMenuItem.Enabled = !empty;
            copyCellToolStripMenuItem.Enabled = lastFocusCell != "" && !empty;
            exportToolStripMenuItem.Enabled = haveSelection;
            exportAllToolStripMenuItem.Enabled = !empty;
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(getSelectedText(tableView.GetTable().SelectedItems, ";"));
        }

        /// <summary>
        /// Clipboard errors are swallowed, so a failed copy does nothing.
        /// </summary>
        private void copyCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if(lastFocusCell != "")
                    Clipboard.SetText(lastFocusCell);
            }
            catch { }
        }

        /// <summary>
        /// Copies every row in the table model whatever is selected, separated by semicolons.
        /// </summary>
        private void copyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Row[] rows = new Row[tableView.GetTable().TableModel.Rows.Count];

            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = tableView.GetTable().TableModel.Rows[i];
            }
            Clipboard.SetText(getSelectedText(rows, ";"));
        }

        /// <summary>
        /// Writes a tab-separated header line and then the selected rows as tab-separated text to
        /// the chosen file in code page 1251; any error, the dialog's included, is shown with the
        /// full exception text.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Exel book|*.xls";
                dlg.FileName = "Payments" + DateTime.Now.ToString(" yyyy-MM-dd");
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string Header = "";
                    foreach (Column col in tableView.GetTable().ColumnModel.Columns)
                    {
                        Header += col.Text + "\t";
                    }
                    System.IO.File.WriteAllText(dlg.FileName,
                                                Header + "\r\n" + getSelectedText(tableView.GetTable().SelectedItems, "\t"),
                                                Encoding.GetEncoding(1251));
                }
            }
            catch(Exception ex)
            {
                MultilingualManager.ShowMessage(ex.ToString(), "Ошибка");
            }
        }

        /// <summary>
        /// Same as the selection export but writes every row of the table model.
        /// </summary>
        private void exportAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Exel book|*.xls";
                dlg.FileName = "Payments" + DateTime.Now.ToString(" yyyy-MM-dd");

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Row[] rows = new Row[tableView.GetTable().TableModel.Rows.Count];
                    for (int i = 0; i < rows.Length; i++)
                        rows[i] = tableView.GetTable().TableModel.Rows[i];

                    string Header = "";
                    foreach (Column col in tableView.GetTable().ColumnModel.Columns)
                    {
                        Header += col.Text + "\t";
                    }
                    System.IO.File.WriteAllText(dlg.FileName, Header + "\r\n" +
                                                getSelectedText(rows, "\t"),
                                                Encoding.GetEncoding(1251));
                }
            }
            catch (Exception ex)
            {
                MultilingualManager.ShowMessage(ex.ToString(), "Ошибка");
            }
        }
        
        /// <summary>
        /// Keeps the focused cell's text, or its data as a string when the text is null, for the
        /// copy-cell item.
        /// </summary>
        private void dataTable_CellGotFocus(object sender, CellFocusEventArgs e)
        {
            lastFocusCell = e.Cell.Text ?? Convert.ToString(e.Cell.Data);
        }

        #endregion

        /// <summary>
        /// Only updates the load window; the table reloads on the next go click.
        /// </summary>
        private void dateFromFilterBox_ValueChanged(object sender, EventArgs e)
        {
            loadCommand.StartPeriod = dateFromFilterBox.Value;
        }

        private void dateToFilterBox_ValueChanged(object sender, EventArgs e)
        {
            loadCommand.EndPeriod = dateToFilterBox.Value;
        }

        /// <summary>
        /// Shows the selected payment in the re-run view and lays that view over the whole tab
        /// until it raises ExitRequested.
        /// </summary>
        private void resurrectPaymentButton_Click(object sender, EventArgs e)
        {
            if (selected == null)
                return;

            paymentResurrectionView.ShowOriginPayment(selected);
 
            bottomMostPanel.Controls.Add(paymentResurrectionView);
            paymentResurrectionView.BringToFront();
        }

        /// <summary>
        /// After confirmation, sends a re-run with the same parameters, keyed by the user login and
        /// the selected payment's point id and creation session.
        /// </summary>
        private void massResurrectButton_Click(object sender, EventArgs e)
        {
            if (selected == null)
                return;

            if (!tableContainer.ShowUserMessageWithSubmit(
                    "Вы действительно хотите перепровести платежи, не меняя их параметров?"))
                return;

            UI.DoInProgress(
                () =>
                    {
                        var resurrectCommand = new ResurrectPaymentWithSameParamsCommand
                                                    {
                                                        UserLogin = RemoteServiceProvider.UserLogin,
                                                        PointId = selected.Point.Id,
                                                        PaymentSession = selected.CreationSession
                                                    };

                        CommandsManager.Default.ExecuteCommand(resurrectCommand);
                    });
        }

        /// <summary>
        /// After the confirmation dialog, marks payments as manually billed, keyed by the user
        /// login and the selected payment's point id and creation session.
        /// </summary>
        private void handBillingButton_Click(object sender, EventArgs e)
        {
            if (selected == null)
                return;

            if (!tableContainer.ShowUserMessageWithSubmit("Подтвердите ручное проведение платежей", 
                "После подтверждения операции выбранные непроведенные платежи\r\nбудут помечены как проведенные вручную. \r\nОтмена невозможна.\r\n\r\nХотите продолжить?"))
                return;

            UI.DoInProgress(
                () =>
                    {
                        var resurrectCommand = new HandbillPaymentCommand
                                                   {
                                                       UserLogin = RemoteServiceProvider.UserLogin,
                                                       PointId = selected.Point.Id,
                                                       PaymentSession = selected.CreationSession
                                                   };


                        CommandsManager.Default.ExecuteCommand(resurrectCommand);
                    });
        }

        /// <summary>
        /// Opens a point picker scoped to the subdealer; if the dialog returns false, nothing
        /// changes.
        /// </summary>
        private void selectTerminalsFilterButton_Click_1(object sender, EventArgs e)
        {
            PointsFilter filter = new PointsFilter {
                DealerId = RemoteServiceProvider.SubdealerID
            };

            bool isAllTerminals;
            string[] selectedText;
            bool result = DictionaryForm.RequestUserSelection("Выберите точки", filter, out isAllTerminals, out selectedText);

            if (!result)
                return;

            // The dialog's items become the terminal filter even if they are null, in which case
            // UpdateTable treats it as no terminals.
            filteredTerminals = filter.Items;

            // The box reads "all" when the user chose all, otherwise the joined names of the
            // chosen points, otherwise the empty-filter text.
            if (isAllTerminals)
                terminalFilterTextBox.Text = Translator.Get(Resources.AllTerminalFilterText);
            else if(filter.Items != null && filter.Items.Length > 0)
                terminalFilterTextBox.Text = string.Join(", ", selectedText);
            else
                terminalFilterTextBox.Text = Translator.Get(Resources.EmptyTerminalFilterText);
        }

        /// <summary>
        /// The dialog updates filteredOperators and the box text through ref; choosing all clears
        /// the provider restriction instead of listing every id.
        /// </summary>
        private void selectProvidersFilterButton_Click(object sender, EventArgs e)
        {
            bool isAll;
            DictionaryForm.RequestUserSelection("Выберите провайдера", providerFilterTextBox,
                                                ref filteredOperators, typeof (Provider),
                                                "Id", "Name", out isAll);

            if (isAll) extraFilter.Providers = null;
            else extraFilter.Providers = filteredOperators;
        }

        /// <summary>
        /// Same pattern as the provider filter, for payment statuses.
        /// </summary>
        private void selectStatusFilterButton_Click(object sender, EventArgs e)
        {
            bool isAll;
            DictionaryForm.RequestUserSelection("Выберите статус платежа", statusFilterTextBox,
                                                ref filteredStatuses, typeof (PaymentStatus),
                                                "Id", "Name", out isAll);

            if (isAll) extraFilter.Statuses = null;
            else extraFilter.Statuses = filteredStatuses;
        }

        /// <summary>
        /// Switches loadCommand between the two filter objects; each keeps its own values, so
        /// switching back restores the earlier provider and status choices.
        /// </summary>
        private void searchByParamsInput_CheckedChanged(object sender, EventArgs e)
        {
            accountSearchTextBox.Enabled = searchByParamsInput.Checked;

            if(searchByParamsInput.Checked)
                loadCommand.Filter = requisiteFilter;
            else
                loadCommand.Filter = extraFilter;
        }

        /// <summary>
        /// Updates the pattern on every keystroke; it takes effect at the next load, and only while
        /// the parameter search box is checked.
        /// </summary>
        private void accountSearchTextBox_TextChanged(object sender, EventArgs e)
        {
            requisiteFilter.Pattern = accountSearchTextBox.Text;
        }

        /// <summary>
        /// After the confirmation dialog, marks payments as manually cancelled, keyed by the user
        /// login and the selected payment's point id and creation session.
        /// </summary>
        private void cancelPaymentButton_Click(object sender, EventArgs e)
        {
            if (selected == null)
                return;

            if (!tableContainer.ShowUserMessageWithSubmit("Подтвердите отмену платежей",
                "После подтверждения операции выбранные платежи\r\nбудут помечены как отмененные вручную. Отмена невозможна.\r\n\r\nХотите продолжить?"))
                return;

            UI.DoInProgress(
                () =>
                    {
                        var resurrectCommand = new CancelPaymentCommand
                                                   {
                                                       UserLogin = RemoteServiceProvider.UserLogin,
                                                       PointId = selected.Point.Id,
                                                       PaymentSession = selected.CreationSession
                                                   };


                        CommandsManager.Default.ExecuteCommand(resurrectCommand);
                    });
        }

        /// <summary>
        /// Builds a payments report task for the subdealer and opens it for entry with only the
        /// start and end period fields, replacing mainContainer's field layout each time.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            Domain.Tasks.Task task = Task.ForPayments();
            task.DealerId = RemoteServiceProvider.SubdealerID;

            mainContainer.ItemsStructure = new OrderedItemsStructure(new []
                                                           {
                                                               new[]
                                                                   {
                                                                       TaskAspects.StartPeriod
                                                                   },
                                                               new[]
                                                                   {
                                                                       TaskAspects.EndPeriod
                                                                   }
                                                           });

            UI.AddNewEntity("Отправить отчет за период", task, mainContainer);
        }

        /// <summary>
        /// Runs the action in an activity view on mainContainer; returns false after showing the
        /// failure message, or true when it succeeded.
        /// </summary>
        public bool DoInProgress(Action action)
        {
            IActivityView activityView
                = mainContainer.CreateActivityViewOn(action);
            activityView.Run();

            if (activityView.ActivityFailure != null)
            {
                mainContainer.ShowUserMessageWithSubmit(activityView.ActivityFailure.Message);
                return false;
            }
            return true;
        }

        private void splitterButton_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel2Collapsed = !splitContainer1.Panel2Collapsed;
        }

        /// <summary>
        /// Sends only those payments in the table's current selection that still need submit; if
        /// none do, no command is sent.
        /// </summary>
        private void submitPaymentButton_Click(object sender, EventArgs e)
        {
            if (selected == null)
                return;

            if(!tableContainer.ShowUserMessageWithSubmit("Подтвердить проведение платежей"))
                return;

            List<Payment> payments = tableView.Selection.ConvertAll(each => (Payment)each.GetModel()).
                FindAll(each => each.NeedsSubmit());

            if (payments.Count == 0) return;

            UI.DoInProgress(
                () =>
                    {
                        var resurrectCommand = new SubmitPaymentsCommand
                        {
                            UserLogin = RemoteServiceProvider.UserLogin,
                            Payments = payments,
                        };


                        CommandsManager.Default.ExecuteCommand(resurrectCommand);
                    });
        }
    }
}
