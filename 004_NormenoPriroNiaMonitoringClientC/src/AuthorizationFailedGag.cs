using System;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Shown when the server refuses the login; the button asks for the request to be run again.
	/// </summary>
	public class AuthorizationFailedGag : UserControl
	{
		/// <summary>
		/// Событие, возникающее при нажатии на кнопку
		/// </summary>
		public event EventHandler GoButtonClick;

		public AuthorizationFailedGag()
		{
			InitializeComponent();
		}

		private void goButton_Click(object sender, EventArgs e)
		{
			EventHandler handler = GoButtonClick;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel headerLabel;
		private System.Windows.Forms.Label messageLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton goButton;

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
			this.goButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.goButton)).BeginInit();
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
			this.tableLayoutPanel.Controls.Add(this.goButton, 1, 3);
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
			this.headerLabel.Values.Text = "Ошибка авторизации";
			// 
			// messageLabel
			// 
			this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messageLabel.Location = new System.Drawing.Point(53, 120);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(394, 54);
			this.messageLabel.TabIndex = 1;
			this.messageLabel.Text = "Сервер не принял ваши учетные данные.\r\nПовторите попытку.";
			// 
			// goButton
			// 
			this.goButton.Location = new System.Drawing.Point(53, 183);
			this.goButton.Name = "goButton";
			this.goButton.Size = new System.Drawing.Size(120, 25);
			this.goButton.TabIndex = 2;
			this.goButton.Values.Text = "Повторить";
			this.goButton.Click += new System.EventHandler(this.goButton_Click);
			// 
			// AuthorizationFailedGag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "AuthorizationFailedGag";
			this.Size = new System.Drawing.Size(500, 300);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.goButton)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
