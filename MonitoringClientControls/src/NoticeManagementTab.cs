/*
 * Shows the current user's notices in a table and lets the user add a notice, or edit or send the
 * selected one, through one shared editor panel. The constructor builds the designer layout, the
 * editor, the table container, a filtered view builder and a load command, which it registers with
 * UI.CommandsManager. A refresh from the Go header button or the editor's OK goes UpdateTable,
 * then RunUpdate, which executes the load command inside an activity view and then rebuilds the
 * table through UpdateIfFirstTime. Navigating to a row stores it in selected, and the edit and
 * notify handlers copy its Id and Message into the editor. The firstTime flag chooses the visible
 * or the silent load and decides whether the table is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Notices;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Notices;
using Domain;
using Normeno.PriroNia.MonitoringClientControls.Properties;


using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.WForms;

using XPTable.Editors;
using XPTable.Models;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public class NoticeManagementTab : AsyncTransactionControl
    {
        /// <summary>
        /// Configured in the constructor to load Notice entities through the Notices relation of
        /// UI.userData. RunUpdate executes it on every refresh.
        /// </summary>
        LoadAllNoticesCommand loadCommand;

        /// <summary>
        /// Wraps tablePanel and receives the view that the builder produces. It is reset before
        /// each rebuild.
        /// </summary>
        WFSingleItemPanel tableContainer;

        ModelViewBuilder builder;

        /// <summary>
        /// The last notice navigated to in the table. It is null until the first navigation, so the
        /// edit and notify handlers check it first.
        /// </summary>
        Notice selected;

        /// <summary>
        /// Added to bottomMostPanel only while it is shown. The OK and Cancel handlers remove it
        /// again.
        /// </summary>
        NoticeEditControl noticeEditControl;

        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private System.Windows.Forms.Panel tablePanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
        private System.Windows.Forms.Panel fillPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addNoticeButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton deleteNoticeButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton updateNoticeButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton noticeUsersButton;

        /// <summary>
        /// Starts true. While it is set, loads show a visible activity view and UpdateIfFirstTime
        /// rebuilds the table.
        /// </summary>
        bool firstTime = true;

        public NoticeManagementTab()
            : base()
        {
            // Must run first, because RefreshControls and CreateContainers use fillPanel,
            // actionsHeaderGroup and tablePanel, which are created here.
            InitializeComponent();

            // Applies the shared panel and header styling before the rest of the tab is set up.
            RefreshControls();

            // One edit control is reused for add, edit and notify; each button switches its mode
            // and fields before showing it.
            noticeEditControl = new NoticeEditControl();
            noticeEditControl.Dock = DockStyle.Fill;
            // Both handlers remove the editor from bottomMostPanel. Only OK also reloads the
            // table.
            noticeEditControl.OK += new EventHandler(noticeEditControl_OK);
            noticeEditControl.Cancel += new EventHandler(noticeEditControl_Cancel);

            CreateContainers();
            CreateBuilder();

            loadCommand = new LoadAllNoticesCommand();

            loadCommand.EntityClass = typeof(Notice);
            // Aspect and Description both name the Notices relation, so the command loads exactly
            // the collection that the table shows.
            loadCommand.Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Notices);
            loadCommand.Description = UserDataAspects.Notices;

            // Registers the load command with the shared list of load commands.
            UI.CommandsManager.LoadListCommands.Add(loadCommand);

        }


        /// <summary>
        /// The table container reports through a new ToolTip and the shared UI.StatusStrip.
        /// </summary>
        void CreateContainers()
        {
            tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);
            // Path from the business model through UserData to its Notices, with Message as the
            // only column shown.
            tableContainer.ItemsStructure =
                new OrderedItemsStructure(
                    new IDescription[][]
                    {
                    new SingleOptionDescription<BusinessModel, UserData>[]{ BusinessModelAspects.UserData },
                    new ToManyRelationDescription<UserData, Notice>[]{ UserDataAspects.Notices },
                    new IDescription[]
                    {
                        NoticeAspects.Message
                    }
                    }
                );
        }

        
        void CreateBuilder()
        {
            // The builder reads through UI.LoadableManager and resolves descriptions against the
            // whole business model held in a ValueHolder.
            builder = new ModelViewBuilder()
            {
                ModelManager = UI.LoadableManager,
                Context = new ModelContext() { Model = new ValueHolder(UI.businessModel) }
            };

            // All default descriptions are copied first so the filter below can prune them. For
            // example, a UserData description other than Notices matches none of the three checks
            // and is dropped.
            builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
            // Returning true drops a description. Only UserData, the Notices relation and
            // descriptions about Notice are kept.
            builder.DescriptionsManager.Descriptions.RemoveAll(
                each =>
                {
                    if (each.IsSameAs(BusinessModelAspects.UserData)) return false;
                    if (each.IsSameAs(UserDataAspects.Notices)) return false;
                    if (each.IsAbout<Notice>()) return false;

                    return true;
                }
            );

            // Commands created by the builder get UI.userData as their context content.
            builder.CommandsContext.Contents = new ArrayList { UI.userData };

            // Strategies and view settings are added after the description filter, so they refer
            // only to descriptions that remain.
            InitializeStrategies();
            InitializeViewSettings();
        }

        void InitializeViewSettings()
        {
            // The settings apply only where the builder renders the Notices relation of UserData.
            builder.Settings.AddSettingsFor<UserData>(
                UserDataAspects.Notices,
                (c, m) =>
                {
                    
                    // Navigating to a row stores it as the selected notice, which enables edit and
                    // notify.
                    c.NavigateBy(
                        obj =>
                        {
                            // Rows of this relation are Notice objects. The cast throws
                            // InvalidCastException if anything else is navigated.
                            selected = (Notice)obj;
                            SelectionChanged();
                        }
                    );
                    
                }
            );
        }


        void InitializeStrategies()
        {
            // UserData is built inline, so the view goes straight to the notice list rather than
            // showing a UserData level.
            builder.Settings.AddStrategy(
                new NMagritte.BuildStrategies.InlineBuildStrategy
                {
                    Description = BusinessModelAspects.UserData
                }
            );

            // Adds the strategy that the Notices relation supplies for its detail view.
            builder.Settings.AddStrategy(
                UserDataAspects.
                Notices.
                PreferredDetailsBuildStrategy()
            );
        }


        /// <summary>
        /// Rebuilds the table only while firstTime is set. A BuildFailed is caught here, leaving
        /// the reset container empty instead of propagating.
        /// </summary>
        public void UpdateIfFirstTime()
        {
            if (firstTime)
            {
                try
                {
                    tableContainer.Reset();
                    builder.BuildViewInBackgroundOn(tableContainer);

                }
                catch (NMagritte.Views.Builders.BuildFailed) { }
            }
        }


        /// <summary>
        /// Public refresh entry point. The Go button and the editor's OK handler both call it.
        /// </summary>
        public void UpdateTable()
        {
            RunUpdate();


        }



        /// <summary>
        /// The lock keeps overlapping refreshes from running the load command and rebuilding the
        /// table at the same time.
        /// </summary>
        void RunUpdate()
        {
            lock (this)
            {
                // Wrapping the command in an action lets the activity view decide how it is run
                // and shown.
                NMagritte.Views.Action action = () =>
                {
                    CommandsManager.Default.ExecuteCommand(loadCommand);
                };

                IActivityView view;

                // While firstTime is set the load shows a visible activity view; otherwise it runs
                // silently so a refresh does not interrupt the table.
                if (firstTime)
                {
                    view = tableContainer.CreateActivityViewOn(action);
                } 
                else
                {
                    view = tableContainer.CreateSilentActivityViewOn(action);
                }

                view.Run();    

                // Runs after the load so the view is built from the freshly loaded notices.
                UpdateIfFirstTime();
            }
        }


        /// <summary>
        /// Public so the panel and header styling can be reapplied after construction. The
        /// constructor calls it once.
        /// </summary>
        public void RefreshControls()
        {
            
            InterfaceSettings.FillPanel(this.fillPanel);
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
          

        }

        /// <summary>
        /// deleteNoticeButton is not toggled here; InitializeComponent leaves it hidden.
        /// </summary>
        void SelectionChanged()
        {
            if (selected == null)
            {
                updateNoticeButton.Enabled = false;
                noticeUsersButton.Enabled = false;
            }
            else
            {
                updateNoticeButton.Enabled = true;
                noticeUsersButton.Enabled = true;
            }
        }

        /// <summary>
        /// The Go button in the actions header refreshes the table.
        /// </summary>
        private void goFilterButton_Click(object sender, EventArgs e)
        {
            UpdateTable();
        }

        /// <summary>
        /// Only OK reloads the table, so a confirmed change shows up. Cancel just hides the editor.
        /// </summary>
        void noticeEditControl_OK(object sender, EventArgs e)
        {
            // The editor is removed before the reload so the table is visible again while it
            // refreshes.
            bottomMostPanel.Controls.Remove(noticeEditControl);
            UpdateTable();
        }

        void noticeEditControl_Cancel(object sender, EventArgs e)
        {
            // A cancelled edit changes nothing, so no reload is needed.
            bottomMostPanel.Controls.Remove(noticeEditControl);
        }

        private void addNoticeButton_Click(object sender, EventArgs e)
        {
            // Add mode starts from an empty message. Only the Edit and Notice modes receive a
            // notice Id.
            noticeEditControl.NoticeEditMode = NoticeEditMode.Add;
            noticeEditControl.Message = string.Empty;
            // BringToFront is needed because the editor and the split container are both docked to
            // fill bottomMostPanel; otherwise the editor could end up hidden behind the table.
            bottomMostPanel.Controls.Add(noticeEditControl);
            noticeEditControl.BringToFront();
        }

        private void updateNoticeButton_Click(object sender, EventArgs e)
        {
            // SelectionChanged is not called until a row is navigated, so the buttons start
            // enabled and selected can still be null here.
            if (selected == null)
                return;

            // Edit mode preloads the selected notice's Id and Message so the editor changes that
            // notice.
            noticeEditControl.NoticeEditMode = NoticeEditMode.Edit;
            noticeEditControl.Id = selected.Id;
            noticeEditControl.Message = selected.Message;
            bottomMostPanel.Controls.Add(noticeEditControl);
            noticeEditControl.BringToFront();
        }

        private void noticeUsersButton_Click(object sender, EventArgs e)
        {
            if (selected == null)
                return;

            // Notice mode passes the same Id and Message as Edit; the two differ only in the mode
            // set on the editor.
            noticeEditControl.NoticeEditMode = NoticeEditMode.Notice;
            noticeEditControl.Id = selected.Id;
            noticeEditControl.Message = selected.Message;
            bottomMostPanel.Controls.Add(noticeEditControl);
            noticeEditControl.BringToFront();
        }

        /// <summary>
        /// InitializeComponent here never assigns components, so normally only base.Dispose does
        /// any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// bottomMostPanel fills the tab and holds a split container: Panel1 holds tablePanel and
        /// Panel2 holds the actions header group and fillPanel. FixedPanel.Panel2 keeps the actions
        /// column at its width on resize, so extra space goes to the table (400 of 592 pixels at
        /// design size). The header group carries the Go button, and its top-down flow panel stacks
        /// the four action buttons. The delete button is created hidden and has no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.addNoticeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteNoticeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.updateNoticeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.noticeUsersButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addNoticeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteNoticeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateNoticeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noticeUsersButton)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.kryptonSplitContainer1);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(592, 616);
            this.bottomMostPanel.TabIndex = 0;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.tablePanel);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.fillPanel);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.actionsHeaderGroup);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(592, 616);
            this.kryptonSplitContainer1.SplitterDistance = 400;
            this.kryptonSplitContainer1.TabIndex = 0;
            // 
            // tablePanel
            // 
            this.tablePanel.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel.Location = new System.Drawing.Point(0, 0);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(400, 616);
            this.tablePanel.TabIndex = 0;
            // 
            // fillPanel
            // 
            this.fillPanel.BackColor = System.Drawing.Color.Transparent;
            this.fillPanel.Location = new System.Drawing.Point(0, 354);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(188, 262);
            this.fillPanel.TabIndex = 2;
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.ButtonSpecs.Add(this.goFilterButton);
            this.actionsHeaderGroup.Controls.Add(this.flowLayoutPanel1);
            this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridHeaderColumnCustom1;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.Size = new System.Drawing.Size(188, 348);
            this.actionsHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(255, 202, 45);
            this.actionsHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.actionsHeaderGroup.TabIndex = 1;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.Go;
            this.goFilterButton.Click += new System.EventHandler(this.goFilterButton_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.addNoticeButton);
            this.flowLayoutPanel1.Controls.Add(this.deleteNoticeButton);
            this.flowLayoutPanel1.Controls.Add(this.updateNoticeButton);
            this.flowLayoutPanel1.Controls.Add(this.noticeUsersButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.ForeColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 28);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 6, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(186, 319);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // addNoticeButton
            // 
            this.addNoticeButton.Location = new System.Drawing.Point(8, 9);
            this.addNoticeButton.Name = "addNoticeButton";
            this.addNoticeButton.Size = new System.Drawing.Size(169, 25);
            this.addNoticeButton.TabIndex = 0;
            this.addNoticeButton.Values.Text = "Добавить";
            this.addNoticeButton.Click += new System.EventHandler(this.addNoticeButton_Click);
            // 
            // deleteNoticeButton
            // 
            this.deleteNoticeButton.Location = new System.Drawing.Point(8, 40);
            this.deleteNoticeButton.Name = "deleteNoticeButton";
            this.deleteNoticeButton.Size = new System.Drawing.Size(169, 25);
            this.deleteNoticeButton.TabIndex = 1;
            this.deleteNoticeButton.Values.Text = "Удалить";
            this.deleteNoticeButton.Visible = false;
            // 
            // updateNoticeButton
            // 
            this.updateNoticeButton.Location = new System.Drawing.Point(8, 71);
            this.updateNoticeButton.Name = "updateNoticeButton";
            this.updateNoticeButton.Size = new System.Drawing.Size(169, 25);
            this.updateNoticeButton.TabIndex = 2;
            this.updateNoticeButton.Values.Text = "Редактировать";
            this.updateNoticeButton.Click += new System.EventHandler(this.updateNoticeButton_Click);
            // 
            // noticeUsersButton
            // 
            this.noticeUsersButton.Location = new System.Drawing.Point(8, 102);
            this.noticeUsersButton.Name = "noticeUsersButton";
            this.noticeUsersButton.Size = new System.Drawing.Size(169, 25);
            this.noticeUsersButton.TabIndex = 3;
            this.noticeUsersButton.Values.Text = "Уведомить";
            this.noticeUsersButton.Click += new System.EventHandler(this.noticeUsersButton_Click);
            // 
            // NoticeManagementTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "NoticeManagementTab";
            this.Size = new System.Drawing.Size(592, 616);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addNoticeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteNoticeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateNoticeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noticeUsersButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
