/*
 * Builds the layout the gags share in the designer code: a 3×5 table centres a 400-pixel column
 * holding the header (30 px), the message (60 px) and a flow panel of buttons (35 px), while the
 * outer rows and columns split the leftover space evenly. Subclasses pass their texts to the
 * protected constructor, add buttons through AddButton and raise their own events through Raise.
 */
using System;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// The layout the gags share: a header, a message under it and a row of buttons, centred over
	/// the parent. A gag passes its texts to the constructor and adds its buttons with AddButton.
	/// </summary>
	public class HeaderMessageGag : UserControl
	{
		protected HeaderMessageGag(string header, string message)
		{
			InitializeComponent();
			this.headerLabel.Values.Text = header;
			this.messageLabel.Text = message;
			// Name follows the runtime type, so a MessageGag instance is named MessageGag rather
			// than HeaderMessageGag.
			this.Name = GetType().Name;
		}

		/// <summary>
		/// Adds a button after the ones already in the row.
		/// </summary>
		protected ComponentFactory.Krypton.Toolkit.KryptonButton AddButton(string name, string text, EventHandler click)
		{
			// The count of buttons already added gives the new button's slot: the third button
			// gets index 2, x = 3 + 126·2 = 255 and TabIndex 2, where 126 is its 120-pixel width
			// plus a 6-pixel gap.
			int index = this.buttonsPanel.Controls.Count;
			ComponentFactory.Krypton.Toolkit.KryptonButton button = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(button)).BeginInit();
			this.buttonsPanel.SuspendLayout();
			button.Location = new System.Drawing.Point(3 + 126 * index, 3);
			button.Name = name;
			button.Size = new System.Drawing.Size(120, 25);
			button.TabIndex = index;
			button.Values.Text = text;
			button.Click += click;
			this.buttonsPanel.Controls.Add(button);
			this.buttonsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(button)).EndInit();
			return button;
		}

		/// <summary>
		/// Raises the given event of the gag, if anyone listens.
		/// </summary>
		protected void Raise(EventHandler handler)
		{
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		#region Component Designer generated code

		protected System.ComponentModel.IContainer components = null;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		protected ComponentFactory.Krypton.Toolkit.KryptonLabel headerLabel;
		protected System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.FlowLayoutPanel buttonsPanel;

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
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).BeginInit();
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
			this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonsPanel.Location = new System.Drawing.Point(50, 180);
			this.buttonsPanel.Margin = new System.Windows.Forms.Padding(0);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(400, 35);
			this.buttonsPanel.TabIndex = 2;
			// 
			// HeaderMessageGag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Size = new System.Drawing.Size(500, 300);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.headerLabel)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
