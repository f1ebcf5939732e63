namespace Normeno.PriroNia.MonitoringClientControls
{
	partial class IncassationsViewTab : global::Normeno.PriroNia.MonitoringClientControls.AsyncTransactionControl
	{
		private global::System.ComponentModel.IContainer components;

		private global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarSplitContainer;
		private global::System.Windows.Forms.DataGridView dataGridView;
		private global::ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup incassationInfoHeaderGroup;
		private global::ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
		private global::System.Windows.Forms.RadioButton latestFilterRadioButton;
		private global::System.Windows.Forms.RadioButton dateRangeFilterRadioButton;
		private global::System.Windows.Forms.NumericUpDown latestFilterBox;
		public global::System.Windows.Forms.DateTimePicker dateToFilterBox;
		public global::System.Windows.Forms.DateTimePicker dateFromFilterBox;
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsFilterButton;
		private global::System.Windows.Forms.TextBox terminalFilterTextBox;
		private global::ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
		private global::ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton viewPaymentsButton;
		private global::System.Windows.Forms.TextBox noteDataTextBox;
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton recalculateButton;
		private global::ComponentFactory.Krypton.Toolkit.KryptonButton exportButton;
		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckButton viewProblemIncassationsCheck;
		private global::System.Windows.Forms.Panel fillPanel;
		private global::System.Windows.Forms.FlowLayoutPanel dateFiltersPanel;
		private global::System.Windows.Forms.FlowLayoutPanel dateFromPanel;
		private global::System.Windows.Forms.FlowLayoutPanel dateToPanel;
		private global::System.Windows.Forms.Panel tablePanel;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.sideBarSplitContainer = new global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.tablePanel = new global::System.Windows.Forms.Panel();
			this.dataGridView = new global::System.Windows.Forms.DataGridView();
			this.actionsHeaderGroup = new global::ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.recalculateButton = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.viewPaymentsButton = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.exportButton = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.fillPanel = new global::System.Windows.Forms.Panel();
			this.incassationInfoHeaderGroup = new global::ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.noteDataTextBox = new global::System.Windows.Forms.TextBox();
			this.filterHeaderGroup = new global::ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.goFilterButton = new global::ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.viewProblemIncassationsCheck = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.selectTerminalsFilterButton = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.terminalFilterTextBox = new global::System.Windows.Forms.TextBox();
			this.latestFilterBox = new global::System.Windows.Forms.NumericUpDown();
			this.latestFilterRadioButton = new global::System.Windows.Forms.RadioButton();
			this.dateRangeFilterRadioButton = new global::System.Windows.Forms.RadioButton();
			this.dateFiltersPanel = new global::System.Windows.Forms.FlowLayoutPanel();
			this.dateFromPanel = new global::System.Windows.Forms.FlowLayoutPanel();
			this.dateFromFilterBox = new global::System.Windows.Forms.DateTimePicker();
			this.dateToPanel = new global::System.Windows.Forms.FlowLayoutPanel();
			this.dateToFilterBox = new global::System.Windows.Forms.DateTimePicker();
			global::ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel = new global::ComponentFactory.Krypton.Toolkit.KryptonPanel();
			global::ComponentFactory.Krypton.Toolkit.KryptonLabel terminalFilterLabel = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			global::ComponentFactory.Krypton.Toolkit.KryptonLabel dateFromFilterLabel = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			global::ComponentFactory.Krypton.Toolkit.KryptonLabel dateToFilterLabel = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			((global::System.ComponentModel.ISupportInitialize)(bottomMostPanel)).BeginInit();
			bottomMostPanel.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel1)).BeginInit();
			this.sideBarSplitContainer.Panel1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel2)).BeginInit();
			this.sideBarSplitContainer.Panel2.SuspendLayout();
			this.sideBarSplitContainer.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
			this.actionsHeaderGroup.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.recalculateButton)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.viewPaymentsButton)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.incassationInfoHeaderGroup)).BeginInit();
			this.incassationInfoHeaderGroup.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
			this.filterHeaderGroup.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.viewProblemIncassationsCheck)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.selectTerminalsFilterButton)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.latestFilterBox)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(terminalFilterLabel)).BeginInit();
			this.dateFiltersPanel.SuspendLayout();
			this.dateFromPanel.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(dateFromFilterLabel)).BeginInit();
			this.dateToPanel.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(dateToFilterLabel)).BeginInit();
			this.SuspendLayout();
			// 
			// bottomMostPanel
			// 
			bottomMostPanel.Controls.Add(this.sideBarSplitContainer);
			bottomMostPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
			bottomMostPanel.Location = new global::System.Drawing.Point(0, 0);
			bottomMostPanel.Name = "bottomMostPanel";
			bottomMostPanel.Size = new global::System.Drawing.Size(592, 907);
			bottomMostPanel.TabIndex = 1;
			// 
			// sideBarSplitContainer
			// 
			this.sideBarSplitContainer.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.sideBarSplitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.sideBarSplitContainer.FixedPanel = global::System.Windows.Forms.FixedPanel.Panel2;
			this.sideBarSplitContainer.IsSplitterFixed = true;
			this.sideBarSplitContainer.Location = new global::System.Drawing.Point(0, 0);
			this.sideBarSplitContainer.Name = "sideBarSplitContainer";
			// 
			// sideBarSplitContainer.Panel1
			// 
			this.sideBarSplitContainer.Panel1.Controls.Add(this.tablePanel);
			this.sideBarSplitContainer.Panel1.Controls.Add(this.dataGridView);
			// 
			// sideBarSplitContainer.Panel2
			// 
			this.sideBarSplitContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
			this.sideBarSplitContainer.Panel2.Controls.Add(this.fillPanel);
			this.sideBarSplitContainer.Panel2.Controls.Add(this.incassationInfoHeaderGroup);
			this.sideBarSplitContainer.Panel2.Controls.Add(this.filterHeaderGroup);
			this.sideBarSplitContainer.Size = new global::System.Drawing.Size(592, 907);
			this.sideBarSplitContainer.SplitterDistance = 400;
			this.sideBarSplitContainer.TabIndex = 0;
			// 
			// tablePanel
			// 
			this.tablePanel.BackColor = global::System.Drawing.Color.Transparent;
			this.tablePanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tablePanel.Location = new global::System.Drawing.Point(0, 0);
			this.tablePanel.Name = "tablePanel";
			this.tablePanel.Size = new global::System.Drawing.Size(400, 907);
			this.tablePanel.TabIndex = 1;
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.Location = new global::System.Drawing.Point(0, 0);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.ReadOnly = true;
			this.dataGridView.Size = new global::System.Drawing.Size(400, 907);
			this.dataGridView.TabIndex = 0;
			// 
			// actionsHeaderGroup
			// 
			this.actionsHeaderGroup.Controls.Add(this.recalculateButton);
			this.actionsHeaderGroup.Controls.Add(this.viewPaymentsButton);
			this.actionsHeaderGroup.Controls.Add(this.exportButton);
			this.actionsHeaderGroup.Dock = global::System.Windows.Forms.DockStyle.Top;
			
			this.actionsHeaderGroup.GroupBackStyle = global::ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelRibbonTab;
			this.actionsHeaderGroup.HeaderVisibleSecondary = false;
			this.actionsHeaderGroup.Location = new global::System.Drawing.Point(0, 472);
			this.actionsHeaderGroup.Name = "actionsHeaderGroup";
			this.actionsHeaderGroup.Size = new global::System.Drawing.Size(188, 115);
			// 
			// actionsHeaderGroup.StateCommon
			// 
			this.actionsHeaderGroup.StateCommon.Back.Color1 = global::System.Drawing.Color.Black;
			this.actionsHeaderGroup.StateCommon.Back.Color2 = global::System.Drawing.Color.Black;
			this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = global::System.Drawing.Color.Yellow;
			this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = global::System.Drawing.Color.White;
			this.actionsHeaderGroup.TabIndex = 2;
			this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
			this.actionsHeaderGroup.ValuesPrimary.Image = null;
			// 
			// recalculateButton
			// 
			this.recalculateButton.Location = new global::System.Drawing.Point(12, 73);
			this.recalculateButton.Name = "recalculateButton";
			this.recalculateButton.Size = new global::System.Drawing.Size(168, 25);
			this.recalculateButton.TabIndex = 1;
			this.recalculateButton.Values.Text = "Пересчитать данные";
			this.recalculateButton.Visible = false;
			this.recalculateButton.Click += new global::System.EventHandler( this.recalculateButton_Click );
			// 
			// viewPaymentsButton
			// 
			this.viewPaymentsButton.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right))));
			this.viewPaymentsButton.Location = new global::System.Drawing.Point(12, 41);
			this.viewPaymentsButton.Name = "viewPaymentsButton";
			this.viewPaymentsButton.Size = new global::System.Drawing.Size(168, 25);
			this.viewPaymentsButton.TabIndex = 0;
			this.viewPaymentsButton.Values.Text = "Просмотреть платежи";
			this.viewPaymentsButton.Visible = false;
			this.viewPaymentsButton.Click += new global::System.EventHandler(this.viewPaymentsButton_Click);
			// 
			// exportButton
			// 
			this.exportButton.Location = new global::System.Drawing.Point(12, 9);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new global::System.Drawing.Size(168, 25);
			this.exportButton.TabIndex = 2;
			this.exportButton.Values.Text = "Отправить отчет за период";
			this.exportButton.Click += new global::System.EventHandler(this.exportButton_Click);
			// 
			// fillPanel
			// 
			this.fillPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fillPanel.Location = new global::System.Drawing.Point(0, 472);
			this.fillPanel.Name = "fillPanel";
			this.fillPanel.Size = new global::System.Drawing.Size(188, 435);
			this.fillPanel.TabIndex = 4;
			// 
			// incassationInfoHeaderGroup
			// 
			this.incassationInfoHeaderGroup.Controls.Add(this.noteDataTextBox);
			this.incassationInfoHeaderGroup.Dock = global::System.Windows.Forms.DockStyle.Top;
			
			this.incassationInfoHeaderGroup.GroupBackStyle = global::ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelRibbonTab;
			this.incassationInfoHeaderGroup.HeaderVisibleSecondary = false;
			this.incassationInfoHeaderGroup.Location = new global::System.Drawing.Point(0, 255);
			this.incassationInfoHeaderGroup.Name = "incassationInfoHeaderGroup";
			this.incassationInfoHeaderGroup.Size = new global::System.Drawing.Size(188, 217);
			// 
			// incassationInfoHeaderGroup.StateCommon
			// 
			this.incassationInfoHeaderGroup.StateCommon.Back.Color1 = global::System.Drawing.Color.Black;
			this.incassationInfoHeaderGroup.StateCommon.Back.Color2 = global::System.Drawing.Color.Black;
			this.incassationInfoHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = global::System.Drawing.Color.Yellow;
			this.incassationInfoHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = global::System.Drawing.Color.White;
			this.incassationInfoHeaderGroup.TabIndex = 3;
			this.incassationInfoHeaderGroup.ValuesPrimary.Heading = "Детали";
			this.incassationInfoHeaderGroup.ValuesPrimary.Image = null;
			// 
			// noteDataTextBox
			// 
			this.noteDataTextBox.BackColor = global::System.Drawing.SystemColors.Window;
			this.noteDataTextBox.Location = new global::System.Drawing.Point(12, 42);
			this.noteDataTextBox.Multiline = true;
			this.noteDataTextBox.Name = "noteDataTextBox";
			this.noteDataTextBox.ReadOnly = true;
			this.noteDataTextBox.ScrollBars = global::System.Windows.Forms.ScrollBars.Both;
			this.noteDataTextBox.Size = new global::System.Drawing.Size(168, 162);
			this.noteDataTextBox.TabIndex = 0;
			// 
			// filterHeaderGroup
			// 
			this.filterHeaderGroup.ButtonSpecs.AddRange(new global::ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
							this.goFilterButton});
			this.filterHeaderGroup.Controls.Add(this.viewProblemIncassationsCheck);
			this.filterHeaderGroup.Controls.Add(this.selectTerminalsFilterButton);
			this.filterHeaderGroup.Controls.Add(this.terminalFilterTextBox);
			this.filterHeaderGroup.Controls.Add(this.latestFilterBox);
			this.filterHeaderGroup.Controls.Add(this.latestFilterRadioButton);
			this.filterHeaderGroup.Controls.Add(this.dateRangeFilterRadioButton);
			this.filterHeaderGroup.Controls.Add(terminalFilterLabel);
			this.filterHeaderGroup.Controls.Add(this.dateFiltersPanel);
			this.filterHeaderGroup.Dock = global::System.Windows.Forms.DockStyle.Top;
			
			this.filterHeaderGroup.GroupBackStyle = global::ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelRibbonTab;
			this.filterHeaderGroup.HeaderVisibleSecondary = false;
			this.filterHeaderGroup.Location = new global::System.Drawing.Point(0, 0);
			this.filterHeaderGroup.Name = "filterHeaderGroup";
			this.filterHeaderGroup.Size = new global::System.Drawing.Size(188, 255);
			// 
			// filterHeaderGroup.StateCommon
			// 
			this.filterHeaderGroup.StateCommon.Back.Color1 = global::System.Drawing.Color.White;
			this.filterHeaderGroup.StateCommon.Back.Color2 = global::System.Drawing.Color.White;
			this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = global::System.Drawing.Color.Yellow;
			this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = global::System.Drawing.Color.White;
			this.filterHeaderGroup.TabIndex = 1;
			this.filterHeaderGroup.ValuesPrimary.Heading = "Фильтр";
			this.filterHeaderGroup.ValuesPrimary.Image = null;
			// 
			// goFilterButton
			// 
			this.goFilterButton.ColorMap = global::System.Drawing.Color.Empty;
			this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.Go;
			// 
			// viewProblemIncassationsCheck
			// 
			this.viewProblemIncassationsCheck.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right))));
			this.viewProblemIncassationsCheck.Location = new global::System.Drawing.Point(12, 219);
			this.viewProblemIncassationsCheck.Name = "viewProblemIncassationsCheck";
			this.viewProblemIncassationsCheck.Size = new global::System.Drawing.Size(168, 25);
			this.viewProblemIncassationsCheck.TabIndex = 7;
			this.viewProblemIncassationsCheck.Values.Text = "Проблемные инкассации";
			this.viewProblemIncassationsCheck.CheckedChanged += new global::System.EventHandler(this.viewProblemIncassationsCheck_CheckedChanged);
			// 
			// selectTerminalsFilterButton
			// 
			this.selectTerminalsFilterButton.Location = new global::System.Drawing.Point(152, 54);
			this.selectTerminalsFilterButton.Name = "selectTerminalsFilterButton";
			this.selectTerminalsFilterButton.Size = new global::System.Drawing.Size(28, 22);
			this.selectTerminalsFilterButton.TabIndex = 1;
			this.selectTerminalsFilterButton.Values.Text = "...";
			this.selectTerminalsFilterButton.Click += new global::System.EventHandler(this.selectTerminalsFilterButton_Click);
			// 
			// terminalFilterTextBox
			// 
			this.terminalFilterTextBox.Location = new global::System.Drawing.Point(6, 55);
			this.terminalFilterTextBox.Name = "terminalFilterTextBox";
			this.terminalFilterTextBox.ReadOnly = true;
			this.terminalFilterTextBox.Size = new global::System.Drawing.Size(144, 20);
			this.terminalFilterTextBox.TabIndex = 0;
			this.terminalFilterTextBox.TabStop = false;
			// 
			// latestFilterBox
			// 
			this.latestFilterBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right))));
			this.latestFilterBox.Enabled = false;
			this.latestFilterBox.Location = new global::System.Drawing.Point(61, 186);
			this.latestFilterBox.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.latestFilterBox.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.latestFilterBox.Name = "latestFilterBox";
			this.latestFilterBox.Size = new global::System.Drawing.Size(119, 20);
			this.latestFilterBox.TabIndex = 6;
			this.latestFilterBox.Value = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.latestFilterBox.ValueChanged += new global::System.EventHandler(this.latestFilterBox_ValueChanged);
			// 
			// latestFilterRadioButton
			// 
			this.latestFilterRadioButton.AutoSize = true;
			this.latestFilterRadioButton.BackColor = global::System.Drawing.Color.Transparent;
			this.latestFilterRadioButton.Checked = true;
			this.latestFilterRadioButton.Location = new global::System.Drawing.Point(6, 163);
			this.latestFilterRadioButton.Name = "latestFilterRadioButton";
			this.latestFilterRadioButton.Size = new global::System.Drawing.Size(148, 17);
			this.latestFilterRadioButton.TabIndex = 5;
			this.latestFilterRadioButton.TabStop = true;
			this.latestFilterRadioButton.Text = "Показывать последние:";
			this.latestFilterRadioButton.UseVisualStyleBackColor = false;
			this.latestFilterRadioButton.CheckedChanged += new global::System.EventHandler(this.latestFilterRadioButton_CheckedChanged);
			// 
			// dateRangeFilterRadioButton
			// 
			this.dateRangeFilterRadioButton.AutoSize = true;
			this.dateRangeFilterRadioButton.BackColor = global::System.Drawing.Color.Transparent;
			this.dateRangeFilterRadioButton.Location = new global::System.Drawing.Point(6, 87);
			this.dateRangeFilterRadioButton.Name = "dateRangeFilterRadioButton";
			this.dateRangeFilterRadioButton.Size = new global::System.Drawing.Size(136, 17);
			this.dateRangeFilterRadioButton.TabIndex = 2;
			this.dateRangeFilterRadioButton.Text = "Временной диапазон:";
			this.dateRangeFilterRadioButton.UseVisualStyleBackColor = false;
			this.dateRangeFilterRadioButton.CheckedChanged += new global::System.EventHandler(this.dateRangeFilterRadioButton_CheckedChanged);
			// 
			// terminalFilterLabel
			// 
			terminalFilterLabel.AutoSize = true;
			terminalFilterLabel.LabelStyle = global::ComponentFactory.Krypton.Toolkit.LabelStyle.AlwaysNormal;
			terminalFilterLabel.Location = new global::System.Drawing.Point(4, 37);
			terminalFilterLabel.Name = "terminalFilterLabel";
			terminalFilterLabel.Size = new global::System.Drawing.Size(45, 19);
			terminalFilterLabel.TabIndex = 21;
			terminalFilterLabel.TabStop = false;
			terminalFilterLabel.Values.Text = "Точки:";
			// 
			// dateFiltersPanel
			// 
			this.dateFiltersPanel.BackColor = global::System.Drawing.Color.Transparent;
			this.dateFiltersPanel.Controls.Add(this.dateFromPanel);
			this.dateFiltersPanel.Controls.Add(this.dateToPanel);
			this.dateFiltersPanel.FlowDirection = global::System.Windows.Forms.FlowDirection.TopDown;
			this.dateFiltersPanel.Location = new global::System.Drawing.Point(18, 108);
			this.dateFiltersPanel.Margin = new global::System.Windows.Forms.Padding(0);
			this.dateFiltersPanel.Name = "dateFiltersPanel";
			this.dateFiltersPanel.Size = new global::System.Drawing.Size(165, 61);
			this.dateFiltersPanel.TabIndex = 22;
			this.dateFiltersPanel.WrapContents = false;
			// 
			// dateFromPanel
			// 
			this.dateFromPanel.Controls.Add(this.dateFromFilterBox);
			this.dateFromPanel.Controls.Add(dateFromFilterLabel);
			this.dateFromPanel.FlowDirection = global::System.Windows.Forms.FlowDirection.RightToLeft;
			this.dateFromPanel.Location = new global::System.Drawing.Point(0, 0);
			this.dateFromPanel.Margin = new global::System.Windows.Forms.Padding(0);
			this.dateFromPanel.Name = "dateFromPanel";
			this.dateFromPanel.Size = new global::System.Drawing.Size(162, 29);
			this.dateFromPanel.TabIndex = 0;
			this.dateFromPanel.WrapContents = false;
			// 
			// dateFromFilterBox
			// 
			this.dateFromFilterBox.CustomFormat = "dd MMMM yyyy";
			this.dateFromFilterBox.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateFromFilterBox.Location = new global::System.Drawing.Point(40, 3);
			this.dateFromFilterBox.Name = "dateFromFilterBox";
			this.dateFromFilterBox.Size = new global::System.Drawing.Size(119, 20);
			this.dateFromFilterBox.TabIndex = 3;
			this.dateFromFilterBox.ValueChanged += new global::System.EventHandler(this.dateFromFilterBox_ValueChanged);
			// 
			// dateFromFilterLabel
			// 
			dateFromFilterLabel.AutoSize = true;
			dateFromFilterLabel.LabelStyle = global::ComponentFactory.Krypton.Toolkit.LabelStyle.AlwaysNormal;
			dateFromFilterLabel.Location = new global::System.Drawing.Point(19, 3);
			dateFromFilterLabel.Name = "dateFromFilterLabel";
			dateFromFilterLabel.Size = new global::System.Drawing.Size(15, 19);
			dateFromFilterLabel.TabIndex = 15;
			dateFromFilterLabel.TabStop = false;
			dateFromFilterLabel.Values.Text = "с";
			// 
			// dateToPanel
			// 
			this.dateToPanel.Controls.Add(this.dateToFilterBox);
			this.dateToPanel.Controls.Add(dateToFilterLabel);
			this.dateToPanel.FlowDirection = global::System.Windows.Forms.FlowDirection.RightToLeft;
			this.dateToPanel.Location = new global::System.Drawing.Point(0, 29);
			this.dateToPanel.Margin = new global::System.Windows.Forms.Padding(0);
			this.dateToPanel.Name = "dateToPanel";
			this.dateToPanel.Size = new global::System.Drawing.Size(162, 29);
			this.dateToPanel.TabIndex = 1;
			this.dateToPanel.WrapContents = false;
			// 
			// dateToFilterBox
			// 
			this.dateToFilterBox.CustomFormat = "dd MMMM yyyy";
			this.dateToFilterBox.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateToFilterBox.Location = new global::System.Drawing.Point(40, 3);
			this.dateToFilterBox.Name = "dateToFilterBox";
			this.dateToFilterBox.Size = new global::System.Drawing.Size(119, 20);
			this.dateToFilterBox.TabIndex = 4;
			this.dateToFilterBox.ValueChanged += new global::System.EventHandler(this.dateToFilterBox_ValueChanged);
			// 
			// dateToFilterLabel
			// 
			dateToFilterLabel.AutoSize = true;
			dateToFilterLabel.LabelStyle = global::ComponentFactory.Krypton.Toolkit.LabelStyle.AlwaysNormal;
			dateToFilterLabel.Location = new global::System.Drawing.Point(11, 3);
			dateToFilterLabel.Name = "dateToFilterLabel";
			dateToFilterLabel.Size = new global::System.Drawing.Size(23, 19);
			dateToFilterLabel.TabIndex = 16;
			dateToFilterLabel.TabStop = false;
			dateToFilterLabel.Values.Text = "по";
			// 
			// IncassationsViewTab
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(bottomMostPanel);
			this.Name = "IncassationsViewTab";
			this.Size = new global::System.Drawing.Size(592, 907);
			((global::System.ComponentModel.ISupportInitialize)(bottomMostPanel)).EndInit();
			bottomMostPanel.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel1)).EndInit();
			this.sideBarSplitContainer.Panel1.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel2)).EndInit();
			this.sideBarSplitContainer.Panel2.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer)).EndInit();
			this.sideBarSplitContainer.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
			this.actionsHeaderGroup.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.recalculateButton)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.viewPaymentsButton)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.incassationInfoHeaderGroup)).EndInit();
			this.incassationInfoHeaderGroup.ResumeLayout(false);
			this.incassationInfoHeaderGroup.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
			this.filterHeaderGroup.ResumeLayout(false);
			this.filterHeaderGroup.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.viewProblemIncassationsCheck)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.selectTerminalsFilterButton)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.latestFilterBox)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(terminalFilterLabel)).EndInit();
			this.dateFiltersPanel.ResumeLayout(false);
			this.dateFromPanel.ResumeLayout(false);
			this.dateFromPanel.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(dateFromFilterLabel)).EndInit();
			this.dateToPanel.ResumeLayout(false);
			this.dateToPanel.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(dateToFilterLabel)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
