/*
 * Hosts the client's main window: a strip of check buttons in viewModeCheckSet chooses which tab
 * control fills Panel2 of viewModeSplitContainer, and a separate preferences button opens a menu
 * of preferences views. Every tab and preferences view is created once in the constructor and
 * afterwards only swapped in and out of Panel2, so each keeps its filters and data between visits.
 * Other code reaches the form through Program.mainForm and UI events that call the SwitchTo
 * methods. Those methods check a RemoteServiceProvider right, set filters, check a button so that
 * CheckedButtonChanged installs the tab, and then reload it. currentPreferencesTab and
 * ClosingRequested tie an open preferences view to closing, so unsaved changes are asked about
 * before the exit confirmation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Normeno.PriroNia.MonitoringClientControls;
using System.Runtime.InteropServices;
using ComponentFactory.Krypton.Toolkit;
using Normeno.PriroNia.MonitoringClientRemoting;
using Domain;
using MultilingualSupport;
using Normeno.PriroNia.MonitoringClientControls.PreferencesControls;
using Normeno.PriroNia.MonitoringClientReds.Dialogs;
using Action = Normeno.PriroNia.MonitoringClientRemoting.Action;


namespace Normeno.PriroNia.MonitoringClientReds
{
    /// <summary>
    /// Главная форма программы клиента
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Header group width as recorded in MainForm_Shown.
        /// </summary>
        private int viewModeHeaderGroupWidth;
        /// <summary>
        /// Created with UpdatePeriodMinutes from application settings. SwitchToTerminals and
        /// SwitchToSubdealerTerminals set which subdealer's terminals it lists before each reload.
        /// </summary>
        private TerminalsMonitoringTab terminalsMonitoringTab;

        /// <summary>
        /// Both SwitchToPaymentsView overloads write its date filter boxes directly before they
        /// reload it.
        /// </summary>
        private PaymentsViewTab paymentsViewTab;

        /// <summary>
        /// Its PaymentsViewRequested event is wired to SwitchToPaymentsView in the constructor.
        /// </summary>
        private IncassationsViewTab incassationsViewTab;

        /// <summary>
        /// SwitchToAccounts sets its SubdealerID before checking its button, so the first load
        /// already uses that ID.
        /// </summary>
        private AccountsManagementTab accountsManagementTab;

        /// <summary>
        /// Its PointsRequested and UsersRequested events open the terminals and accounts tabs
        /// filtered to a chosen subdealer.
        /// </summary>
        private SubdealersManagementTab subdealersManagementTab;

        /// <summary>
        /// Every preferences view. Keeps the same instances as the individual fields.
        /// </summary>
        private List<PreferencesView> preferencesTabs;

        /// <summary>
        /// The preferences view now in Panel2, or null while a main tab is shown.
        /// SwitchToPreferences sets it, the check-set handler clears it, and MainForm_Closing and
        /// UpdateCurrentTab read it.
        /// </summary>
        private PreferencesView currentPreferencesTab;

        /// <summary>
        /// Opened from gatewayPreferencesMenuItem, which is shown only to the main subdealer or a
        /// super admin who also has AllowSetGateProfiles.
        /// </summary>
        private GatewayPreferencesView gatewayPreferencesTab;

        /// <summary>
        /// Opened from pointPreferencesMenuItem, whose visibility preferencesMenu_Opening never
        /// changes.
        /// </summary>
        private PointPreferencesView pointPreferencestab;

        private ComissionPreferencesView comissionPreferencesTab;

        /// <summary>
        /// Its menu item is shown only with AllowManageDealerRewards.
        /// </summary>
        private RewardPreferencesView rewardPreferencesTab;

        /// <summary>
        /// Its menu item is hidden in the designer, and preferencesMenu_Opening never makes it
        /// visible.
        /// </summary>
        private ChequePreferencesView chequePreferencesTab;

        private FinanceReportsView financeReportsTab;

        /// <summary>
        /// Loaded the first time its tab is shown, and reloaded through UpdateData on F5 or the
        /// refresh button.
        /// </summary>
        private UserMessagesView newsViewTab;

        /// <summary>
        /// SwitchToLogsView sets its Point before showing it.
        /// </summary>
        private LogsManagementTab logsTab;

        /// <summary>
        /// SwitchToCommandsView fills its date boxes, its ConfirmedOnly flag and its terminal
        /// filter.
        /// </summary>
        private CommandsManagementTab commandsTab;

        private CabUsersManagementTab cabUsersManagementTab;

        /// <summary>
        /// Shown by manageNoticeButton, whose visibility follows CanViewNotify.
        /// </summary>
        private NoticeManagementTab noticeManagementTab;

        /// <summary>
        /// Set to true only at the end of the constructor. Volatile because other threads may read
        /// it.
        /// </summary>
        public volatile bool switchToAnyTabsFlag;

        /// <summary>
        /// When true, the form closes with no confirmation and no unsaved-changes prompt.
        /// </summary>
        public static bool SilentExit;

        private String navigationText;

        /// <summary>
        /// The last control placed in Panel2 by any switch method.
        /// </summary>
        private Control oldTab;

        /// <summary>
        /// True while an exit is pending or accepted. See MainForm_Closing.
        /// </summary>
        public bool ClosingRequested;

        /// <summary>
        /// Like the task, ads, ad-profile and processing views below, this view is reached only
        /// from a menu item that preferencesMenu_Opening shows to super admins alone.
        /// </summary>
        private ProviderPreferences providerPreferencesTab;

        private TaskPreferences taskPreferencesTab;

        private AdsPreferences adsPreferencesTab;

        private AdProfilePreferencesView adProfilePreferencesTab;

        private ProcessingsPreferences processingPreferencesTab;

        /// <summary>
        /// Loaded the first time it is shown, and refreshed with RunUpdate.
        /// </summary>
        private TasksView tasksViewTab;

        /// <summary>
        /// Owns the designer components, such as the menus, timers and check set; Dispose frees
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel1 holds the fixed 35-pixel button strip. Panel2 holds whichever tab or preferences
        /// view is current.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer viewModeSplitContainer;
        public ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup viewModeHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel viewModePanel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton terminalMonitoringButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewPaymentsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewLogsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewGraphicsButton;
        /// <summary>
        /// Groups the main tab buttons so that at most one is checked. Its CheckedButtonChanged
        /// event is what swaps tabs into Panel2.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet viewModeCheckSet;
        private System.Windows.Forms.TableLayoutPanel viewTableLayoutPanel;
        /// <summary>
        /// Its Tick handler flashes the window once and then disables the timer.
        /// </summary>
        private System.Windows.Forms.Timer wakeUpTimer;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton manageAccountsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton preferencesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton manageSubdealersButton;
        private System.Windows.Forms.Timer normenoInformationTimer;
        private System.Windows.Forms.Timer updateAllTablesTimer;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewCommandsButton;
        /// <summary>
        /// Shown only if the form is maximized when the constructor runs. Clicking it restores the
        /// window.
        /// </summary>
        private System.Windows.Forms.Button minimizeButton;
        /// <summary>
        /// Shared by the tab buttons and updateButton. Its single item stores the right-clicked
        /// control's text as the default tab.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip tabsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem saveDefaultTabMenuItem;
        public ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup prototypeHeaderGroup;
        public ComponentFactory.Krypton.Toolkit.KryptonCheckButton prototypeCheckButton;
        private System.Windows.Forms.ContextMenuStrip preferencesMenu;
        private System.Windows.Forms.ToolStripMenuItem gatewayPreferencesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfacePreferencesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pointPreferencesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comissionPreferencesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chequePreferencesMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewIncassationsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewFinanceReportsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton helpButton;
        private System.Windows.Forms.ContextMenuStrip helpMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rewardPreferencesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem providerPreferencesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adsPreferencesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adProfilePreferencesMenuItem;
        private System.Windows.Forms.TableLayoutPanel mainTablePanel;
        public System.Windows.Forms.StatusStrip statusStrip;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton newsButton;
        public System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem processingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewTasksButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton updateButton;
        private System.Windows.Forms.ToolStripMenuItem taskPreferencesMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton manageNoticeButton;


        /// <summary>
        /// Initializes the view and docks it to fill Panel2 before it is first shown.
        /// </summary>
        private void AddNewTab(PreferencesView viewTab)
        {
            viewTab.Initialize();
            // SwitchToPreferences adds views to Panel2 without setting Dock, so this Fill is what
            // makes a preferences view fill the panel.
            viewTab.Dock = DockStyle.Fill;            
        }

        /// <summary>
        /// Runs the action on the UI thread. The cast to Delegate makes the call bind to
        /// Control.Invoke; without it, overload resolution picks this same Invoke(Action) again and
        /// recurses forever. Action here is the remoting Action type, not System.Action.
        /// </summary>
        public void Invoke(Action action)
        {
            if (InvokeRequired)
            {
                // Control.Invoke blocks the caller until the action has run on the UI thread, so a
                // switch requested from a worker thread has finished when this returns.
                Invoke((Delegate)action);

            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public MainForm()
        {
            // Assigned before anything else, so code that goes through Program.mainForm finds this
            // instance even while construction is still running.
            Program.mainForm = this;

            NMagritte.WForms.WFButtonView.Painter = InterfaceSettings.Default;

            // InitializeComponent checks terminalMonitoringButton before it attaches
            // CheckedButtonChanged. No tab swap runs at this point, which matters because every
            // tab field below is still null.
            InitializeComponent();

            UI.StatusStrip = statusStrip;

            // Evaluated once, after InitializeComponent has set the window to Maximized.
            minimizeButton.Visible = WindowState == FormWindowState.Maximized;

            InterfaceSettings.PaintHeaderGroup(viewModeHeaderGroup);

            KeyPreview = true;
            // KeyPreview lets the form see F5 before the focused child control does.
            KeyDown += precessKeyDown;
            //создание отображения вкладок
            terminalsMonitoringTab = new TerminalsMonitoringTab()
            {
                UpdatePeriodMinutes = Program.AppSettings.TerminalsUpdateMinutes
            };
            paymentsViewTab = new PaymentsViewTab();
            incassationsViewTab = new IncassationsViewTab();
            accountsManagementTab = new AccountsManagementTab();
            cabUsersManagementTab = new CabUsersManagementTab();
            noticeManagementTab = new NoticeManagementTab();
            
            subdealersManagementTab = new SubdealersManagementTab();

            // The method group binds to the SwitchToPaymentsView overload whose parameters match
            // this event's delegate type.
            incassationsViewTab.PaymentsViewRequested += this.SwitchToPaymentsView;
            // These UI events route requests from other controls to the switch methods. The switch
            // methods that wrap their work in Invoke can be reached from a worker thread.
            UI.PaymentsViewRequested += this.SwitchToPaymentsView;
            UI.IncassationsViewRequested += SwitchToIncassationsView;
            UI.LogsViewRequested += SwitchToLogsView;
            UI.CommandsViewRequested += SwitchToConfirmedCommandsView;
            UI.UnconfirmedCommandsViewRequested += SwitchToUnconfirmedCommandsView;
            UI.ProfileEditorRequested += OpenProfileEditor;

           
            // A subdealer's terminals and users open filtered by that subdealer's ID:
            // PointsRequested reaches SwitchToSubdealerTerminals, and UsersRequested reaches
            // SwitchToAccounts.
            subdealersManagementTab.PointsRequested += this.SwitchToSubdealerTerminals;
            subdealersManagementTab.UsersRequested += this.SwitchToAccounts;

            // Each view is stored both in its own field and in this list. The list drives
            // Initialize, CloseAppRequested wiring and RefreshColors.
            preferencesTabs = new List<PreferencesView>(
                    new PreferencesView[] { 
                        gatewayPreferencesTab = new GatewayPreferencesView(), 
                        pointPreferencestab = new PointPreferencesView(), 
                        comissionPreferencesTab = new ComissionPreferencesView(),
                        rewardPreferencesTab = new RewardPreferencesView(),
                        chequePreferencesTab = new ChequePreferencesView(),
                        providerPreferencesTab = new ProviderPreferences(),
                        taskPreferencesTab = new TaskPreferences(),
                        adsPreferencesTab = new AdsPreferences(),
                        adProfilePreferencesTab = new AdProfilePreferencesView(),
                        processingPreferencesTab = new ProcessingsPreferences()
                });
            
            preferencesTabs.ForEach((each) =>
            {
                // Initialize runs once per view, here at construction, and not each time the view
                // is opened.
                AddNewTab(each);
                // A preferences view can ask the application to close, but this only happens after
                // MainForm_Closing has deferred an exit and set ClosingRequested. Otherwise the
                // request is ignored.
                each.CloseAppRequested += () => { if (ClosingRequested) Close();};
            });

            
            

            // financeReportsTab and commandsTab get no Dock here. The check-set handler sets
            // DockStyle.Fill on whatever control it installs, so they still fill Panel2.
            financeReportsTab =  new FinanceReportsView();
            newsViewTab = new UserMessagesView();
            tasksViewTab = new TasksView();
            logsTab = new LogsManagementTab();
            commandsTab = new CommandsManagementTab();
            terminalsMonitoringTab.Dock = DockStyle.Fill;
            paymentsViewTab.Dock = DockStyle.Fill;
            incassationsViewTab.Dock = DockStyle.Fill;
            accountsManagementTab.Dock = DockStyle.Fill;
            subdealersManagementTab.Dock = DockStyle.Fill;
            cabUsersManagementTab.Dock = DockStyle.Fill;
            noticeManagementTab.Dock = DockStyle.Fill;

            logsTab.Dock = DockStyle.Fill;
            
            newsViewTab.Dock = DockStyle.Fill;
            tasksViewTab.Dock = DockStyle.Fill;

            // Set as the last step, after every tab field has been assigned.
            switchToAnyTabsFlag = true;
        }

        private void OpenProfileEditor(PaymentPoint point)
        {
            // UI.OpenProfileEditorFor runs on the UI thread through the Invoke overload above,
            // whichever thread raised ProfileEditorRequested.
            Invoke(() =>
            {
                UI.OpenProfileEditorFor(point);
            });
        }

        

        #region Методы

        /// <summary>
        /// Holds the text of the checked tab button or of the clicked preferences menu item.
        /// UpdateCaptionInfo appends it to the window caption.
        /// </summary>
        public String NavigationText {
            get {
                return navigationText;
            }
            set {
                navigationText = value;
                // Any change rebuilds the whole window caption, including the balance.
                UpdateCaptionInfo();
            }
        }

        public void UpdateCaptionInfo() {
            // Version, subdealer, user name and balance are read afresh on each call. A changed
            // balance shows only after something calls this method or sets NavigationText.
            string caption = SystemUpdater.PrintCurrentVersionString() + ": " + RemoteServiceProvider.SubdealerName + " - " + RemoteServiceProvider.UserName;
            // The balance part is added only when DealerBalance is non-null. Example: "<version>:
            // <subdealer> - <user> (Остаток на счете: 150): Платежи".
            if (RemoteServiceProvider.DealerBalance != null) caption += " (" + Translator.Get("Остаток на счете") + ": " + RemoteServiceProvider.DealerBalance + ")";


            Text = caption;
           // An empty or null NavigationText leaves the caption ending at the user name or the
           // balance.
           if (!String.IsNullOrEmpty(NavigationText)) Text = Text + ": " + NavigationText;
        }


        /// <summary>
        /// Repaints the button strip and the tabs listed here after interface colours change.
        /// cabUsersManagementTab and noticeManagementTab are refreshed through RefreshControls
        /// instead of RefreshColors.
        /// </summary>
        public void RefreshColors()
        {
            InterfaceSettings.FillPanel(viewTableLayoutPanel);
            InterfaceSettings.PaintHeaderGroup(viewModeHeaderGroup);
            terminalsMonitoringTab.RefreshColors();
            paymentsViewTab.RefreshColors();
            incassationsViewTab.RefreshColors();
            accountsManagementTab.RefreshColors();
            subdealersManagementTab.RefreshColors();
            cabUsersManagementTab.RefreshControls();
            noticeManagementTab.RefreshControls();
            preferencesTabs.ForEach((each) => {
                each.RefreshColors();
            });

            logsTab.RefreshColors();
            commandsTab.RefreshColors();
        }
        public void SwitchToAnyTab()
        {
            // The tab saved by "открывать по умолчанию" opens first when its button is offered
            // (terminals through SwitchToTerminals below). Otherwise the fallback order:
            // terminals, payments, incassations, accounts, then subdealers. The last branch is
            // taken whatever the rights, so some button is always checked before NavigationText
            // reads it.
            handleVisibility();
            // handleVisibility has already run, so the Visible test below follows the current
            // rights, and a hidden button is never picked as the saved tab.
            KryptonCheckButton saved = null;
            foreach (KryptonCheckButton each in viewModeCheckSet.CheckButtons)
                if (each.Visible && each.Text == InterfaceSettings.DefaultTabName && each != terminalMonitoringButton) saved = each;
            // Checking the saved button raises CheckedButtonChanged, and that handler installs the
            // tab and gives it its first load.
            if (saved != null)
                saved.Checked = true;
            else if (RemoteServiceProvider.AllowViewTerminals)
                SwitchToTerminals();
            else if(RemoteServiceProvider.AllowViewPayments || RemoteServiceProvider.AllowViewPreprocessing)
                SwitchToPaymentsView();
            else if (RemoteServiceProvider.AllowViewIncassations)
                SwitchToIncassationsView();
            else if(RemoteServiceProvider.AllowManageAccounts || RemoteServiceProvider.AllowViewUsers)
                SwitchToAccounts(0);
            else
                SwitchToSubdealers();

            NavigationText = viewModeCheckSet.CheckedButton.Text;
        }

        public void SwitchToLogsView(PaymentPoint point)
        {
            // Returns silently without the right, so callers get no feedback.
            if (!RemoteServiceProvider.AllowPerformTasks)
                return;
            Invoke(() =>
            {
                // Point is assigned before the swap, so the reload below uses it. viewLogsButton
                // is hidden by the designer but still belongs to viewModeCheckSet, so code can
                // check it.
                logsTab.Point = point;
                // Checking a button in viewModeCheckSet raises CheckedButtonChanged, and that
                // handler is what puts the tab into Panel2. The table is refreshed only after the
                // swap.
                viewLogsButton.Checked = true;
                logsTab.UpdateTable();
                // Buttons are re-shown or hidden from the current rights after every programmatic
                // switch.
                handleVisibility();
            });            
        }

        public void SwitchToCommandsView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo, bool confirmedOnly)
        {
            if (!RemoteServiceProvider.AllowPerformTasks)
                return;

            Invoke(() =>
            {
                // Truncated to midnight, so a dateTo of 14:20 becomes 00:00 of that day.
                commandsTab.dateFromFilterBox.Value = dateFrom.Date;
                commandsTab.dateToFilterBox.Value = dateTo.Date;
                // On the first visit, the check-set handler runs commandsTab.UpdateIfFirstTime
                // before SetFilteredTerminals. The explicit UpdateTable below is therefore what
                // applies the terminal filter.
                commandsTab.ConfirmedOnly = confirmedOnly;
                viewCommandsButton.Checked = true;
                commandsTab.SetFilteredTerminals(terminals, terminalName);
                commandsTab.UpdateTable();
                handleVisibility();
            });
        }

        /// <summary>
        /// Thin wrapper that fixes confirmedOnly, so that it matches the four-argument delegate
        /// used by UI.CommandsViewRequested; the unconfirmed variant below does the same for
        /// UnconfirmedCommandsViewRequested.
        /// </summary>
        public void SwitchToConfirmedCommandsView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo)
        {
            SwitchToCommandsView(terminals, terminalName, dateFrom, dateTo, true);
        }

        public void SwitchToUnconfirmedCommandsView(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo)
        {
            SwitchToCommandsView(terminals, terminalName, dateFrom, dateTo, false);
        }
        #region Работа с платежами
        public void SwitchToPaymentsView(int[] terminals, String terminalName, DateTime dateFrom, DateTime dateTo)
        {
            if (!RemoteServiceProvider.AllowViewPayments && !RemoteServiceProvider.AllowViewPreprocessing)
                return;
            // Marshalled to the UI thread like the other switches that take parameters. As with
            // the commands view, a first visit loads once through UpdateIfFirstTime before the
            // terminal filter is set.
            Invoke(() =>
            {
                // Unlike the incassation and command variants, the dates are used as passed, with
                // no truncation to midnight.
                paymentsViewTab.dateFromFilterBox.Value = dateFrom;
                paymentsViewTab.dateToFilterBox.Value = dateTo;
                viewPaymentsButton.Checked = true;
                // ResetFilters runs after the dates are written and before SetFilteredTerminals,
                // so the terminal filter passed in is the one left in place.
                paymentsViewTab.ResetFilters();
                paymentsViewTab.SetFilteredTerminals(terminals, terminalName);
                paymentsViewTab.UpdateTable();
                handleVisibility();
            });
           
        }

        public void SwitchToPaymentsView()
        {
            // Unlike the overload above, this runs directly without Invoke, so it must be called
            // on the UI thread.
            if (!RemoteServiceProvider.AllowViewPayments && !RemoteServiceProvider.AllowViewPreprocessing) return;
            viewPaymentsButton.Checked = true;
            // Filters are reset before the date widening below, which then starts from whatever
            // values the boxes hold.
            paymentsViewTab.ResetFilters();
            paymentsViewTab.dateFromFilterBox.Value = paymentsViewTab.dateFromFilterBox.Value.Date;
            // Widens the range to whole days. A "to" value of 14:20 becomes 23:59:59.999 of the
            // same day, and the "from" value drops to 00:00, so the whole last day is included.
            paymentsViewTab.dateToFilterBox.Value = paymentsViewTab.dateToFilterBox.Value.Date + TimeSpan.FromDays(1) - TimeSpan.FromMilliseconds(1);
            paymentsViewTab.UpdateTable();
            handleVisibility();
        }

        #endregion

        #region Работа с инкассациями

        public void SwitchToIncassationsView(int[] terminals, String terminalName, DateTime dateFrom, DateTime dateTo)
        {
            if (!RemoteServiceProvider.AllowViewIncassations)
                return;
            Invoke(() =>
            {
                // Both ends are cut to midnight, as in the commands view. For example, dateFrom
                // 08:30 and dateTo 17:00 on the same day both become 00:00 of that day.
                incassationsViewTab.dateFromFilterBox.Value = dateFrom.Date;
                incassationsViewTab.dateToFilterBox.Value = dateTo.Date;
                viewIncassationsButton.Checked = true;
                incassationsViewTab.SetFilteredTerminals(terminals, terminalName);
                incassationsViewTab.UpdateTable();
                handleVisibility();
            });
        }

        public void SwitchToIncassationsView() {
            // Runs without Invoke, so it must be called on the UI thread.
            if (!RemoteServiceProvider.AllowViewIncassations)
                return;
            viewIncassationsButton.Checked = true;
            // An empty terminal array, paired with the translated empty-filter label, replaces any
            // terminal filter left from an earlier call.
            incassationsViewTab.SetFilteredTerminals(new int[0], Translator.Get(MonitoringClientControls.Properties.Resources.EmptyTerminalFilterText));
            incassationsViewTab.UpdateTable();
            handleVisibility();
        }

        /// <summary>
        /// переключиться на вкладку учетных записей
        /// </summary>
        public void SwitchToAccounts(int subdealerID)
        {
            // Set before Checked because checking the button runs the check-set handler, which may
            // load the tab at once through UpdateIfFirstTime; the table is then reloaded, so an
            // agent's users replace a list loaded before. SwitchToAnyTab passes 0.
            accountsManagementTab.SubdealerID = subdealerID;
            manageAccountsButton.Checked = true;
            accountsManagementTab.UpdateTable();

            // No right is checked in this method. SwitchToAnyTab tests AllowManageAccounts or
            // AllowViewUsers before calling it, while subdealersManagementTab.UsersRequested calls
            // it directly.
            handleVisibility();
        }

        /// <summary>
        /// переключиться на вкладку субдилеров
        /// </summary>
        public void SwitchToSubdealers()
        {
            // No right is checked here either. SwitchToAnyTab reaches this method as its last
            // branch, whatever the rights.
            manageSubdealersButton.Checked = true;            
            handleVisibility();
        }

        public void UpdateAccountsTab()
        {
            // Reloads the accounts table in place, without switching tabs or changing SubdealerID.
            accountsManagementTab.UpdateTable();
        }


        /// <summary>
        /// Reads and writes the static lock that GetSubdealer takes.
        /// </summary>
        public object SubdealerTreeLock
        {
            get
            {
                return SubdealersManagementTab.updateLock;
            }
            set
            {
                // After a replacement, later locks in GetSubdealer use the new object. A thread
                // already holding the old object is not excluded by the new one.
                SubdealersManagementTab.updateLock = value;
            }
        }

        

        public Dealer GetSubdealer(int subdealerID) {
            // Uses the same static lock object that SubdealerTreeLock exposes. Any exception from
            // UI.GetDealer yields null, so callers must handle null.
            lock (SubdealersManagementTab.updateLock) {
                try {
                    return UI.GetDealer(subdealerID);
                }
                catch {
                    return null;
                }
            }
        }
       
        #endregion

        /// <summary>
        /// переключиться на просмотр терминалов
        /// </summary>
        public void SwitchToTerminals()
        {
            if (!RemoteServiceProvider.AllowViewTerminals)
                return;
            // Setting CheckedButton to the button that is already checked raises no change event.
            // Clearing and re-adding the tab here makes sure the terminals view is shown either
            // way.
            Control control = null;
            control = terminalsMonitoringTab;
            // When another tab is checked, this raises CheckedButtonChanged, and the handler
            // installs the terminals tab first. The Clear and Add below then repeat that step.
            viewModeCheckSet.CheckedButton = terminalMonitoringButton;
            viewModeSplitContainer.Panel2.Controls.Clear();
            viewModeSplitContainer.Panel2.Controls.Add(control);
            oldTab = control;
            // Plain switching always shows the logged-in dealer's own terminals.
            // SwitchToSubdealerTerminals uses the requested subdealer instead.
            terminalsMonitoringTab.SetSubdealerID(RemoteServiceProvider.SubdealerID);
            terminalsMonitoringTab.UpdateTable();
            handleVisibility();
        }

        /// <summary>
        /// переключиться на вкладку настроек
        /// </summary>
        public void SwitchToPreferences(PreferencesView viewTab)
        {
            // Only switching to a different preferences view prompts about unsaved changes.
            // Reopening the same view does not.
            if (currentPreferencesTab != null && viewTab != currentPreferencesTab) {
                // The bool result is ignored here; only MainForm_Closing acts on it.
                currentPreferencesTab.RequestUserForDataChanges();
            }
            
            
            Control control = null;

            control = viewTab;
            currentPreferencesTab = viewTab;

            // Leaves no main tab button checked while a preferences view is shown.
            // UpdateCurrentTab detects this state by CheckedButton being null and
            // preferencesButton being checked.
            viewModeCheckSet.CheckedButton = null;
            // Assigning null above still raises CheckedButtonChanged, but the handler returns at
            // once on a null button, so the panel swap is done by hand below.
            preferencesButton.Checked = true;
            viewModeSplitContainer.Panel2.Controls.Clear();
            viewModeSplitContainer.Panel2.Controls.Add(control);
            // The profile list is reloaded every time a preferences view is opened, not only the
            // first time.
            viewTab.RunProfilesListUpdate();
            oldTab = control;
        }

        public void SwitchToSubdealerTerminals(int subdealerID)
        {
            // Same steps as SwitchToTerminals, except that the requested subdealer's ID filters
            // the table instead of the logged-in dealer's.
            if (!RemoteServiceProvider.AllowViewTerminals)
                return;
            Control control = null;
            control = terminalsMonitoringTab;
            viewModeCheckSet.CheckedButton = terminalMonitoringButton;
            viewModeSplitContainer.Panel2.Controls.Clear();
            viewModeSplitContainer.Panel2.Controls.Add(control);
            oldTab = control;
            terminalsMonitoringTab.SetSubdealerID(subdealerID);
            terminalsMonitoringTab.UpdateTable();
            handleVisibility();
        }
        #endregion

        #region Обработчики

        /// <summary>
        /// событие на изменение вида
        /// </summary>
        private void viewModeCheckSet_CheckedButtonChanged(object sender, EventArgs e)
        {
            //вычисление контрола соответствующего вида
            Control control = null;
            // SwitchToPreferences clears the checked button while it shows a preferences view.
            if (viewModeCheckSet.CheckedButton == null) return;

            // Leaving a preferences view gives it one chance to ask about unsaved changes.
            // Clearing currentPreferencesTab afterwards lets MainForm_Closing treat no preferences
            // view as open.
            if (preferencesButton.Checked) currentPreferencesTab.RequestUserForDataChanges();
            // preferencesButton is not part of viewModeCheckSet, so checking a tab button does not
            // clear it; it is unchecked by hand.
            preferencesButton.Checked = false;
            currentPreferencesTab = null;
            // When a button is added to viewModeCheckSet, a branch must be added here too, because
            // control must be non-null when Dock is set below.
            if (viewModeCheckSet.CheckedButton == terminalMonitoringButton)
                control = terminalsMonitoringTab;

            else if (viewModeCheckSet.CheckedButton == viewPaymentsButton)
                control = paymentsViewTab;

            else if (viewModeCheckSet.CheckedButton == viewIncassationsButton)
                control = incassationsViewTab;

            else if (viewModeCheckSet.CheckedButton == manageAccountsButton)
                control = accountsManagementTab;

            else if (viewModeCheckSet.CheckedButton == manageSubdealersButton)
                control = subdealersManagementTab;

            else if (viewModeCheckSet.CheckedButton == viewLogsButton)
                control = logsTab;

            else if (viewModeCheckSet.CheckedButton == viewCommandsButton)
                control = commandsTab;

            else if (viewModeCheckSet.CheckedButton == viewFinanceReportsButton)
                control = financeReportsTab;

            else if (viewModeCheckSet.CheckedButton == newsButton)
                control = newsViewTab;
            else if (viewModeCheckSet.CheckedButton == viewTasksButton)
                control = tasksViewTab;
            else if (viewModeCheckSet.CheckedButton == manageNoticeButton)
                control = noticeManagementTab;
            
            

            // Set on every install, so views that were not docked in the constructor still fill
            // Panel2.
            control.Dock = DockStyle.Fill;
            //добавление нового контрола соответствующего режиму        
            StatusStrip status = null;
            // Controls.Clear would drop a control named "statusStrip1" from Panel2. It is kept and
            // re-added after the new tab. The lookup is by Name, not Text.
            if (viewModeSplitContainer.Panel2.Controls["statusStrip1"] != null) {
                status = (StatusStrip)viewModeSplitContainer.Panel2.Controls["statusStrip1"];
            }
           
            
            // The first Clear of Panel2, here or in a switch method, also removes the designer's
            // hidden prototype group and the logs and graphics buttons from the panel. They remain
            // members of viewModeCheckSet.
            viewModeSplitContainer.Panel2.Controls.Clear();
            viewModeSplitContainer.Panel2.Controls.Add(control);
            if (status != null) {
                viewModeSplitContainer.Panel2.Controls.Add(status);
            }

            this.oldTab = control;
            
            // Each tab loads its data lazily the first time it is shown. Later reloads come from
            // F5 or the refresh button through UpdateCurrentTab.
            if (control == newsViewTab) {
                // Terminals, logs and finance reports get no first-time load here. Terminals and
                // logs are loaded by their own switch methods.
                newsViewTab.UpdateDataIfFirstTime();
            }
            if (control == tasksViewTab)
            {
                tasksViewTab.UpdateIfFirstTime();
            }
            if (control == accountsManagementTab) {
                accountsManagementTab.UpdateIfFirstTime();                
            }
            if (control == subdealersManagementTab) {
                subdealersManagementTab.UpdateTableIfFirstTime();
            }
            if (control == incassationsViewTab) {
                incassationsViewTab.UpdateIfFirstTime();
            }
            if (control == commandsTab) {
                commandsTab.UpdateIfFirstTime();
            }

            if (control == paymentsViewTab) {
                paymentsViewTab.UpdateIfFirstTime();
            }

            if (control == cabUsersManagementTab) {
                cabUsersManagementTab.UpdateIfFirstTime();
            }
            if (control == noticeManagementTab)
            {
                noticeManagementTab.UpdateIfFirstTime();
            }

           
        
            handleVisibility();
            // Read after the swap, so the caption names the tab now shown.
            NavigationText = viewModeCheckSet.CheckedButton.Text;
            
        } 

        /// <summary>
        /// Rights are read again on every switch, so button visibility follows the current
        /// RemoteServiceProvider flags.
        /// </summary>
        public void handleVisibility() {
            // newsButton and helpButton keep their designer visibility and are not hidden by
            // rights. The logs and commands buttons stay hidden as the designer set them.
            preferencesButton.Visible = RemoteServiceProvider.AllowManageProfiles;
            manageSubdealersButton.Visible = RemoteServiceProvider.AllowManageSubdealers || RemoteServiceProvider.AllowViewSubdealers;
            manageAccountsButton.Visible = RemoteServiceProvider.AllowManageAccounts || RemoteServiceProvider.AllowViewUsers;
            viewIncassationsButton.Visible = RemoteServiceProvider.AllowViewIncassations;
            viewPaymentsButton.Visible = RemoteServiceProvider.AllowViewPayments || RemoteServiceProvider.AllowViewPreprocessing;
            terminalMonitoringButton.Visible = RemoteServiceProvider.AllowViewTerminals;
            viewFinanceReportsButton.Visible = RemoteServiceProvider.AllowViewReports;
            viewTasksButton.Visible = RemoteServiceProvider.AllowViewTasks;
            manageNoticeButton.Visible = RemoteServiceProvider.CanViewNotify;
        }
        #endregion

        #region События мигания и обновления

        /// <summary>
        /// событие таймера учета времени простоя
        /// </summary>
        private void wakeUpTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first, so the window flashes once per time the timer is enabled.
            wakeUpTimer.Enabled = false;

            WindowFlasher.FLASHWINFO finfo;
            finfo = new WindowFlasher.FLASHWINFO();
            // FlashWindowEx reads cbSize to learn the structure size, so it must come from
            // Marshal.SizeOf.
            finfo.cbSize = Marshal.SizeOf(finfo);
            finfo.dwFlags = 2;
            finfo.dwTimeout = 0;
            // The form's own window handle. Reading Handle creates the handle if it does not exist
            // yet.
            finfo.hwnd = Handle;
            finfo.uCount = -1;

            WindowFlasher.FlashWindowEx(ref finfo);
        }

        private void normenoInformationTimer_Tick(object sender, EventArgs e)
        {
        }
        #endregion

        #region События формы

        /// <summary>
        /// событие закрытия формы
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing has three paths. SilentExit skips every prompt. With no preferences view
            // open, the user is simply asked to confirm. With one open, the view is first asked
            // about unsaved changes. If it returns true, the close is cancelled and
            // ClosingRequested is set, so the view's later CloseAppRequested (wired in the
            // constructor) calls Close again and this time reaches the plain confirmation.
            if (SilentExit) return;

            if (currentPreferencesTab == null) e.Cancel = ShowExitUserRequest();
            else if (ClosingRequested) e.Cancel = ShowExitUserRequest();
            else {
                if(currentPreferencesTab.RequestUserForDataChanges()) {
                    ClosingRequested = true;
                    e.Cancel = true; 
                    // Returning here skips the final assignment, so ClosingRequested stays true
                    // until the preferences view calls back through CloseAppRequested.
                    return;
                } else e.Cancel = ShowExitUserRequest();
                
            }           
            
            // Cleared when the user answers No, so a CloseAppRequested raised later by a
            // preferences view does not close the application.
            ClosingRequested = !e.Cancel;
        }

        private bool ShowExitUserRequest()
        {
            // The result is inverted to fit e.Cancel: true means the user did not answer Yes.
            return !(MultilingualManager.ShowMessage("Вы хотите выйти?", "Выход", MessageBoxButtons.YesNo) == DialogResult.Yes);
        }

        private void MainForm_Closed(object sender, EventArgs e)
        {
        }
        #endregion

        private string getTimestamp()
        {
            // Fields are not zero-padded, so 09:05:03 gives "9:5:3".
            return String.Format("{0}:{1}:{2}",
            DateTime.Now.Hour.ToString(), DateTime.Now.Minute.ToString(), DateTime.Now.Second.ToString());
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void precessKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F5) {
                // Marking the key handled stops the focused control from also processing F5.
                e.Handled = true;
                UpdateCurrentTab();
            }
        }

        public void UpdateCurrentTab() {
            // F5 on the terminals tab also resets the subdealer filter to the logged-in dealer's
            // own. A subdealer chosen through SwitchToSubdealerTerminals is dropped.
            if (viewModeCheckSet.CheckedButton == terminalMonitoringButton) {
                terminalsMonitoringTab.SetSubdealerID(RemoteServiceProvider.SubdealerID);
                terminalsMonitoringTab.UpdateTable();
            }

            else if (viewModeCheckSet.CheckedButton == viewPaymentsButton) {
                paymentsViewTab.UpdateTable();
            }

            else if (viewModeCheckSet.CheckedButton == viewIncassationsButton) {
                incassationsViewTab.UpdateTable();
            }

            else if (viewModeCheckSet.CheckedButton == manageAccountsButton) {
                accountsManagementTab.UpdateTable();
            }

            else if (viewModeCheckSet.CheckedButton == manageSubdealersButton) {
                subdealersManagementTab.UpdateTable();
            }
            else if (viewModeCheckSet.CheckedButton == viewCommandsButton)
            {
                commandsTab.UpdateTable();
            }
            else if (viewModeCheckSet.CheckedButton == viewLogsButton)
            {
                logsTab.UpdateTable();
            }
            else if (viewModeCheckSet.CheckedButton == newsButton)
            {
                newsViewTab.UpdateData();
            } 
            else if (viewModeCheckSet.CheckedButton == viewFinanceReportsButton)
            {
                financeReportsTab.GetReport();
            }
            else if (viewModeCheckSet.CheckedButton == viewTasksButton)
            {
                // Each view has its own reload call: RunUpdate for tasks and preferences,
                // UpdateData for news, GetReport for finance reports, and UpdateTable for the
                // rest.
                tasksViewTab.RunUpdate();
            }
            else if (viewModeCheckSet.CheckedButton == null && preferencesButton.Checked) {
                currentPreferencesTab.RunUpdate();
            }
            else if(viewModeCheckSet.CheckedButton == manageNoticeButton)
            {
                noticeManagementTab.UpdateTable();
            }
        }

        private void viewTableLayoutPanel_DoubleClick(object sender, EventArgs e)
        {
            // A borderless window is restored to Normal. Any other window is maximized.
            if (FormBorderStyle == System.Windows.Forms.FormBorderStyle.None) WindowState = FormWindowState.Normal;
            else WindowState = FormWindowState.Maximized;
        }

        private void minimizeButton_Click(object sender, EventArgs e)
        {
            // Despite its name, the button restores a maximized window rather than minimizing it.
            if (WindowState == FormWindowState.Maximized) WindowState = FormWindowState.Normal;
        }

        private void viewModeHeaderGroup_Paint(object sender, PaintEventArgs e)
        {

        }

        private void MainForm_Load(object sender, EventArgs e){
            List<String> lS = new List<string>();
            AddAllControlls(lS, this);
        }

        private void AddAllControlls(List<String> container, Control control) {
            // Walks the tree depth-first, parent before children: the form's Text comes first,
            // then each child subtree in Controls order.
            container.Add(control.Text);
            foreach (Control subControl in control.Controls) {
                AddAllControlls(container, subControl);
            }
        }

        private void tabsContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {

        }

        /// <summary>
        /// tabsContextMenu is also attached to updateButton. If the default is saved from there,
        /// the stored text matches no tab button, and SwitchToAnyTab falls back to its fixed order.
        /// </summary>
        private void saveDefaultTabMenuItem_Click(object sender, EventArgs e) {
            // Saves the text of the button that was right-clicked, and writes it to the settings
            // at once.
            InterfaceSettings.DefaultTabName = tabsContextMenu.SourceControl.Text;
            Program.AppSettings.Save();
        }

        private void preferencesButton_Click(object sender, EventArgs e)
        {
            // The button only opens the menu, so it is unchecked at once. It becomes checked only
            // when SwitchToPreferences opens a view.
            preferencesButton.Checked = false;
            // Cursor.Position is in screen coordinates, which is what ContextMenuStrip.Show(Point)
            // expects.
            preferencesMenu.Show(Cursor.Position);
        }

        private void gatewayPreferencesMenuItem_Click(object sender, EventArgs e)
        {
            // Each menu item opens its view through SwitchToPreferences, which first asks the view
            // being left about unsaved changes.
            SwitchToPreferences(gatewayPreferencesTab);
        }

        private void interfacePreferencesMenuItem_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Menu item visibility is worked out again each time the menu opens, so it follows the
        /// current rights.
        /// </summary>
        private void preferencesMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Items not set here keep their designer visibility: point, commission and language
            // stay visible, and cheques stays hidden.
            interfacePreferencesMenuItem.Visible = false;
            processingsMenuItem.Visible = RemoteServiceProvider.IsSuperAdmin;
            taskPreferencesMenuItem.Visible = RemoteServiceProvider.IsSuperAdmin;
            // The gateway item needs both main-subdealer or super-admin status and the
            // gateway-profile right.
            gatewayPreferencesMenuItem.Visible = (RemoteServiceProvider.IsMainSubdealer || RemoteServiceProvider.IsSuperAdmin) && RemoteServiceProvider.AllowSetGateProfiles;
            providerPreferencesMenuItem.Visible = RemoteServiceProvider.IsSuperAdmin;
            rewardPreferencesMenuItem.Visible = RemoteServiceProvider.AllowManageDealerRewards;
            adsPreferencesMenuItem.Visible = RemoteServiceProvider.IsSuperAdmin;
            adProfilePreferencesMenuItem.Visible = RemoteServiceProvider.IsSuperAdmin;
        }

        private void pointPreferencesMenuItem_Click(object sender, EventArgs e)
        {

            SwitchToPreferences(pointPreferencestab);
        }

        private void comissionPreferencesMenuItem_Click(object sender, EventArgs e)
        {

            SwitchToPreferences(comissionPreferencesTab);
        }

        private void chequePreferencesMenuItem_Click(object sender, EventArgs e)
        {

            SwitchToPreferences(chequePreferencesTab);
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            // The help button only opens a menu, so it does not stay checked.
            helpButton.Checked = false;
            helpMenu.Show(Cursor.Position);
            
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = MultilingualManager.Create<AboutForm>();
            // ShowDialog is modal, so the main window waits until the about box closes.
            aboutForm.ShowDialog();
        }

        private void rewardPreferencesMenuItem_Click(object sender, EventArgs e)
        {
            SwitchToPreferences(rewardPreferencesTab);
        }

        private void languageMenuItem_Click(object sender, EventArgs e) {
            LanguageSelectionForm form = new LanguageSelectionForm();            
            if (form.ShowDialog() == DialogResult.OK) {
                // The choice is saved but the interface is not rebuilt. As the message says, the
                // new language applies after a restart.
                Program.AppSettings.Language = form.SelectedLanguage;
                MultilingualManager.ShowMessage("Язык будет изменен после перезапуска приложения", "Внимание", MessageBoxButtons.OK);
                // Saved only after the user dismisses the message. A cancelled language dialog
                // changes nothing.
                Program.AppSettings.Save();
            }
        }

        private void exitButton_Click(object sender, EventArgs e) {
            // Close raises Closing, so the confirmation and the unsaved-changes check in
            // MainForm_Closing still run unless SilentExit is set.
            Close();
        }

        private void MainForm_Shown(object sender, EventArgs e) {
            SwitchToAnyTab();
            // Measured after the first tab is chosen, once the form is on screen.
            viewModeHeaderGroupWidth = viewModeHeaderGroup.Width;
        }

        private void providerPreferences_Click(object sender, EventArgs e)
        {
            SwitchToPreferences(providerPreferencesTab);
        }

        private void adsPreferencesMenuItem_Click(object sender, EventArgs e)
        {
            SwitchToPreferences(adsPreferencesTab);
        }

        private void adSettingsPreferencesMenuItem_Click(object sender, EventArgs e)
        {
            SwitchToPreferences(adProfilePreferencesTab);
        }

        private void processingsMenuItem_Click(object sender, EventArgs e)
        {
            SwitchToPreferences(processingPreferencesTab);
        }

        private void settingsMenuItem_Click(object sender, EventArgs e)
        {
            // The settings editor is opened against the terminals tab's container, whichever tab
            // is current.
            Program.AppSettings.OpenEditor(terminalsMonitoringTab.mainContainer, settingsMenuItem.Text);
        }

        private void preferencesMenu_MouseClick(object sender, MouseEventArgs e) {
            // Sets only the caption tail. Opening the view is left to the clicked item's own Click
            // handler.
            NavigationText = preferencesMenu.GetItemAt(e.Location).Text;
        }

        private void updateButton_Click(object sender, EventArgs e) {
            // Same path as F5, so the refresh button and the key always reload the same way.
            UpdateCurrentTab();
        }

        private void taskPreferencesMenuItem_Click(object sender, EventArgs e)
        {
            SwitchToPreferences(taskPreferencesTab);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer components. Tab views are disposed only through the
            // control tree they currently sit in.
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.viewModeSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.viewModeHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.viewModePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.updateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tabsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveDefaultTabMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.helpButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.helpMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewIncassationsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.terminalMonitoringButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.preferencesButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.preferencesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.processingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gatewayPreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interfacePreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointPreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comissionPreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rewardPreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chequePreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.providerPreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taskPreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adsPreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adProfilePreferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewFinanceReportsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewPaymentsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.manageSubdealersButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.manageAccountsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewCommandsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.newsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewTasksButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.manageNoticeButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.minimizeButton = new System.Windows.Forms.Button();
            this.prototypeHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.prototypeCheckButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewLogsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.viewGraphicsButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.viewModeCheckSet = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.wakeUpTimer = new System.Windows.Forms.Timer(this.components);
            this.normenoInformationTimer = new System.Windows.Forms.Timer(this.components);
            this.updateAllTablesTimer = new System.Windows.Forms.Timer(this.components);
            this.mainTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            KryptonPanel bottomMostPanel;
            bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(bottomMostPanel)).BeginInit();
            bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel1)).BeginInit();
            this.viewModeSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel2)).BeginInit();
            this.viewModeSplitContainer.Panel2.SuspendLayout();
            this.viewModeSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModeHeaderGroup)).BeginInit();
            this.viewModeHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewModePanel)).BeginInit();
            this.viewModePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).BeginInit();
            this.tabsContextMenu.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            this.helpMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewIncassationsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminalMonitoringButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesButton)).BeginInit();
            this.preferencesMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewFinanceReportsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPaymentsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageSubdealersButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageAccountsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCommandsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTasksButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageNoticeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prototypeHeaderGroup)).BeginInit();
            this.prototypeHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.prototypeCheckButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLogsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGraphicsButton)).BeginInit();
            this.mainTablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            bottomMostPanel.Controls.Add(this.viewModeSplitContainer);
            bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            bottomMostPanel.Location = new System.Drawing.Point(3, 3);
            bottomMostPanel.Name = "bottomMostPanel";
            bottomMostPanel.Size = new System.Drawing.Size(1262, 718);
            bottomMostPanel.TabIndex = 1;
            // 
            // viewModeSplitContainer
            // 
            this.viewModeSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.viewModeSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewModeSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.viewModeSplitContainer.IsSplitterFixed = true;
            this.viewModeSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.viewModeSplitContainer.Name = "viewModeSplitContainer";
            this.viewModeSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // viewModeSplitContainer.Panel1
            // 
            this.viewModeSplitContainer.Panel1.BackColor = System.Drawing.Color.Black;
            this.viewModeSplitContainer.Panel1.Controls.Add(this.viewModeHeaderGroup);
            // 
            // viewModeSplitContainer.Panel2
            // 
            this.viewModeSplitContainer.Panel2.Controls.Add(this.prototypeHeaderGroup);
            this.viewModeSplitContainer.Panel2.Controls.Add(this.viewLogsButton);
            this.viewModeSplitContainer.Panel2.Controls.Add(this.viewGraphicsButton);
            this.viewModeSplitContainer.Size = new System.Drawing.Size(1262, 718);
            this.viewModeSplitContainer.SplitterDistance = 35;
            this.viewModeSplitContainer.TabIndex = 0;
            // 
            // viewModeHeaderGroup
            // 
            this.viewModeHeaderGroup.BackColor = System.Drawing.Color.Black;
            this.viewModeHeaderGroup.Controls.Add(this.viewModePanel);
            this.viewModeHeaderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewModeHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridHeaderColumnCustom1;
            this.viewModeHeaderGroup.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.viewModeHeaderGroup.HeaderVisiblePrimary = false;
            this.viewModeHeaderGroup.HeaderVisibleSecondary = false;
            this.viewModeHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.viewModeHeaderGroup.Name = "viewModeHeaderGroup";
            this.viewModeHeaderGroup.Size = new System.Drawing.Size(1262, 35);
            this.viewModeHeaderGroup.StateCommon.Back.Color1 = System.Drawing.SystemColors.Control;
            this.viewModeHeaderGroup.StateCommon.Back.Color2 = System.Drawing.SystemColors.Control;
            this.viewModeHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.viewModeHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.viewModeHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewModeHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewModeHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.viewModeHeaderGroup.TabIndex = 100;
            this.viewModeHeaderGroup.ValuesPrimary.Description = " ";
            this.viewModeHeaderGroup.ValuesPrimary.Heading = "";
            this.viewModeHeaderGroup.ValuesPrimary.Image = null;
            this.viewModeHeaderGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.viewModeHeaderGroup_Paint);
            // 
            // viewModePanel
            // 
            this.viewModePanel.AutoScroll = true;
            this.viewModePanel.BackColor = System.Drawing.Color.White;
            this.viewModePanel.Controls.Add(this.updateButton);
            this.viewModePanel.Controls.Add(this.viewTableLayoutPanel);
            this.viewModePanel.Controls.Add(this.minimizeButton);
            this.viewModePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewModePanel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewModePanel.ForeColor = System.Drawing.Color.White;
            this.viewModePanel.Location = new System.Drawing.Point(1, 1);
            this.viewModePanel.Name = "viewModePanel";
            this.viewModePanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.viewModePanel.Size = new System.Drawing.Size(1260, 33);
            this.viewModePanel.StateCommon.Color1 = System.Drawing.Color.White;
            this.viewModePanel.StateCommon.Color2 = System.Drawing.Color.OrangeRed;
            this.viewModePanel.TabIndex = 0;
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.updateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.updateButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.updateButton.ContextMenuStrip = this.tabsContextMenu;
            this.updateButton.Location = new System.Drawing.Point(1139, 2);
            this.updateButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.updateButton.Name = "updateButton";
            this.updateButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.updateButton.Size = new System.Drawing.Size(111, 28);
            this.updateButton.StateCommon.Back.Color1 = System.Drawing.Color.Firebrick;
            this.updateButton.StateCommon.Back.Color2 = System.Drawing.Color.LightCoral;
            this.updateButton.StateCommon.Border.Color1 = System.Drawing.Color.Maroon;
            this.updateButton.StateCommon.Border.Color2 = System.Drawing.Color.Brown;
            this.updateButton.StateCommon.Border.Rounding = 2;
            this.updateButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.updateButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.updateButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.updateButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.updateButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.updateButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.updateButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.updateButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.updateButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.updateButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.updateButton.StatePressed.Back.Color1 = System.Drawing.Color.ForestGreen;
            this.updateButton.StatePressed.Back.Color2 = System.Drawing.Color.ForestGreen;
            this.updateButton.StateTracking.Back.Color1 = System.Drawing.Color.MediumSeaGreen;
            this.updateButton.StateTracking.Back.Color2 = System.Drawing.Color.MediumSeaGreen;
            this.updateButton.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.updateButton.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.updateButton.TabIndex = 17;
            this.updateButton.Values.Text = "Refresh (F5)";
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // tabsContextMenu
            // 
            this.tabsContextMenu.BackColor = System.Drawing.Color.DarkRed;
            this.tabsContextMenu.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.tabsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveDefaultTabMenuItem});
            this.tabsContextMenu.Name = "tabsContextMenu";
            this.tabsContextMenu.Size = new System.Drawing.Size(235, 26);
            this.tabsContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.tabsContextMenu_Opening);
            // 
            // saveDefaultTabMenuItem
            // 
            this.saveDefaultTabMenuItem.Name = "saveDefaultTabMenuItem";
            this.saveDefaultTabMenuItem.Size = new System.Drawing.Size(234, 22);
            this.saveDefaultTabMenuItem.Text = "открывать по умолчанию";
            this.saveDefaultTabMenuItem.Click += new System.EventHandler(this.saveDefaultTabMenuItem_Click);
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.AutoSize = true;
            this.viewTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.viewTableLayoutPanel.ColumnCount = 13;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.Controls.Add(this.helpButton, 12, 0);
            this.viewTableLayoutPanel.Controls.Add(this.viewIncassationsButton, 2, 0);
            this.viewTableLayoutPanel.Controls.Add(this.terminalMonitoringButton, 0, 0);
            this.viewTableLayoutPanel.Controls.Add(this.preferencesButton, 8, 0);
            this.viewTableLayoutPanel.Controls.Add(this.viewFinanceReportsButton, 6, 0);
            this.viewTableLayoutPanel.Controls.Add(this.viewPaymentsButton, 1, 0);
            this.viewTableLayoutPanel.Controls.Add(this.manageSubdealersButton, 4, 0);
            this.viewTableLayoutPanel.Controls.Add(this.manageAccountsButton, 5, 0);
            this.viewTableLayoutPanel.Controls.Add(this.viewCommandsButton, 0, 1);
            this.viewTableLayoutPanel.Controls.Add(this.newsButton, 9, 0);
            this.viewTableLayoutPanel.Controls.Add(this.viewTasksButton, 7, 0);
            this.viewTableLayoutPanel.Controls.Add(this.manageNoticeButton, 11, 0);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.viewTableLayoutPanel.ForeColor = System.Drawing.Color.Black;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding(11, 4, 0, 4);
            this.viewTableLayoutPanel.RowCount = 2;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(917, 33);
            this.viewTableLayoutPanel.TabIndex = 5;
            this.viewTableLayoutPanel.DoubleClick += new System.EventHandler(this.viewTableLayoutPanel_DoubleClick);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.AutoSize = true;
            this.helpButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.helpButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.helpButton.ContextMenuStrip = this.helpMenu;
            this.helpButton.Location = new System.Drawing.Point(894, 6);
            this.helpButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.helpButton.Name = "helpButton";
            this.helpButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.helpButton.Size = new System.Drawing.Size(20, 23);
            this.helpButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.helpButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.helpButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.helpButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.helpButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.helpButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.helpButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.helpButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.helpButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightSlateGray;
            this.helpButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.LightSlateGray;
            this.helpButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.helpButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.helpButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.helpButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.helpButton.StateCommon.Border.Color1 = System.Drawing.Color.Maroon;
            this.helpButton.StateCommon.Border.Color2 = System.Drawing.Color.Brown;
            this.helpButton.StateCommon.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.helpButton.StateCommon.Border.Rounding = 2;
            this.helpButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.helpButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.helpButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.helpButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.helpButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.helpButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.helpButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.helpButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.helpButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.helpButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.helpButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.helpButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.helpButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.helpButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.helpButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.helpButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.helpButton.TabIndex = 10;
            this.helpButton.Values.Text = "?";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsMenuItem,
            this.helpMenuItem,
            this.aboutMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(220, 70);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Name = "settingsMenuItem";
            this.settingsMenuItem.Size = new System.Drawing.Size(219, 22);
            this.settingsMenuItem.Text = "Настройки программы";
            this.settingsMenuItem.Click += new System.EventHandler(this.settingsMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(219, 22);
            this.helpMenuItem.Text = "Справка";
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(219, 22);
            this.aboutMenuItem.Text = "О программе";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // viewIncassationsButton
            // 
            this.viewIncassationsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewIncassationsButton.AutoSize = true;
            this.viewIncassationsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewIncassationsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewIncassationsButton.ContextMenuStrip = this.tabsContextMenu;
            this.viewIncassationsButton.Location = new System.Drawing.Point(159, 6);
            this.viewIncassationsButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.viewIncassationsButton.Name = "viewIncassationsButton";
            this.viewIncassationsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewIncassationsButton.Size = new System.Drawing.Size(75, 23);
            this.viewIncassationsButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.viewIncassationsButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.viewIncassationsButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewIncassationsButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.viewIncassationsButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewIncassationsButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.viewIncassationsButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewIncassationsButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewIncassationsButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightSlateGray;
            this.viewIncassationsButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.LightSlateGray;
            this.viewIncassationsButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.viewIncassationsButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.viewIncassationsButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.viewIncassationsButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.viewIncassationsButton.StateCommon.Border.Color1 = System.Drawing.Color.Brown;
            this.viewIncassationsButton.StateCommon.Border.Color2 = System.Drawing.Color.WhiteSmoke;
            this.viewIncassationsButton.StateCommon.Border.Rounding = 2;
            this.viewIncassationsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewIncassationsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewIncassationsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewIncassationsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewIncassationsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.viewIncassationsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.viewIncassationsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewIncassationsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewIncassationsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewIncassationsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewIncassationsButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewIncassationsButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.viewIncassationsButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.viewIncassationsButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.viewIncassationsButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.viewIncassationsButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.viewIncassationsButton.TabIndex = 10;
            this.viewIncassationsButton.Values.Text = "Инкассации";
            // 
            // terminalMonitoringButton
            // 
            this.terminalMonitoringButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalMonitoringButton.AutoSize = true;
            this.terminalMonitoringButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.terminalMonitoringButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.terminalMonitoringButton.Checked = true;
            this.terminalMonitoringButton.ContextMenuStrip = this.tabsContextMenu;
            this.terminalMonitoringButton.Location = new System.Drawing.Point(14, 6);
            this.terminalMonitoringButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.terminalMonitoringButton.Name = "terminalMonitoringButton";
            this.terminalMonitoringButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.terminalMonitoringButton.Size = new System.Drawing.Size(73, 23);
            this.terminalMonitoringButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.terminalMonitoringButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.terminalMonitoringButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.terminalMonitoringButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.terminalMonitoringButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.DarkRed;
            this.terminalMonitoringButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Maroon;
            this.terminalMonitoringButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.terminalMonitoringButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.terminalMonitoringButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.Maroon;
            this.terminalMonitoringButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Brown;
            this.terminalMonitoringButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.terminalMonitoringButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.terminalMonitoringButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.terminalMonitoringButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.terminalMonitoringButton.StateCommon.Border.Color1 = System.Drawing.Color.Brown;
            this.terminalMonitoringButton.StateCommon.Border.Color2 = System.Drawing.Color.WhiteSmoke;
            this.terminalMonitoringButton.StateCommon.Border.Rounding = 2;
            this.terminalMonitoringButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.terminalMonitoringButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.terminalMonitoringButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.terminalMonitoringButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.terminalMonitoringButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.terminalMonitoringButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.terminalMonitoringButton.StatePressed.Back.Color1 = System.Drawing.Color.LightCoral;
            this.terminalMonitoringButton.StatePressed.Back.Color2 = System.Drawing.Color.Tomato;
            this.terminalMonitoringButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.terminalMonitoringButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.terminalMonitoringButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.terminalMonitoringButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.terminalMonitoringButton.TabIndex = 0;
            this.terminalMonitoringButton.Values.Text = "Терминалы";
            // 
            // preferencesButton
            // 
            this.preferencesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesButton.AutoSize = true;
            this.preferencesButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.preferencesButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.preferencesButton.ContextMenuStrip = this.preferencesMenu;
            this.preferencesButton.Location = new System.Drawing.Point(506, 6);
            this.preferencesButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.preferencesButton.Name = "preferencesButton";
            this.preferencesButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.preferencesButton.Size = new System.Drawing.Size(74, 23);
            this.preferencesButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.preferencesButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.preferencesButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.preferencesButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.preferencesButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.preferencesButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.preferencesButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.preferencesButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.preferencesButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightSlateGray;
            this.preferencesButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.LightSlateGray;
            this.preferencesButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.preferencesButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.preferencesButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.preferencesButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.preferencesButton.StateCommon.Border.Color1 = System.Drawing.Color.Brown;
            this.preferencesButton.StateCommon.Border.Color2 = System.Drawing.Color.WhiteSmoke;
            this.preferencesButton.StateCommon.Border.Rounding = 2;
            this.preferencesButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.preferencesButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.preferencesButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.preferencesButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.preferencesButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.preferencesButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.preferencesButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.preferencesButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.preferencesButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.preferencesButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.preferencesButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.preferencesButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.preferencesButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.preferencesButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.preferencesButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.preferencesButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.preferencesButton.TabIndex = 5;
            this.preferencesButton.Values.Text = "Установки";
            this.preferencesButton.Click += new System.EventHandler(this.preferencesButton_Click);
            // 
            // preferencesMenu
            // 
            this.preferencesMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.processingsMenuItem,
            this.gatewayPreferencesMenuItem,
            this.interfacePreferencesMenuItem,
            this.pointPreferencesMenuItem,
            this.comissionPreferencesMenuItem,
            this.rewardPreferencesMenuItem,
            this.chequePreferencesMenuItem,
            this.providerPreferencesMenuItem,
            this.taskPreferencesMenuItem,
            this.adsPreferencesMenuItem,
            this.adProfilePreferencesMenuItem,
            this.languageMenuItem});
            this.preferencesMenu.Name = "preferenceMenu";
            this.preferencesMenu.Size = new System.Drawing.Size(225, 268);
            this.preferencesMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.preferencesMenu_MouseClick);
            this.preferencesMenu.Opening += new System.ComponentModel.CancelEventHandler(this.preferencesMenu_Opening);
            // 
            // processingsMenuItem
            // 
            this.processingsMenuItem.Name = "processingsMenuItem";
            this.processingsMenuItem.Size = new System.Drawing.Size(224, 22);
            this.processingsMenuItem.Text = "Создание шлюзов";
            this.processingsMenuItem.Click += new System.EventHandler(this.processingsMenuItem_Click);
            // 
            // gatewayPreferencesMenuItem
            // 
            this.gatewayPreferencesMenuItem.Name = "gatewayPreferencesMenuItem";
            this.gatewayPreferencesMenuItem.Size = new System.Drawing.Size(224, 22);
            this.gatewayPreferencesMenuItem.Text = "Установки шлюзов";
            this.gatewayPreferencesMenuItem.Click += new System.EventHandler(this.gatewayPreferencesMenuItem_Click);
            // 
            // interfacePreferencesMenuItem
            // 
            this.interfacePreferencesMenuItem.Name = "interfacePreferencesMenuItem";
            this.interfacePreferencesMenuItem.Size = new System.Drawing.Size(224, 22);
            this.interfacePreferencesMenuItem.Text = "Установка интерфейса";
            this.interfacePreferencesMenuItem.Click += new System.EventHandler(this.interfacePreferencesMenuItem_Click);
            // 
            // pointPreferencesMenuItem
            // 
            this.pointPreferencesMenuItem.Name = "pointPreferencesMenuItem";
            this.pointPreferencesMenuItem.Size = new System.Drawing.Size(224, 22);
            this.pointPreferencesMenuItem.Text = "Установки терминалов";
            this.pointPreferencesMenuItem.Click += new System.EventHandler(this.pointPreferencesMenuItem_Click);
            // 
            // comissionPreferencesMenuItem
            // 
            this.comissionPreferencesMenuItem.Name = "comissionPreferencesMenuItem";
            this.comissionPreferencesMenuItem.Size = new System.Drawing.Size(224, 22);
            this.comissionPreferencesMenuItem.Text = "Доп.комиссии";
            this.comissionPreferencesMenuItem.Click += new System.EventHandler(this.comissionPreferencesMenuItem_Click);
            // 
            // rewardPreferencesMenuItem
            // 
            this.rewardPreferencesMenuItem.Name = "rewardPreferencesMenuItem";
            this.rewardPreferencesMenuItem.Size = new System.Drawing.Size(224, 22);
            this.rewardPreferencesMenuItem.Text = "Вознаграждения";
            this.rewardPreferencesMenuItem.Click += new System.EventHandler(this.rewardPreferencesMenuItem_Click);
            // 
            // chequePreferencesMenuItem
            // 
            this.chequePreferencesMenuItem.Name = "chequePreferencesMenuItem";
            this.chequePreferencesMenuItem.Size = new System.Drawing.Size(224, 22);
            this.chequePreferencesMenuItem.Text = "Чеки";
            this.chequePreferencesMenuItem.Visible = false;
            this.chequePreferencesMenuItem.Click += new System.EventHandler(this.chequePreferencesMenuItem_Click);
            // 
            // providerPreferencesMenuItem
            // 
            this.providerPreferencesMenuItem.Name = "providerPreferencesMenuItem";
            this.providerPreferencesMenuItem.Size = new System.Drawing.Size(224, 22);
            this.providerPreferencesMenuItem.Text = "Провайдеры";
            this.providerPreferencesMenuItem.Click += new System.EventHandler(this.providerPreferences_Click);
            // 
            // taskPreferencesMenuItem
            // 
            this.taskPreferencesMenuItem.Name = "taskPreferencesMenuItem";
            this.taskPreferencesMenuItem.Size = new System.Drawing.Size(224, 22);
            this.taskPreferencesMenuItem.Text = "Реестры";
            this.taskPreferencesMenuItem.Click += new System.EventHandler(this.taskPreferencesMenuItem_Click);
            // 
            // adsPreferencesMenuItem
            // 
            this.adsPreferencesMenuItem.Name = "adsPreferencesMenuItem";
            this.adsPreferencesMenuItem.Size = new System.Drawing.Size(224, 22);
            this.adsPreferencesMenuItem.Text = "Реклама";
            this.adsPreferencesMenuItem.Click += new System.EventHandler(this.adsPreferencesMenuItem_Click);
            // 
            // adProfilePreferencesMenuItem
            // 
            this.adProfilePreferencesMenuItem.Name = "adProfilePreferencesMenuItem";
            this.adProfilePreferencesMenuItem.Size = new System.Drawing.Size(224, 22);
            this.adProfilePreferencesMenuItem.Text = "Шаблоны рекламы";
            this.adProfilePreferencesMenuItem.Click += new System.EventHandler(this.adSettingsPreferencesMenuItem_Click);
            // 
            // languageMenuItem
            // 
            this.languageMenuItem.Name = "languageMenuItem";
            this.languageMenuItem.Size = new System.Drawing.Size(224, 22);
            this.languageMenuItem.Text = "Язык";
            this.languageMenuItem.Click += new System.EventHandler(this.languageMenuItem_Click);
            // 
            // viewFinanceReportsButton
            // 
            this.viewFinanceReportsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewFinanceReportsButton.AutoSize = true;
            this.viewFinanceReportsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewFinanceReportsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewFinanceReportsButton.ContextMenuStrip = this.tabsContextMenu;
            this.viewFinanceReportsButton.Location = new System.Drawing.Point(363, 6);
            this.viewFinanceReportsButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.viewFinanceReportsButton.Name = "viewFinanceReportsButton";
            this.viewFinanceReportsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewFinanceReportsButton.Size = new System.Drawing.Size(74, 23);
            this.viewFinanceReportsButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.viewFinanceReportsButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.viewFinanceReportsButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewFinanceReportsButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.viewFinanceReportsButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewFinanceReportsButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.viewFinanceReportsButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewFinanceReportsButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewFinanceReportsButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightSlateGray;
            this.viewFinanceReportsButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.LightSlateGray;
            this.viewFinanceReportsButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.viewFinanceReportsButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.viewFinanceReportsButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.viewFinanceReportsButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.viewFinanceReportsButton.StateCommon.Border.Color1 = System.Drawing.Color.Brown;
            this.viewFinanceReportsButton.StateCommon.Border.Color2 = System.Drawing.Color.WhiteSmoke;
            this.viewFinanceReportsButton.StateCommon.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.viewFinanceReportsButton.StateCommon.Border.Rounding = 2;
            this.viewFinanceReportsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewFinanceReportsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewFinanceReportsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewFinanceReportsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewFinanceReportsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.viewFinanceReportsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.viewFinanceReportsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewFinanceReportsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewFinanceReportsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewFinanceReportsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewFinanceReportsButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewFinanceReportsButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.viewFinanceReportsButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.viewFinanceReportsButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.viewFinanceReportsButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.viewFinanceReportsButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.viewFinanceReportsButton.TabIndex = 11;
            this.viewFinanceReportsButton.Values.Text = "Отчетность";
            // 
            // viewPaymentsButton
            // 
            this.viewPaymentsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewPaymentsButton.AutoSize = true;
            this.viewPaymentsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewPaymentsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewPaymentsButton.ContextMenuStrip = this.tabsContextMenu;
            this.viewPaymentsButton.Location = new System.Drawing.Point(93, 6);
            this.viewPaymentsButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.viewPaymentsButton.Name = "viewPaymentsButton";
            this.viewPaymentsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewPaymentsButton.Size = new System.Drawing.Size(60, 23);
            this.viewPaymentsButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.viewPaymentsButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.viewPaymentsButton.StateCheckedNormal.Border.Color1 = System.Drawing.Color.Brown;
            this.viewPaymentsButton.StateCheckedNormal.Border.Color2 = System.Drawing.Color.Maroon;
            this.viewPaymentsButton.StateCheckedNormal.Border.Rounding = 2;
            this.viewPaymentsButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewPaymentsButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.viewPaymentsButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewPaymentsButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.viewPaymentsButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.White;
            this.viewPaymentsButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.White;
            this.viewPaymentsButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.viewPaymentsButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.viewPaymentsButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.Maroon;
            this.viewPaymentsButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.Brown;
            this.viewPaymentsButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.viewPaymentsButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.viewPaymentsButton.StateCommon.Border.Color1 = System.Drawing.Color.Brown;
            this.viewPaymentsButton.StateCommon.Border.Color2 = System.Drawing.Color.WhiteSmoke;
            this.viewPaymentsButton.StateCommon.Border.Rounding = 2;
            this.viewPaymentsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewPaymentsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewPaymentsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPaymentsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewPaymentsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.viewPaymentsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.viewPaymentsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewPaymentsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPaymentsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewPaymentsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewPaymentsButton.StatePressed.Back.Color1 = System.Drawing.Color.Firebrick;
            this.viewPaymentsButton.StatePressed.Back.Color2 = System.Drawing.Color.WhiteSmoke;
            this.viewPaymentsButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.viewPaymentsButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.viewPaymentsButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.viewPaymentsButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.viewPaymentsButton.StateTracking.Border.Rounding = 2;
            this.viewPaymentsButton.TabIndex = 1;
            this.viewPaymentsButton.Values.Text = "Платежи";
            // 
            // manageSubdealersButton
            // 
            this.manageSubdealersButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.manageSubdealersButton.AutoSize = true;
            this.manageSubdealersButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.manageSubdealersButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.manageSubdealersButton.ContextMenuStrip = this.tabsContextMenu;
            this.manageSubdealersButton.Location = new System.Drawing.Point(240, 6);
            this.manageSubdealersButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.manageSubdealersButton.Name = "manageSubdealersButton";
            this.manageSubdealersButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.manageSubdealersButton.Size = new System.Drawing.Size(51, 23);
            this.manageSubdealersButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.manageSubdealersButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.manageSubdealersButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.manageSubdealersButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.manageSubdealersButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.manageSubdealersButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.manageSubdealersButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.manageSubdealersButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.manageSubdealersButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightSlateGray;
            this.manageSubdealersButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.LightSlateGray;
            this.manageSubdealersButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.manageSubdealersButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.manageSubdealersButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.manageSubdealersButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.manageSubdealersButton.StateCommon.Border.Color1 = System.Drawing.Color.Brown;
            this.manageSubdealersButton.StateCommon.Border.Color2 = System.Drawing.Color.WhiteSmoke;
            this.manageSubdealersButton.StateCommon.Border.Rounding = 2;
            this.manageSubdealersButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.manageSubdealersButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.manageSubdealersButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.manageSubdealersButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.manageSubdealersButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.manageSubdealersButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.manageSubdealersButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageSubdealersButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.manageSubdealersButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.manageSubdealersButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.manageSubdealersButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.manageSubdealersButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.manageSubdealersButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.manageSubdealersButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.manageSubdealersButton.TabIndex = 3;
            this.manageSubdealersButton.Values.Text = "Агенты";
            // 
            // manageAccountsButton
            // 
            this.manageAccountsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.manageAccountsButton.AutoSize = true;
            this.manageAccountsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.manageAccountsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.manageAccountsButton.ContextMenuStrip = this.tabsContextMenu;
            this.manageAccountsButton.Location = new System.Drawing.Point(297, 6);
            this.manageAccountsButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.manageAccountsButton.Name = "manageAccountsButton";
            this.manageAccountsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.manageAccountsButton.Size = new System.Drawing.Size(60, 23);
            this.manageAccountsButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.manageAccountsButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.manageAccountsButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.manageAccountsButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.manageAccountsButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.manageAccountsButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.manageAccountsButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.manageAccountsButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.manageAccountsButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightSlateGray;
            this.manageAccountsButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.LightSlateGray;
            this.manageAccountsButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.manageAccountsButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.manageAccountsButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.manageAccountsButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.manageAccountsButton.StateCommon.Border.Color1 = System.Drawing.Color.Brown;
            this.manageAccountsButton.StateCommon.Border.Color2 = System.Drawing.Color.WhiteSmoke;
            this.manageAccountsButton.StateCommon.Border.Rounding = 2;
            this.manageAccountsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.manageAccountsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.manageAccountsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageAccountsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.manageAccountsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.manageAccountsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.manageAccountsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.manageAccountsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageAccountsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageAccountsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.manageAccountsButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.manageAccountsButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.manageAccountsButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.manageAccountsButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.manageAccountsButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.manageAccountsButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.manageAccountsButton.TabIndex = 4;
            this.manageAccountsButton.Values.Text = "Персоны";
            // 
            // viewCommandsButton
            // 
            this.viewCommandsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewCommandsButton.Location = new System.Drawing.Point(14, 42);
            this.viewCommandsButton.Name = "viewCommandsButton";
            this.viewCommandsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewCommandsButton.Size = new System.Drawing.Size(29, 14);
            this.viewCommandsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewCommandsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewCommandsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewCommandsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewCommandsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewCommandsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewCommandsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewCommandsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewCommandsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewCommandsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewCommandsButton.TabIndex = 12;
            this.viewCommandsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewCommandsButton.Values.Image")));
            this.viewCommandsButton.Values.Text = "Журнал команд";
            this.viewCommandsButton.Visible = false;
            // 
            // newsButton
            // 
            this.newsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.newsButton.AutoSize = true;
            this.newsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.newsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.newsButton.ContextMenuStrip = this.tabsContextMenu;
            this.newsButton.Location = new System.Drawing.Point(586, 6);
            this.newsButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.newsButton.Name = "newsButton";
            this.newsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.newsButton.Size = new System.Drawing.Size(115, 23);
            this.newsButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.newsButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.newsButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.newsButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.newsButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.newsButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.newsButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.newsButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.newsButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightSlateGray;
            this.newsButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.LightSlateGray;
            this.newsButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.newsButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.newsButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.newsButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.newsButton.StateCommon.Border.Color1 = System.Drawing.Color.Brown;
            this.newsButton.StateCommon.Border.Color2 = System.Drawing.Color.WhiteSmoke;
            this.newsButton.StateCommon.Border.Rounding = 2;
            this.newsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.newsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.newsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.newsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.newsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.newsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.newsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.newsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.newsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.newsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.newsButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.newsButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.newsButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.newsButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.newsButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.newsButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.newsButton.TabIndex = 16;
            this.newsButton.Values.Text = "Новости системы";
            // 
            // viewTasksButton
            // 
            this.viewTasksButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewTasksButton.AutoSize = true;
            this.viewTasksButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewTasksButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewTasksButton.ContextMenuStrip = this.tabsContextMenu;
            this.viewTasksButton.Location = new System.Drawing.Point(443, 6);
            this.viewTasksButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.viewTasksButton.Name = "viewTasksButton";
            this.viewTasksButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewTasksButton.Size = new System.Drawing.Size(57, 23);
            this.viewTasksButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.viewTasksButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.viewTasksButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewTasksButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.viewTasksButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewTasksButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.viewTasksButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewTasksButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewTasksButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightSlateGray;
            this.viewTasksButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.LightSlateGray;
            this.viewTasksButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.viewTasksButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.viewTasksButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.viewTasksButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.viewTasksButton.StateCommon.Border.Color1 = System.Drawing.Color.Brown;
            this.viewTasksButton.StateCommon.Border.Color2 = System.Drawing.Color.WhiteSmoke;
            this.viewTasksButton.StateCommon.Border.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.viewTasksButton.StateCommon.Border.Rounding = 2;
            this.viewTasksButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewTasksButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewTasksButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewTasksButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewTasksButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.viewTasksButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.viewTasksButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewTasksButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewTasksButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewTasksButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewTasksButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewTasksButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.viewTasksButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.viewTasksButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.viewTasksButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.viewTasksButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.viewTasksButton.TabIndex = 17;
            this.viewTasksButton.Values.Text = "Реестры";
            // 
            // manageNoticeButton
            // 
            this.manageNoticeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.manageNoticeButton.AutoSize = true;
            this.manageNoticeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.manageNoticeButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.manageNoticeButton.ContextMenuStrip = this.tabsContextMenu;
            this.manageNoticeButton.Location = new System.Drawing.Point(707, 6);
            this.manageNoticeButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 10);
            this.manageNoticeButton.Name = "manageNoticeButton";
            this.manageNoticeButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.manageNoticeButton.Size = new System.Drawing.Size(181, 23);
            this.manageNoticeButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Firebrick;
            this.manageNoticeButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.IndianRed;
            this.manageNoticeButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.manageNoticeButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.manageNoticeButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.manageNoticeButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.manageNoticeButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.manageNoticeButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.manageNoticeButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightSlateGray;
            this.manageNoticeButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.LightSlateGray;
            this.manageNoticeButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.manageNoticeButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.manageNoticeButton.StateCommon.Back.Color1 = System.Drawing.Color.Maroon;
            this.manageNoticeButton.StateCommon.Back.Color2 = System.Drawing.Color.Brown;
            this.manageNoticeButton.StateCommon.Border.Color1 = System.Drawing.Color.Brown;
            this.manageNoticeButton.StateCommon.Border.Color2 = System.Drawing.Color.WhiteSmoke;
            this.manageNoticeButton.StateCommon.Border.Rounding = 2;
            this.manageNoticeButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.manageNoticeButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.manageNoticeButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.manageNoticeButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageNoticeButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.manageNoticeButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.manageNoticeButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.manageNoticeButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.manageNoticeButton.StateTracking.Back.Color1 = System.Drawing.Color.IndianRed;
            this.manageNoticeButton.StateTracking.Back.Color2 = System.Drawing.Color.Firebrick;
            this.manageNoticeButton.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.manageNoticeButton.StateTracking.Border.Color2 = System.Drawing.Color.Maroon;
            this.manageNoticeButton.TabIndex = 21;
            this.manageNoticeButton.Values.Text = "Персональные уведомления ";
            // 
            // minimizeButton
            // 
            this.minimizeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.minimizeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.minimizeButton.Image = ((System.Drawing.Image)(resources.GetObject("minimizeButton.Image")));
            this.minimizeButton.Location = new System.Drawing.Point(1503, 4);
            this.minimizeButton.Name = "minimizeButton";
            this.minimizeButton.Size = new System.Drawing.Size(24, 23);
            this.minimizeButton.TabIndex = 13;
            this.minimizeButton.UseVisualStyleBackColor = true;
            this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
            // 
            // prototypeHeaderGroup
            // 
            this.prototypeHeaderGroup.BackColor = System.Drawing.Color.Snow;
            this.prototypeHeaderGroup.Controls.Add(this.prototypeCheckButton);
            this.prototypeHeaderGroup.ForeColor = System.Drawing.Color.DarkRed;
            this.prototypeHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridHeaderColumnCustom1;
            this.prototypeHeaderGroup.Location = new System.Drawing.Point(298, 95);
            this.prototypeHeaderGroup.Name = "prototypeHeaderGroup";
            this.prototypeHeaderGroup.Size = new System.Drawing.Size(247, 228);
            this.prototypeHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FloralWhite;
            this.prototypeHeaderGroup.StateCommon.Back.Color2 = System.Drawing.SystemColors.HighlightText;
            this.prototypeHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.IndianRed;
            this.prototypeHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Brown;
            this.prototypeHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.WhiteSmoke;
            this.prototypeHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.WhiteSmoke;
            this.prototypeHeaderGroup.TabIndex = 0;
            this.prototypeHeaderGroup.Visible = false;
            // 
            // prototypeCheckButton
            // 
            this.prototypeCheckButton.Location = new System.Drawing.Point(48, 61);
            this.prototypeCheckButton.Name = "prototypeCheckButton";
            this.prototypeCheckButton.Size = new System.Drawing.Size(149, 33);
            this.prototypeCheckButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Gray;
            this.prototypeCheckButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prototypeCheckButton.StateCheckedNormal.Border.Color1 = System.Drawing.Color.White;
            this.prototypeCheckButton.StateCheckedNormal.Border.Color2 = System.Drawing.Color.White;
            this.prototypeCheckButton.StateCheckedNormal.Border.Rounding = 2;
            this.prototypeCheckButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.Gray;
            this.prototypeCheckButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.DarkGray;
            this.prototypeCheckButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prototypeCheckButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prototypeCheckButton.StateCheckedTracking.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.prototypeCheckButton.StateCheckedTracking.Content.ShortText.Color2 = System.Drawing.Color.White;
            this.prototypeCheckButton.StateCommon.Back.Color1 = System.Drawing.Color.DarkRed;
            this.prototypeCheckButton.StateCommon.Back.Color2 = System.Drawing.Color.Firebrick;
            this.prototypeCheckButton.StateCommon.Border.Color1 = System.Drawing.Color.Maroon;
            this.prototypeCheckButton.StateCommon.Border.Color2 = System.Drawing.Color.Brown;
            this.prototypeCheckButton.StateDisabled.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.prototypeCheckButton.StateDisabled.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.prototypeCheckButton.StateNormal.Back.Color1 = System.Drawing.Color.Linen;
            this.prototypeCheckButton.StateNormal.Back.Color2 = System.Drawing.Color.SeaShell;
            this.prototypeCheckButton.StateNormal.Border.Color1 = System.Drawing.Color.Gray;
            this.prototypeCheckButton.StateNormal.Border.Color2 = System.Drawing.Color.Gray;
            this.prototypeCheckButton.StateNormal.Border.Rounding = 2;
            this.prototypeCheckButton.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.prototypeCheckButton.StateNormal.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.prototypeCheckButton.StatePressed.Back.Color1 = System.Drawing.Color.Brown;
            this.prototypeCheckButton.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.prototypeCheckButton.StatePressed.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prototypeCheckButton.StatePressed.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prototypeCheckButton.StateTracking.Back.Color1 = System.Drawing.Color.WhiteSmoke;
            this.prototypeCheckButton.StateTracking.Back.Color2 = System.Drawing.Color.SeaShell;
            this.prototypeCheckButton.StateTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.prototypeCheckButton.StateTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.prototypeCheckButton.StateTracking.Content.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.prototypeCheckButton.StateTracking.Content.ShortText.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.prototypeCheckButton.TabIndex = 1;
            this.prototypeCheckButton.Values.Text = "kryptonCheckButton1";
            // 
            // viewLogsButton
            // 
            this.viewLogsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewLogsButton.Location = new System.Drawing.Point(936, 63);
            this.viewLogsButton.Name = "viewLogsButton";
            this.viewLogsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewLogsButton.Size = new System.Drawing.Size(84, 14);
            this.viewLogsButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Gray;
            this.viewLogsButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.viewLogsButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewLogsButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.viewLogsButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewLogsButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.viewLogsButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewLogsButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewLogsButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.Gray;
            this.viewLogsButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Silver;
            this.viewLogsButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.viewLogsButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.viewLogsButton.StateCommon.Back.Color1 = System.Drawing.Color.Gainsboro;
            this.viewLogsButton.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.viewLogsButton.StateCommon.Border.Color1 = System.Drawing.Color.Gray;
            this.viewLogsButton.StateCommon.Border.Color2 = System.Drawing.Color.Empty;
            this.viewLogsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewLogsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewLogsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewLogsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewLogsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewLogsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewLogsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewLogsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewLogsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewLogsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewLogsButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewLogsButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.viewLogsButton.StateTracking.Back.Color1 = System.Drawing.Color.Silver;
            this.viewLogsButton.StateTracking.Back.Color2 = System.Drawing.Color.DarkGray;
            this.viewLogsButton.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewLogsButton.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewLogsButton.TabIndex = 8;
            this.viewLogsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewLogsButton.Values.Image")));
            this.viewLogsButton.Values.Text = "Журнал Событий";
            this.viewLogsButton.Visible = false;
            // 
            // viewGraphicsButton
            // 
            this.viewGraphicsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.viewGraphicsButton.Location = new System.Drawing.Point(869, 43);
            this.viewGraphicsButton.Name = "viewGraphicsButton";
            this.viewGraphicsButton.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewGraphicsButton.Size = new System.Drawing.Size(84, 14);
            this.viewGraphicsButton.StateCheckedNormal.Back.Color1 = System.Drawing.Color.Gray;
            this.viewGraphicsButton.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.viewGraphicsButton.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewGraphicsButton.StateCheckedNormal.Content.ShortText.Color2 = System.Drawing.Color.Silver;
            this.viewGraphicsButton.StateCheckedPressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewGraphicsButton.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.viewGraphicsButton.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewGraphicsButton.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewGraphicsButton.StateCheckedTracking.Back.Color1 = System.Drawing.Color.Gray;
            this.viewGraphicsButton.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Silver;
            this.viewGraphicsButton.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.viewGraphicsButton.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.viewGraphicsButton.StateCommon.Back.Color1 = System.Drawing.Color.Gainsboro;
            this.viewGraphicsButton.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.viewGraphicsButton.StateCommon.Border.Color1 = System.Drawing.Color.Gray;
            this.viewGraphicsButton.StateCommon.Border.Color2 = System.Drawing.Color.Empty;
            this.viewGraphicsButton.StateCommon.Content.Image.ImageColorMap = System.Drawing.Color.Empty;
            this.viewGraphicsButton.StateCommon.Content.Image.ImageColorTo = System.Drawing.Color.Empty;
            this.viewGraphicsButton.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewGraphicsButton.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.viewGraphicsButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.viewGraphicsButton.StateCommon.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.viewGraphicsButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.viewGraphicsButton.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewGraphicsButton.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.viewGraphicsButton.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.viewGraphicsButton.StatePressed.Back.Color1 = System.Drawing.Color.Silver;
            this.viewGraphicsButton.StatePressed.Back.Color2 = System.Drawing.Color.Gray;
            this.viewGraphicsButton.StateTracking.Back.Color1 = System.Drawing.Color.Silver;
            this.viewGraphicsButton.StateTracking.Back.Color2 = System.Drawing.Color.DarkGray;
            this.viewGraphicsButton.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewGraphicsButton.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.viewGraphicsButton.TabIndex = 9;
            this.viewGraphicsButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("viewGraphicsButton.Values.Image")));
            this.viewGraphicsButton.Values.Text = "Графики";
            this.viewGraphicsButton.Visible = false;
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.ProfessionalSystem;
            // 
            // viewModeCheckSet
            // 
            this.viewModeCheckSet.CheckButtons.Add(this.terminalMonitoringButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewPaymentsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewLogsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.manageAccountsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.manageSubdealersButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewGraphicsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewCommandsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewIncassationsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewFinanceReportsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.newsButton);
            this.viewModeCheckSet.CheckButtons.Add(this.viewTasksButton);
            this.viewModeCheckSet.CheckButtons.Add(this.manageNoticeButton);
            this.viewModeCheckSet.CheckedButton = this.terminalMonitoringButton;
            this.viewModeCheckSet.CheckedButtonChanged += new System.EventHandler(this.viewModeCheckSet_CheckedButtonChanged);
            // 
            // wakeUpTimer
            // 
            this.wakeUpTimer.Tick += new System.EventHandler(this.wakeUpTimer_Tick);
            // 
            // normenoInformationTimer
            // 
            this.normenoInformationTimer.Interval = 600000;
            this.normenoInformationTimer.Tick += new System.EventHandler(this.normenoInformationTimer_Tick);
            // 
            // updateAllTablesTimer
            // 
            this.updateAllTablesTimer.Enabled = true;
            this.updateAllTablesTimer.Interval = 500;
            // 
            // mainTablePanel
            // 
            this.mainTablePanel.ColumnCount = 1;
            this.mainTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTablePanel.Controls.Add(this.statusStrip, 0, 1);
            this.mainTablePanel.Controls.Add(bottomMostPanel, 0, 0);
            this.mainTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTablePanel.Location = new System.Drawing.Point(0, 0);
            this.mainTablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainTablePanel.Name = "mainTablePanel";
            this.mainTablePanel.RowCount = 2;
            this.mainTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTablePanel.Size = new System.Drawing.Size(1268, 746);
            this.mainTablePanel.TabIndex = 4;
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 724);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1268, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1268, 746);
            this.Controls.Add(this.mainTablePanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(700, 700);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(bottomMostPanel)).EndInit();
            bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel1)).EndInit();
            this.viewModeSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer.Panel2)).EndInit();
            this.viewModeSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeSplitContainer)).EndInit();
            this.viewModeSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModeHeaderGroup)).EndInit();
            this.viewModeHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewModePanel)).EndInit();
            this.viewModePanel.ResumeLayout(false);
            this.viewModePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updateButton)).EndInit();
            this.tabsContextMenu.ResumeLayout(false);
            this.viewTableLayoutPanel.ResumeLayout(false);
            this.viewTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            this.helpMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewIncassationsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminalMonitoringButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesButton)).EndInit();
            this.preferencesMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewFinanceReportsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPaymentsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageSubdealersButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageAccountsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCommandsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTasksButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manageNoticeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prototypeHeaderGroup)).EndInit();
            this.prototypeHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.prototypeCheckButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLogsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewGraphicsButton)).EndInit();
            this.mainTablePanel.ResumeLayout(false);
            this.mainTablePanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
