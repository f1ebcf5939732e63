/*
 * A preferences page that shows the processings of the current user data in a table and lets the
 * user create or edit a processing in a modal dialog. The constructor builds the containers and a
 * view builder limited to processing descriptions, registers a load command with the commands
 * manager, and sets up a child commands builder. RunUpdate runs that load command inside an
 * activity view. RunUpdate and RunProfilesListUpdate both build the table view on their first
 * successful pass and clear firstTime afterwards. Selecting a row stores the result of UI.Copy on
 * the processing and shows the edit button. The editor works on a further copy and sends an
 * EditProcessingCommand only if the dialog is not cancelled.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NMagritte.Views;
using NMagritte.WForms;
using NMagritte.Views.Builders;
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using BusinessLogic;
using Domain;
using MultilingualSupport;
using MVP.Observables;
using BusinessLogic.Descriptions;
using BusinessLogic.Commands.Processings;
using Domain.Providers;
using BusinessLogic.Commands.Core;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{
	public class ProcessingsPreferences : PreferencesView
	{
		private ModelViewBuilder builder;
		private UserData userData;
		private WFSingleItemPanel tableContainer;
		private ICommand loadCommand;
		private WFCommandsPanel commonCommandsContainer;
		private ModelViewBuilder commandsBuilder;
		private WFCommandsPanel commandsContainer;
		/// <summary>
		/// Holds the UI.Copy result for the row last navigated to in the table, or null; it is set
		/// only by the NavigateBy callback and read by OpenProcessingEditor.
		/// </summary>
		private Processing selectedProcessing;

		private IContainer components;
		private Panel panel1;
		public ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
		private Panel tablePanel;
		private FlowLayoutPanel commonCommandsPanel;
		private FlowLayoutPanel flowLayoutPanel1;
		private FlowLayoutPanel commandsPanel;
		private Panel panel2;
		private ComponentFactory.Krypton.Toolkit.KryptonButton createProcessingButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton editProcessingButton;

		/// <summary>
		/// Stays true until the table view has been built once. It makes both update methods build
		/// the view only once, and makes RunUpdate use a visible activity view instead of a silent
		/// one.
		/// </summary>
		private bool firstTime = true;

		public ProcessingsPreferences()
		{
			InitializeComponent();

			InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);

			userData = UI.userData;

			this.CreateContainers();

			this.CreateBuilder();

			tableContainer.AddDependent(commonCommandsContainer);

			// The command loads the Processings aspect of userData. Adding it to LoadListCommands
			// registers it with the commands manager, and RunUpdate also executes it directly.
			this.loadCommand = new BusinessLogic.Commands.LoadProcessingsCommand
			{
				Aspect = UI.ModelManager.GetAspect(userData, UserDataAspects.Processings),
				Description = UserDataAspects.Processings
			};

			UI.CommandsManager.LoadListCommands.Add(this.loadCommand);

			this.InitializeSpecialCommands();

			this.CreateCommandsBuilder();
		}

		private void CreateContainers()
		{
			this.tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);

			this.commonCommandsContainer = new WFCommandsPanel(this.commonCommandsPanel, new ToolTip(), UI.StatusStrip);
			this.commandsContainer = new WFCommandsPanel(this.commandsPanel, new ToolTip(), UI.StatusStrip);

			// Table rows come from the Processings aspect of the user data, and
			// ProcessingAspects.Id and ProcessingAspects.Name are passed as the second and third
			// description groups.
			this.tableContainer.ItemsStructure = new OrderedItemsStructure(
				new IDescription[] { UserDataAspects.Processings },
				new IDescription[] { ProcessingAspects.Id },
				new IDescription[] { ProcessingAspects.Name });

		}

		private void InitializeSpecialCommands()
		{
		}

		private void CreateBuilder()
		{
			this.builder = new ModelViewBuilder
			{
				ModelManager = UI.EntityManager,
				Context = new NMagritte.Observables.ModelContext { Model = new NMagritte.Observables.ValueHolder(userData) }
			};

			builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
			// The predicate returns true for descriptions to drop, so the builder keeps only the
			// Processings aspect itself and descriptions about Processing.
			builder.DescriptionsManager.Descriptions.RemoveAll(
				delegate(IDescription each)
				{
					if (each.IsSameAs(UserDataAspects.Processings))
						return false;

					if (each.IsAbout<Processing>())
						return false;

					return true;
				});

			builder.CommandsContext.Contents = new ArrayList { userData };

			this.InitializeStrategies();

			this.InitializeViewSettings();

		}

		private void InitializeViewSettings()
		{
			builder.Settings.AddSettingsFor<UserData>(UserDataAspects.Processings,
				delegate(IViewController c, UserData m)
				{
					c.NavigateBy(delegate(object o)
					{
						// The value is null when nothing is selected. A non-null selection is
						// replaced by the result of UI.Copy, and the edit button is shown only for
						// a non-null selection.
						selectedProcessing = (Processing) o;
						if (selectedProcessing != null)
							selectedProcessing = (Processing)UI.Copy(o);

						editProcessingButton.Visible = selectedProcessing != null;
					});

					c.WhenUserRequestDo(
						delegate(object p)
						{
							this.OpenProcessingEditor();
						});
				});
		}

		private void InitializeStrategies()
		{
			builder.Settings.AddStrategy(UserDataAspects.Processings.PreferredDetailsBuildStrategy());
		}

		private void CreateCommandsBuilder()
		{
			// The child builder gets a fresh DescriptionsManager and is filled with the default
			// descriptions. The predicate always returns true, so RemoveAll then empties that
			// manager's description list.
			this.commandsBuilder = (ModelViewBuilder)this.builder.CreateChildForEntity(new Processing());
			this.commandsBuilder.DescriptionsManager = new DescriptionsManager();
			this.commandsBuilder.Descriptions.Clear();
			this.commandsBuilder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
			this.commandsBuilder.DescriptionsManager.Descriptions.RemoveAll(
				delegate(IDescription each)
				{
					return true;
				});
		}

		public override void RunProfilesListUpdate()
		{
			// Later calls do nothing. If BuildFailed is thrown, firstTime stays true and the next
			// call tries again.
			if (firstTime)
			{
				try
				{
					this.tableContainer.Reset();
					this.builder.BuildViewInBackgroundOn(this.tableContainer);
					firstTime = false;
					return;
				}
				catch (BuildFailed)
				{
					return;
				}
			}
		}


		public override void RunUpdate()
		{
			// The lock on this keeps concurrent RunUpdate calls from interleaving the load with
			// the first build.
			lock (this)
			{
				NMagritte.Views.Action action = delegate()
				{
					BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(this.loadCommand);
				};

				IActivityView activity;

				if (firstTime)
				{
					activity = this.tableContainer.CreateActivityViewOn(action);
				}
				else
				{
					activity = this.tableContainer.CreateSilentActivityViewOn(action);
				}

				activity.Run();

				// A failed load only shows a message; execution goes on to the first-time build
				// below.
				if (activity.ActivityFailure != null)
				{
					this.tableContainer.ShowUserMessageWithSubmit(activity.ActivityFailure.Message);
				}

				if (firstTime)
				{
					try
					{
						this.tableContainer.Reset();
						this.builder.BuildViewInBackgroundOn(this.tableContainer);
						firstTime = false;
						return;
					}
					catch (BuildFailed)
					{
						return;
					}
				}
			}
		}

		private void createProcessingButton_Click(object sender, EventArgs e)
		{
			var data = new Processing();
			var view = new ProcessingView();

			// If bank formats can't be loaded, the method returns before any dialog opens.
			if (!view.LoadAvailableBankFormats())
				return;

			view.Model = new MVP.Observables.ValueHolder<Processing>(data);
			// The dialog is the view size plus padding, e.g. a 400×300 view gives a 420×350 form.
			var form = new Form
			           	{
			           		Text = "Добавление процессинга",
			           		Width = view.Width + 20,
			           		Height = view.Height + 50,
			           		BackColor = Color.White,
			           		StartPosition = FormStartPosition.CenterParent,
							FormBorderStyle = FormBorderStyle.FixedToolWindow
			           	};
			form.Controls.Add(view);
			view.Dock = DockStyle.Fill;
			MultilingualManager.Current.Hook(form);

			// Only Cancel aborts; any other dialog result goes on to save.
			if (form.ShowDialog() == DialogResult.Cancel)
				return;

			// The format string is built before the entity is handed to AddProcessingCommand.
			data.BuildFormatString();

			UI.DoInProgress(delegate()
					  {
						var command = new AddProcessingCommand { UserData = UI.userData, Entity = data };
						BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(command);
					  }, "Подождите. Выполняется загрузка данных");
		}

		private void editProcessingButton_Click(object sender, EventArgs e)
		{
			this.OpenProcessingEditor();
		}

		private void OpenProcessingEditor()
		{
			var view = new ProcessingView();
			if (!view.LoadAvailableBankFormats())
				return;

			// A BankRequisitiesId of 0 means no requisites to load. Otherwise the requisites are
			// loaded by id, and the first result, if any, is attached. If DoInProgress returns
			// false, the editor is not opened.
			if (selectedProcessing.BankRequisitiesId != 0)
			{
				var isInProgress = UI.DoInProgress(delegate()
				{
					var requisities = new LoadEntityCommand
					                  	{
					                  		EntityClass = typeof (ProviderBankRequisities),
					                  		Identity = selectedProcessing.BankRequisitiesId
					                  	};
					var result = BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(requisities);
					if(result.Count>0)
									   selectedProcessing.BankRequisities =
											(ProviderBankRequisities) result[0];

				}, "Подождите. Выполняется загрузка дополнительной информации");
				if (isInProgress == false)
					return;
			}

			// The dialog edits a UI.Copy result. selectedProcessing is replaced by that result
			// only after the dialog is confirmed.
			var edited = (Processing)UI.Copy(selectedProcessing);
			view.Model = new MVP.Observables.ValueHolder<Processing>(edited);
			var form = new Form
			{
				Text = "Изменение процессинга",
				Width = view.Width + 20,
				Height = view.Height + 50,
				BackColor = Color.White,
				StartPosition = FormStartPosition.CenterParent,
				FormBorderStyle = FormBorderStyle.FixedToolWindow
			};
			form.Controls.Add(view);
			view.Dock = DockStyle.Fill;
			MultilingualManager.Current.Hook(form);

			if (form.ShowDialog() == DialogResult.Cancel)
				return;

			selectedProcessing = edited;

			selectedProcessing.BuildFormatString();

			UI.DoInProgress(delegate()
					  {
						// After the edit command runs, LoadEntity is called on the same object to
						// reload it through the entity manager.
						var command = new EditProcessingCommand { Entity = selectedProcessing };
						BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(command);
						BusinessLogic.Commands.CommandsManager.Default.EntityManager.LoadEntity(this.selectedProcessing);
					  }, "Подождите. Выполняется загрузка данных");
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer components container is disposed here; base.Dispose runs in both
			// cases.
			if(disposing)
			{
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
			this.createProcessingButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.editProcessingButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.commandsPanel = new FlowLayoutPanel();
			this.tablePanel = new Panel();
			this.panel2 = new Panel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
			this.actionsHeaderGroup.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.commonCommandsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.createProcessingButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editProcessingButton)).BeginInit();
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
			this.commonCommandsPanel.Controls.Add(this.createProcessingButton);
			this.commonCommandsPanel.Controls.Add(this.editProcessingButton);
			this.commonCommandsPanel.FlowDirection = FlowDirection.TopDown;
			this.commonCommandsPanel.Location = new System.Drawing.Point(3, 3);
			this.commonCommandsPanel.Name = "commonCommandsPanel";
			this.commonCommandsPanel.Padding = new Padding(9, 0, 0, 0);
			this.commonCommandsPanel.Size = new System.Drawing.Size(186, 172);
			this.commonCommandsPanel.TabIndex = 3;
			// 
			// createProcessingButton
			// 
			this.createProcessingButton.Location = new System.Drawing.Point(12, 3);
			this.createProcessingButton.Name = "createProcessingButton";
			this.createProcessingButton.Size = new System.Drawing.Size(156, 27);
			this.createProcessingButton.TabIndex = 22;
			this.createProcessingButton.Values.Text = "Создать процессинг";
			this.createProcessingButton.Click += new EventHandler(this.createProcessingButton_Click);
			// 
			// editProcessingButton
			// 
			this.editProcessingButton.Location = new System.Drawing.Point(12, 36);
			this.editProcessingButton.Name = "editProcessingButton";
			this.editProcessingButton.Size = new System.Drawing.Size(156, 27);
			this.editProcessingButton.TabIndex = 23;
			this.editProcessingButton.Values.Text = "Изменить процессинг";
			this.editProcessingButton.Visible = false;
			this.editProcessingButton.Click += new EventHandler(this.editProcessingButton_Click);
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
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Location = new System.Drawing.Point(102, 28);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(491, 399);
			this.panel2.TabIndex = 3;
			// 
			// ProcessingsPreferences
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tablePanel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Name = "ProcessingsPreferences";
			this.Size = new System.Drawing.Size(891, 614);
			this.Controls.SetChildIndex(this.panel2, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.tablePanel, 0);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
			this.actionsHeaderGroup.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.commonCommandsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.createProcessingButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editProcessingButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
