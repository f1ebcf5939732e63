namespace Normeno.PriroNia.MonitoringClientControls {
	partial class CabUsersManagementTab {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private XPTable.Models.TextColumn textColumn1;
		private XPTable.Models.TextColumn textColumn2;

		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
		private System.Windows.Forms.Panel tablePanel;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
		private System.Windows.Forms.Panel fillPanel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private ComponentFactory.Krypton.Toolkit.KryptonButton addUserButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton deleteUserButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton updateUserButton;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
		private System.Windows.Forms.FlowLayoutPanel blockPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton blockButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton unblockButton;
		private System.Windows.Forms.FlowLayoutPanel allowPaymentPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton allowPaymentButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton denyPaymentButton;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.textColumn1 = new XPTable.Models.TextColumn();
			this.textColumn2 = new XPTable.Models.TextColumn();
			this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.tablePanel = new System.Windows.Forms.Panel();
			this.fillPanel = new System.Windows.Forms.Panel();
			this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.addUserButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.deleteUserButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.updateUserButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.blockPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.blockButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.unblockButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.allowPaymentPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.allowPaymentButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.denyPaymentButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
			this.bottomMostPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
			this.sideBarContainer.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
			this.sideBarContainer.Panel2.SuspendLayout();
			this.sideBarContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
			this.actionsHeaderGroup.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.addUserButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deleteUserButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.updateUserButton)).BeginInit();
			this.blockPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.blockButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unblockButton)).BeginInit();
			this.allowPaymentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.allowPaymentButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.denyPaymentButton)).BeginInit();
			this.SuspendLayout();
			// 
			// bottomMostPanel
			// 
			this.bottomMostPanel.Controls.Add(this.sideBarContainer);
			this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
			this.bottomMostPanel.Name = "bottomMostPanel";
			this.bottomMostPanel.Size = new System.Drawing.Size(592, 616);
			this.bottomMostPanel.TabIndex = 0;
			// 
			// sideBarContainer
			// 
			this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
			this.sideBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sideBarContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.sideBarContainer.IsSplitterFixed = true;
			this.sideBarContainer.Location = new System.Drawing.Point(0, 0);
			this.sideBarContainer.Name = "sideBarContainer";
			// 
			// sideBarContainer.Panel1
			// 
			this.sideBarContainer.Panel1.Controls.Add(this.tablePanel);
			// 
			// sideBarContainer.Panel2
			// 
			this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
			this.sideBarContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
			this.sideBarContainer.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlGroupList;
			this.sideBarContainer.Size = new System.Drawing.Size(592, 616);
			this.sideBarContainer.SplitterDistance = 400;
			this.sideBarContainer.TabIndex = 1;
			// 
			// tablePanel
			// 
			this.tablePanel.BackColor = System.Drawing.Color.Transparent;
			this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tablePanel.Location = new System.Drawing.Point(0, 0);
			this.tablePanel.Name = "tablePanel";
			this.tablePanel.Size = new System.Drawing.Size(400, 616);
			this.tablePanel.TabIndex = 1;
			// 
			// fillPanel
			// 
			this.fillPanel.BackColor = System.Drawing.Color.Transparent;
			this.fillPanel.ForeColor = System.Drawing.Color.Transparent;
			this.fillPanel.Location = new System.Drawing.Point(0, 354);
			this.fillPanel.Name = "fillPanel";
			this.fillPanel.Size = new System.Drawing.Size(188, 262);
			this.fillPanel.TabIndex = 1;
			// 
			// actionsHeaderGroup
			// 
			this.actionsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
			this.actionsHeaderGroup.Controls.Add(this.flowLayoutPanel1);
			this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
			this.actionsHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlGroupList;
			this.actionsHeaderGroup.HeaderVisibleSecondary = false;
			this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 0);
			this.actionsHeaderGroup.Name = "actionsHeaderGroup";
			this.actionsHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
			this.actionsHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
			this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
			this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
			this.actionsHeaderGroup.Size = new System.Drawing.Size(188, 348);
			this.actionsHeaderGroup.TabIndex = 0;
			this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
			this.actionsHeaderGroup.ValuesPrimary.Image = null;
			// 
			// goFilterButton
			// 
			this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
			this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.Go;
			this.goFilterButton.Click += new System.EventHandler(this.goFilterButton_Click);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel1.Controls.Add(this.addUserButton);
			this.flowLayoutPanel1.Controls.Add(this.deleteUserButton);
			this.flowLayoutPanel1.Controls.Add(this.updateUserButton);
			this.flowLayoutPanel1.Controls.Add(this.blockPanel);
			this.flowLayoutPanel1.Controls.Add(this.allowPaymentPanel);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 28);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 6, 0, 0);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(186, 319);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// addUserButton
			// 
			this.addUserButton.Location = new System.Drawing.Point(8, 9);
			this.addUserButton.Name = "addUserButton";
			this.addUserButton.Size = new System.Drawing.Size(169, 25);
			this.addUserButton.TabIndex = 0;
			this.addUserButton.Values.Text = "Добавить";
			this.addUserButton.Click += new System.EventHandler(this.addUserButton_Click);
			// 
			// deleteUserButton
			// 
			this.deleteUserButton.Location = new System.Drawing.Point(8, 40);
			this.deleteUserButton.Name = "deleteUserButton";
			this.deleteUserButton.Size = new System.Drawing.Size(169, 25);
			this.deleteUserButton.TabIndex = 1;
			this.deleteUserButton.Values.Text = "Удалить";
			this.deleteUserButton.Visible = false;
			this.deleteUserButton.Click += new System.EventHandler(this.deleteUserButton_Click);
			// 
			// updateUserButton
			// 
			this.updateUserButton.Location = new System.Drawing.Point(8, 71);
			this.updateUserButton.Name = "updateUserButton";
			this.updateUserButton.Size = new System.Drawing.Size(169, 25);
			this.updateUserButton.TabIndex = 2;
			this.updateUserButton.Values.Text = "Редактировать";
			this.updateUserButton.Click += new System.EventHandler(this.updateUserButton_Click);
			// 
			// blockPanel
			// 
			this.blockPanel.Controls.Add(this.blockButton);
			this.blockPanel.Controls.Add(this.unblockButton);
			this.blockPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.blockPanel.Location = new System.Drawing.Point(5, 99);
			this.blockPanel.Margin = new System.Windows.Forms.Padding(0);
			this.blockPanel.Name = "blockPanel";
			this.blockPanel.Size = new System.Drawing.Size(175, 63);
			this.blockPanel.TabIndex = 3;
			// 
			// blockButton
			// 
			this.blockButton.Location = new System.Drawing.Point(3, 3);
			this.blockButton.Name = "blockButton";
			this.blockButton.Size = new System.Drawing.Size(169, 25);
			this.blockButton.TabIndex = 0;
			this.blockButton.Values.Text = "Заблокировать";
			this.blockButton.Click += new System.EventHandler(this.blockButton_Click);
			// 
			// unblockButton
			// 
			this.unblockButton.Location = new System.Drawing.Point(3, 34);
			this.unblockButton.Name = "unblockButton";
			this.unblockButton.Size = new System.Drawing.Size(169, 25);
			this.unblockButton.TabIndex = 1;
			this.unblockButton.Values.Text = "Разблокировать";
			this.unblockButton.Click += new System.EventHandler(this.unblockButton_Click);
			// 
			// allowPaymentPanel
			// 
			this.allowPaymentPanel.Controls.Add(this.allowPaymentButton);
			this.allowPaymentPanel.Controls.Add(this.denyPaymentButton);
			this.allowPaymentPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.allowPaymentPanel.Location = new System.Drawing.Point(5, 162);
			this.allowPaymentPanel.Margin = new System.Windows.Forms.Padding(0);
			this.allowPaymentPanel.Name = "allowPaymentPanel";
			this.allowPaymentPanel.Size = new System.Drawing.Size(175, 64);
			this.allowPaymentPanel.TabIndex = 4;
			// 
			// allowPaymentButton
			// 
			this.allowPaymentButton.Location = new System.Drawing.Point(3, 3);
			this.allowPaymentButton.Name = "allowPaymentButton";
			this.allowPaymentButton.Size = new System.Drawing.Size(169, 25);
			this.allowPaymentButton.TabIndex = 0;
			this.allowPaymentButton.Values.Text = "Разрешить платежи";
			this.allowPaymentButton.Click += new System.EventHandler(this.allowPaymentButton_Click);
			// 
			// denyPaymentButton
			// 
			this.denyPaymentButton.Location = new System.Drawing.Point(3, 34);
			this.denyPaymentButton.Name = "denyPaymentButton";
			this.denyPaymentButton.Size = new System.Drawing.Size(169, 25);
			this.denyPaymentButton.TabIndex = 1;
			this.denyPaymentButton.Values.Text = "Запретить платежи";
			this.denyPaymentButton.Click += new System.EventHandler(this.denyPaymentButton_Click);
			// 
			// CabUsersManagementTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bottomMostPanel);
			this.Name = "CabUsersManagementTab";
			this.Size = new System.Drawing.Size(592, 616);
			((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
			this.bottomMostPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
			this.sideBarContainer.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
			this.sideBarContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
			this.sideBarContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
			this.actionsHeaderGroup.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.addUserButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deleteUserButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.updateUserButton)).EndInit();
			this.blockPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.blockButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unblockButton)).EndInit();
			this.allowPaymentPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.allowPaymentButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.denyPaymentButton)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
