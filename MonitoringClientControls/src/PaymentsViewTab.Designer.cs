namespace Normeno.PriroNia.MonitoringClientControls
{
    partial class PaymentsViewTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarSplitContainer;
        private System.Windows.Forms.DataGridView dataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup legendHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyCellToolStripMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonButton resurrectPaymentButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton massResurrectButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAllToolStripMenuItem;
        private System.Windows.Forms.Panel fillPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.CheckBox searchByParamsInput;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectStatusFilterButton;
        private System.Windows.Forms.TextBox statusFilterTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectProvidersFilterButton;
        private System.Windows.Forms.TextBox providerFilterTextBox;
        private System.Windows.Forms.TextBox accountSearchTextBox;
        public System.Windows.Forms.DateTimePicker dateToFilterBox;
        public System.Windows.Forms.DateTimePicker dateFromFilterBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton selectTerminalsFilterButton;
        private System.Windows.Forms.TextBox terminalFilterTextBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton handbillButton;
        private System.Windows.Forms.FlowLayoutPanel dateFiltersPanel;
        private System.Windows.Forms.FlowLayoutPanel fromDatePanel;
        private System.Windows.Forms.FlowLayoutPanel toDatePanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelPaymentButton;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button splitterButton;
        private System.Windows.Forms.Panel tablePanel;
        private System.Windows.Forms.FlowLayoutPanel detailsPanel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel statisticsPanel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel paymentDetailsPanel;
        private System.Windows.Forms.FlowLayoutPanel legendPanel;
        private System.Windows.Forms.Label successLabel;
        private System.Windows.Forms.Label fatalLabel;
        private System.Windows.Forms.Label acceptedLabel;
        private System.Windows.Forms.Label waitLabel;
        private System.Windows.Forms.Label resurrectedLabel;
        private System.Windows.Forms.Label cancelledLabel;
        private System.Windows.Forms.Label handbillLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton submitPaymentButton;
        private System.Windows.Forms.Label submitLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentFactory.Krypton.Toolkit.KryptonLabel label1234;
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateToFilterLabel;
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateFromFilterLabel;
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateRangeFilterLabel;
            ComponentFactory.Krypton.Toolkit.KryptonLabel terminalFilterLabel;
            this.components = new System.ComponentModel.Container();
            this.sideBarSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitterButton = new System.Windows.Forms.Button();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.detailsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.statisticsPanel = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.paymentDetailsPanel = new System.Windows.Forms.Panel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dateFiltersPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.fromDatePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
            this.toDatePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
            this.searchByParamsInput = new System.Windows.Forms.CheckBox();
            this.selectStatusFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.statusFilterTextBox = new System.Windows.Forms.TextBox();
            this.selectProvidersFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.providerFilterTextBox = new System.Windows.Forms.TextBox();
            this.accountSearchTextBox = new System.Windows.Forms.TextBox();
            this.selectTerminalsFilterButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.terminalFilterTextBox = new System.Windows.Forms.TextBox();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.resurrectPaymentButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.massResurrectButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.handbillButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelPaymentButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.submitPaymentButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.legendHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.legendPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.successLabel = new System.Windows.Forms.Label();
            this.fatalLabel = new System.Windows.Forms.Label();
            this.acceptedLabel = new System.Windows.Forms.Label();
            this.waitLabel = new System.Windows.Forms.Label();
            this.resurrectedLabel = new System.Windows.Forms.Label();
            this.cancelledLabel = new System.Windows.Forms.Label();
            this.handbillLabel = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.submitLabel = new System.Windows.Forms.Label();
            label1234 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            dateToFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            dateFromFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            dateRangeFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            terminalFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(label1234)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateToFilterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateFromFilterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateRangeFilterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(terminalFilterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel1)).BeginInit();
            this.sideBarSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel2)).BeginInit();
            this.sideBarSplitContainer.Panel2.SuspendLayout();
            ((System.Windows.Forms.Control)(this.sideBarSplitContainer)).SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.detailsPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.fillPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            ((System.Windows.Forms.Control)(this.filterHeaderGroup)).SuspendLayout();
            this.dateFiltersPanel.SuspendLayout();
            this.fromDatePanel.SuspendLayout();
            this.toDatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectStatusFilterButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectProvidersFilterButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsFilterButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            ((System.Windows.Forms.Control)(this.actionsHeaderGroup)).SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resurrectPaymentButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.massResurrectButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.handbillButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelPaymentButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.submitPaymentButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendHeaderGroup)).BeginInit();
            ((System.Windows.Forms.Control)(this.legendHeaderGroup)).SuspendLayout();
            this.legendPanel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            ((System.Windows.Forms.Control)(this.bottomMostPanel)).SuspendLayout();
            this.SuspendLayout();
            // 
            // label1234
            // 
            label1234.AutoSize = true;
            label1234.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            label1234.Location = new System.Drawing.Point(4, 197);
            label1234.Name = "label1234";
            label1234.Size = new System.Drawing.Size(48, 19);
            label1234.TabIndex = 26;
            label1234.TabStop = false;
            label1234.Values.Text = "Статус:";
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.AutoSize = true;
            kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel1.Location = new System.Drawing.Point(4, 153);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(72, 19);
            kryptonLabel1.TabIndex = 23;
            kryptonLabel1.TabStop = false;
            kryptonLabel1.Values.Text = "Операторы:";
            // 
            // dateToFilterLabel
            // 
            dateToFilterLabel.AutoSize = true;
            dateToFilterLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            dateToFilterLabel.Location = new System.Drawing.Point(13, 3);
            dateToFilterLabel.Name = "dateToFilterLabel";
            dateToFilterLabel.Size = new System.Drawing.Size(23, 19);
            dateToFilterLabel.TabIndex = 22;
            dateToFilterLabel.TabStop = false;
            dateToFilterLabel.Values.Text = "по";
            // 
            // dateFromFilterLabel
            // 
            dateFromFilterLabel.AutoSize = true;
            dateFromFilterLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            dateFromFilterLabel.Location = new System.Drawing.Point(21, 3);
            dateFromFilterLabel.Name = "dateFromFilterLabel";
            dateFromFilterLabel.Size = new System.Drawing.Size(15, 19);
            dateFromFilterLabel.TabIndex = 20;
            dateFromFilterLabel.TabStop = false;
            dateFromFilterLabel.Values.Text = "с";
            // 
            // dateRangeFilterLabel
            // 
            dateRangeFilterLabel.AutoSize = true;
            dateRangeFilterLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            dateRangeFilterLabel.Location = new System.Drawing.Point(4, 37);
            dateRangeFilterLabel.Name = "dateRangeFilterLabel";
            dateRangeFilterLabel.Size = new System.Drawing.Size(124, 19);
            dateRangeFilterLabel.TabIndex = 19;
            dateRangeFilterLabel.TabStop = false;
            dateRangeFilterLabel.Values.Text = "Временной диапазон:";
            // 
            // terminalFilterLabel
            // 
            terminalFilterLabel.AutoSize = true;
            terminalFilterLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            terminalFilterLabel.Location = new System.Drawing.Point(4, 112);
            terminalFilterLabel.Name = "terminalFilterLabel";
            terminalFilterLabel.Size = new System.Drawing.Size(45, 19);
            terminalFilterLabel.TabIndex = 15;
            terminalFilterLabel.TabStop = false;
            terminalFilterLabel.Values.Text = "Точки:";
            // 
            // sideBarSplitContainer
            // 
            this.sideBarSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.sideBarSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBarSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sideBarSplitContainer.IsSplitterFixed = true;
            this.sideBarSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.sideBarSplitContainer.Name = "sideBarSplitContainer";
            this.sideBarSplitContainer.Panel1.Controls.Add(this.splitContainer1);
            this.sideBarSplitContainer.Panel1.Controls.Add(this.dataGridView);
            this.sideBarSplitContainer.Panel2.AutoScroll = true;
            this.sideBarSplitContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.sideBarSplitContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarSplitContainer.Size = new System.Drawing.Size(959, 987);
            this.sideBarSplitContainer.SplitterDistance = 756;
            this.sideBarSplitContainer.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.detailsPanel);
            this.splitContainer1.Size = new System.Drawing.Size(756, 987);
            this.splitContainer1.SplitterDistance = 732;
            this.splitContainer1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitterButton, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tablePanel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(756, 732);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // splitterButton
            // 
            this.splitterButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.splitterButton.Location = new System.Drawing.Point(3, 706);
            this.splitterButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitterButton.Name = "splitterButton";
            this.splitterButton.Size = new System.Drawing.Size(750, 26);
            this.splitterButton.TabIndex = 3;
            this.splitterButton.Text = "Сводная информация по платежам";
            this.splitterButton.UseVisualStyleBackColor = true;
            this.splitterButton.Click += new System.EventHandler(this.splitterButton_Click);
            // 
            // tablePanel
            // 
            this.tablePanel.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel.Location = new System.Drawing.Point(0, 0);
            this.tablePanel.Margin = new System.Windows.Forms.Padding(0);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(756, 706);
            this.tablePanel.TabIndex = 4;
            // 
            // detailsPanel
            // 
            this.detailsPanel.AutoScroll = true;
            this.detailsPanel.Controls.Add(this.groupBox2);
            this.detailsPanel.Controls.Add(this.groupBox3);
            this.detailsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsPanel.Location = new System.Drawing.Point(0, 0);
            this.detailsPanel.Name = "detailsPanel";
            this.detailsPanel.Size = new System.Drawing.Size(756, 251);
            this.detailsPanel.TabIndex = 1;
            this.detailsPanel.WrapContents = false;
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.statisticsPanel);
            this.groupBox2.Location = new System.Drawing.Point(3, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox2.Size = new System.Drawing.Size(210, 240);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Сводная статистика";
            // 
            // statisticsPanel
            // 
            this.statisticsPanel.AutoSize = true;
            this.statisticsPanel.Location = new System.Drawing.Point(10, 18);
            this.statisticsPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.statisticsPanel.Name = "statisticsPanel";
            this.statisticsPanel.Size = new System.Drawing.Size(197, 212);
            this.statisticsPanel.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.Controls.Add(this.paymentDetailsPanel);
            this.groupBox3.Location = new System.Drawing.Point(216, 0);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(154, 110);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Детали платежа";
            // 
            // paymentDetailsPanel
            // 
            this.paymentDetailsPanel.Location = new System.Drawing.Point(10, 18);
            this.paymentDetailsPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.paymentDetailsPanel.Name = "paymentDetailsPanel";
            this.paymentDetailsPanel.Size = new System.Drawing.Size(138, 76);
            this.paymentDetailsPanel.TabIndex = 1;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.Size = new System.Drawing.Size(756, 987);
            this.dataGridView.TabIndex = 0;
            // 
            // fillPanel
            // 
            this.fillPanel.Controls.Add(this.flowLayoutPanel1);
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.Location = new System.Drawing.Point(0, 0);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(199, 987);
            this.fillPanel.TabIndex = 6;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.filterHeaderGroup);
            this.flowLayoutPanel1.Controls.Add(this.actionsHeaderGroup);
            this.flowLayoutPanel1.Controls.Add(this.legendHeaderGroup);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(199, 987);
            this.flowLayoutPanel1.TabIndex = 5;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.Add(this.goFilterButton);
            this.filterHeaderGroup.Controls.Add(this.dateFiltersPanel);
            this.filterHeaderGroup.Controls.Add(this.searchByParamsInput);
            this.filterHeaderGroup.Controls.Add(this.selectStatusFilterButton);
            this.filterHeaderGroup.Controls.Add(this.statusFilterTextBox);
            this.filterHeaderGroup.Controls.Add(label1234);
            this.filterHeaderGroup.Controls.Add(this.selectProvidersFilterButton);
            this.filterHeaderGroup.Controls.Add(this.providerFilterTextBox);
            this.filterHeaderGroup.Controls.Add(kryptonLabel1);
            this.filterHeaderGroup.Controls.Add(this.accountSearchTextBox);
            this.filterHeaderGroup.Controls.Add(this.selectTerminalsFilterButton);
            this.filterHeaderGroup.Controls.Add(this.terminalFilterTextBox);
            this.filterHeaderGroup.Controls.Add(dateRangeFilterLabel);
            this.filterHeaderGroup.Controls.Add(terminalFilterLabel);
            this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridHeaderRowCustom1;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.filterHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.Size = new System.Drawing.Size(199, 328);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.filterHeaderGroup.TabIndex = 1;
            this.filterHeaderGroup.ValuesPrimary.Heading = "Фильтр";
            this.filterHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = Normeno.PriroNia.MonitoringClientControls.Properties.Resources.Go;
            this.goFilterButton.Click += new System.EventHandler(this.goFilterButton_Click);
            // 
            // dateFiltersPanel
            // 
            this.dateFiltersPanel.BackColor = System.Drawing.Color.Transparent;
            this.dateFiltersPanel.Controls.Add(this.fromDatePanel);
            this.dateFiltersPanel.Controls.Add(this.toDatePanel);
            this.dateFiltersPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.dateFiltersPanel.Location = new System.Drawing.Point(5, 57);
            this.dateFiltersPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dateFiltersPanel.Name = "dateFiltersPanel";
            this.dateFiltersPanel.Size = new System.Drawing.Size(176, 58);
            this.dateFiltersPanel.TabIndex = 0;
            this.dateFiltersPanel.WrapContents = false;
            // 
            // fromDatePanel
            // 
            this.fromDatePanel.Controls.Add(this.dateFromFilterBox);
            this.fromDatePanel.Controls.Add(dateFromFilterLabel);
            this.fromDatePanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.fromDatePanel.Location = new System.Drawing.Point(0, 0);
            this.fromDatePanel.Margin = new System.Windows.Forms.Padding(0);
            this.fromDatePanel.Name = "fromDatePanel";
            this.fromDatePanel.Size = new System.Drawing.Size(165, 26);
            this.fromDatePanel.TabIndex = 0;
            this.fromDatePanel.WrapContents = false;
            // 
            // dateFromFilterBox
            // 
            this.dateFromFilterBox.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFromFilterBox.Location = new System.Drawing.Point(42, 3);
            this.dateFromFilterBox.Name = "dateFromFilterBox";
            this.dateFromFilterBox.Size = new System.Drawing.Size(120, 20);
            this.dateFromFilterBox.TabIndex = 18;
            this.dateFromFilterBox.ValueChanged += new System.EventHandler(this.dateFromFilterBox_ValueChanged);
            // 
            // toDatePanel
            // 
            this.toDatePanel.Controls.Add(this.dateToFilterBox);
            this.toDatePanel.Controls.Add(dateToFilterLabel);
            this.toDatePanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.toDatePanel.Location = new System.Drawing.Point(0, 26);
            this.toDatePanel.Margin = new System.Windows.Forms.Padding(0);
            this.toDatePanel.Name = "toDatePanel";
            this.toDatePanel.Size = new System.Drawing.Size(165, 26);
            this.toDatePanel.TabIndex = 1;
            this.toDatePanel.WrapContents = false;
            // 
            // dateToFilterBox
            // 
            this.dateToFilterBox.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateToFilterBox.Location = new System.Drawing.Point(42, 3);
            this.dateToFilterBox.Name = "dateToFilterBox";
            this.dateToFilterBox.Size = new System.Drawing.Size(120, 20);
            this.dateToFilterBox.TabIndex = 21;
            this.dateToFilterBox.ValueChanged += new System.EventHandler(this.dateToFilterBox_ValueChanged);
            // 
            // searchByParamsInput
            // 
            this.searchByParamsInput.AutoSize = true;
            this.searchByParamsInput.BackColor = System.Drawing.Color.Transparent;
            this.searchByParamsInput.Location = new System.Drawing.Point(7, 243);
            this.searchByParamsInput.Name = "searchByParamsInput";
            this.searchByParamsInput.Size = new System.Drawing.Size(157, 17);
            this.searchByParamsInput.TabIndex = 29;
            this.searchByParamsInput.Text = "Поиск по парам. платежа";
            this.searchByParamsInput.UseVisualStyleBackColor = false;
            this.searchByParamsInput.CheckedChanged += new System.EventHandler(this.searchByParamsInput_CheckedChanged);
            // 
            // selectStatusFilterButton
            // 
            this.selectStatusFilterButton.Location = new System.Drawing.Point(153, 214);
            this.selectStatusFilterButton.Name = "selectStatusFilterButton";
            this.selectStatusFilterButton.Size = new System.Drawing.Size(28, 22);
            this.selectStatusFilterButton.TabIndex = 28;
            this.selectStatusFilterButton.Values.Text = "...";
            this.selectStatusFilterButton.Click += new System.EventHandler(this.selectStatusFilterButton_Click);
            // 
            // statusFilterTextBox
            // 
            this.statusFilterTextBox.Location = new System.Drawing.Point(7, 215);
            this.statusFilterTextBox.Name = "statusFilterTextBox";
            this.statusFilterTextBox.ReadOnly = true;
            this.statusFilterTextBox.Size = new System.Drawing.Size(144, 20);
            this.statusFilterTextBox.TabIndex = 27;
            this.statusFilterTextBox.TabStop = false;
            // 
            // selectProvidersFilterButton
            // 
            this.selectProvidersFilterButton.Location = new System.Drawing.Point(153, 170);
            this.selectProvidersFilterButton.Name = "selectProvidersFilterButton";
            this.selectProvidersFilterButton.Size = new System.Drawing.Size(28, 22);
            this.selectProvidersFilterButton.TabIndex = 25;
            this.selectProvidersFilterButton.Values.Text = "...";
            this.selectProvidersFilterButton.Click += new System.EventHandler(this.selectProvidersFilterButton_Click);
            // 
            // providerFilterTextBox
            // 
            this.providerFilterTextBox.Location = new System.Drawing.Point(7, 171);
            this.providerFilterTextBox.Name = "providerFilterTextBox";
            this.providerFilterTextBox.ReadOnly = true;
            this.providerFilterTextBox.Size = new System.Drawing.Size(144, 20);
            this.providerFilterTextBox.TabIndex = 24;
            this.providerFilterTextBox.TabStop = false;
            // 
            // accountSearchTextBox
            // 
            this.accountSearchTextBox.Enabled = false;
            this.accountSearchTextBox.Location = new System.Drawing.Point(7, 266);
            this.accountSearchTextBox.Name = "accountSearchTextBox";
            this.accountSearchTextBox.Size = new System.Drawing.Size(143, 20);
            this.accountSearchTextBox.TabIndex = 17;
            this.accountSearchTextBox.TextChanged += new System.EventHandler(this.accountSearchTextBox_TextChanged);
            // 
            // selectTerminalsFilterButton
            // 
            this.selectTerminalsFilterButton.Location = new System.Drawing.Point(153, 129);
            this.selectTerminalsFilterButton.Name = "selectTerminalsFilterButton";
            this.selectTerminalsFilterButton.Size = new System.Drawing.Size(28, 22);
            this.selectTerminalsFilterButton.TabIndex = 16;
            this.selectTerminalsFilterButton.Values.Text = "...";
            this.selectTerminalsFilterButton.Click += new System.EventHandler(this.selectTerminalsFilterButton_Click_1);
            // 
            // terminalFilterTextBox
            // 
            this.terminalFilterTextBox.Location = new System.Drawing.Point(7, 130);
            this.terminalFilterTextBox.Name = "terminalFilterTextBox";
            this.terminalFilterTextBox.ReadOnly = true;
            this.terminalFilterTextBox.Size = new System.Drawing.Size(144, 20);
            this.terminalFilterTextBox.TabIndex = 14;
            this.terminalFilterTextBox.TabStop = false;
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.BackColor = System.Drawing.SystemColors.Control;
            this.actionsHeaderGroup.Controls.Add(this.flowLayoutPanel2);
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 328);
            this.actionsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.Size = new System.Drawing.Size(199, 219);
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.actionsHeaderGroup.TabIndex = 3;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.groupBox1);
            this.flowLayoutPanel2.Controls.Add(this.handbillButton);
            this.flowLayoutPanel2.Controls.Add(this.cancelPaymentButton);
            this.flowLayoutPanel2.Controls.Add(this.submitPaymentButton);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(1, 30);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(197, 188);
            this.flowLayoutPanel2.TabIndex = 5;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowLayoutPanel3);
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(184, 83);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Перепроведение платежей";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.resurrectPaymentButton);
            this.flowLayoutPanel3.Controls.Add(this.massResurrectButton);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(178, 64);
            this.flowLayoutPanel3.TabIndex = 0;
            this.flowLayoutPanel3.WrapContents = false;
            // 
            // resurrectPaymentButton
            // 
            this.resurrectPaymentButton.Location = new System.Drawing.Point(3, 3);
            this.resurrectPaymentButton.Name = "resurrectPaymentButton";
            this.resurrectPaymentButton.Size = new System.Drawing.Size(169, 25);
            this.resurrectPaymentButton.TabIndex = 1;
            this.resurrectPaymentButton.Values.Text = "С другими параметрами";
            this.resurrectPaymentButton.Click += new System.EventHandler(this.resurrectPaymentButton_Click);
            // 
            // massResurrectButton
            // 
            this.massResurrectButton.Location = new System.Drawing.Point(3, 34);
            this.massResurrectButton.Name = "massResurrectButton";
            this.massResurrectButton.Size = new System.Drawing.Size(169, 25);
            this.massResurrectButton.TabIndex = 2;
            this.massResurrectButton.Values.Text = "Не меняя параметров";
            this.massResurrectButton.Click += new System.EventHandler(this.massResurrectButton_Click);
            // 
            // handbillButton
            // 
            this.handbillButton.Location = new System.Drawing.Point(11, 91);
            this.handbillButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.handbillButton.Name = "handbillButton";
            this.handbillButton.Size = new System.Drawing.Size(169, 25);
            this.handbillButton.TabIndex = 4;
            this.handbillButton.Values.Text = "Провести вручную";
            this.handbillButton.Click += new System.EventHandler(this.handBillingButton_Click);
            // 
            // cancelPaymentButton
            // 
            this.cancelPaymentButton.Location = new System.Drawing.Point(11, 122);
            this.cancelPaymentButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cancelPaymentButton.Name = "cancelPaymentButton";
            this.cancelPaymentButton.Size = new System.Drawing.Size(169, 25);
            this.cancelPaymentButton.TabIndex = 5;
            this.cancelPaymentButton.Values.Text = "Отменить вручную";
            this.cancelPaymentButton.Click += new System.EventHandler(this.cancelPaymentButton_Click);
            // 
            // submitPaymentButton
            // 
            this.submitPaymentButton.Location = new System.Drawing.Point(11, 153);
            this.submitPaymentButton.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.submitPaymentButton.Name = "submitPaymentButton";
            this.submitPaymentButton.Size = new System.Drawing.Size(169, 25);
            this.submitPaymentButton.TabIndex = 6;
            this.submitPaymentButton.Values.Text = "Подтвердить проведение";
            this.submitPaymentButton.Click += new System.EventHandler(this.submitPaymentButton_Click);
            // 
            // legendHeaderGroup
            // 
            this.legendHeaderGroup.Controls.Add(this.legendPanel);
            this.legendHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridHeaderRowCustom1;
            this.legendHeaderGroup.HeaderVisibleSecondary = false;
            this.legendHeaderGroup.Location = new System.Drawing.Point(0, 547);
            this.legendHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.legendHeaderGroup.Name = "legendHeaderGroup";
            this.legendHeaderGroup.Size = new System.Drawing.Size(197, 262);
            this.legendHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.legendHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.legendHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.legendHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.legendHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.legendHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.legendHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.legendHeaderGroup.TabIndex = 2;
            this.legendHeaderGroup.ValuesPrimary.Heading = "Легенда";
            this.legendHeaderGroup.ValuesPrimary.Image = null;
            // 
            // legendPanel
            // 
            this.legendPanel.BackColor = System.Drawing.Color.White;
            this.legendPanel.Controls.Add(this.successLabel);
            this.legendPanel.Controls.Add(this.fatalLabel);
            this.legendPanel.Controls.Add(this.acceptedLabel);
            this.legendPanel.Controls.Add(this.waitLabel);
            this.legendPanel.Controls.Add(this.resurrectedLabel);
            this.legendPanel.Controls.Add(this.cancelledLabel);
            this.legendPanel.Controls.Add(this.handbillLabel);
            this.legendPanel.Controls.Add(this.submitLabel);
            this.legendPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.legendPanel.Location = new System.Drawing.Point(1, 30);
            this.legendPanel.Margin = new System.Windows.Forms.Padding(0);
            this.legendPanel.Name = "legendPanel";
            this.legendPanel.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.legendPanel.Size = new System.Drawing.Size(195, 231);
            this.legendPanel.TabIndex = 0;
            this.legendPanel.WrapContents = false;
            // 
            // successLabel
            // 
            this.successLabel.BackColor = System.Drawing.Color.Red;
            this.successLabel.Location = new System.Drawing.Point(20, 8);
            this.successLabel.Margin = new System.Windows.Forms.Padding(8, 8, 3, 0);
            this.successLabel.Name = "successLabel";
            this.successLabel.Size = new System.Drawing.Size(156, 23);
            this.successLabel.TabIndex = 1;
            this.successLabel.Text = "Платеж проведен";
            this.successLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fatalLabel
            // 
            this.fatalLabel.BackColor = System.Drawing.Color.Red;
            this.fatalLabel.Location = new System.Drawing.Point(20, 34);
            this.fatalLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.fatalLabel.Name = "fatalLabel";
            this.fatalLabel.Size = new System.Drawing.Size(156, 23);
            this.fatalLabel.TabIndex = 2;
            this.fatalLabel.Text = "Платеж не проведен";
            this.fatalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // acceptedLabel
            // 
            this.acceptedLabel.BackColor = System.Drawing.Color.Red;
            this.acceptedLabel.Location = new System.Drawing.Point(20, 60);
            this.acceptedLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.acceptedLabel.Name = "acceptedLabel";
            this.acceptedLabel.Size = new System.Drawing.Size(156, 23);
            this.acceptedLabel.TabIndex = 3;
            this.acceptedLabel.Text = "Платеж проводится";
            this.acceptedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // waitLabel
            // 
            this.waitLabel.BackColor = System.Drawing.Color.Red;
            this.waitLabel.Location = new System.Drawing.Point(20, 86);
            this.waitLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.waitLabel.Name = "waitLabel";
            this.waitLabel.Size = new System.Drawing.Size(156, 23);
            this.waitLabel.TabIndex = 4;
            this.waitLabel.Text = "Платеж в ожидании";
            this.waitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // resurrectedLabel
            // 
            this.resurrectedLabel.BackColor = System.Drawing.Color.Red;
            this.resurrectedLabel.Location = new System.Drawing.Point(20, 112);
            this.resurrectedLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.resurrectedLabel.Name = "resurrectedLabel";
            this.resurrectedLabel.Size = new System.Drawing.Size(156, 23);
            this.resurrectedLabel.TabIndex = 5;
            this.resurrectedLabel.Text = "Платеж перепроведен";
            this.resurrectedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cancelledLabel
            // 
            this.cancelledLabel.BackColor = System.Drawing.Color.Red;
            this.cancelledLabel.Location = new System.Drawing.Point(20, 138);
            this.cancelledLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.cancelledLabel.Name = "cancelledLabel";
            this.cancelledLabel.Size = new System.Drawing.Size(156, 23);
            this.cancelledLabel.TabIndex = 6;
            this.cancelledLabel.Text = "Платеж отменен в ручную";
            this.cancelledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // handbillLabel
            // 
            this.handbillLabel.BackColor = System.Drawing.Color.Red;
            this.handbillLabel.Location = new System.Drawing.Point(20, 164);
            this.handbillLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.handbillLabel.Name = "handbillLabel";
            this.handbillLabel.Size = new System.Drawing.Size(156, 23);
            this.handbillLabel.TabIndex = 7;
            this.handbillLabel.Text = "Платеж проведен в ручную";
            this.handbillLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.copyAllToolStripMenuItem,
            this.copyCellToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportToolStripMenuItem,
            this.exportAllToolStripMenuItem,
            this.sendReportToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(226, 120);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.copyToolStripMenuItem.Text = "Копировать выделение";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            this.copyAllToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.copyAllToolStripMenuItem.Text = "Копировать все";
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.copyAllToolStripMenuItem_Click);
            // 
            // copyCellToolStripMenuItem
            // 
            this.copyCellToolStripMenuItem.Name = "copyCellToolStripMenuItem";
            this.copyCellToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.copyCellToolStripMenuItem.Text = "Копировать ячейку";
            this.copyCellToolStripMenuItem.Click += new System.EventHandler(this.copyCellToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(222, 6);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.exportToolStripMenuItem.Text = "Сохранить выделение в xls";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // exportAllToolStripMenuItem
            // 
            this.exportAllToolStripMenuItem.Name = "exportAllToolStripMenuItem";
            this.exportAllToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.exportAllToolStripMenuItem.Text = "Сохранить все в xls";
            this.exportAllToolStripMenuItem.Click += new System.EventHandler(this.exportAllToolStripMenuItem_Click);
            // 
            // sendReportToolStripMenuItem
            // 
            this.sendReportToolStripMenuItem.Name = "sendReportToolStripMenuItem";
            this.sendReportToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.sendReportToolStripMenuItem.Text = "Отправить отчет за период";
            this.sendReportToolStripMenuItem.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarSplitContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(959, 987);
            this.bottomMostPanel.TabIndex = 0;
            // 
            // submitLabel
            // 
            this.submitLabel.BackColor = System.Drawing.Color.Red;
            this.submitLabel.Location = new System.Drawing.Point(20, 190);
            this.submitLabel.Margin = new System.Windows.Forms.Padding(8, 3, 3, 0);
            this.submitLabel.Name = "submitLabel";
            this.submitLabel.Size = new System.Drawing.Size(156, 23);
            this.submitLabel.TabIndex = 8;
            this.submitLabel.Text = "Требуется подтверждение";
            this.submitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PaymentsViewTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "PaymentsViewTab";
            this.Size = new System.Drawing.Size(959, 987);
            ((System.ComponentModel.ISupportInitialize)(label1234)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateToFilterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateFromFilterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateRangeFilterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(terminalFilterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel1)).EndInit();
            this.sideBarSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer.Panel2)).EndInit();
            this.sideBarSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarSplitContainer)).EndInit();
            ((System.Windows.Forms.Control)(this.sideBarSplitContainer)).ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.detailsPanel.ResumeLayout(false);
            this.detailsPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.fillPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            ((System.Windows.Forms.Control)(this.filterHeaderGroup)).ResumeLayout(false);
            ((System.Windows.Forms.Control)(this.filterHeaderGroup)).PerformLayout();
            this.dateFiltersPanel.ResumeLayout(false);
            this.fromDatePanel.ResumeLayout(false);
            this.fromDatePanel.PerformLayout();
            this.toDatePanel.ResumeLayout(false);
            this.toDatePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectStatusFilterButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectProvidersFilterButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectTerminalsFilterButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            ((System.Windows.Forms.Control)(this.actionsHeaderGroup)).ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resurrectPaymentButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.massResurrectButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.handbillButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelPaymentButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.submitPaymentButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendHeaderGroup)).EndInit();
            ((System.Windows.Forms.Control)(this.legendHeaderGroup)).ResumeLayout(false);
            this.legendPanel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            ((System.Windows.Forms.Control)(this.bottomMostPanel)).ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
