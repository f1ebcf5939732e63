/*
 * A Windows Forms tab lists one payment point's log files in a table and offers actions on the
 * selected file. The constructor sets up a table container over tablePanel and an NMagritte view
 * builder limited to the Logs relation and log file descriptions. Nothing is loaded until
 * RunUpdate points the shared load command at the current Point, runs it through an activity view
 * and, on the first run or after a point change, resets the container and builds the view.
 * Choosing a row stores it in selected, and SelectionChanged enables buttons from its status. The
 * file actions use folders under the executable's cfgs directory, and the server commands run
 * inside UI.DoInProgress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BusinessLogic.Commands.Points;
using Domain;
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.WForms;
using Normeno.PriroNia.MonitoringClientControls.Properties;
using BusinessLogic.Descriptions.Points;
using BusinessLogic.Commands;
using System.Diagnostics;
using ComponentFactory.Krypton.Toolkit;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public class LogsManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// When true, the next RunUpdate shows a visible activity and resets and rebuilds the
        /// table. It is set by the constructor and by a point change, and cleared only after a
        /// successful build.
        /// </summary>
        bool firstTime;
        /// <summary>
        /// Wraps the designer's tablePanel and hosts the built view, activity views and user
        /// messages.
        /// </summary>
        NMagritte.WForms.WFSingleItemPanel tableContainer;
        /// <summary>
        /// Builds the table view from descriptions. Its context model is given the current Point on
        /// each update.
        /// </summary>
        ModelViewBuilder builder;
        /// <summary>
        /// The log file last chosen in the Logs view, or null until a row is chosen.
        /// SelectionChanged, openFile and getLogsFromServer read it.
        /// </summary>
        TerminalLogFile selected;

        /// <summary>
        /// Applies the shared interface settings to fillPanel and actionHeaderGroup, which must
        /// already exist, so it runs after InitializeComponent.
        /// </summary>
        public void RefreshColors()
        {
            InterfaceSettings.FillPanel(fillPanel);
            InterfaceSettings.PaintHeaderGroup(actionHeaderGroup);
        }

        /// <summary>
        /// InitializeComponent must come first, because RefreshColors and CreateContainers use the
        /// designer's panels. No data is loaded here.
        /// </summary>
        public LogsManagementTab()
        {
            this.InitializeComponent();
            this.RefreshColors();

            // Set so the first RunUpdate resets the container and builds the table.
            firstTime = true;
            CreateContainers();

            // The builder is not attached to tableContainer yet; the first successful RunUpdate
            // does that.
            CreateBuilder();
        }


        /// <summary>
        /// Pairs tablePanel with a new tooltip and the UI status strip, then sets the column layout
        /// the builder fills.
        /// </summary>
        void CreateContainers()
        {
            tableContainer = new WFSingleItemPanel(
                tablePanel, new ToolTip(), UI.StatusStrip);
            // Column order: the Logs relation, then name, update time, size and status.
            tableContainer.ItemsStructure = new OrderedItemsStructure(
                new IDescription[][] 
			        {
                        new ToManyRelationDescription<PaymentPoint, TerminalLogFile>[]
                        {
                            PaymentPointAspects.Logs
                        },
                        new IDescription[] 
			            {
				            TerminalLogFileAspects.Name
				        },
                        new IDescription[] 
			            {
				            TerminalLogFileAspects.UpdateTime
				        },
                        new IDescription[]
                        {
                            TerminalLogFileAspects.Size
                        },
                        new IDescription[]
                        {
                            TerminalLogFileAspects.StatusName
                        }
			        });
        }

        /// <summary>
        /// The builder gets its model manager from UI.LoadableManager and a model holder that
        /// RunUpdate later fills. Its descriptions are copied from the default manager and then
        /// filtered.
        /// </summary>
        void CreateBuilder()
        {
            builder = new ModelViewBuilder();
            builder.ModelManager = UI.LoadableManager;
            // Point is still unset during construction, so the model holds null until RunUpdate
            // assigns the current point.
            builder.Context = new ModelContext { Model = new ValueHolder(Point) };
           
            builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
            // Keeps only the Logs relation and descriptions about TerminalLogFile, so the builder
            // renders nothing of other types. A predicate returning false keeps the item.
            builder.DescriptionsManager.Descriptions.RemoveAll(delegate(IDescription each)
            {
                if (each.IsSameAs(PaymentPointAspects.Logs))
                    return false;
                if (each.IsAbout<TerminalLogFile>())
                    return false;
                return true;
            });

            // Commands started from the built view see only UI.userData in their context.
            builder.CommandsContext.Contents = new ArrayList { UI.userData };

            InitializeStrategies();
            InitializeViewSettings();
        }

        void InitializeViewSettings()
        {
            builder.Settings.AddSettingsFor<PaymentPoint>
            (PaymentPointAspects.Logs,
            delegate(IViewController c, PaymentPoint m)
            {
                // Choosing a row in the Logs view stores it as the selection and updates which
                // buttons are enabled.
                c.NavigateBy(new Action<object>(delegate(object o)
                {
                    // The cast requires the Logs view to navigate with TerminalLogFile objects. A
                    // null passes the cast, and SelectionChanged then leaves both buttons
                    // disabled.
                    selected = (TerminalLogFile)o;
                    SelectionChanged();
                }));
            });

            builder.Settings.AddSettingsFor<TerminalLogFile>
            (TerminalLogFileAspects.StatusName,
            delegate(IViewController c, TerminalLogFile log)
            {
                // Requested is cyan, sent and on the server are yellow, downloaded is green. Any
                // other status keeps the container's existing colour.
                switch (log.Status)
                {

                    case TerminalLogFile.RequestedStatus:
                        c.ViewContainer.BackColor = System.Drawing.Color.LightCyan; break;

                    case TerminalLogFile.ServerDownloadedStatus:
                        c.ViewContainer.BackColor = System.Drawing.Color.LightYellow; break;

                    case TerminalLogFile.SendToServerStatus:
                        c.ViewContainer.BackColor = System.Drawing.Color.LightYellow; break;

                    case TerminalLogFile.ClientDownloadedStatus:
                        c.ViewContainer.BackColor = System.Drawing.Color.LightGreen; break;
                }
            });
        }
        /// <summary>
        /// Registers the Logs relation's preferred details build strategy, which the builder uses
        /// when it renders that relation.
        /// </summary>
        void InitializeStrategies()
        {
            builder.Settings.AddStrategy(PaymentPointAspects.Logs.PreferredDetailsBuildStrategy());
        }


        /// <summary>
        /// Set by the owner of the tab. RunUpdate, logPath and both server actions dereference it,
        /// so it must be non-null before any of them run.
        /// </summary>
        public PaymentPoint Point
        {
            get; set;
        }

        /// <summary>
        /// Trace: on the first call firstTime is true from the constructor, so the load is visible
        /// and the table is built. A second call for the same point id loads silently without a
        /// reset. If the point id then changes from 7 to 9, Identity 7 differs from 9, firstTime
        /// becomes true again, and the table is rebuilt.
        /// </summary>
        public void RunUpdate()
        {
            // Serialises overlapping updates so the shared load command and firstTime are not
            // changed concurrently.
            lock (this)
            {
                try
                {
                    // A change of point since the last load forces a full rebuild with a visible
                    // activity view. The load command is shared, so its identity and aspect must
                    // be set here before it runs.
                    if (! Point.Id.Equals(UI.LoadPointLogsCommand.Identity))
                    {
                        firstTime = true;
                    }
                    UI.LoadPointLogsCommand.Identity = Point.Id;
                    UI.LoadPointLogsCommand.Aspect = UI.ModelManager.GetAspect(Point, PaymentPointAspects.Logs);
                    // The builder's model is given this point before any build, so a rebuild
                    // renders the new point's Logs.
                    builder.Context.Model.Value = Point;
                    // Executing is deferred: the activity view decides how the command runs and
                    // records any failure.
                    NMagritte.Views.Action loadLogs = delegate { CommandsManager.Default.ExecuteCommand(UI.LoadPointLogsCommand); };
                    IActivityView activity;
                    // Only the first build shows a visible activity; later refreshes load
                    // silently.
                    if (firstTime)
                        activity = tableContainer.CreateActivityViewOn(loadLogs);
                    else
                        activity = tableContainer.CreateSilentActivityViewOn(loadLogs);
                    // The outcome is read from ActivityFailure rather than from the return of Run.
                    activity.Run();

                    // A load failure is shown to the user, but on a first run the table is still
                    // reset and built.
                    if (activity.ActivityFailure != null)
                    {
                        tableContainer.ShowUserMessageWithSubmit(activity.ActivityFailure.Message);
                    }

                    if (firstTime)
                    {
                        try
                        {
                            // firstTime is cleared only after a successful build. If BuildFailed
                            // is thrown, it stays true and the next update retries the reset and
                            // build.
                            tableContainer.Reset();
                            // The build runs silently in the background into the freshly reset
                            // container.
                            builder.BuildViewSilentInBackgroundOn(tableContainer);
                            firstTime = false;
                        }
                        catch (BuildFailed)
                        {
                        }
                    }
                }
                finally { }
            }
        }

        /// <summary>
        /// Public entry used by the header refresh button and callable from outside the tab.
        /// </summary>
        public void UpdateTable()
        {
            RunUpdate();
        }

        /// <summary>
        /// Uses the executing assembly's location, so the result does not depend on the process
        /// working directory.
        /// </summary>
        private string logPath()
        {
            // Builds "<exe folder>\cfgs\<point id>\logs"; for point id 42 beside C:\App this gives
            // C:\App\cfgs\42\logs. Point must be set.
            return Path.Combine(Path.Combine(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "cfgs"), Point.Id.ToString()), "logs");
        }

        private void SelectionChanged()
        {
            // Both buttons are disabled first, so a null selection leaves them off. Open needs
            // status 3 and fetching from the server needs status 2.
            openFileButton.Enabled = false;
            getFromServerButton.Enabled = false;

            if (selected == null)
                return;

            // A status matching neither constant leaves both buttons disabled, and at most one of
            // the two can be enabled.
            openFileButton.Enabled = selected.Status == TerminalLogFile.ClientDownloadedStatus;
            getFromServerButton.Enabled = selected.Status == TerminalLogFile.ServerDownloadedStatus;

        }

        /// <summary>
        /// Wired to goFilterButton in the action header group.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        private void openFileButton_Click(object sender, EventArgs e)
        {
            openFile();
        }

        /// <summary>
        /// With no selection nothing happens. For point 42 beside C:\App and file name a.log, the
        /// path is C:\App\cfgs\42\logs\a.log.
        /// </summary>
        private void openFile()
        {
            if (selected == null)
                return;

            string path = Path.Combine(logPath(), selected.Name);

            try
            {
                // Opens the file with its associated application. A missing file or a missing
                // association is swallowed without a message.
                Process.Start(path);
            }
            catch { };
        }

        /// <summary>
        /// Unlike the other two file actions, this one needs no selection, but it does need Point
        /// to be set.
        /// </summary>
        private void openFolderButton_Click(object sender, EventArgs e)
        {
            try
            {
                // logPath() is already rooted, and Path.Combine returns a rooted second argument
                // unchanged, so this opens logPath() itself.
                Process.Start(Path.Combine(Application.StartupPath, logPath()));
            }
            catch { };
        }

        /// <summary>
        /// Point.Id and selected.Name are read inside the action, so they hold the values current
        /// when DoInProgress runs it, not those captured before.
        /// </summary>
        private void getLogsFromServer()
        {
            if (selected == null)
                return;
            UI.DoInProgress(new NMagritte.Views.Action(()=>
            {
                // Both download commands run in order for the same file name within one progress
                // operation.
                DownloadFilesPointCommand command = DownloadFilesPointCommand.ForLogs(Point.Id, selected.Name);
                CommandsManager.Default.ExecuteCommand(command);

                command = DownloadFilesPointCommand.ForLogs2(Point.Id, selected.Name);
                CommandsManager.Default.ExecuteCommand(command);
                // Reloaded, so the file now beside the client is marked downloaded.
                CommandsManager.Default.ExecuteCommand(UI.LoadPointLogsCommand);
            }));
            // Re-applies the button state from the current selected object after the progress call
            // returns.
            SelectionChanged();
        }

        private void getFromServerButton_Click(object sender, EventArgs e)
        {
            getLogsFromServer();
        }

        /// <summary>
        /// The table is not reloaded here; the user refreshes it to see the requested file's
        /// status.
        /// </summary>
        private void queryLogsButton_Click(object sender, EventArgs e)
        {
            // The command is built before DoInProgress, so the point and date are taken at the
            // moment of the click.
            RequestLogsPointCommand command = new RequestLogsPointCommand()
                {
                    Points = new List<Domain.PaymentPoint> { Point },
                    Date = dateFilterBox.Value,
                    UserLogin = RemoteServiceProvider.UserLogin
                };

            UI.DoInProgress(new NMagritte.Views.Action(() => 
            {
                CommandsManager.Default.ExecuteCommand(command);
            }));
        }

        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer.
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
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.commandsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.openFileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.openFolderButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.getFromServerButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.requestPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.queryLogsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.dateFilterBox = new System.Windows.Forms.DateTimePicker();
            ComponentFactory.Krypton.Toolkit.KryptonLabel label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
            this.actionHeaderGroup.SuspendLayout();
            this.commandsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openFileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openFolderButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.getFromServerButton)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.requestPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queryLogsButton)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateFromFilterLabel
            // 
            label3.AutoSize = true;
            label3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            label3.Location = new System.Drawing.Point(10, 3);
            label3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            label3.Name = "dateFromFilterLabel";
            label3.Size = new System.Drawing.Size(21, 19);
            label3.TabIndex = 12;
            label3.TabStop = false;
            label3.Values.Text = "за";
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(681, 1059);
            this.bottomMostPanel.TabIndex = 1;
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.sideBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBarContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sideBarContainer.IsSplitterFixed = true;
            this.sideBarContainer.Location = new System.Drawing.Point(0, 0);
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.tablePanel);
            // 
            // sideBarContainer.Panel2
            // 
            this.sideBarContainer.Panel2.AutoScroll = true;
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.actionHeaderGroup);
            this.sideBarContainer.Size = new System.Drawing.Size(681, 1059);
            this.sideBarContainer.SplitterDistance = 489;
            this.sideBarContainer.TabIndex = 0;
            // 
            // tablePanel
            // 
            this.tablePanel.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel.Location = new System.Drawing.Point(0, 0);
            this.tablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(489, 1059);
            this.tablePanel.TabIndex = 1;
            // 
            // fillPanel
            // 
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.Location = new System.Drawing.Point(0, 233);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(188, 826);
            this.fillPanel.TabIndex = 3;
            // 
            // actionHeaderGroup
            // 
            this.actionHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            this.actionHeaderGroup.Controls.Add(this.commandsPanel);
            this.actionHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionHeaderGroup.HeaderVisibleSecondary = false;
            this.actionHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.actionHeaderGroup.Name = "actionHeaderGroup";
            this.actionHeaderGroup.Size = new System.Drawing.Size(188, 233);
            this.actionHeaderGroup.TabIndex = 1;
            this.actionHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.Go;
            this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // commandsPanel
            // 
            this.commandsPanel.BackColor = System.Drawing.Color.Transparent;
            this.commandsPanel.Controls.Add(this.openFileButton);
            this.commandsPanel.Controls.Add(this.openFolderButton);
            this.commandsPanel.Controls.Add(this.getFromServerButton);
            this.commandsPanel.Controls.Add(this.groupBox1);
            this.commandsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commandsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.commandsPanel.Location = new System.Drawing.Point(1, 28);
            this.commandsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.commandsPanel.Name = "commandsPanel";
            this.commandsPanel.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.commandsPanel.Size = new System.Drawing.Size(186, 204);
            this.commandsPanel.TabIndex = 3;
            this.commandsPanel.WrapContents = false;
            // 
            // openFileButton
            // 
            this.openFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.openFileButton.Enabled = false;
            this.openFileButton.Location = new System.Drawing.Point(8, 8);
            this.openFileButton.Name = "openFileButton";
            this.openFileButton.Size = new System.Drawing.Size(169, 25);
            this.openFileButton.TabIndex = 0;
            this.openFileButton.Values.Text = "Открыть";
            this.openFileButton.Click += new System.EventHandler(this.openFileButton_Click);
            // 
            // openFolderButton
            // 
            this.openFolderButton.Location = new System.Drawing.Point(8, 39);
            this.openFolderButton.Name = "openFolderButton";
            this.openFolderButton.Size = new System.Drawing.Size(169, 26);
            this.openFolderButton.TabIndex = 1;
            this.openFolderButton.Values.Text = "Открыть папку с файлами";
            this.openFolderButton.Click += new System.EventHandler(this.openFolderButton_Click);
            // 
            // getFromServerButton
            // 
            this.getFromServerButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.getFromServerButton.Enabled = false;
            this.getFromServerButton.Location = new System.Drawing.Point(8, 71);
            this.getFromServerButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.getFromServerButton.Name = "getFromServerButton";
            this.getFromServerButton.Size = new System.Drawing.Size(169, 25);
            this.getFromServerButton.TabIndex = 2;
            this.getFromServerButton.Values.Text = "Скачать с сервера";
            this.getFromServerButton.Click += new System.EventHandler(this.getFromServerButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.requestPanel);
            this.groupBox1.Location = new System.Drawing.Point(8, 99);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(169, 87);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // requestPanel
            // 
            this.requestPanel.Controls.Add(this.queryLogsButton);
            this.requestPanel.Controls.Add(this.flowLayoutPanel1);
            this.requestPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.requestPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.requestPanel.Location = new System.Drawing.Point(3, 16);
            this.requestPanel.Margin = new System.Windows.Forms.Padding(0);
            this.requestPanel.Name = "requestPanel";
            this.requestPanel.Size = new System.Drawing.Size(163, 64);
            this.requestPanel.TabIndex = 0;
            this.requestPanel.WrapContents = false;
            // 
            // queryLogsButton
            // 
            this.queryLogsButton.Location = new System.Drawing.Point(3, 3);
            this.queryLogsButton.Name = "queryLogsButton";
            this.queryLogsButton.Size = new System.Drawing.Size(157, 25);
            this.queryLogsButton.TabIndex = 1;
            this.queryLogsButton.Values.Text = "Запросить логи с точки";
            this.queryLogsButton.Click += new System.EventHandler(this.queryLogsButton_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.dateFilterBox);
            this.flowLayoutPanel1.Controls.Add(label3);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 34);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(157, 26);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // dateFilterBox
            // 
            this.dateFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateFilterBox.CustomFormat = "dd MMMM yyyy";
            this.dateFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFilterBox.Location = new System.Drawing.Point(34, 3);
            this.dateFilterBox.Name = "dateFilterBox";
            this.dateFilterBox.Size = new System.Drawing.Size(120, 20);
            this.dateFilterBox.TabIndex = 0;
            // 
            // LogsManagementTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "LogsManagementTab";
            this.Size = new System.Drawing.Size(681, 1059);
            ((System.ComponentModel.ISupportInitialize)(label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
            this.actionHeaderGroup.ResumeLayout(false);
            this.commandsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.openFileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openFolderButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.getFromServerButton)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.requestPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.queryLogsButton)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private IContainer components;
        private KryptonPanel bottomMostPanel;
        private KryptonSplitContainer sideBarContainer;
        /// <summary>
        /// Disabled at design time and enabled only by SelectionChanged.
        /// </summary>
        private KryptonButton getFromServerButton;
        private KryptonButton openFileButton;
        private KryptonButton openFolderButton;
        private KryptonButton queryLogsButton;
        private KryptonHeaderGroup actionHeaderGroup;
        /// <summary>
        /// The header button that reloads the table through refreshButton_Click.
        /// </summary>
        private ButtonSpecHeaderGroup goFilterButton;
        /// <summary>
        /// Its Value becomes the request date in queryLogsButton_Click.
        /// </summary>
        public DateTimePicker dateFilterBox;
        private Panel fillPanel;
        /// <summary>
        /// The host panel wrapped by tableContainer; the built log table is placed inside it.
        /// </summary>
        private Panel tablePanel;
        private FlowLayoutPanel commandsPanel;
        private FlowLayoutPanel requestPanel;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox groupBox1;
    }
}
