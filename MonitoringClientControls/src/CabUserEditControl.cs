/*
 * Edits an existing cabinet user or adds a new one. AdditionMode decides which text boxes are
 * editable and which command is built. The OK click checks the input, builds a CabUser from the
 * boxes, runs the command through CommandsManager.Default inside an activity view on
 * bottomMostPanel, and raises OK only if no failure came back. Cancel just raises Cancel.
 */
using System;
using System.Windows.Forms;

using BusinessLogic.Commands;
using BusinessLogic.Commands.CabUsers;
using Domain;

using MultilingualSupport;

using NMagritte.Views;
using NMagritte.WForms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Editor of a cabinet user laid over the cabinet users tab. In addition mode login and
	/// password are typed and OK adds the user; otherwise only the operation phone can change and
	/// OK saves it. OK is raised only after the command succeeded.
	/// </summary>
	public class CabUserEditControl : AsyncTransactionControl
	{
		private bool additionMode;
		/// <summary>
		/// Kept beside the label so the command gets the full DateTime, while the label shows it
		/// only to the minute.
		/// </summary>
		private DateTime registerDateTime;
		/// <summary>
		/// Hosts activity views and failure messages over bottomMostPanel. DoInProgress relies on
		/// it.
		/// </summary>
		private WFSingleItemPanel tableContainer;

		/// <summary>
		/// Событие, возникающее при подтверждении (OK)
		/// </summary>
		public event EventHandler OK;

		/// <summary>
		/// Событие, возникающее при нажатии Cancel
		/// </summary>
		public event EventHandler Cancel;

		public CabUserEditControl()
		{
			InitializeComponent();

			// Must come after InitializeComponent, because that is where bottomMostPanel is
			// created.
			tableContainer = new WFSingleItemPanel(bottomMostPanel, new ToolTip(), new StatusStrip());
			// Goes through the setter rather than the field, so the login and password boxes start
			// disabled and the header reads as editing. No register date is stamped here.
			AdditionMode = false;
		}

		/// <summary>
		/// Login and password can only be typed when a new user is being added; a new user is
		/// registered now.
		/// </summary>
		public bool AdditionMode
		{
			get { return additionMode; }
			set
			{
				additionMode = value;
				loginTextBox.Enabled = additionMode;
				passwordTextBox.Enabled = additionMode;
				headerLabel.Values.Text = MultilingualManager.Current.GetTranslationFor(additionMode ? "Новый пользователь" : "Редактирование пользователя");
				// Only a new user is stamped with the current time. In editing mode
				// RegisterDateTime keeps whatever was last set.
				if (additionMode)
					RegisterDateTime = DateTime.Now;
			}
		}

		public string Login
		{
			get { return loginTextBox.Text; }
			set { loginTextBox.Text = value; }
		}

		public string Password
		{
			get { return passwordTextBox.Text; }
			set { passwordTextBox.Text = value; }
		}

		public string OperationPhone
		{
			get { return phoneTextBox.Text; }
			set { phoneTextBox.Text = value; }
		}

		public DateTime RegisterDateTime
		{
			get { return registerDateTime; }
			set
			{
				registerDateTime = value;
				// Seconds are dropped from the label but kept in registerDateTime.
				registerDateValueLabel.Text = value.ToString("dd.MM.yyyy HH:mm");
			}
		}

		protected override Control GagParent
		{
			get { return this; }
		}

		private BusinessLogic.ICommand CreateCommand()
		{
			// The password is copied in both modes. In editing mode its box is disabled and holds
			// whatever was last set.
			var cabUser = new CabUser
				{
					Login = Login,
					Password = Password,
					OperationPhone = OperationPhone,
					RegisterDateTime = RegisterDateTime
				};
			if (AdditionMode)
				return new AddCabUserCommand { CabUser = cabUser };
			return new EditCabUserCommand { CabUser = cabUser };
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The login must contain a non-space character, and the password is required only when
			// adding. For example, a login of "  " is rejected, while editing with an empty
			// password passes. A password of spaces also passes.
			if (Login.Trim().Length == 0 || (AdditionMode && Password.Length == 0))
			{
				MultilingualManager.ShowMessage("Введите логин и пароль");
				return;
			}

			var command = CreateCommand();
			// On failure DoInProgress has already shown the message, so the editor stays open and
			// OK is not raised.
			if (!DoInProgress(delegate { CommandsManager.Default.ExecuteCommand(command); }))
				return;

			if (OK != null)
				OK(this, new EventArgs());
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			if (Cancel != null)
				Cancel(this, new EventArgs());
		}

		/// <summary>
		/// Returns false after showing the failure message to the user.
		/// </summary>
		public bool DoInProgress(NMagritte.Views.Action action)
		{
			// Run executes the delegate. A non-null ActivityFailure afterwards marks the command
			// as failed, and its message is shown with a submit prompt.
			IActivityView activityView = tableContainer.CreateActivityViewOn(action);

			activityView.Run();
			if (activityView.ActivityFailure != null)
			{
				tableContainer.ShowUserMessageWithSubmit(activityView.ActivityFailure.Message);
				return false;
			}
			return true;
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.FlowLayoutPanel panel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel headerLabel;
		public System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.TableLayoutPanel fieldsPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel loginLabel;
		private System.Windows.Forms.TextBox loginTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel passwordLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel phoneLabel;
		private System.Windows.Forms.TextBox phoneTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel registerDateLabel;
		private System.Windows.Forms.Label registerDateValueLabel;
		private System.Windows.Forms.FlowLayoutPanel buttonsPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panel = new System.Windows.Forms.FlowLayoutPanel();
			this.headerLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.fieldsPanel = new System.Windows.Forms.TableLayoutPanel();
			this.loginLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.loginTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.phoneLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.phoneTextBox = new System.Windows.Forms.TextBox();
			this.registerDateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.registerDateValueLabel = new System.Windows.Forms.Label();
			this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.fieldsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.loginLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.phoneLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.registerDateLabel)).BeginInit();
			this.buttonsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			this.SuspendLayout();
			// 
			// bottomMostPanel
			// 
			this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
			this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
			this.bottomMostPanel.Name = "bottomMostPanel";
			this.bottomMostPanel.Size = new System.Drawing.Size(600, 500);
			this.bottomMostPanel.TabIndex = 0;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.panel, 1, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(600, 500);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// panel
			// 
			this.panel.Controls.Add(this.headerLabel);
			this.panel.Controls.Add(this.pictureBox);
			this.panel.Controls.Add(this.fieldsPanel);
			this.panel.Controls.Add(this.buttonsPanel);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panel.Location = new System.Drawing.Point(93, 3);
			this.panel.Name = "panel";
			this.panel.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
			this.panel.Size = new System.Drawing.Size(414, 494);
			this.panel.TabIndex = 0;
			this.panel.WrapContents = false;
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(3, 23);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(400, 24);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.TabStop = false;
			this.headerLabel.Values.Text = "Новый пользователь";
			// 
			// pictureBox
			// 
			this.pictureBox.Location = new System.Drawing.Point(3, 53);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(48, 48);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox.TabIndex = 1;
			this.pictureBox.TabStop = false;
			// 
			// fieldsPanel
			// 
			this.fieldsPanel.ColumnCount = 2;
			this.fieldsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
			this.fieldsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.fieldsPanel.Controls.Add(this.loginLabel, 0, 0);
			this.fieldsPanel.Controls.Add(this.loginTextBox, 1, 0);
			this.fieldsPanel.Controls.Add(this.passwordLabel, 0, 1);
			this.fieldsPanel.Controls.Add(this.passwordTextBox, 1, 1);
			this.fieldsPanel.Controls.Add(this.phoneLabel, 0, 2);
			this.fieldsPanel.Controls.Add(this.phoneTextBox, 1, 2);
			this.fieldsPanel.Controls.Add(this.registerDateLabel, 0, 3);
			this.fieldsPanel.Controls.Add(this.registerDateValueLabel, 1, 3);
			this.fieldsPanel.Location = new System.Drawing.Point(3, 107);
			this.fieldsPanel.Name = "fieldsPanel";
			this.fieldsPanel.RowCount = 4;
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.fieldsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.fieldsPanel.Size = new System.Drawing.Size(400, 110);
			this.fieldsPanel.TabIndex = 2;
			// 
			// loginLabel
			// 
			this.loginLabel.Location = new System.Drawing.Point(3, 3);
			this.loginLabel.Name = "loginLabel";
			this.loginLabel.Size = new System.Drawing.Size(150, 21);
			this.loginLabel.TabIndex = 0;
			this.loginLabel.TabStop = false;
			this.loginLabel.Values.Text = "Логин:";
			// 
			// loginTextBox
			// 
			this.loginTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.loginTextBox.Location = new System.Drawing.Point(159, 3);
			this.loginTextBox.Name = "loginTextBox";
			this.loginTextBox.Size = new System.Drawing.Size(238, 20);
			this.loginTextBox.TabIndex = 1;
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(3, 30);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(150, 21);
			this.passwordLabel.TabIndex = 2;
			this.passwordLabel.TabStop = false;
			this.passwordLabel.Values.Text = "Пароль:";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.passwordTextBox.Location = new System.Drawing.Point(159, 30);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(238, 20);
			this.passwordTextBox.TabIndex = 3;
			// 
			// phoneLabel
			// 
			this.phoneLabel.Location = new System.Drawing.Point(3, 57);
			this.phoneLabel.Name = "phoneLabel";
			this.phoneLabel.Size = new System.Drawing.Size(150, 21);
			this.phoneLabel.TabIndex = 4;
			this.phoneLabel.TabStop = false;
			this.phoneLabel.Values.Text = "Телефон для операций:";
			// 
			// phoneTextBox
			// 
			this.phoneTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.phoneTextBox.Location = new System.Drawing.Point(159, 57);
			this.phoneTextBox.Name = "phoneTextBox";
			this.phoneTextBox.Size = new System.Drawing.Size(238, 20);
			this.phoneTextBox.TabIndex = 5;
			// 
			// registerDateLabel
			// 
			this.registerDateLabel.Location = new System.Drawing.Point(3, 84);
			this.registerDateLabel.Name = "registerDateLabel";
			this.registerDateLabel.Size = new System.Drawing.Size(150, 21);
			this.registerDateLabel.TabIndex = 6;
			this.registerDateLabel.TabStop = false;
			this.registerDateLabel.Values.Text = "Дата регистрации:";
			// 
			// registerDateValueLabel
			// 
			this.registerDateValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.registerDateValueLabel.Location = new System.Drawing.Point(159, 81);
			this.registerDateValueLabel.Name = "registerDateValueLabel";
			this.registerDateValueLabel.Size = new System.Drawing.Size(238, 27);
			this.registerDateValueLabel.TabIndex = 7;
			this.registerDateValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.okButton);
			this.buttonsPanel.Controls.Add(this.cancelButton);
			this.buttonsPanel.Location = new System.Drawing.Point(3, 223);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(400, 35);
			this.buttonsPanel.TabIndex = 3;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(3, 3);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(120, 25);
			this.okButton.TabIndex = 0;
			this.okButton.Values.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(129, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(120, 25);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Values.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// CabUserEditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "CabUserEditControl";
			this.Size = new System.Drawing.Size(600, 500);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.fieldsPanel.ResumeLayout(false);
			this.fieldsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.loginLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.phoneLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.registerDateLabel)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
