/*
 * A view for re-running a failed payment with edited field values. ShowOriginPayment must be
 * called first: it stores the payment in originPayment and fills the labels and the two-column
 * grid. The resurrect click commits any pending cell edit and then builds the command from
 * originPayment and the grid rows. It runs the command through DoInProgress, on the activity panel
 * that wraps bottomMostPanel. A failure shows its message and keeps the view open with the edits;
 * success raises ExitRequested.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BusinessLogic.Commands;
using BusinessLogic.Commands.Payments;
using Domain;
using Domain.Payments;

using NMagritte.Views;
using NMagritte.WForms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Re-runs a failed payment with other parameters. ShowOriginPayment shows the payment and
	/// its field values for editing; "Перепровести" sends a ResurrectPaymentWithDifferParamsCommand
	/// with a new payment of the same point and provider carrying the edited values, aimed at the
	/// origin's creation session. ExitRequested asks the tab to remove the view, after a
	/// successful run or on cancel.
	/// </summary>
	public class PaymentsResurrectionView : AsyncTransactionControl
	{
		/// <summary>
		/// Null until ShowOriginPayment, and while null the resurrect click does nothing.
		/// </summary>
		private Payment originPayment;
		private WFSingleItemPanel tableContainer;

		public event EventHandler ExitRequested;

		public PaymentsResurrectionView()
		{
			InitializeComponent();

			// Activity progress and failure messages from DoInProgress appear on bottomMostPanel,
			// which fills the view.
			tableContainer = new WFSingleItemPanel(bottomMostPanel, new ToolTip(), new StatusStrip());
		}

		protected override Control GagParent
		{
			get { return this; }
		}

		/// <summary>
		/// Shows the payment and fills the table with a copy of its field values, so edits do not
		/// touch the payment in the list.
		/// </summary>
		public void ShowOriginPayment(Payment payment)
		{
			originPayment = payment;

			// Shown as "Id: Name", for example "15: Central", or left empty when there is no
			// point.
			pointValueLabel.Text = payment.Point == null ? "" : payment.Point.Id + ": " + payment.Point.Name;
			providerValueLabel.Text = payment.Provider == null ? "" : payment.Provider.Id + ": " + payment.Provider.Name;
			sessionValueLabel.Text = payment.CreationSession;
			// "F02" formats two decimals, so an amount of 1500 reads "1500.00", with the current
			// culture's separator.
			amountValueLabel.Text = payment.Amount.ToString("F02");

			// Clearing first keeps a second call from appending rows to the previous payment's
			// rows.
			requisitesGrid.Rows.Clear();
			// Column 0 holds FieldId and column 1 holds Value; CreateCommand reads them back by
			// these indexes.
			payment.Requisites.ForEach(each => requisitesGrid.Rows.Add(each.FieldId, each.Value));
		}

		/// <summary>
		/// The new payment carries the origin's point, provider and amounts and the field values
		/// as they stand in the table, in table order.
		/// </summary>
		private ResurrectPaymentWithDifferParamsCommand CreateCommand()
		{
			// CreationSession is not copied here; it travels as the command's
			// TargetPaymentSession.
			var newPayment = new Payment
				{
					Point = originPayment.Point,
					Provider = originPayment.Provider,
					Amount = originPayment.Amount,
					AmountAll = originPayment.AmountAll
				};
			foreach (DataGridViewRow row in requisitesGrid.Rows)
			{
				// Skips the placeholder row a grid adds when users may add rows; this grid forbids
				// adding.
				if (row.IsNewRow)
					continue;
				// The cast relies on column 0 still holding the int FieldId put there by
				// ShowOriginPayment, since that column is read-only. A value cell cleared to null
				// becomes "".
				newPayment.Requisites.Add(new PaymentRequisite
					{
						FieldId = (int) row.Cells[0].Value,
						Value = row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString()
					});
			}

			// The login is read from RemoteServiceProvider at click time.
			return new ResurrectPaymentWithDifferParamsCommand
				{
					UserLogin = RemoteServiceProvider.UserLogin,
					NewPayment = newPayment,
					TargetPaymentSession = originPayment.CreationSession
				};
		}

		private void TriggerExitRequested()
		{
			// Copying the delegate first means a handler removed after the null check is still not
			// called through null.
			EventHandler handler = ExitRequested;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		private void resurrectButton_Click(object sender, EventArgs e)
		{
			if (originPayment == null)
				return;

			// Commits the cell being typed in, so its value is part of the new payment.
			requisitesGrid.EndEdit();
			var command = CreateCommand();
			// On failure DoInProgress has already shown the message, so the method returns without
			// exiting and the user can edit and retry.
			if (!DoInProgress(delegate { CommandsManager.Default.ExecuteCommand(command); }))
				return;

			TriggerExitRequested();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			TriggerExitRequested();
		}

		/// <summary>
		/// Returns false after showing the failure message to the user.
		/// </summary>
		public bool DoInProgress(NMagritte.Views.Action action)
		{
			// ActivityFailure is read right after Run returns, so the outcome of that run decides
			// the result.
			IActivityView activityView = tableContainer.CreateActivityViewOn(action);

			activityView.Run();
			if (activityView.ActivityFailure != null)
			{
				// Only the failure's message text is shown, and the user must confirm it.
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
		private System.Windows.Forms.TableLayoutPanel paymentPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel pointLabel;
		private System.Windows.Forms.Label pointValueLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel providerLabel;
		private System.Windows.Forms.Label providerValueLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel sessionLabel;
		private System.Windows.Forms.Label sessionValueLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel amountLabel;
		private System.Windows.Forms.Label amountValueLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel requisitesLabel;
		private System.Windows.Forms.DataGridView requisitesGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn fieldIdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
		private System.Windows.Forms.FlowLayoutPanel buttonsPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton resurrectButton;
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
			this.paymentPanel = new System.Windows.Forms.TableLayoutPanel();
			this.pointLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.pointValueLabel = new System.Windows.Forms.Label();
			this.providerLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.providerValueLabel = new System.Windows.Forms.Label();
			this.sessionLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.sessionValueLabel = new System.Windows.Forms.Label();
			this.amountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.amountValueLabel = new System.Windows.Forms.Label();
			this.requisitesLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.requisitesGrid = new System.Windows.Forms.DataGridView();
			this.fieldIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.resurrectButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).BeginInit();
			this.paymentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pointLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.providerLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sessionLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amountLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.requisitesLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.requisitesGrid)).BeginInit();
			this.buttonsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.resurrectButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			this.SuspendLayout();
			// 
			// bottomMostPanel
			// 
			this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
			this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
			this.bottomMostPanel.Name = "bottomMostPanel";
			this.bottomMostPanel.Size = new System.Drawing.Size(700, 560);
			this.bottomMostPanel.TabIndex = 0;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 480F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.panel, 1, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(700, 560);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// panel
			// 
			this.panel.Controls.Add(this.headerLabel);
			this.panel.Controls.Add(this.paymentPanel);
			this.panel.Controls.Add(this.requisitesLabel);
			this.panel.Controls.Add(this.requisitesGrid);
			this.panel.Controls.Add(this.buttonsPanel);
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panel.Location = new System.Drawing.Point(113, 3);
			this.panel.Name = "panel";
			this.panel.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
			this.panel.Size = new System.Drawing.Size(474, 554);
			this.panel.TabIndex = 0;
			this.panel.WrapContents = false;
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(3, 23);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(460, 24);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.TabStop = false;
			this.headerLabel.Values.Text = "Перепроведение платежа с другими параметрами";
			// 
			// paymentPanel
			// 
			this.paymentPanel.ColumnCount = 2;
			this.paymentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.paymentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.paymentPanel.Controls.Add(this.pointLabel, 0, 0);
			this.paymentPanel.Controls.Add(this.pointValueLabel, 1, 0);
			this.paymentPanel.Controls.Add(this.providerLabel, 0, 1);
			this.paymentPanel.Controls.Add(this.providerValueLabel, 1, 1);
			this.paymentPanel.Controls.Add(this.sessionLabel, 0, 2);
			this.paymentPanel.Controls.Add(this.sessionValueLabel, 1, 2);
			this.paymentPanel.Controls.Add(this.amountLabel, 0, 3);
			this.paymentPanel.Controls.Add(this.amountValueLabel, 1, 3);
			this.paymentPanel.Location = new System.Drawing.Point(3, 53);
			this.paymentPanel.Name = "paymentPanel";
			this.paymentPanel.RowCount = 4;
			this.paymentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.paymentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.paymentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.paymentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.paymentPanel.Size = new System.Drawing.Size(460, 100);
			this.paymentPanel.TabIndex = 1;
			// 
			// pointLabel
			// 
			this.pointLabel.Location = new System.Drawing.Point(3, 3);
			this.pointLabel.Name = "pointLabel";
			this.pointLabel.Size = new System.Drawing.Size(144, 18);
			this.pointLabel.TabIndex = 0;
			this.pointLabel.TabStop = false;
			this.pointLabel.Values.Text = "Точка:";
			// 
			// pointValueLabel
			// 
			this.pointValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pointValueLabel.Location = new System.Drawing.Point(153, 0);
			this.pointValueLabel.Name = "pointValueLabel";
			this.pointValueLabel.Size = new System.Drawing.Size(304, 24);
			this.pointValueLabel.TabIndex = 1;
			this.pointValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// providerLabel
			// 
			this.providerLabel.Location = new System.Drawing.Point(3, 27);
			this.providerLabel.Name = "providerLabel";
			this.providerLabel.Size = new System.Drawing.Size(144, 18);
			this.providerLabel.TabIndex = 2;
			this.providerLabel.TabStop = false;
			this.providerLabel.Values.Text = "Провайдер:";
			// 
			// providerValueLabel
			// 
			this.providerValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.providerValueLabel.Location = new System.Drawing.Point(153, 24);
			this.providerValueLabel.Name = "providerValueLabel";
			this.providerValueLabel.Size = new System.Drawing.Size(304, 24);
			this.providerValueLabel.TabIndex = 3;
			this.providerValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sessionLabel
			// 
			this.sessionLabel.Location = new System.Drawing.Point(3, 51);
			this.sessionLabel.Name = "sessionLabel";
			this.sessionLabel.Size = new System.Drawing.Size(144, 18);
			this.sessionLabel.TabIndex = 4;
			this.sessionLabel.TabStop = false;
			this.sessionLabel.Values.Text = "Сессия:";
			// 
			// sessionValueLabel
			// 
			this.sessionValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sessionValueLabel.Location = new System.Drawing.Point(153, 48);
			this.sessionValueLabel.Name = "sessionValueLabel";
			this.sessionValueLabel.Size = new System.Drawing.Size(304, 24);
			this.sessionValueLabel.TabIndex = 5;
			this.sessionValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// amountLabel
			// 
			this.amountLabel.Location = new System.Drawing.Point(3, 75);
			this.amountLabel.Name = "amountLabel";
			this.amountLabel.Size = new System.Drawing.Size(144, 18);
			this.amountLabel.TabIndex = 6;
			this.amountLabel.TabStop = false;
			this.amountLabel.Values.Text = "Сумма:";
			// 
			// amountValueLabel
			// 
			this.amountValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amountValueLabel.Location = new System.Drawing.Point(153, 72);
			this.amountValueLabel.Name = "amountValueLabel";
			this.amountValueLabel.Size = new System.Drawing.Size(304, 24);
			this.amountValueLabel.TabIndex = 7;
			this.amountValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// requisitesLabel
			// 
			this.requisitesLabel.Location = new System.Drawing.Point(3, 159);
			this.requisitesLabel.Name = "requisitesLabel";
			this.requisitesLabel.Size = new System.Drawing.Size(460, 20);
			this.requisitesLabel.TabIndex = 2;
			this.requisitesLabel.TabStop = false;
			this.requisitesLabel.Values.Text = "Параметры платежа:";
			// 
			// requisitesGrid
			// 
			this.requisitesGrid.AllowUserToAddRows = false;
			this.requisitesGrid.AllowUserToDeleteRows = false;
			this.requisitesGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.requisitesGrid.BackgroundColor = System.Drawing.Color.White;
			this.requisitesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.fieldIdColumn,
				this.valueColumn});
			this.requisitesGrid.Location = new System.Drawing.Point(3, 185);
			this.requisitesGrid.Name = "requisitesGrid";
			this.requisitesGrid.RowHeadersVisible = false;
			this.requisitesGrid.Size = new System.Drawing.Size(460, 220);
			this.requisitesGrid.TabIndex = 3;
			// 
			// fieldIdColumn
			// 
			this.fieldIdColumn.FillWeight = 30F;
			this.fieldIdColumn.HeaderText = "Поле";
			this.fieldIdColumn.Name = "fieldIdColumn";
			this.fieldIdColumn.ReadOnly = true;
			// 
			// valueColumn
			// 
			this.valueColumn.FillWeight = 70F;
			this.valueColumn.HeaderText = "Значение";
			this.valueColumn.Name = "valueColumn";
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.resurrectButton);
			this.buttonsPanel.Controls.Add(this.cancelButton);
			this.buttonsPanel.Location = new System.Drawing.Point(3, 411);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(460, 35);
			this.buttonsPanel.TabIndex = 4;
			// 
			// resurrectButton
			// 
			this.resurrectButton.Location = new System.Drawing.Point(3, 3);
			this.resurrectButton.Name = "resurrectButton";
			this.resurrectButton.Size = new System.Drawing.Size(140, 25);
			this.resurrectButton.TabIndex = 0;
			this.resurrectButton.Values.Text = "Перепровести";
			this.resurrectButton.Click += new System.EventHandler(this.resurrectButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(149, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(120, 25);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Values.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// PaymentsResurrectionView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "PaymentsResurrectionView";
			this.Size = new System.Drawing.Size(700, 560);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).EndInit();
			this.paymentPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pointLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.providerLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sessionLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amountLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.requisitesLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.requisitesGrid)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resurrectButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
