using System;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Asks a yes/no question (QuestionText) over its parent; the caller removes it in either
	/// handler.
	/// </summary>
	public class QuestionGag : UserControl
	{
		public event EventHandler YesButtonClick;

		public event EventHandler NoButtonClick;

		public QuestionGag()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Текст вопроса
		/// </summary>
		public string QuestionText
		{
			get { return messageLabel.Text; }
			set { messageLabel.Text = value; }
		}

		private void yesButton_Click(object sender, EventArgs e)
		{
			EventHandler handler = YesButtonClick;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		private void noButton_Click(object sender, EventArgs e)
		{
			EventHandler handler = NoButtonClick;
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
		private ComponentFactory.Krypton.Toolkit.KryptonButton yesButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton noButton;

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
			this.yesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.noButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).BeginInit();
			this.buttonsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.yesButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.noButton)).BeginInit();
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
			this.headerLabel.Values.Text = "Подтвердите действие";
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
			this.buttonsPanel.Controls.Add(this.yesButton);
			this.buttonsPanel.Controls.Add(this.noButton);
			this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonsPanel.Location = new System.Drawing.Point(50, 180);
			this.buttonsPanel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(400, 35);
			this.buttonsPanel.TabIndex = 2;
			// 
			// yesButton
			// 
			this.yesButton.Location = new System.Drawing.Point(3, 3);
			this.yesButton.Name = "yesButton";
			this.yesButton.Size = new System.Drawing.Size(120, 25);
			this.yesButton.TabIndex = 0;
			this.yesButton.Values.Text = "Да";
			this.yesButton.Click += new System.EventHandler(this.yesButton_Click);
			// 
			// noButton
			// 
			this.noButton.Location = new System.Drawing.Point(129, 3);
			this.noButton.Name = "noButton";
			this.noButton.Size = new System.Drawing.Size(120, 25);
			this.noButton.TabIndex = 1;
			this.noButton.Values.Text = "Нет";
			this.noButton.Click += new System.EventHandler(this.noButton_Click);
			// 
			// QuestionGag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "QuestionGag";
			this.Size = new System.Drawing.Size(500, 300);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.yesButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.noButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
