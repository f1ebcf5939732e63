/*
 * Shows the user's announcements as a table and lets the super administrator post a new one. The
 * constructor sets the table's columns, builds a view builder that keeps only the user-data root,
 * the messages list and the fields of a message, and adds one load command to the commands
 * manager. UpdateData runs that command under an activity view, then asks UpdateDataIfFirstTime to
 * build the table, which the firstTime flag allows once per successful build. The add button edits
 * a new message in a modal form and, if the form is confirmed, runs a create command with its
 * title and content.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.News;
using BusinessLogic.Descriptions;
using Domain.News;
using NMagritte.Descriptions;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.WForms;
using Normeno.PriroNia.MonitoringClientControls;

namespace Normeno.PriroNia.MonitoringClientReds
{
    /// <summary>
    /// Вкладка новостей: a table of the announcements LoadMessagesCommand loads into the user
    /// data; the super administrator adds one through CreateNewsCommand.
    /// </summary>
    public class UserMessagesView : UserControl
    {
        /// <summary>
        /// Made once in CreateBuilder; addNewsButton_Click copies its pruned descriptions, so a
        /// click relies on the constructor having run.
        /// </summary>
        private ModelViewBuilder builder;
        private WFSingleItemPanel tableContainer;
        private ICommand loadCommand;
        /// <summary>
        /// Stays true until a build succeeds without BuildFailed; while true, UpdateData shows a
        /// visible activity view instead of a silent one.
        /// </summary>
        private bool firstTime = true;

        public UserMessagesView()
        {
            InitializeComponent();
            InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);

            tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);
            // Sets the order of items: the user data, its messages list, then the date, title and
            // content of a message.
            tableContainer.ItemsStructure = new OrderedItemsStructure(
                new IDescription[] { BusinessModelAspects.UserData },
                new IDescription[] { UserDataAspects.UserMessages },
                new IDescription[] { UserMessageAspects.DateTime },
                new IDescription[] { UserMessageAspects.Title },
                new IDescription[] { UserMessageAspects.Content });
            CreateBuilder();

            // Kept in a field because UpdateData runs this same command on every refresh.
            loadCommand = new LoadMessagesCommand
            {
                Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.UserMessages),
                Description = UserDataAspects.UserMessages
            };
            UI.CommandsManager.LoadListCommands.Add(loadCommand);

            // Announcements are seen by every agent, so only the super administrator posts them.
            addNewsButton.Visible = RemoteServiceProvider.IsSuperAdmin;
        }

        private void CreateBuilder()
        {
            builder = new ModelViewBuilder
            {
                ModelManager = UI.LoadableManager,
                Context = new ModelContext { Model = new ValueHolder(UI.businessModel) }
            };
            // Starts from every default description, so the RemoveAll below is what narrows the
            // table to messages.
            builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
            // Only the user-data root, the messages list and the fields of a message are kept.
            builder.DescriptionsManager.Descriptions.RemoveAll(
                delegate(IDescription each)
                {
                    // Returning false keeps a description; anything not matched by these three
                    // checks returns true and is removed.
                    if (each.IsSameAs(BusinessModelAspects.UserData)) return false;
                    if (each.IsSameAs(UserDataAspects.UserMessages)) return false;
                    if (each.IsAbout<UserMessage>()) return false;
                    return true;
                });
            // The builder's commands get the user data as their context.
            builder.CommandsContext.Contents = new ArrayList { UI.userData };
            // The user-data root is built inline.
            builder.Settings.AddStrategy(new NMagritte.BuildStrategies.InlineBuildStrategy
            {
                Description = BusinessModelAspects.UserData
            });
            // The messages list is built with the strategy that its own description prefers for
            // details.
            builder.Settings.AddStrategy(UserDataAspects.UserMessages.PreferredDetailsBuildStrategy());
        }

        /// <summary>
        /// Builds the table the first time the tab is shown; the list loads as the table reads it.
        /// </summary>
        public void UpdateDataIfFirstTime()
        {
            if (!firstTime) return;

            // A BuildFailed is swallowed and leaves firstTime true, so the next call tries the
            // build again.
            try
            {
                // Clears the container first, so a retried build starts from an empty panel.
                tableContainer.Reset();
                builder.BuildViewInBackgroundOn(tableContainer);
                firstTime = false;
            }
            catch (BuildFailed)
            {
            }
        }

        /// <summary>
        /// Loads the messages again; the first time the table is built after the load.
        /// </summary>
        public void UpdateData()
        {
            // Keeps two refreshes from running the load and the first build at the same time.
            lock (this)
            {
                NMagritte.Views.Action updateAction = delegate
                {
                    CommandsManager.Default.ExecuteCommand(loadCommand);
                };

                // The first load shows its progress, and later refreshes run silently.
                IActivityView view = firstTime
                    ? tableContainer.CreateActivityViewOn(updateAction)
                    : tableContainer.CreateSilentActivityViewOn(updateAction);
                view.Run();
                // A failed load is shown to the user but does not stop the build attempt below.
                if (view.ActivityFailure != null)
                {
                    tableContainer.ShowUserMessageWithSubmit(view.ActivityFailure.Message);
                }

                // After the first successful build this returns at once, so a later refresh only
                // reloads.
                UpdateDataIfFirstTime();
            }
        }

        private void addNewsButton_Click(object sender, EventArgs e)
        {
            // The form edits this object in place; Title and Content are read from it after the
            // dialog closes.
            UserMessage message = new UserMessage();
            ModelViewBuilder viewBuilder = new ModelViewBuilder
            {
                ModelManager = UI.EntityManager,
                Context = new ModelContext { Model = new ValueHolder(message) }
            };
            // Reuses the main builder's pruned descriptions, so the form has the message fields.
            viewBuilder.Descriptions.AddRange(builder.Descriptions);

            IForm form = tableContainer.CreateForm();
            form.Title = addNewsButton.Text;
            // Only title and content are entered; the date is not part of the form.
            form.BasePanel.ItemsStructure = new OrderedItemsStructure(
                new IDescription[] { UserMessageAspects.Title },
                new IDescription[] { UserMessageAspects.Content });
            viewBuilder.BuildViewInBackgroundOn(form.BasePanel);

            bool result = form.ShowModal();
            // Unhooked whether or not the dialog was confirmed.
            form.BasePanel.UnhookModel();
            // A cancelled dialog posts nothing.
            if (!result) return;

            // The command adds the saved message to the list shown.
            CreateNewsCommand command = new CreateNewsCommand
            {
                UserData = UI.userData,
                Title = message.Title,
                Content = message.Content
            };
            // The create command runs while the UI shows progress.
            UI.DoInProgress(delegate
            {
                CommandsManager.Default.ExecuteCommand(command);
            });
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        public ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel tablePanel;
        private System.Windows.Forms.FlowLayoutPanel commonCommandsPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addNewsButton;
        private System.Windows.Forms.TableLayoutPanel mainPanel;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.commonCommandsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.addNewsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.SuspendLayout();
            this.commonCommandsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addNewsButton)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.actionsHeaderGroup);
            this.panel1.Location = new System.Drawing.Point(694, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 608);
            this.panel1.TabIndex = 1;
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.Controls.Add(this.commonCommandsPanel);
            this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.actionsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.Size = new System.Drawing.Size(194, 268);
            this.actionsHeaderGroup.TabIndex = 20;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // commonCommandsPanel
            // 
            this.commonCommandsPanel.BackColor = System.Drawing.Color.Transparent;
            this.commonCommandsPanel.Controls.Add(this.addNewsButton);
            this.commonCommandsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commonCommandsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.commonCommandsPanel.Location = new System.Drawing.Point(1, 28);
            this.commonCommandsPanel.Name = "commonCommandsPanel";
            this.commonCommandsPanel.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.commonCommandsPanel.Size = new System.Drawing.Size(192, 239);
            this.commonCommandsPanel.TabIndex = 3;
            // 
            // addNewsButton
            // 
            this.addNewsButton.Location = new System.Drawing.Point(12, 3);
            this.addNewsButton.Name = "addNewsButton";
            this.addNewsButton.Size = new System.Drawing.Size(156, 27);
            this.addNewsButton.TabIndex = 22;
            this.addNewsButton.Values.Text = "Добавить объявление";
            this.addNewsButton.Click += new System.EventHandler(this.addNewsButton_Click);
            // 
            // tablePanel
            // 
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel.Location = new System.Drawing.Point(3, 3);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(685, 608);
            this.tablePanel.TabIndex = 2;
            // 
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 2;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainPanel.Controls.Add(this.panel1, 1, 0);
            this.mainPanel.Controls.Add(this.tablePanel, 0, 0);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 1;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.Size = new System.Drawing.Size(891, 614);
            this.mainPanel.TabIndex = 3;
            // 
            // UserMessagesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainPanel);
            this.Name = "UserMessagesView";
            this.Size = new System.Drawing.Size(891, 614);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            this.commonCommandsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addNewsButton)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
