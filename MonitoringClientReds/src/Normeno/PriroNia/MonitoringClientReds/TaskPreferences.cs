/*
 * Lists the task types of the current user data in a table built by an NMagritte ModelViewBuilder
 * and edits them in a modal dialog around TaskTypeView. The constructor sets up the table
 * container, the builder and one load command, which RunUpdate executes before building the table
 * once, guarded by firstTime. The table's navigation callback keeps selectedTaskType and the edit
 * button in step. The user-request callback and the edit button both reach EditTaskType through
 * OpenTaskTypeEditor. EditTaskType loads transport types, shows the dialog and, on OK, stores the
 * format and the type, then reruns the same load command.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Tasks;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Tasks;
using Domain.Providers.Reports;
using Domain.Tasks;
using MultilingualSupport;
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.WForms;
using Normeno.PriroNia.MonitoringClientControls;

namespace Normeno.PriroNia.MonitoringClientReds
{
	/// <summary>
	/// Реестры: the list of task types; a dialog with TaskTypeView creates a new type or edits the
	/// selected one. An internal executor keeps its export or import format in the back storage,
	/// and the type's "format" binding holds the id of that format.
	/// </summary>
	public class TaskPreferences : PreferencesView
	{
		private ModelViewBuilder builder;
		private UserData userData;
		private WFSingleItemPanel tableContainer;
		private ICommand loadCommand;
		/// <summary>
		/// Set by the table's navigation callback; while it is null, the edit button is hidden and
		/// OpenTaskTypeEditor does nothing.
		/// </summary>
		private TaskType selectedTaskType;

		private IContainer components;
		private Panel panel1;
		public ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
		private Panel tablePanel;
		private FlowLayoutPanel commonCommandsPanel;
		private FlowLayoutPanel flowLayoutPanel1;
		private FlowLayoutPanel commandsPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton createTaskTypeButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton editTaskTypeButton;

		/// <summary>
		/// Cleared only after a build succeeds, so a BuildFailed leaves the next call to build
		/// again; RunUpdate also uses it to pick a visible or silent activity.
		/// </summary>
		private bool firstTime = true;

		public TaskPreferences()
		{
			InitializeComponent();

			InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);

			userData = UI.userData;

			tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);
			// The table reads the task types aspect of the user data, with the type's Id and Name
			// as the other two descriptions.
			tableContainer.ItemsStructure = new OrderedItemsStructure(
				new IDescription[] { UserDataAspects.TaskTypes },
				new IDescription[] { TaskTypeAspects.Id },
				new IDescription[] { TaskTypeAspects.Name });

			CreateBuilder();

			loadCommand = new LoadTaskTypesCommand
			{
				Aspect = UI.ModelManager.GetAspect(userData, UserDataAspects.TaskTypes),
				Description = UserDataAspects.TaskTypes
			};
			// The same command instance is executed by RunUpdate and again after every save in
			// EditTaskType.
			UI.CommandsManager.LoadListCommands.Add(loadCommand);
		}

		private void CreateBuilder()
		{
			builder = new ModelViewBuilder
			{
				ModelManager = UI.LoadableManager,
				Context = new NMagritte.Observables.ModelContext { Model = new NMagritte.Observables.ValueHolder(userData) }
			};

			builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
			// Only the task types list and the descriptions about TaskType are kept.
			builder.DescriptionsManager.Descriptions.RemoveAll(
				delegate(IDescription each)
				{
					if (each.IsSameAs(UserDataAspects.TaskTypes))
						return false;

					if (each.IsAbout<TaskType>())
						return false;

					return true;
				});

			// Commands built for the view work on the current user data.
			builder.CommandsContext.Contents = new ArrayList { userData };

			builder.Settings.AddStrategy(UserDataAspects.TaskTypes.PreferredDetailsBuildStrategy());

			builder.Settings.AddSettingsFor<UserData>(UserDataAspects.TaskTypes,
				delegate(IViewController c, UserData m)
				{
					c.NavigateBy(delegate(object o)
					{
						// A null selection casts to null and hides the edit button.
						selectedTaskType = (TaskType)o;
						editTaskTypeButton.Visible = selectedTaskType != null;
					});

					c.WhenUserRequestDo(
						delegate(object t)
						{
							OpenTaskTypeEditor();
						});
				});
		}

		/// <summary>
		/// On the first call only, the table is built in the background; the list loads as the
		/// table reads it.
		/// </summary>
		public override void RunProfilesListUpdate()
		{
			if (!firstTime)
				return;
			try
			{
				// Reset clears the container before each build attempt; a BuildFailed is swallowed
				// and firstTime stays true.
				tableContainer.Reset();
				builder.BuildViewInBackgroundOn(tableContainer);
				firstTime = false;
			}
			catch (BuildFailed)
			{
			}
		}

		public override void RunUpdate()
		{
			// Serializes RunUpdate calls on this instance, so a load and the first build do not
			// overlap.
			lock (this)
			{
				NMagritte.Views.Action action = delegate()
				{
					CommandsManager.Default.ExecuteCommand(loadCommand);
				};

				IActivityView activity = firstTime
					? tableContainer.CreateActivityViewOn(action)
					: tableContainer.CreateSilentActivityViewOn(action);
				activity.Run();

				if (activity.ActivityFailure != null)
				{
					// A failed load only shows its message; the table build below still runs.
					tableContainer.ShowUserMessageWithSubmit(activity.ActivityFailure.Message);
				}

				RunProfilesListUpdate();
			}
		}

		private void createTaskTypeButton_Click(object sender, EventArgs e)
		{
			// A fresh type is edited directly, since nothing listed needs protecting from a
			// cancel.
			EditTaskType(new TaskType(), createTaskTypeButton.Text);
		}

		private void editTaskTypeButton_Click(object sender, EventArgs e)
		{
			OpenTaskTypeEditor();
		}

		/// <summary>
		/// The editor works on a copy, so a cancelled edit leaves the listed type as it was.
		/// </summary>
		private void OpenTaskTypeEditor()
		{
			if (selectedTaskType == null)
				return;
			EditTaskType(selectedTaskType.Copy(), editTaskTypeButton.Text);
		}

		private void EditTaskType(TaskType taskType, string title)
		{
			ArrayList transportTypes = null;
			// When DoInProgress returns false, no dialog opens.
			if (!UI.DoInProgress(delegate()
			{
				transportTypes = CommandsManager.Default.ExecuteCommand(new LoadAllEntitiesCommand { EntityClass = typeof(TransportType) });
			}, "Подождите. Выполняется загрузка данных"))
				return;

			TaskTypeView view = new TaskTypeView();
			view.SetTransportTypes(transportTypes);
			view.Model = new MVP.Observables.ValueHolder<TaskType>(taskType);

			Form form = new Form
			{
				Text = title,
				Width = view.Width + 20,
				Height = view.Height + 85,
				BackColor = Color.White,
				StartPosition = FormStartPosition.CenterParent,
				FormBorderStyle = FormBorderStyle.FixedToolWindow
			};
			Button okButton = new Button { Text = "OK" };
			// Cancel closes through its DialogResult; OK has none, so its click handler decides.
			Button cancelButton = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
			// The dialog closes with OK only when every input of the editor holds a valid value.
			okButton.Click += delegate
			{
				if (view.HasValidValue())
					form.DialogResult = DialogResult.OK;
			};
			FlowLayoutPanel buttonsPanel = new FlowLayoutPanel
			{
				Dock = DockStyle.Bottom,
				FlowDirection = FlowDirection.RightToLeft,
				Height = 35
			};
			// With right-to-left flow, Cancel, added first, sits rightmost and OK sits to its
			// left.
			buttonsPanel.Controls.Add(cancelButton);
			buttonsPanel.Controls.Add(okButton);
			form.Controls.Add(view);
			view.Dock = DockStyle.Fill;
			form.Controls.Add(buttonsPanel);
			form.CancelButton = cancelButton;
			MultilingualManager.Current.Hook(form);

			DialogResult result = form.ShowDialog();
			// The model is unhooked whatever the dialog result.
			view.UnhookModel();
			if (result != DialogResult.OK)
				return;

			TextDataSourceFormat format = view.GetFormat();
			UI.DoInProgress(delegate()
			{
				// Only a type without an external executor stores a format; a null format skips
				// this step.
				if (!taskType.HasExternalExecutor() && format != null)
				{
					// A new format gets its id from the back storage before the binding takes it.
					if (format.Id == 0)
						CommandsManager.Default.ExecuteCommand(new AddBackEntityCommand { Entity = format });
					else
						CommandsManager.Default.ExecuteCommand(new SaveBackEntityCommand { Entity = format });
					// The binding holds the id as text.
					taskType.GetFormatBinding().Content = format.Id.ToString();
				}

				taskType.BuildStrings();
				// A type whose Id is still 0 is added; any other is saved as an edit of the stored
				// one.
				if (taskType.Id == 0)
					CommandsManager.Default.ExecuteCommand(new AddEntityCommand { Entity = taskType });
				else
					CommandsManager.Default.ExecuteCommand(new EditEntityCommand { Entity = taskType });

				// Reloading refreshes the table with the added or changed type.
				CommandsManager.Default.ExecuteCommand(loadCommand);
			}, "Подождите. Выполняется сохранение данных");
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Only the designer's components container is disposed here; the base class
				// handles the rest.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.commonCommandsPanel = new FlowLayoutPanel();
			this.createTaskTypeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.editTaskTypeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.commandsPanel = new FlowLayoutPanel();
			this.tablePanel = new Panel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
			this.actionsHeaderGroup.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.commonCommandsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.createTaskTypeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editTaskTypeButton)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.actionsHeaderGroup);
			this.panel1.Dock = DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(697, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(194, 614);
			this.panel1.TabIndex = 1;
			// 
			// actionsHeaderGroup
			// 
			this.actionsHeaderGroup.Controls.Add(this.flowLayoutPanel1);
			this.actionsHeaderGroup.Dock = DockStyle.Top;
			this.actionsHeaderGroup.HeaderVisibleSecondary = false;
			this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 0);
			this.actionsHeaderGroup.Margin = new Padding(0);
			this.actionsHeaderGroup.Name = "actionsHeaderGroup";
			this.actionsHeaderGroup.Size = new System.Drawing.Size(194, 268);
			this.actionsHeaderGroup.TabIndex = 20;
			this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
			this.actionsHeaderGroup.ValuesPrimary.Image = null;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel1.Controls.Add(this.commonCommandsPanel);
			this.flowLayoutPanel1.Controls.Add(this.commandsPanel);
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 28);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(192, 239);
			this.flowLayoutPanel1.TabIndex = 4;
			// 
			// commonCommandsPanel
			// 
			this.commonCommandsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.commonCommandsPanel.BackColor = System.Drawing.Color.Transparent;
			this.commonCommandsPanel.Controls.Add(this.createTaskTypeButton);
			this.commonCommandsPanel.Controls.Add(this.editTaskTypeButton);
			this.commonCommandsPanel.FlowDirection = FlowDirection.TopDown;
			this.commonCommandsPanel.Location = new System.Drawing.Point(3, 3);
			this.commonCommandsPanel.Name = "commonCommandsPanel";
			this.commonCommandsPanel.Padding = new Padding(9, 0, 0, 0);
			this.commonCommandsPanel.Size = new System.Drawing.Size(186, 172);
			this.commonCommandsPanel.TabIndex = 3;
			// 
			// createTaskTypeButton
			// 
			this.createTaskTypeButton.Location = new System.Drawing.Point(12, 3);
			this.createTaskTypeButton.Name = "createTaskTypeButton";
			this.createTaskTypeButton.Size = new System.Drawing.Size(156, 27);
			this.createTaskTypeButton.TabIndex = 22;
			this.createTaskTypeButton.Values.Text = "Создать реестр";
			this.createTaskTypeButton.Click += new EventHandler(this.createTaskTypeButton_Click);
			// 
			// editTaskTypeButton
			// 
			this.editTaskTypeButton.Location = new System.Drawing.Point(12, 36);
			this.editTaskTypeButton.Name = "editTaskTypeButton";
			this.editTaskTypeButton.Size = new System.Drawing.Size(156, 27);
			this.editTaskTypeButton.TabIndex = 23;
			this.editTaskTypeButton.Values.Text = "Изменить реестр";
			this.editTaskTypeButton.Visible = false;
			this.editTaskTypeButton.Click += new EventHandler(this.editTaskTypeButton_Click);
			// 
			// commandsPanel
			// 
			this.commandsPanel.AutoSize = true;
			this.commandsPanel.FlowDirection = FlowDirection.TopDown;
			this.commandsPanel.Location = new System.Drawing.Point(3, 181);
			this.commandsPanel.Name = "commandsPanel";
			this.commandsPanel.Size = new System.Drawing.Size(0, 0);
			this.commandsPanel.TabIndex = 4;
			// 
			// tablePanel
			// 
			this.tablePanel.Dock = DockStyle.Left;
			this.tablePanel.Location = new System.Drawing.Point(0, 0);
			this.tablePanel.Name = "tablePanel";
			this.tablePanel.Size = new System.Drawing.Size(299, 614);
			this.tablePanel.TabIndex = 2;
			// 
			// TaskPreferences
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tablePanel);
			this.Controls.Add(this.panel1);
			this.Name = "TaskPreferences";
			this.Size = new System.Drawing.Size(891, 614);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.tablePanel, 0);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
			this.actionsHeaderGroup.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.commonCommandsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.createTaskTypeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editTaskTypeButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
