namespace Normeno.PriroNia.MonitoringClientControls {
	partial class CommandsManagementTab {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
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
            this.components = new System.ComponentModel.Container();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.fillPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.viewActiveCommands = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
            this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
            this.selectTerminalsFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalFilterTextBox = new System.Windows.Forms.TextBox();
            this.actionHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.confirmPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.confirmButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.legendHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.legendPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.successLabel = new System.Windows.Forms.Label();
            this.fatalLabel = new System.Windows.Forms.Label();
            this.cancelledLabel = new System.Windows.Forms.Label();
            this.createdLabel = new System.Windows.Forms.Label();
            this.receivedLabel = new System.Windows.Forms.Label();
            this.transferringLabel = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cellCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateToFilterLabel;
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateFromFilterLabel;
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateRangeFilterLabel;
            ComponentFactory.Krypton.Toolkit.KryptonLabel terminalFilterLabel;
            dateToFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            dateFromFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            dateRangeFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            terminalFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(dateToFilterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateFromFilterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateRangeFilterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(terminalFilterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            this.fillPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            this.filterHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewActiveCommands)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsFilterButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).BeginInit();
            this.actionHeaderGroup.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.confirmPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confirmButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendHeaderGroup)).BeginInit();
            this.legendHeaderGroup.SuspendLayout();
            this.legendPanel.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateToFilterLabel
            // 
            dateToFilterLabel.AutoSize = true;
            dateToFilterLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            dateToFilterLabel.Location = new System.Drawing.Point(35, 135);
            dateToFilterLabel.Name = "dateToFilterLabel";
            dateToFilterLabel.Size = new System.Drawing.Size(23, 19);
            dateToFilterLabel.TabIndex = 14;
            dateToFilterLabel.TabStop = false;
            dateToFilterLabel.Values.Text = "по";
            // 
            // dateFromFilterLabel
            // 
            dateFromFilterLabel.AutoSize = true;
            dateFromFilterLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            dateFromFilterLabel.Location = new System.Drawing.Point(40, 110);
            dateFromFilterLabel.Name = "dateFromFilterLabel";
            dateFromFilterLabel.Size = new System.Drawing.Size(15, 19);
            dateFromFilterLabel.TabIndex = 12;
            dateFromFilterLabel.TabStop = false;
            dateFromFilterLabel.Values.Text = "с";
            // 
            // dateRangeFilterLabel
            // 
            dateRangeFilterLabel.AutoSize = true;
            dateRangeFilterLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            dateRangeFilterLabel.Location = new System.Drawing.Point(3, 85);
            dateRangeFilterLabel.Name = "dateRangeFilterLabel";
            dateRangeFilterLabel.Size = new System.Drawing.Size(124, 19);
            dateRangeFilterLabel.TabIndex = 9;
            dateRangeFilterLabel.TabStop = false;
            dateRangeFilterLabel.Values.Text = "Временной диапазон:";
            // 
            // terminalFilterLabel
            // 
            terminalFilterLabel.AutoSize = true;
            terminalFilterLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            terminalFilterLabel.Location = new System.Drawing.Point(3, 35);
            terminalFilterLabel.Name = "terminalFilterLabel";
            terminalFilterLabel.Size = new System.Drawing.Size(45, 19);
            terminalFilterLabel.TabIndex = 6;
            terminalFilterLabel.TabStop = false;
            terminalFilterLabel.Values.Text = "Точки:";
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(854, 684);
            this.bottomMostPanel.TabIndex = 1;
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
            this.sideBarContainer.Panel2.AutoScroll = true;
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Size = new System.Drawing.Size(854, 684);
            this.sideBarContainer.SplitterDistance = 662;
            this.sideBarContainer.TabIndex = 0;
            // 
            // tablePanel
            // 
            this.tablePanel.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel.Location = new System.Drawing.Point(0, 0);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(662, 684);
            this.tablePanel.TabIndex = 1;
            // 
            // fillPanel
            // 
            this.fillPanel.AutoScroll = true;
            this.fillPanel.BackColor = System.Drawing.Color.Transparent;
            this.fillPanel.Controls.Add(this.filterHeaderGroup);
            this.fillPanel.Controls.Add(this.actionHeaderGroup);
            this.fillPanel.Controls.Add(this.legendHeaderGroup);
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fillPanel.Location = new System.Drawing.Point(0, 0);
            this.fillPanel.Margin = new System.Windows.Forms.Padding(0);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(188, 684);
            this.fillPanel.TabIndex = 9;
            this.fillPanel.WrapContents = false;
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            this.filterHeaderGroup.Controls.Add(this.viewActiveCommands);
            this.filterHeaderGroup.Controls.Add(this.dateToFilterBox);
            this.filterHeaderGroup.Controls.Add(this.dateFromFilterBox);
            this.filterHeaderGroup.Controls.Add(dateRangeFilterLabel);
            this.filterHeaderGroup.Controls.Add(dateToFilterLabel);
            this.filterHeaderGroup.Controls.Add(this.selectTerminalsFilterButton);
            this.filterHeaderGroup.Controls.Add(dateFromFilterLabel);
            this.filterHeaderGroup.Controls.Add(this.terminalFilterTextBox);
            this.filterHeaderGroup.Controls.Add(terminalFilterLabel);
            this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.filterHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.Size = new System.Drawing.Size(188, 201);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.filterHeaderGroup.TabIndex = 8;
            this.filterHeaderGroup.ValuesPrimary.Heading = "Фильтр";
            this.filterHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.Go;
            // 
            // viewActiveCommands
            // 
            this.viewActiveCommands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewActiveCommands.Location = new System.Drawing.Point(9, 163);
            this.viewActiveCommands.Name = "viewActiveCommands";
            this.viewActiveCommands.Size = new System.Drawing.Size(171, 25);
            this.viewActiveCommands.TabIndex = 15;
            this.viewActiveCommands.Values.Text = "Только активные команды";
            this.viewActiveCommands.Click += new System.EventHandler(this.viewActiveCommands_Click);
            // 
            // dateToFilterBox
            // 
            this.dateToFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateToFilterBox.CustomFormat = "dd MMMM yyyy";
            this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateToFilterBox.Location = new System.Drawing.Point(60, 134);
            this.dateToFilterBox.Name = "dateToFilterBox";
            this.dateToFilterBox.Size = new System.Drawing.Size(120, 20);
            this.dateToFilterBox.TabIndex = 11;
            this.dateToFilterBox.ValueChanged += new System.EventHandler(this.dateToFilterBox_ValueChanged_1);
            this.dateToFilterBox.CloseUp += new System.EventHandler(this.dateToFilterBox_ValueChanged);
            // 
            // dateFromFilterBox
            // 
            this.dateFromFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateFromFilterBox.CustomFormat = "dd MMMM yyyy";
            this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFromFilterBox.Location = new System.Drawing.Point(60, 109);
            this.dateFromFilterBox.Name = "dateFromFilterBox";
            this.dateFromFilterBox.Size = new System.Drawing.Size(120, 20);
            this.dateFromFilterBox.TabIndex = 10;
            this.dateFromFilterBox.ValueChanged += new System.EventHandler(this.dateFromFilterBox_ValueChanged_1);
            this.dateFromFilterBox.CloseUp += new System.EventHandler(this.dateFromFilterBox_ValueChanged);
            // 
            // selectTerminalsFilterButton
            // 
            this.selectTerminalsFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.selectTerminalsFilterButton.Location = new System.Drawing.Point(152, 52);
            this.selectTerminalsFilterButton.Name = "selectTerminalsFilterButton";
            this.selectTerminalsFilterButton.Size = new System.Drawing.Size(28, 22);
            this.selectTerminalsFilterButton.TabIndex = 7;
            this.selectTerminalsFilterButton.Values.Text = "...";
            this.selectTerminalsFilterButton.Click += new System.EventHandler(this.selectTerminalsFilterButton_Click);
            // 
            // terminalFilterTextBox
            // 
            this.terminalFilterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalFilterTextBox.Location = new System.Drawing.Point(6, 53);
            this.terminalFilterTextBox.Name = "terminalFilterTextBox";
            this.terminalFilterTextBox.ReadOnly = true;
            this.terminalFilterTextBox.Size = new System.Drawing.Size(144, 20);
            this.terminalFilterTextBox.TabIndex = 5;
            this.terminalFilterTextBox.TabStop = false;
            // 
            // actionHeaderGroup
            // 
            this.actionHeaderGroup.Controls.Add(this.flowLayoutPanel1);
            this.actionHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.actionHeaderGroup.HeaderVisibleSecondary = false;
            this.actionHeaderGroup.Location = new System.Drawing.Point(0, 201);
            this.actionHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.actionHeaderGroup.Name = "actionHeaderGroup";
            this.actionHeaderGroup.Size = new System.Drawing.Size(188, 106);
            this.actionHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.Black;
            this.actionHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.Black;
            this.actionHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Yellow;
            this.actionHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.White;
            this.actionHeaderGroup.TabIndex = 1;
            this.actionHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionHeaderGroup.ValuesPrimary.Image = null;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.confirmPanel);
            this.flowLayoutPanel1.Controls.Add(this.deleteButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 28);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 6, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(186, 77);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // confirmPanel
            // 
            this.confirmPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.confirmPanel.Controls.Add(this.confirmButton);
            this.confirmPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.confirmPanel.Location = new System.Drawing.Point(5, 6);
            this.confirmPanel.Margin = new System.Windows.Forms.Padding(0);
            this.confirmPanel.Name = "confirmPanel";
            this.confirmPanel.Size = new System.Drawing.Size(180, 35);
            this.confirmPanel.TabIndex = 3;
            // 
            // confirmButton
            // 
            this.confirmButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.confirmButton.Location = new System.Drawing.Point(3, 3);
            this.confirmButton.Name = "confirmButton";
            this.confirmButton.Size = new System.Drawing.Size(169, 28);
            this.confirmButton.TabIndex = 4;
            this.confirmButton.Values.Text = "Подтвердить";
            this.confirmButton.Click += new System.EventHandler(this.confirmButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(8, 44);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(169, 25);
            this.deleteButton.TabIndex = 1;
            this.deleteButton.Values.Text = "Отменить";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // legendHeaderGroup
            // 
            this.legendHeaderGroup.Controls.Add(this.legendPanel);
            this.legendHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.legendHeaderGroup.HeaderVisibleSecondary = false;
            this.legendHeaderGroup.Location = new System.Drawing.Point(0, 307);
            this.legendHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.legendHeaderGroup.Name = "legendHeaderGroup";
            this.legendHeaderGroup.Size = new System.Drawing.Size(187, 206);
            this.legendHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.legendHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.legendHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.legendHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.legendHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.legendHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.legendHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.legendHeaderGroup.TabIndex = 9;
            this.legendHeaderGroup.ValuesPrimary.Heading = "Легенда";
            this.legendHeaderGroup.ValuesPrimary.Image = null;
            // 
            // legendPanel
            // 
            this.legendPanel.BackColor = System.Drawing.Color.White;
            this.legendPanel.Controls.Add(this.successLabel);
            this.legendPanel.Controls.Add(this.fatalLabel);
            this.legendPanel.Controls.Add(this.cancelledLabel);
            this.legendPanel.Controls.Add(this.createdLabel);
            this.legendPanel.Controls.Add(this.receivedLabel);
            this.legendPanel.Controls.Add(this.transferringLabel);
            this.legendPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.legendPanel.Location = new System.Drawing.Point(1, 30);
            this.legendPanel.Name = "legendPanel";
            this.legendPanel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.legendPanel.Size = new System.Drawing.Size(185, 175);
            this.legendPanel.TabIndex = 0;
            this.legendPanel.WrapContents = false;
            // 
            // successLabel
            // 
            this.successLabel.BackColor = System.Drawing.Color.LightGreen;
            this.successLabel.Location = new System.Drawing.Point(13, 8);
            this.successLabel.Margin = new System.Windows.Forms.Padding(8, 8, 3, 0);
            this.successLabel.Name = "successLabel";
            this.successLabel.Size = new System.Drawing.Size(156, 23);
            this.successLabel.TabIndex = 8;
            this.successLabel.Text = "Команда выполнена";
            this.successLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fatalLabel
            // 
            this.fatalLabel.BackColor = System.Drawing.Color.Red;
            this.fatalLabel.Location = new System.Drawing.Point(13, 34);
            this.fatalLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.fatalLabel.Name = "fatalLabel";
            this.fatalLabel.Size = new System.Drawing.Size(156, 23);
            this.fatalLabel.TabIndex = 9;
            this.fatalLabel.Text = "Команда не выполнена";
            this.fatalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cancelledLabel
            // 
            this.cancelledLabel.BackColor = System.Drawing.Color.LightCoral;
            this.cancelledLabel.Location = new System.Drawing.Point(13, 60);
            this.cancelledLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.cancelledLabel.Name = "cancelledLabel";
            this.cancelledLabel.Size = new System.Drawing.Size(156, 23);
            this.cancelledLabel.TabIndex = 10;
            this.cancelledLabel.Text = "Команда отменена";
            this.cancelledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // createdLabel
            // 
            this.createdLabel.BackColor = System.Drawing.Color.LightCyan;
            this.createdLabel.Location = new System.Drawing.Point(13, 86);
            this.createdLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.createdLabel.Name = "createdLabel";
            this.createdLabel.Size = new System.Drawing.Size(156, 23);
            this.createdLabel.TabIndex = 11;
            this.createdLabel.Text = "Команда создана";
            this.createdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // receivedLabel
            // 
            this.receivedLabel.BackColor = System.Drawing.Color.LemonChiffon;
            this.receivedLabel.Location = new System.Drawing.Point(13, 112);
            this.receivedLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.receivedLabel.Name = "receivedLabel";
            this.receivedLabel.Size = new System.Drawing.Size(156, 23);
            this.receivedLabel.TabIndex = 12;
            this.receivedLabel.Text = "Команда получена";
            this.receivedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // transferringLabel
            // 
            this.transferringLabel.BackColor = System.Drawing.Color.Goldenrod;
            this.transferringLabel.Location = new System.Drawing.Point(13, 138);
            this.transferringLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.transferringLabel.Name = "transferringLabel";
            this.transferringLabel.Size = new System.Drawing.Size(156, 23);
            this.transferringLabel.TabIndex = 14;
            this.transferringLabel.Text = "Пересылка файлов";
            this.transferringLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.cellCopyToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(186, 48);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.copyToolStripMenuItem.Text = "Копировать";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cellCopyToolStripMenuItem
            // 
            this.cellCopyToolStripMenuItem.Name = "cellCopyToolStripMenuItem";
            this.cellCopyToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.cellCopyToolStripMenuItem.Text = "Копировать ячейку";
            this.cellCopyToolStripMenuItem.Click += new System.EventHandler(this.cellCopyToolStripMenuItem_Click);
            // 
            // CommandsManagementTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "CommandsManagementTab";
            this.Size = new System.Drawing.Size(854, 684);
            ((System.ComponentModel.ISupportInitialize)(dateToFilterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateFromFilterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateRangeFilterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(terminalFilterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            this.fillPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            this.filterHeaderGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewActiveCommands)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsFilterButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionHeaderGroup)).EndInit();
            this.actionHeaderGroup.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.confirmPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.confirmButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendHeaderGroup)).EndInit();
            this.legendHeaderGroup.ResumeLayout(false);
            this.legendPanel.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
    private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
    private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
    private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionHeaderGroup;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem cellCopyToolStripMenuItem;


    private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;

    private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
		public System.Windows.Forms.DateTimePicker dateToFilterBox;
		public System.Windows.Forms.DateTimePicker dateFromFilterBox;
    private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsFilterButton;
    private System.Windows.Forms.TextBox terminalFilterTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewActiveCommands;
    private System.Windows.Forms.Panel tablePanel;
    private System.Windows.Forms.FlowLayoutPanel fillPanel;
    private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup legendHeaderGroup;
    private System.Windows.Forms.FlowLayoutPanel legendPanel;
    private System.Windows.Forms.Label successLabel;
    private System.Windows.Forms.Label fatalLabel;
    private System.Windows.Forms.Label cancelledLabel;
    private System.Windows.Forms.Label createdLabel;
    private System.Windows.Forms.Label receivedLabel;
    private System.Windows.Forms.Label transferringLabel;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private ComponentFactory.Krypton.Toolkit.KryptonButton deleteButton;
    private System.Windows.Forms.FlowLayoutPanel confirmPanel;
    private ComponentFactory.Krypton.Toolkit.KryptonButton confirmButton;
	}
}
