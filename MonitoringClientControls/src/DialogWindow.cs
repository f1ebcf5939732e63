/*
 * Wraps a control supplied by the caller in a fixed-border, auto-sizing dialog. DataView places
 * the control in dataPanel, above the OK and Cancel buttons in a top-down panel. Each button
 * closes the form through its DialogResult, and Enter and Esc map to them.
 */
using System;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// A modal window around any control (DataView) with OK and Cancel; the caller reads its
	/// control back after ShowDialog returns OK.
	/// </summary>
	public class DialogWindow : Form
	{
		private Control dataView;

		public DialogWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The control shown above the buttons; setting another one replaces it.
		/// </summary>
		public Control DataView
		{
			get { return dataView; }
			set
			{
				// The old control is removed but not disposed, so the caller still owns it.
				if (dataView != null)
					dataPanel.Controls.Remove(dataView);
				dataView = value;
				// A null value empties the panel but leaves the earlier minimum size in place.
				if (dataView != null)
				{
					dataPanel.Controls.Add(dataView);
					// Mono asks some controls (MonthCalendar) for a smaller preferred size than they draw.
					dataPanel.MinimumSize = dataView.Size;
				}
			}
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.FlowLayoutPanel dataPanel;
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
			this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.dataPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.mainPanel.SuspendLayout();
			this.buttonsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.AutoSize = true;
			this.mainPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.mainPanel.Controls.Add(this.dataPanel);
			this.mainPanel.Controls.Add(this.buttonsPanel);
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Padding = new System.Windows.Forms.Padding(6);
			this.mainPanel.Size = new System.Drawing.Size(270, 60);
			this.mainPanel.TabIndex = 0;
			this.mainPanel.WrapContents = false;
			// 
			// dataPanel
			// 
			this.dataPanel.AutoSize = true;
			this.dataPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dataPanel.Location = new System.Drawing.Point(9, 9);
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(0, 0);
			this.dataPanel.TabIndex = 0;
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.AutoSize = true;
			this.buttonsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonsPanel.Controls.Add(this.okButton);
			this.buttonsPanel.Controls.Add(this.cancelButton);
			this.buttonsPanel.Location = new System.Drawing.Point(9, 15);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(252, 31);
			this.buttonsPanel.TabIndex = 1;
			this.buttonsPanel.WrapContents = false;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(3, 3);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(120, 25);
			this.okButton.TabIndex = 0;
			this.okButton.Values.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(129, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(120, 25);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Values.Text = "Отмена";
			// 
			// DialogWindow
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(270, 60);
			this.Controls.Add(this.mainPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogWindow";
			this.ShowInTaskbar = false;
			this.mainPanel.ResumeLayout(false);
			this.mainPanel.PerformLayout();
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
