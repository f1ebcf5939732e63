using System;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Shows a message (HeaderText, MessageText) over its parent; OK tells the caller to remove
	/// it.
	/// </summary>
	public class MessageGag : UserControl
	{
		public event EventHandler OK;

		public MessageGag()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Заголовок сообщения
		/// </summary>
		public string HeaderText
		{
			get { return headerLabel.Values.Text; }
			set { headerLabel.Values.Text = value; }
		}

		/// <summary>
		/// Текст сообщения
		/// </summary>
		public string MessageText
		{
			get { return messageLabel.Text; }
			set { messageLabel.Text = value; }
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			EventHandler handler = OK;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel headerLabel;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.FlowLayoutPanel buttonsPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;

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
			this.headerLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.messageLabel = new System.Windows.Forms.Label();
			this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).BeginInit();
			this.buttonsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			this.SuspendLayout();
			// 
			// bottomMostPanel
			// 
			this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
			this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
			this.bottomMostPanel.Name = "bottomMostPanel";
			this.bottomMostPanel.Size = new System.Drawing.Size(500, 300);
			this.bottomMostPanel.TabIndex = 0;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Controls.Add(this.headerLabel, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.messageLabel, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 1, 3);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 5;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(500, 300);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// headerLabel
			// 
			this.headerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.headerLabel.Location = new System.Drawing.Point(53, 90);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(394, 24);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.TabStop = false;
			this.headerLabel.Values.Text = "";
			// 
			// messageLabel
			// 
			this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messageLabel.Location = new System.Drawing.Point(53, 120);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(394, 54);
			this.messageLabel.TabIndex = 1;
			this.messageLabel.Text = "";
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.okButton);
			this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonsPanel.Location = new System.Drawing.Point(50, 180);
			this.buttonsPanel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(400, 35);
			this.buttonsPanel.TabIndex = 2;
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
			// MessageGag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "MessageGag";
			this.Size = new System.Drawing.Size(500, 300);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
