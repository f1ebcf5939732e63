/*
 * Edits, creates or sends a notice in one overlay whose mode drives both the UI and the command
 * built on OK. Setting NoticeEditMode updates the header, the text box's read-only state and the
 * users panel, and it loads users on the first entry into Notice mode. OK validates the input,
 * builds an Add, Edit or Do command and runs it through DoInProgress. It raises OK only when that
 * reports success, while Cancel just raises Cancel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BusinessLogic.Commands;
using BusinessLogic.Commands.Notices;
using BusinessLogic.Commands.Users;
using BusinessLogic.Descriptions;
using Domain;

using MultilingualSupport;

using NMagritte.Views;
using NMagritte.WForms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Editor of a notice laid over the notices tab. In Add mode OK stores a new notice, in Edit
	/// mode it changes the text of notice Id, and in Notice mode it sends notice Id to the users
	/// checked in the list. OK is raised only after the command succeeded.
	/// </summary>
	public class NoticeEditControl : AsyncTransactionControl
	{
		private NoticeEditMode noticeEditMode;
		/// <summary>
		/// Wraps bottomMostPanel; DoInProgress runs each command of this class through it and shows
		/// failures there.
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

		public NoticeEditControl()
		{
			InitializeComponent();

			usersListBox.DisplayMember = "Login";
			tableContainer = new WFSingleItemPanel(bottomMostPanel, new ToolTip(), new StatusStrip());
			// Set through the property, not the field, so the header, the editable text and the
			// hidden users panel match Add mode from the start.
			NoticeEditMode = NoticeEditMode.Add;
		}

		/// <summary>
		/// Add and Edit let the text be typed; Notice shows it read-only with the users to notify,
		/// loading them on the first switch to that mode.
		/// </summary>
		public NoticeEditMode NoticeEditMode
		{
			get { return noticeEditMode; }
			set
			{
				noticeEditMode = value;
				messageTextBox.ReadOnly = noticeEditMode == NoticeEditMode.Notice;
				usersPanel.Visible = noticeEditMode == NoticeEditMode.Notice;
				switch (noticeEditMode)
				{
					case NoticeEditMode.Add:
						headerLabel.Values.Text = MultilingualManager.Current.GetTranslationFor("Новое уведомление");
						break;
					case NoticeEditMode.Edit:
						headerLabel.Values.Text = MultilingualManager.Current.GetTranslationFor("Редактирование уведомления");
						break;
					case NoticeEditMode.Notice:
						headerLabel.Values.Text = MultilingualManager.Current.GetTranslationFor("Рассылка уведомления");
						// Loading only into an empty list keeps the loaded users and their checks
						// when switching out of Notice mode and back; a failed load leaves the
						// list empty, so the next switch tries again.
						if (usersListBox.Items.Count == 0)
							LoadUsers();
						break;
				}
			}
		}

		/// <summary>
		/// Id of the notice edited or sent; not used in Add mode.
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// Текст уведомления
		/// </summary>
		public string Message
		{
			get { return messageTextBox.Text; }
			set { messageTextBox.Text = value; }
		}

		protected override Control GagParent
		{
			get { return this; }
		}

		/// <summary>
		/// The users are the accounts of the current user's dealer hierarchy, loaded into the user
		/// data as the accounts tab loads them.
		/// </summary>
		private void LoadUsers()
		{
			ArrayList users = null;
			// On failure the message was already shown and the list is left untouched.
			if (!DoInProgress(delegate
				{
					var command = new LoadAllUsersCommand
						{
							EntityClass = typeof(User),
							DealerId = UI.userData.CurrentDealer.Id,
							Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Users),
							Description = UserDataAspects.Users
						};
					users = CommandsManager.Default.ExecuteCommand(command);
				}))
				return;

			usersListBox.Items.Clear();
			foreach (User user in users)
				usersListBox.Items.Add(user);
		}

		private BusinessLogic.ICommand CreateCommand()
		{
			switch (NoticeEditMode)
			{
				case NoticeEditMode.Add:
					return new AddNoticeCommand { Notice = new Notice { Message = Message } };
				case NoticeEditMode.Edit:
					return new EditNoticeCommand { Notice = new Notice { Id = Id, Message = Message } };
				// Default serves Notice mode: the ids of the checked users, in list order, go with
				// Id and the Sending status, so checking users 3 and 7 gives UserIds {3, 7}.
				default:
					var userIds = new List<int>();
					foreach (User user in usersListBox.CheckedItems)
						userIds.Add(user.Id);
					return new DoNoticeCommand { Id = Id, NoticeStatus = NoticeStatus.Sending, UserIds = userIds.ToArray() };
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Outside Notice mode, whitespace-only text trims to length 0 and nothing runs; Notice
			// mode skips this check because the text is read-only there.
			if (NoticeEditMode != NoticeEditMode.Notice && Message.Trim().Length == 0)
			{
				MultilingualManager.ShowMessage("Введите текст уведомления");
				return;
			}
			// Sending needs at least one checked user.
			if (NoticeEditMode == NoticeEditMode.Notice && usersListBox.CheckedItems.Count == 0)
			{
				MultilingualManager.ShowMessage("Выберите пользователей");
				return;
			}

			var command = CreateCommand();
			// A failed command leaves the editor open with the failure shown, and OK is not
			// raised.
			if (!DoInProgress(delegate { CommandsManager.Default.ExecuteCommand(command); }))
				return;

			if (OK != null)
				OK(this, new EventArgs());
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Cancel runs no command; closing the editor is left to the listener.
			if (Cancel != null)
				Cancel(this, new EventArgs());
		}

		/// <summary>
		/// Returns false after showing the failure message to the user.
		/// </summary>
		public bool DoInProgress(NMagritte.Views.Action action)
		{
			// ActivityFailure is read right after Run returns, so the code relies on Run finishing
			// the action first; a null failure counts as success.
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
		private System.Windows.Forms.TextBox messageTextBox;
		private System.Windows.Forms.FlowLayoutPanel usersPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel usersLabel;
		private System.Windows.Forms.CheckedListBox usersListBox;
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
			this.messageTextBox = new System.Windows.Forms.TextBox();
			this.usersPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.usersLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.usersListBox = new System.Windows.Forms.CheckedListBox();
			this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).BeginInit();
			this.usersPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.usersLabel)).BeginInit();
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
			this.panel.Controls.Add(this.messageTextBox);
			this.panel.Controls.Add(this.usersPanel);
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
			this.headerLabel.Values.Text = "Новое уведомление";
			// 
			// messageTextBox
			// 
			this.messageTextBox.Location = new System.Drawing.Point(3, 53);
			this.messageTextBox.Multiline = true;
			this.messageTextBox.Name = "messageTextBox";
			this.messageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.messageTextBox.Size = new System.Drawing.Size(400, 120);
			this.messageTextBox.TabIndex = 1;
			// 
			// usersPanel
			// 
			this.usersPanel.AutoSize = true;
			this.usersPanel.Controls.Add(this.usersLabel);
			this.usersPanel.Controls.Add(this.usersListBox);
			this.usersPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.usersPanel.Location = new System.Drawing.Point(0, 176);
			this.usersPanel.Margin = new System.Windows.Forms.Padding(0);
			this.usersPanel.Name = "usersPanel";
			this.usersPanel.Size = new System.Drawing.Size(406, 186);
			this.usersPanel.TabIndex = 2;
			this.usersPanel.WrapContents = false;
			// 
			// usersLabel
			// 
			this.usersLabel.Location = new System.Drawing.Point(3, 3);
			this.usersLabel.Name = "usersLabel";
			this.usersLabel.Size = new System.Drawing.Size(400, 20);
			this.usersLabel.TabIndex = 0;
			this.usersLabel.TabStop = false;
			this.usersLabel.Values.Text = "Уведомить пользователей:";
			// 
			// usersListBox
			// 
			this.usersListBox.CheckOnClick = true;
			this.usersListBox.FormattingEnabled = true;
			this.usersListBox.Location = new System.Drawing.Point(3, 29);
			this.usersListBox.Name = "usersListBox";
			this.usersListBox.Size = new System.Drawing.Size(400, 154);
			this.usersListBox.TabIndex = 1;
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.okButton);
			this.buttonsPanel.Controls.Add(this.cancelButton);
			this.buttonsPanel.Location = new System.Drawing.Point(3, 365);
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
			// NoticeEditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "NoticeEditControl";
			this.Size = new System.Drawing.Size(600, 500);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).EndInit();
			this.usersPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.usersLabel)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
