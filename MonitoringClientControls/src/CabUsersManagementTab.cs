/*
 * Shows a table of cab users and a sidebar of actions that apply to the row the user navigates to.
 * A ModelViewBuilder draws the table into tablePanel. Navigating a row stores it in `selected`,
 * and SelectionChanged then sets the buttons from its Blocked and AllowPayment flags. Adding and
 * editing lay a shared CabUserEditControl over bottomMostPanel. Deleting first asks through a
 * QuestionGag and then calls the base class's RunTransaction. Blocking and payment changes ask for
 * confirmation and then run a command through UI.DoInProgress. Reloads reuse one load command,
 * which the constructor also registers with UI.CommandsManager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NMagritte.Views;
using NMagritte.BuildStrategies;
using NMagritte.Descriptions;
using NMagritte.Views.Builders;
using NMagritte.Observables;
using NMagritte.WForms;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.CabUsers;
using BusinessLogic.Commands;
using BusinessLogic.Commands.CabUsers;
using BusinessLogic;

namespace Normeno.PriroNia.MonitoringClientControls {
	public partial class CabUsersManagementTab : AsyncTransactionControl {

		/// <summary>
		/// Single load command built in the constructor and executed again on every reload.
		/// </summary>
		LoadAllCabUsersCommand loadCommand;

		#region Спрятать механику

		/// <summary>
		/// Hands the base class this control itself as the parent for its overlays.
		/// </summary>
		protected override Control GagParent {
			get { return this; }
		}

		WFSingleItemPanel tableContainer;
		ModelViewBuilder builder;

		/// <summary>
		/// Set only by the navigation callback and null until a row is picked, so every action
		/// handler returns early while it is null.
		/// </summary>
		Domain.CabUser selected;
		CabUserEditControl cabUserEditControl;
		QuestionGag deleteCabUserGag;

		/// <summary>
		/// Stays true until the first background build finishes without BuildFailed; RunUpdate uses
		/// it to choose a visible or a silent activity view.
		/// </summary>
		bool firstTime = true;
		#endregion

		/// <summary>
		/// The edit control and the question gag are built once here and reused, being added to and
		/// removed from bottomMostPanel each time they are needed.
		/// </summary>
		public CabUsersManagementTab() {
			InitializeComponent();
			RefreshControls();

			cabUserEditControl = new CabUserEditControl();
			cabUserEditControl.Dock = DockStyle.Fill;
			cabUserEditControl.OK += cabUserEditControl_OK;
			cabUserEditControl.Cancel += cabUserEditControl_Cancel;

			deleteCabUserGag = new QuestionGag();
			deleteCabUserGag.Dock = DockStyle.Fill;
			deleteCabUserGag.YesButtonClick += deleteAccount_Yes;
			deleteCabUserGag.NoButtonClick += deleteAccount_No;

			CreateContainers();
			CreateBuilder();

			loadCommand = new LoadAllCabUsersCommand {
				EntityClass = typeof(Domain.CabUser),
				Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.CabUsers),
				Description = UserDataAspects.CabUsers,
			};

			UI.CommandsManager.LoadListCommands.Add(loadCommand);
		}

		#region Создание контейнеров и построителя
		void CreateContainers() {
			tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);

			// Each array is one path from the business model, through UserData and CabUsers, down
			// to a CabUser field shown in the table, listed in display order.
			tableContainer.ItemsStructure = new OrderedItemsStructure(
				new[] { BusinessModelAspects.UserData },
				new[] { UserDataAspects.CabUsers },
				new[] { CabUserAspects.Login },
				new[] { CabUserAspects.RegisterDateTime },
				new[] { CabUserAspects.OpertaionPhone },
				new[] { CabUserAspects.Blocked },
				new[] { CabUserAspects.AllowPayment }
			);
		}

		void CreateBuilder() {
			builder = new ModelViewBuilder {
				ModelManager = UI.LoadableManager,
				Context = new ModelContext { Model = new NMagritte.Observables.ValueHolder(UI.businessModel) }
			};
			builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);

			builder.CommandsContext.Contents = new ArrayList { UI.userData };

			InitializeStrategies();
			InitializeViewSettings();
		}

		void InitializeViewSettings() {

			// Navigating the CabUsers list casts the picked object to Domain.CabUser and refreshes
			// the action buttons.
			builder.Settings.AddSettingsFor<BusinessLogic.UserData>(UserDataAspects.CabUsers, (c, m) => c.NavigateBy(o => {
				selected = (Domain.CabUser)o;

				SelectionChanged();
			}));

			// A row whose user may not pay is tinted light pink; otherwise the colour is reset, so
			// a reused container does not keep an earlier tint.
			builder.Settings.AddSettingsFor<Domain.CabUser>(CabUserAspects.AllowPayment, (c, cabUser) => {
				if( cabUser.AllowPayment )
					c.ViewContainer.ResetBackColor();
				else
					c.ViewContainer.BackColor = Color.LightPink;
			});
		}

		void InitializeStrategies() {
			builder.Settings.AddStrategy(new InlineBuildStrategy { Description = BusinessModelAspects.UserData });
			builder.Settings.AddStrategy(UserDataAspects.CabUsers.PreferredDetailsBuildStrategy());

		}
		#endregion

		#region Обновление таблиц
		/// <summary>
		/// If the build throws BuildFailed, the exception is swallowed and firstTime stays true, so
		/// the next call tries the full build again.
		/// </summary>
		public void UpdateIfFirstTime() {
			if( firstTime ) {
				try {
					tableContainer.Reset();
					builder.BuildViewInBackgroundOn(tableContainer);
					firstTime = false;
				}
				catch( BuildFailed ) { }
			}
		}

		public void UpdateTable() {
			RunUpdate();
		}

		/// <summary>
		/// The lock keeps reloads on this instance from overlapping. On the first run the load
		/// command runs with a visible activity view and the view is then built; later runs reload
		/// without a visible activity view.
		/// </summary>
		void RunUpdate() {
			lock( this ) {
				NMagritte.Views.Action action = () => BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(loadCommand);

				IActivityView activityView;
				if( firstTime )
					activityView = tableContainer.CreateActivityViewOn(action);
				else
					activityView = tableContainer.CreateSilentActivityViewOn(action);

				activityView.Run();

				UpdateIfFirstTime();
			}
		}
		#endregion

		#region Внешний вид
		public void RefreshControls() {
			InterfaceSettings.FillPanel(fillPanel);
			InterfaceSettings.PaintHeaderGroup(actionsHeaderGroup);
		}

		/// <summary>
		/// Of each pair, only the button that would change the current state is enabled; for
		/// example, a blocked user gets only Unblock, and a user allowed to pay gets only Deny.
		/// </summary>
		void SelectionChanged() {
			if( selected == null ) {
				deleteUserButton.Enabled = false;
				updateUserButton.Enabled = false;
				blockPanel.Enabled = false;
				allowPaymentPanel.Enabled = false;
			}
			else {
				deleteUserButton.Enabled = true;
				updateUserButton.Enabled = true;
				blockPanel.Enabled = true;
				allowPaymentPanel.Enabled = true;

				if( selected.Blocked ) {
					blockButton.Enabled = false;
					unblockButton.Enabled = true;
				}
				else {
					blockButton.Enabled = true;
					unblockButton.Enabled = false;
				}

				if( selected.AllowPayment ) {
					allowPaymentButton.Enabled = false;
					denyPaymentButton.Enabled = true;
				}
				else {
					allowPaymentButton.Enabled = true;
					denyPaymentButton.Enabled = false;
				}
			}
		}
		#endregion

		void goFilterButton_Click(object sender, EventArgs e) {
			UpdateTable();
		}

		#region Редактирование пользователей
		/// <summary>
		/// The table is reloaded after OK so the saved changes appear; Cancel only removes the
		/// overlay.
		/// </summary>
		void cabUserEditControl_OK(object sender, EventArgs e) {
			bottomMostPanel.Controls.Remove(cabUserEditControl);
			UpdateTable();
		}

		void cabUserEditControl_Cancel(object sender, EventArgs e) {
			bottomMostPanel.Controls.Remove(cabUserEditControl);
		}

		/// <summary>
		/// Clears the text fields and shows the addition image before laying the editor over the
		/// tab.
		/// </summary>
		void addUserButton_Click(object sender, EventArgs e) {
			cabUserEditControl.AdditionMode = true;
			cabUserEditControl.Login = string.Empty;
			cabUserEditControl.Password = string.Empty;
			cabUserEditControl.OperationPhone = string.Empty;

			cabUserEditControl.pictureBox.Image = Properties.Resources.AccountantAddition;

			bottomMostPanel.Controls.Add(cabUserEditControl);
			cabUserEditControl.BringToFront();
		}		

		/// <summary>
		/// The gag is removed before the transaction starts.
		/// </summary>
		void deleteAccount_Yes(object sender, EventArgs e) {
			bottomMostPanel.Controls.Remove(deleteCabUserGag);

			RunTransaction();
		}

		void deleteAccount_No(object sender, EventArgs e) {
			bottomMostPanel.Controls.Remove(deleteCabUserGag);
		}

		/// <summary>
		/// Only shows a confirmation naming the user by login; nothing is deleted unless Yes is
		/// pressed.
		/// </summary>
		void deleteUserButton_Click(object sender, EventArgs e) {
			if( selected == null )
				return;

			string name = selected.Login;

			deleteCabUserGag.QuestionText = "Вы действительно хотите удалить пользователя '" + name + "'?";

			bottomMostPanel.Controls.Add(deleteCabUserGag);

			deleteCabUserGag.BringToFront();
		}

		/// <summary>
		/// Fills the editor with the selected user's current values, including the password and
		/// registration time.
		/// </summary>
		void updateUserButton_Click(object sender, EventArgs e) {
			if( selected == null )
				return;

			cabUserEditControl.AdditionMode = false;
			cabUserEditControl.Login = selected.Login;
			cabUserEditControl.Password = selected.Password;
			cabUserEditControl.OperationPhone = selected.OperationPhone;
			cabUserEditControl.RegisterDateTime = selected.RegisterDateTime;

			bottomMostPanel.Controls.Add(cabUserEditControl);
			cabUserEditControl.BringToFront();
		}
		#endregion

		#region Блокировка пользователей

		/// <summary>
		/// Sends the selected user's login and the new flag in one command while progress is shown,
		/// then recomputes the buttons from `selected` as it stands afterward.
		/// </summary>
		void changeUserBlocked(bool blocked) {
			UI.DoInProgress(() => {
				CabUserControllingCommand command = new CabUserControllingCommand {
					Login = selected.Login,
					Block = blocked
				};

				BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(command);
			});
			SelectionChanged();
		}

		/// <summary>
		/// Proceeds only if the user confirms in the table container's message.
		/// </summary>
		void blockButton_Click(object sender, EventArgs e) {
			if( selected == null )
				return;

			if(tableContainer.ShowUserMessageWithSubmit("Вы действительно хотите заблокировать пользователя?"))
				changeUserBlocked(true);
		}

		void unblockButton_Click(object sender, EventArgs e) {
			if( selected == null )
				return;

			if( tableContainer.ShowUserMessageWithSubmit("Вы действительно хотите разблокировать пользователя?") )
				changeUserBlocked(false);
		}

		#endregion

		/// <summary>
		/// Same pattern as changeUserBlocked, but for the payment permission flag.
		/// </summary>
		void changeUserAllowPayment(bool allowPayment) {
			UI.DoInProgress(() => {
				ChangeAllowPaymentCabUserCommand command = new ChangeAllowPaymentCabUserCommand {
					Login = selected.Login,
					AllowPayment = allowPayment
				};

				BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(command);
			});
			SelectionChanged();
		}

		void allowPaymentButton_Click(object sender, EventArgs e) {
			if( selected == null )
				return;

			if( tableContainer.ShowUserMessageWithSubmit("Вы действительно хотите разрешить платежи данному пользователю?") )
				changeUserAllowPayment(true);
		}

		void denyPaymentButton_Click(object sender, EventArgs e) {
			if( selected == null )
				return;

			if( tableContainer.ShowUserMessageWithSubmit("Вы действительно хотите запретить платежи данному пользователю?" ) )
				changeUserAllowPayment(false);
		}

	}
}
