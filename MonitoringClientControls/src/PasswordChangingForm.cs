/*
 * A dialog that asks for a new password for one login. Both text boxes share one TextChanged
 * handler, so each keystroke in either box re-runs the check. The check enables or disables OK and
 * puts the translated reason into the red hint row.
 */
using System;
using System.Windows.Forms;

using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Asks for a new password for Login, typed twice. OK is enabled only while the password is
	/// good, so IsGoodPassword after ShowDialog tells whether the caller may use NewPassword.
	/// </summary>
	public class PasswordChangingForm : Form
	{
		/// <summary>
		/// The shortest password accepted.
		/// </summary>
		public const int MinPasswordLength = 6;

		private string login;

		public PasswordChangingForm()
		{
			InitializeComponent();
			// Runs the check on the empty boxes, so OK starts disabled and the hint already shows
			// the length rule.
			UpdateState();
		}

		/// <summary>
		/// Логин пользователя, для которого задается пароль
		/// </summary>
		public string Login
		{
			get { return login; }
			set
			{
				login = value;
				// The login is only displayed; no check reads it.
				loginValueLabel.Text = value;
			}
		}

		/// <summary>
		/// Новый пароль
		/// </summary>
		public string NewPassword
		{
			get { return passwordTextBox.Text; }
		}

		/// <summary>
		/// True only when the window was closed with OK and the password was good then.
		/// </summary>
		public bool IsGoodPassword()
		{
			// Checks the typed text again instead of relying on how OK was enabled at close.
			return DialogResult == DialogResult.OK && CheckPassword() == null;
		}

		/// <summary>
		/// Returns why the typed password is refused, or null when it is good: it must have at
		/// least MinPasswordLength characters and both entries must match.
		/// </summary>
		private string CheckPassword()
		{
			// Length is tested first: "abc" with confirmation "xyz" reports the length rule, not
			// the mismatch.
			if (passwordTextBox.Text.Length < MinPasswordLength)
				return "Пароль должен содержать не менее " + MinPasswordLength + " символов";
			if (passwordTextBox.Text != confirmationTextBox.Text)
				return "Пароли не совпадают";
			return null;
		}

		private void UpdateState()
		{
			string problem = CheckPassword();
			okButton.Enabled = problem == null;
			// The Russian message itself is passed for translation; an empty hint means nothing is
			// wrong.
			hintLabel.Text = problem == null ? "" : MultilingualManager.Current.GetTranslationFor(problem);
		}

		private void passwordTextBox_TextChanged(object sender, EventArgs e)
		{
			// The confirmation box is wired to this same handler too.
			UpdateState();
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel loginLabel;
		private System.Windows.Forms.Label loginValueLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel passwordLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel confirmationLabel;
		private System.Windows.Forms.TextBox confirmationTextBox;
		private System.Windows.Forms.Label hintLabel;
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
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.loginLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.loginValueLabel = new System.Windows.Forms.Label();
			this.passwordLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.confirmationLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.confirmationTextBox = new System.Windows.Forms.TextBox();
			this.hintLabel = new System.Windows.Forms.Label();
			this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.loginLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.confirmationLabel)).BeginInit();
			this.buttonsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.loginLabel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.loginValueLabel, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.passwordLabel, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.passwordTextBox, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.confirmationLabel, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.confirmationTextBox, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.hintLabel, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 0, 4);
			this.tableLayoutPanel.SetColumnSpan(this.hintLabel, 2);
			this.tableLayoutPanel.SetColumnSpan(this.buttonsPanel, 2);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
			this.tableLayoutPanel.RowCount = 5;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(384, 161);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// loginLabel
			// 
			this.loginLabel.Location = new System.Drawing.Point(9, 9);
			this.loginLabel.Name = "loginLabel";
			this.loginLabel.Size = new System.Drawing.Size(140, 21);
			this.loginLabel.TabIndex = 0;
			this.loginLabel.TabStop = false;
			this.loginLabel.Values.Text = "Логин:";
			// 
			// loginValueLabel
			// 
			this.loginValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.loginValueLabel.Location = new System.Drawing.Point(159, 6);
			this.loginValueLabel.Name = "loginValueLabel";
			this.loginValueLabel.Size = new System.Drawing.Size(216, 27);
			this.loginValueLabel.TabIndex = 1;
			this.loginValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(9, 36);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(140, 21);
			this.passwordLabel.TabIndex = 2;
			this.passwordLabel.TabStop = false;
			this.passwordLabel.Values.Text = "Новый пароль:";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.passwordTextBox.Location = new System.Drawing.Point(159, 36);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(216, 20);
			this.passwordTextBox.TabIndex = 3;
			this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
			// 
			// confirmationLabel
			// 
			this.confirmationLabel.Location = new System.Drawing.Point(9, 63);
			this.confirmationLabel.Name = "confirmationLabel";
			this.confirmationLabel.Size = new System.Drawing.Size(140, 21);
			this.confirmationLabel.TabIndex = 4;
			this.confirmationLabel.TabStop = false;
			this.confirmationLabel.Values.Text = "Подтверждение:";
			// 
			// confirmationTextBox
			// 
			this.confirmationTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.confirmationTextBox.Location = new System.Drawing.Point(159, 63);
			this.confirmationTextBox.Name = "confirmationTextBox";
			this.confirmationTextBox.PasswordChar = '*';
			this.confirmationTextBox.Size = new System.Drawing.Size(216, 20);
			this.confirmationTextBox.TabIndex = 5;
			this.confirmationTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
			// 
			// hintLabel
			// 
			this.hintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hintLabel.ForeColor = System.Drawing.Color.DarkRed;
			this.hintLabel.Location = new System.Drawing.Point(9, 87);
			this.hintLabel.Name = "hintLabel";
			this.hintLabel.Size = new System.Drawing.Size(366, 27);
			this.hintLabel.TabIndex = 6;
			this.hintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.okButton);
			this.buttonsPanel.Controls.Add(this.cancelButton);
			this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.buttonsPanel.Location = new System.Drawing.Point(9, 117);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(366, 35);
			this.buttonsPanel.TabIndex = 7;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(117, 3);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(120, 25);
			this.okButton.TabIndex = 0;
			this.okButton.Values.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(243, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(120, 25);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Values.Text = "Отмена";
			// 
			// PasswordChangingForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(384, 161);
			this.Controls.Add(this.tableLayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordChangingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Новый пароль";
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.loginLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.confirmationLabel)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
