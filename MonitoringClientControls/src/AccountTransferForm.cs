/*
 * Moves money between two agent accounts. The owner must set SourceSubdealer and ViewsFactory and
 * then call UpdateData before showing the form. On OK, ReadAmount checks the input and
 * CreateCommand builds the command. The command then runs in an activity view, and on failure the
 * message is shown while the form stays open. Cancel or Esc closes the form with Cancel.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using BusinessLogic.Commands;
using BusinessLogic.Commands.Dealers;
using Domain;

using MultilingualSupport;

using NMagritte.Views;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Moves money from the account of SourceSubdealer to the account of another agent with a
	/// TransferDealerMoneyCommand. UpdateData fills the form from the loaded agents tree; OK runs
	/// the command in ViewsFactory and closes the form with OK only when it succeeded.
	/// </summary>
	public class AccountTransferForm : Form
	{
		public AccountTransferForm()
		{
			InitializeComponent();
			// The list shows each Dealer's Name, while SelectedItem stays the Dealer object.
			targetComboBox.DisplayMember = "Name";
		}

		/// <summary>
		/// Агент, со счета которого переводятся деньги
		/// </summary>
		public Dealer SourceSubdealer { get; set; }

		/// <summary>
		/// The container that runs the transfer with its activity view and shows failures.
		/// </summary>
		public IViewContainer ViewsFactory { get; set; }

		/// <summary>
		/// Shows the source agent and its balance and offers as targets every agent with an
		/// account in the current user's tree except the source.
		/// </summary>
		public void UpdateData()
		{
			sourceValueLabel.Text = SourceSubdealer.Id + ": " + SourceSubdealer.Name;
			// The balance shows two decimals, so 1234.5 gives "1234.50". Without an account the
			// label is empty.
			balanceValueLabel.Text = SourceSubdealer.HasAccount() ? SourceSubdealer.Account.Balance.ToString("F02") : "";

			targetComboBox.Items.Clear();
			// Targets come from the current user's tree, which includes that user's own dealer,
			// and not from the source's tree.
			UI.userData.CurrentDealer.AllSubdealersWithYourself.ForEach(each =>
				{
					// The source is excluded by Id, so any instance carrying that Id is skipped.
					if (each.Id != SourceSubdealer.Id && each.HasAccount())
						targetComboBox.Items.Add(each);
				});
		}

		/// <summary>
		/// Returns false, and says why, when no target is chosen or the amount is not a positive
		/// number; a comma or a point may separate the decimals.
		/// </summary>
		private bool ReadAmount(out double amount)
		{
			amount = 0;
			if (targetComboBox.SelectedItem == null)
			{
				MultilingualManager.ShowMessage("Выберите агента, на счет которого переводятся деньги");
				return false;
			}
			// Commas become points before an invariant parse, so "12,5" gives 12.5. Thousands
			// separators are not allowed, so "1,234.5" fails, and zero or negative amounts are
			// refused.
			if (!double.TryParse(amountTextBox.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out amount) || amount <= 0)
			{
				MultilingualManager.ShowMessage("Введите положительную сумму перевода");
				return false;
			}
			return true;
		}

		private TransferDealerMoneyCommand CreateCommand(double amount)
		{
			// Only the Ids of the source and target go into the command.
			return new TransferDealerMoneyCommand
				{
					UserLogin = RemoteServiceProvider.UserLogin,
					Dealer = new Dealer { Id = SourceSubdealer.Id },
					TargetDealer = new Dealer { Id = ((Dealer) targetComboBox.SelectedItem).Id },
					Amount = amount,
					Comment = commentTextBox.Text
				};
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			double amount;
			if (!ReadAmount(out amount))
				return;

			var command = CreateCommand(amount);
			var activity = ViewsFactory.CreateActivityViewOn(delegate { CommandsManager.Default.ExecuteCommand(command); });
			activity.Run();
			// A non-null failure after Run leaves the form open for a retry.
			if (activity.ActivityFailure != null)
			{
				ViewsFactory.ShowUserMessageWithSubmit(activity.ActivityFailure.Message);
				return;
			}

			// The OK button has no DialogResult of its own, so the form closes only here.
			DialogResult = DialogResult.OK;
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel sourceLabel;
		private System.Windows.Forms.Label sourceValueLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel balanceLabel;
		private System.Windows.Forms.Label balanceValueLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel targetLabel;
		private System.Windows.Forms.ComboBox targetComboBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel amountLabel;
		private System.Windows.Forms.TextBox amountTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel commentLabel;
		private System.Windows.Forms.TextBox commentTextBox;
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

		/// <summary>
		/// The five fixed rows hold the label and field pairs, and the last row fills the rest with
		/// the buttons across both columns.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.sourceLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.sourceValueLabel = new System.Windows.Forms.Label();
			this.balanceLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.balanceValueLabel = new System.Windows.Forms.Label();
			this.targetLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.targetComboBox = new System.Windows.Forms.ComboBox();
			this.amountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.amountTextBox = new System.Windows.Forms.TextBox();
			this.commentLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.commentTextBox = new System.Windows.Forms.TextBox();
			this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sourceLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.balanceLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.targetLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amountLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.commentLabel)).BeginInit();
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
			this.tableLayoutPanel.Controls.Add(this.sourceLabel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.sourceValueLabel, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.balanceLabel, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.balanceValueLabel, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.targetLabel, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.targetComboBox, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.amountLabel, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.amountTextBox, 1, 3);
			this.tableLayoutPanel.Controls.Add(this.commentLabel, 0, 4);
			this.tableLayoutPanel.Controls.Add(this.commentTextBox, 1, 4);
			this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 0, 5);
			this.tableLayoutPanel.SetColumnSpan(this.buttonsPanel, 2);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
			this.tableLayoutPanel.RowCount = 6;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(424, 188);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// sourceLabel
			// 
			this.sourceLabel.Location = new System.Drawing.Point(9, 9);
			this.sourceLabel.Name = "sourceLabel";
			this.sourceLabel.Size = new System.Drawing.Size(140, 21);
			this.sourceLabel.TabIndex = 0;
			this.sourceLabel.TabStop = false;
			this.sourceLabel.Values.Text = "Со счета агента:";
			// 
			// sourceValueLabel
			// 
			this.sourceValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sourceValueLabel.Location = new System.Drawing.Point(159, 6);
			this.sourceValueLabel.Name = "sourceValueLabel";
			this.sourceValueLabel.Size = new System.Drawing.Size(256, 27);
			this.sourceValueLabel.TabIndex = 1;
			this.sourceValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// balanceLabel
			// 
			this.balanceLabel.Location = new System.Drawing.Point(9, 36);
			this.balanceLabel.Name = "balanceLabel";
			this.balanceLabel.Size = new System.Drawing.Size(140, 21);
			this.balanceLabel.TabIndex = 2;
			this.balanceLabel.TabStop = false;
			this.balanceLabel.Values.Text = "Баланс:";
			// 
			// balanceValueLabel
			// 
			this.balanceValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.balanceValueLabel.Location = new System.Drawing.Point(159, 33);
			this.balanceValueLabel.Name = "balanceValueLabel";
			this.balanceValueLabel.Size = new System.Drawing.Size(256, 27);
			this.balanceValueLabel.TabIndex = 3;
			this.balanceValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// targetLabel
			// 
			this.targetLabel.Location = new System.Drawing.Point(9, 63);
			this.targetLabel.Name = "targetLabel";
			this.targetLabel.Size = new System.Drawing.Size(140, 21);
			this.targetLabel.TabIndex = 4;
			this.targetLabel.TabStop = false;
			this.targetLabel.Values.Text = "На счет агента:";
			// 
			// targetComboBox
			// 
			this.targetComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.targetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.targetComboBox.FormattingEnabled = true;
			this.targetComboBox.Location = new System.Drawing.Point(159, 63);
			this.targetComboBox.Name = "targetComboBox";
			this.targetComboBox.Size = new System.Drawing.Size(256, 21);
			this.targetComboBox.TabIndex = 5;
			// 
			// amountLabel
			// 
			this.amountLabel.Location = new System.Drawing.Point(9, 90);
			this.amountLabel.Name = "amountLabel";
			this.amountLabel.Size = new System.Drawing.Size(140, 21);
			this.amountLabel.TabIndex = 6;
			this.amountLabel.TabStop = false;
			this.amountLabel.Values.Text = "Сумма:";
			// 
			// amountTextBox
			// 
			this.amountTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amountTextBox.Location = new System.Drawing.Point(159, 90);
			this.amountTextBox.Name = "amountTextBox";
			this.amountTextBox.Size = new System.Drawing.Size(256, 20);
			this.amountTextBox.TabIndex = 7;
			// 
			// commentLabel
			// 
			this.commentLabel.Location = new System.Drawing.Point(9, 117);
			this.commentLabel.Name = "commentLabel";
			this.commentLabel.Size = new System.Drawing.Size(140, 21);
			this.commentLabel.TabIndex = 8;
			this.commentLabel.TabStop = false;
			this.commentLabel.Values.Text = "Комментарий:";
			// 
			// commentTextBox
			// 
			this.commentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.commentTextBox.Location = new System.Drawing.Point(159, 117);
			this.commentTextBox.Name = "commentTextBox";
			this.commentTextBox.Size = new System.Drawing.Size(256, 20);
			this.commentTextBox.TabIndex = 9;
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.okButton);
			this.buttonsPanel.Controls.Add(this.cancelButton);
			this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.buttonsPanel.Location = new System.Drawing.Point(9, 144);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(406, 35);
			this.buttonsPanel.TabIndex = 10;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(157, 3);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(120, 25);
			this.okButton.TabIndex = 0;
			this.okButton.Values.Text = "Перевести";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(283, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(120, 25);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Values.Text = "Отмена";
			// 
			// AccountTransferForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(424, 188);
			this.Controls.Add(this.tableLayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccountTransferForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Перевод денег между агентами";
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sourceLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.balanceLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.targetLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amountLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.commentLabel)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
