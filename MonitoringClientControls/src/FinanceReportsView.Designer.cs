namespace Normeno.PriroNia.MonitoringClientControls
{
    partial class FinanceReportsView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dataTable = new XPDataTable.XPDataTable();
            this.reportDescriptionLabel = new System.Windows.Forms.Label();
            this.fillPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.reportsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.reportsListView = new System.Windows.Forms.ListBox();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.criteriaPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dateFilterPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dateFromPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dateFromFilterBox = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dateToPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dateToFilterBox = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.extraCriteriaPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.getReportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.exportButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.printButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.printer = new System.Drawing.Printing.PrintDocument();
            ComponentFactory.Krypton.Toolkit.KryptonLabel dateRangeFilterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(dateRangeFilterLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.fillPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportsHeaderGroup)).BeginInit();
            this.reportsHeaderGroup.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            this.filterHeaderGroup.SuspendLayout();
            this.criteriaPanel.SuspendLayout();
            this.dateFilterPanel.SuspendLayout();
            this.dateFromPanel.SuspendLayout();
            this.dateToPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.getReportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            this.SuspendLayout();
            // 
            // dateRangeFilterLabel
            // 
            dateRangeFilterLabel.AutoSize = true;
            dateRangeFilterLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            dateRangeFilterLabel.Location = new System.Drawing.Point(0, 0);
            dateRangeFilterLabel.Margin = new System.Windows.Forms.Padding(0);
            dateRangeFilterLabel.Name = "dateRangeFilterLabel";
            dateRangeFilterLabel.Size = new System.Drawing.Size(124, 19);
            dateRangeFilterLabel.TabIndex = 6;
            dateRangeFilterLabel.TabStop = false;
            dateRangeFilterLabel.Values.Text = "Временной диапазон:";
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.AutoSize = true;
            kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            kryptonLabel1.Location = new System.Drawing.Point(0, 19);
            kryptonLabel1.Margin = new System.Windows.Forms.Padding(0);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(100, 19);
            kryptonLabel1.TabIndex = 12;
            kryptonLabel1.TabStop = false;
            kryptonLabel1.Values.Text = "Дата проведения";
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(567, 771);
            this.bottomMostPanel.TabIndex = 2;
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
            this.sideBarContainer.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // sideBarContainer.Panel2
            // 
            this.sideBarContainer.Panel2.AutoScroll = true;
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Size = new System.Drawing.Size(567, 771);
            this.sideBarContainer.SplitterDistance = 375;
            this.sideBarContainer.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataTable, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.reportDescriptionLabel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(375, 771);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // dataTable
            // 
            this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTable.EnableToolTips = true;
            this.dataTable.ExtraRowHeight = 4;
            this.dataTable.FullRowSelect = true;
            this.dataTable.GridLines = XPTable.Models.GridLines.Both;
            this.dataTable.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.dataTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTable.Location = new System.Drawing.Point(0, 20);
            this.dataTable.Margin = new System.Windows.Forms.Padding(0);
            this.dataTable.MultiSelect = true;
            this.dataTable.Name = "dataTable";
            this.dataTable.Size = new System.Drawing.Size(375, 751);
            this.dataTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTable.TabIndex = 1;
            this.dataTable.Text = "dataTable";
            this.dataTable.ToolTipAutomaticDelay = 100;
            this.dataTable.ToolTipAutoPopDelay = 100;
            this.dataTable.ToolTipInitialDelay = 100;
            // 
            // reportDescriptionLabel
            // 
            this.reportDescriptionLabel.AutoSize = true;
            this.reportDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportDescriptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.reportDescriptionLabel.Location = new System.Drawing.Point(3, 0);
            this.reportDescriptionLabel.Name = "reportDescriptionLabel";
            this.reportDescriptionLabel.Size = new System.Drawing.Size(369, 20);
            this.reportDescriptionLabel.TabIndex = 2;
            this.reportDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fillPanel
            // 
            this.fillPanel.AutoScroll = true;
            this.fillPanel.Controls.Add(this.reportsHeaderGroup);
            this.fillPanel.Controls.Add(this.filterHeaderGroup);
            this.fillPanel.Controls.Add(this.actionsHeaderGroup);
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fillPanel.Location = new System.Drawing.Point(0, 0);
            this.fillPanel.Margin = new System.Windows.Forms.Padding(0);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(188, 771);
            this.fillPanel.TabIndex = 0;
            this.fillPanel.WrapContents = false;
            // 
            // reportsHeaderGroup
            // 
            this.reportsHeaderGroup.BackColor = System.Drawing.SystemColors.Control;
            this.reportsHeaderGroup.ButtonSpecs.Add(this.goFilterButton);
            this.reportsHeaderGroup.Controls.Add(this.flowLayoutPanel2);
            this.reportsHeaderGroup.HeaderVisibleSecondary = false;
            this.reportsHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.reportsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.reportsHeaderGroup.Name = "reportsHeaderGroup";
            this.reportsHeaderGroup.Size = new System.Drawing.Size(188, 201);
            this.reportsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.reportsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.reportsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.reportsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.reportsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.reportsHeaderGroup.TabIndex = 5;
            this.reportsHeaderGroup.ValuesPrimary.Heading = "Отчеты";
            this.reportsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.Go;
            this.goFilterButton.Click += new System.EventHandler(this.goFilterButton_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.reportsListView);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(1, 30);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(4, 6, 0, 0);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(186, 170);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // reportsListView
            // 
            this.reportsListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reportsListView.FormattingEnabled = true;
            this.reportsListView.HorizontalScrollbar = true;
            this.reportsListView.Location = new System.Drawing.Point(7, 9);
            this.reportsListView.Name = "reportsListView";
            this.reportsListView.Size = new System.Drawing.Size(170, 145);
            this.reportsListView.Sorted = true;
            this.reportsListView.TabIndex = 0;
            this.reportsListView.SelectedIndexChanged += new System.EventHandler(this.reportsListView_SelectedIndexChanged);
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.Controls.Add(this.criteriaPanel);
            this.filterHeaderGroup.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridHeaderColumnCustom1;
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Location = new System.Drawing.Point(0, 201);
            this.filterHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.Size = new System.Drawing.Size(188, 435);
            this.filterHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.filterHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.filterHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.filterHeaderGroup.TabIndex = 2;
            this.filterHeaderGroup.ValuesPrimary.Heading = "Фильтр";
            this.filterHeaderGroup.ValuesPrimary.Image = null;
            // 
            // criteriaPanel
            // 
            this.criteriaPanel.AutoScroll = true;
            this.criteriaPanel.BackColor = System.Drawing.Color.Transparent;
            this.criteriaPanel.Controls.Add(this.dateFilterPanel);
            this.criteriaPanel.Controls.Add(this.extraCriteriaPanel);
            this.criteriaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.criteriaPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.criteriaPanel.Location = new System.Drawing.Point(1, 30);
            this.criteriaPanel.Name = "criteriaPanel";
            this.criteriaPanel.Size = new System.Drawing.Size(186, 404);
            this.criteriaPanel.TabIndex = 0;
            this.criteriaPanel.WrapContents = false;
            // 
            // dateFilterPanel
            // 
            this.dateFilterPanel.AutoSize = true;
            this.dateFilterPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dateFilterPanel.Controls.Add(dateRangeFilterLabel);
            this.dateFilterPanel.Controls.Add(kryptonLabel1);
            this.dateFilterPanel.Controls.Add(this.dateFromPanel);
            this.dateFilterPanel.Controls.Add(this.dateToPanel);
            this.dateFilterPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.dateFilterPanel.Location = new System.Drawing.Point(3, 3);
            this.dateFilterPanel.Name = "dateFilterPanel";
            this.dateFilterPanel.Size = new System.Drawing.Size(162, 84);
            this.dateFilterPanel.TabIndex = 0;
            // 
            // dateFromPanel
            // 
            this.dateFromPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dateFromPanel.Controls.Add(this.dateFromFilterBox);
            this.dateFromPanel.Controls.Add(this.label1);
            this.dateFromPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.dateFromPanel.Location = new System.Drawing.Point(0, 38);
            this.dateFromPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dateFromPanel.Name = "dateFromPanel";
            this.dateFromPanel.Size = new System.Drawing.Size(162, 23);
            this.dateFromPanel.TabIndex = 10;
            this.dateFromPanel.WrapContents = false;
            // 
            // dateFromFilterBox
            // 
            this.dateFromFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateFromFilterBox.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dateFromFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateFromFilterBox.Location = new System.Drawing.Point(32, 0);
            this.dateFromFilterBox.Margin = new System.Windows.Forms.Padding(0);
            this.dateFromFilterBox.Name = "dateFromFilterBox";
            this.dateFromFilterBox.Size = new System.Drawing.Size(130, 20);
            this.dateFromFilterBox.TabIndex = 5;
            this.dateFromFilterBox.ValueChanged += new System.EventHandler(this.dateFromFilterBox_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "с";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateToPanel
            // 
            this.dateToPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dateToPanel.Controls.Add(this.dateToFilterBox);
            this.dateToPanel.Controls.Add(this.label2);
            this.dateToPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.dateToPanel.Location = new System.Drawing.Point(0, 61);
            this.dateToPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dateToPanel.Name = "dateToPanel";
            this.dateToPanel.Size = new System.Drawing.Size(162, 23);
            this.dateToPanel.TabIndex = 11;
            this.dateToPanel.WrapContents = false;
            // 
            // dateToFilterBox
            // 
            this.dateToFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateToFilterBox.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dateToFilterBox.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateToFilterBox.Location = new System.Drawing.Point(32, 0);
            this.dateToFilterBox.Margin = new System.Windows.Forms.Padding(0);
            this.dateToFilterBox.Name = "dateToFilterBox";
            this.dateToFilterBox.Size = new System.Drawing.Size(130, 20);
            this.dateToFilterBox.TabIndex = 8;
            this.dateToFilterBox.ValueChanged += new System.EventHandler(this.dateToFilterBox_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 3);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "по";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // extraCriteriaPanel
            // 
            this.extraCriteriaPanel.AutoSize = true;
            this.extraCriteriaPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.extraCriteriaPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.extraCriteriaPanel.Location = new System.Drawing.Point(3, 93);
            this.extraCriteriaPanel.Name = "extraCriteriaPanel";
            this.extraCriteriaPanel.Size = new System.Drawing.Size(0, 0);
            this.extraCriteriaPanel.TabIndex = 1;
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.BackColor = System.Drawing.SystemColors.Control;
            this.actionsHeaderGroup.Controls.Add(this.flowLayoutPanel1);
            this.actionsHeaderGroup.Enabled = false;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 636);
            this.actionsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.Size = new System.Drawing.Size(188, 132);
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.actionsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.actionsHeaderGroup.TabIndex = 4;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.getReportButton);
            this.flowLayoutPanel1.Controls.Add(this.exportButton);
            this.flowLayoutPanel1.Controls.Add(this.printButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 30);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 4, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(186, 101);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // getReportButton
            // 
            this.getReportButton.Location = new System.Drawing.Point(8, 7);
            this.getReportButton.Name = "getReportButton";
            this.getReportButton.Size = new System.Drawing.Size(169, 25);
            this.getReportButton.TabIndex = 27;
            this.getReportButton.Values.Text = "Получить отчет";
            this.getReportButton.Click += new System.EventHandler(this.getReportButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(8, 38);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(169, 25);
            this.exportButton.TabIndex = 26;
            this.exportButton.Values.Text = "Экспорт в Excel";
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(8, 69);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(169, 25);
            this.printButton.TabIndex = 28;
            this.printButton.Values.Text = "Печать отчета";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // printer
            // 
            this.printer.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printer_PrintPage);
            this.printer.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printer_BeginPrint);
            // 
            // FinanceReportsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "FinanceReportsView";
            this.Size = new System.Drawing.Size(567, 771);
            ((System.ComponentModel.ISupportInitialize)(dateRangeFilterLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kryptonLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.fillPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportsHeaderGroup)).EndInit();
            this.reportsHeaderGroup.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            this.criteriaPanel.ResumeLayout(false);
            this.criteriaPanel.PerformLayout();
            this.dateFilterPanel.ResumeLayout(false);
            this.dateFilterPanel.PerformLayout();
            this.dateFromPanel.ResumeLayout(false);
            this.dateFromPanel.PerformLayout();
            this.dateToPanel.ResumeLayout(false);
            this.dateToPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.getReportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private XPDataTable.XPDataTable dataTable;
        private System.Windows.Forms.FlowLayoutPanel fillPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup filterHeaderGroup;
        private System.Windows.Forms.FlowLayoutPanel criteriaPanel;
        public System.Windows.Forms.DateTimePicker dateToFilterBox;
        public System.Windows.Forms.DateTimePicker dateFromFilterBox;
        private System.Windows.Forms.FlowLayoutPanel dateFilterPanel;
        private System.Windows.Forms.FlowLayoutPanel dateFromPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel dateToPanel;
        private System.Windows.Forms.Label label2;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton getReportButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton exportButton;
        private System.Windows.Forms.FlowLayoutPanel extraCriteriaPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup reportsHeaderGroup;
        private System.Windows.Forms.ListBox reportsListView;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label reportDescriptionLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton printButton;
        private System.Drawing.Printing.PrintDocument printer;
    }
}
