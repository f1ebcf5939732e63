namespace Normeno.PriroNia.MonitoringClientControls
{
    partial class SubdealersManagementTab
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubdealersManagementTab));
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnShowTerminals = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnShowAccounts = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnAddSubdealer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDeleteSubdealer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.adminPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.blockButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.unblockButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.accountTransferButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.sendReportsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.commitRewardsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.resetComissionButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.mainContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitterButton = new System.Windows.Forms.Button();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.commonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.gateDetailesGroup = new System.Windows.Forms.GroupBox();
            this.gateProfilePanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.totalDataPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.detailsPanel = new System.Windows.Forms.Panel();
            this.fillPanel = new System.Windows.Forms.Panel();
            this.dataColumnModel = new XPTable.Models.ColumnModel();
            this.numberColumn = new XPTable.Models.TextColumn();
            this.idColumn = new XPTable.Models.TextColumn();
            this.openColumn = new XPTable.Models.ButtonColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.terminalsCount = new XPTable.Models.TextColumn();
            this.accountsCount = new XPTable.Models.TextColumn();
            this.moneyColumn = new XPTable.Models.TextColumn();
            this.minMoneyColumn = new XPTable.Models.TextColumn();
            this.subcomColumn = new XPTable.Models.TextColumn();
            this.gateProfileColumn = new XPTable.Models.TextColumn();
            this.amountColumn = new XPTable.Models.TextColumn();
            this.rewardColumn = new XPTable.Models.TextColumn();
            this.useOverdraftColumn = new XPTable.Models.CheckBoxColumn();
            this.overdraftPercentColumn = new XPTable.Models.TextColumn();
            this.overdraftMinAmountColumn = new XPTable.Models.TextColumn();
            this.totalOverdraftAmountColumn = new XPTable.Models.TextColumn();
            this.totalComissionColumn = new XPTable.Models.TextColumn();
            this.totalRewardColumn = new XPTable.Models.TextColumn();
            this.blockColumn = new XPTable.Models.ImageColumn();
            this.noMoneyColumn = new XPTable.Models.ImageColumn();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.imagesProvider = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowTerminals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddSubdealer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteSubdealer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).BeginInit();
            this.adminPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blockButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unblockButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountTransferButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendReportsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commitRewardsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resetComissionButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            this.mainContainer.Panel1.SuspendLayout();
            this.mainContainer.Panel2.SuspendLayout();
            this.mainContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.commonPanel.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.gateDetailesGroup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            this.actionsHeaderGroup.Controls.Add(this.flowLayoutPanel1);
            this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.Size = new System.Drawing.Size(188, 430);
            this.actionsHeaderGroup.TabIndex = 1;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = ((System.Drawing.Image)(resources.GetObject("goFilterButton.Image")));
            this.goFilterButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.btnShowTerminals);
            this.flowLayoutPanel1.Controls.Add(this.btnShowAccounts);
            this.flowLayoutPanel1.Controls.Add(this.btnAddSubdealer);
            this.flowLayoutPanel1.Controls.Add(this.btnDeleteSubdealer);
            this.flowLayoutPanel1.Controls.Add(this.btnEdit);
            this.flowLayoutPanel1.Controls.Add(this.adminPanel);
            this.flowLayoutPanel1.Controls.Add(this.accountTransferButton);
            this.flowLayoutPanel1.Controls.Add(this.sendReportsButton);
            this.flowLayoutPanel1.Controls.Add(this.commitRewardsButton);
            this.flowLayoutPanel1.Controls.Add(this.resetComissionButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 28);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 3, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(186, 401);
            this.flowLayoutPanel1.TabIndex = 9;
            // 
            // btnShowTerminals
            // 
            this.btnShowTerminals.Location = new System.Drawing.Point(8, 6);
            this.btnShowTerminals.Name = "btnShowTerminals";
            this.btnShowTerminals.Size = new System.Drawing.Size(169, 25);
            this.btnShowTerminals.TabIndex = 3;
            this.btnShowTerminals.Values.Text = "Просмотр точек";
            this.btnShowTerminals.Click += new System.EventHandler(this.btnShowTerminals_Click);
            // 
            // btnShowAccounts
            // 
            this.btnShowAccounts.Location = new System.Drawing.Point(8, 37);
            this.btnShowAccounts.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            this.btnShowAccounts.Name = "btnShowAccounts";
            this.btnShowAccounts.Size = new System.Drawing.Size(169, 25);
            this.btnShowAccounts.TabIndex = 4;
            this.btnShowAccounts.Values.Text = "Просмотр пользователей";
            this.btnShowAccounts.Click += new System.EventHandler(this.btnShowAccounts_Click);
            // 
            // btnAddSubdealer
            // 
            this.btnAddSubdealer.Location = new System.Drawing.Point(8, 73);
            this.btnAddSubdealer.Name = "btnAddSubdealer";
            this.btnAddSubdealer.Size = new System.Drawing.Size(169, 25);
            this.btnAddSubdealer.TabIndex = 0;
            this.btnAddSubdealer.Values.Text = "Добавить";
            this.btnAddSubdealer.Click += new System.EventHandler(this.btnAddSubdealer_Click);
            // 
            // btnDeleteSubdealer
            // 
            this.btnDeleteSubdealer.Enabled = true;
            this.btnDeleteSubdealer.Location = new System.Drawing.Point(8, 104);
            this.btnDeleteSubdealer.Name = "btnDeleteSubdealer";
            this.btnDeleteSubdealer.Size = new System.Drawing.Size(169, 25);
            this.btnDeleteSubdealer.TabIndex = 1;
            this.btnDeleteSubdealer.Values.Text = "Удалить";
            this.btnDeleteSubdealer.Visible = false;
            this.btnDeleteSubdealer.Click += new System.EventHandler(this.btnDeleteSubdealer_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(8, 135);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 8);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(169, 25);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Values.Text = "Редактировать";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // adminPanel
            // 
            this.adminPanel.BackColor = System.Drawing.Color.Transparent;
            this.adminPanel.Controls.Add(this.blockButton);
            this.adminPanel.Controls.Add(this.unblockButton);
            this.adminPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.adminPanel.Location = new System.Drawing.Point(5, 168);
            this.adminPanel.Margin = new System.Windows.Forms.Padding(0);
            this.adminPanel.Name = "adminPanel";
            this.adminPanel.Size = new System.Drawing.Size(175, 70);
            this.adminPanel.TabIndex = 2;
            // 
            // blockButton
            // 
            this.blockButton.Location = new System.Drawing.Point(3, 3);
            this.blockButton.Name = "blockButton";
            this.blockButton.Size = new System.Drawing.Size(169, 25);
            this.blockButton.TabIndex = 5;
            this.blockButton.Values.Text = "Заблокировать";
            this.blockButton.Click += new System.EventHandler(this.blockButton_Click);
            // 
            // unblockButton
            // 
            this.unblockButton.Location = new System.Drawing.Point(3, 34);
            this.unblockButton.Name = "unblockButton";
            this.unblockButton.Size = new System.Drawing.Size(169, 25);
            this.unblockButton.TabIndex = 6;
            this.unblockButton.Values.Text = "Разблокировать";
            this.unblockButton.Click += new System.EventHandler(this.unblockButton_Click);
            // 
            // accountTransferButton
            // 
            this.accountTransferButton.Location = new System.Drawing.Point(8, 241);
            this.accountTransferButton.Name = "accountTransferButton";
            this.accountTransferButton.Size = new System.Drawing.Size(169, 25);
            this.accountTransferButton.TabIndex = 6;
            this.accountTransferButton.Values.Text = "Перевод средств";
            this.accountTransferButton.Click += new System.EventHandler(this.accountTransferButton_Click);
            // 
            // sendReportsButton
            // 
            this.sendReportsButton.Location = new System.Drawing.Point(8, 272);
            this.sendReportsButton.Name = "sendReportsButton";
            this.sendReportsButton.Size = new System.Drawing.Size(169, 25);
            this.sendReportsButton.TabIndex = 5;
            this.sendReportsButton.Values.Text = "Отправка отчетов";
            this.sendReportsButton.Visible = false;
            this.sendReportsButton.Click += new System.EventHandler(this.sendReportsButton_Click);
            // 
            // commitRewardsButton
            // 
            this.commitRewardsButton.Location = new System.Drawing.Point(8, 303);
            this.commitRewardsButton.Name = "commitRewardsButton";
            this.commitRewardsButton.Size = new System.Drawing.Size(169, 25);
            this.commitRewardsButton.TabIndex = 7;
            this.commitRewardsButton.Values.Text = "Начислить вознаграждения";
            this.commitRewardsButton.Visible = false;
            this.commitRewardsButton.Click += new System.EventHandler(this.commitRewardsButton_Click);
            // 
            // resetComissionButton
            // 
            this.resetComissionButton.Location = new System.Drawing.Point(8, 334);
            this.resetComissionButton.Name = "resetComissionButton";
            this.resetComissionButton.Size = new System.Drawing.Size(169, 25);
            this.resetComissionButton.TabIndex = 8;
            this.resetComissionButton.Values.Text = "Сбросить доп. комиссию";
            this.resetComissionButton.Visible = false;
            this.resetComissionButton.Click += new System.EventHandler(this.resetComissionButton_Click);
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(885, 726);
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
            this.sideBarContainer.Panel1.Controls.Add(this.mainContainer);
            // 
            // sideBarContainer.Panel2
            // 
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Panel2.Controls.Add(this.actionsHeaderGroup);
            this.sideBarContainer.Size = new System.Drawing.Size(885, 726);
            this.sideBarContainer.SplitterDistance = 693;
            this.sideBarContainer.TabIndex = 0;
            // 
            // mainContainer
            // 
            this.mainContainer.BackColor = System.Drawing.Color.White;
            this.mainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.mainContainer.Location = new System.Drawing.Point(0, 0);
            this.mainContainer.Margin = new System.Windows.Forms.Padding(0);
            this.mainContainer.Name = "mainContainer";
            this.mainContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainContainer.Panel1
            // 
            this.mainContainer.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // mainContainer.Panel2
            // 
            this.mainContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.mainContainer.Panel2.Controls.Add(this.commonPanel);
            this.mainContainer.Size = new System.Drawing.Size(693, 726);
            this.mainContainer.SplitterDistance = 484;
            this.mainContainer.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitterButton, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tablePanel, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(693, 484);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // splitterButton
            // 
            this.splitterButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterButton.Location = new System.Drawing.Point(0, 455);
            this.splitterButton.Margin = new System.Windows.Forms.Padding(0);
            this.splitterButton.Name = "splitterButton";
            this.splitterButton.Size = new System.Drawing.Size(693, 29);
            this.splitterButton.TabIndex = 0;
            this.splitterButton.Text = "Детальная информация по Агенту";
            this.splitterButton.UseVisualStyleBackColor = true;
            this.splitterButton.Click += new System.EventHandler(this.splitterButton_Click);
            // 
            // tablePanel
            // 
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel.Location = new System.Drawing.Point(3, 3);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(687, 449);
            this.tablePanel.TabIndex = 1;
            // 
            // commonPanel
            // 
            this.commonPanel.Controls.Add(this.flowLayoutPanel2);
            this.commonPanel.Controls.Add(this.groupBox2);
            this.commonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commonPanel.Location = new System.Drawing.Point(0, 0);
            this.commonPanel.Name = "commonPanel";
            this.commonPanel.Size = new System.Drawing.Size(693, 238);
            this.commonPanel.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.gateDetailesGroup);
            this.flowLayoutPanel2.Controls.Add(this.groupBox1);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(452, 197);
            this.flowLayoutPanel2.TabIndex = 8;
            // 
            // gateDetailesGroup
            // 
            this.gateDetailesGroup.Controls.Add(this.gateProfilePanel);
            this.gateDetailesGroup.Location = new System.Drawing.Point(3, 0);
            this.gateDetailesGroup.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.gateDetailesGroup.Name = "gateDetailesGroup";
            this.gateDetailesGroup.Size = new System.Drawing.Size(449, 137);
            this.gateDetailesGroup.TabIndex = 6;
            this.gateDetailesGroup.TabStop = false;
            this.gateDetailesGroup.Text = "Состояние счетов";
            // 
            // gateProfilePanel
            // 
            this.gateProfilePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gateProfilePanel.Location = new System.Drawing.Point(3, 16);
            this.gateProfilePanel.Name = "gateProfilePanel";
            this.gateProfilePanel.Size = new System.Drawing.Size(443, 118);
            this.gateProfilePanel.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.totalDataPanel);
            this.groupBox1.Location = new System.Drawing.Point(3, 137);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(154, 60);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Итого:";
            // 
            // totalDataPanel
            // 
            this.totalDataPanel.Location = new System.Drawing.Point(10, 18);
            this.totalDataPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.totalDataPanel.Name = "totalDataPanel";
            this.totalDataPanel.Size = new System.Drawing.Size(138, 26);
            this.totalDataPanel.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.detailsPanel);
            this.groupBox2.Location = new System.Drawing.Point(455, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(154, 60);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Детали шлюза";
            // 
            // detailsPanel
            // 
            this.detailsPanel.Location = new System.Drawing.Point(10, 18);
            this.detailsPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.detailsPanel.Name = "detailsPanel";
            this.detailsPanel.Size = new System.Drawing.Size(138, 26);
            this.detailsPanel.TabIndex = 1;
            // 
            // fillPanel
            // 
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.Location = new System.Drawing.Point(0, 430);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(188, 296);
            this.fillPanel.TabIndex = 3;
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.numberColumn,
            this.idColumn,
            this.openColumn,
            this.nameColumn,
            this.terminalsCount,
            this.accountsCount,
            this.moneyColumn,
            this.minMoneyColumn,
            this.subcomColumn,
            this.gateProfileColumn,
            this.amountColumn,
            this.rewardColumn,
            this.useOverdraftColumn,
            this.overdraftPercentColumn,
            this.overdraftMinAmountColumn,
            this.totalOverdraftAmountColumn,
            this.totalComissionColumn,
            this.totalRewardColumn,
            this.blockColumn,
            this.noMoneyColumn});
            // 
            // numberColumn
            // 
            this.numberColumn.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.numberColumn.Editable = false;
            this.numberColumn.Resizable = false;
            this.numberColumn.Selectable = false;
            this.numberColumn.Sortable = false;
            this.numberColumn.Text = "№";
            this.numberColumn.Visible = false;
            this.numberColumn.Width = 40;
            // 
            // idColumn
            // 
            this.idColumn.Sortable = false;
            this.idColumn.Text = "Код";
            this.idColumn.Width = 30;
            // 
            // openColumn
            // 
            this.openColumn.Resizable = false;
            this.openColumn.Sortable = false;
            this.openColumn.Width = 20;
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Sortable = false;
            this.nameColumn.Text = "Имя";
            this.nameColumn.Width = 80;
            // 
            // terminalsCount
            // 
            this.terminalsCount.Editable = false;
            this.terminalsCount.Sortable = false;
            this.terminalsCount.Text = "Точек";
            this.terminalsCount.Width = 40;
            // 
            // accountsCount
            // 
            this.accountsCount.Editable = false;
            this.accountsCount.Sortable = false;
            this.accountsCount.Text = "Аккаунтов";
            this.accountsCount.Width = 40;
            // 
            // moneyColumn
            // 
            this.moneyColumn.Editable = false;
            this.moneyColumn.Sortable = false;
            this.moneyColumn.Text = "Счет";
            // 
            // minMoneyColumn
            // 
            this.minMoneyColumn.Editable = false;
            this.minMoneyColumn.Sortable = false;
            this.minMoneyColumn.Text = "Лимит";
            // 
            // subcomColumn
            // 
            this.subcomColumn.Editable = false;
            this.subcomColumn.Sortable = false;
            this.subcomColumn.Text = "Тарифный план";
            // 
            // gateProfileColumn
            // 
            this.gateProfileColumn.Editable = false;
            this.gateProfileColumn.Sortable = false;
            this.gateProfileColumn.Text = "Профиль шлюза";
            this.gateProfileColumn.Visible = false;
            // 
            // amountColumn
            // 
            this.amountColumn.Editable = false;
            this.amountColumn.Sortable = false;
            this.amountColumn.Text = "Оборот за день";
            this.amountColumn.Visible = false;
            // 
            // rewardColumn
            // 
            this.rewardColumn.Editable = false;
            this.rewardColumn.Sortable = false;
            this.rewardColumn.Text = "Комиссия за день";
            this.rewardColumn.Visible = false;
            // 
            // useOverdraftColumn
            // 
            this.useOverdraftColumn.Editable = false;
            this.useOverdraftColumn.Sortable = false;
            this.useOverdraftColumn.Text = "Использовать овердрафты";
            this.useOverdraftColumn.Visible = false;
            // 
            // overdraftPercentColumn
            // 
            this.overdraftPercentColumn.Editable = false;
            this.overdraftPercentColumn.Sortable = false;
            this.overdraftPercentColumn.Text = "% за овердрафт";
            this.overdraftPercentColumn.Visible = false;
            // 
            // overdraftMinAmountColumn
            // 
            this.overdraftMinAmountColumn.Editable = false;
            this.overdraftMinAmountColumn.Sortable = false;
            this.overdraftMinAmountColumn.Text = "Мин.сумма за овердрафт";
            this.overdraftMinAmountColumn.Visible = false;
            // 
            // totalOverdraftAmountColumn
            // 
            this.totalOverdraftAmountColumn.Editable = false;
            this.totalOverdraftAmountColumn.Sortable = false;
            this.totalOverdraftAmountColumn.Text = "Текущая задолженность за овердрафт";
            this.totalOverdraftAmountColumn.Visible = false;
            // 
            // totalComissionColumn
            // 
            this.totalComissionColumn.Text = "Доп.комиссия";
            // 
            // totalRewardColumn
            // 
            this.totalRewardColumn.Text = "Вознаграждение";
            // 
            // blockColumn
            // 
            this.blockColumn.Sortable = false;
            this.blockColumn.Text = "Статус";
            // 
            // noMoneyColumn
            // 
            this.noMoneyColumn.Sortable = false;
            this.noMoneyColumn.Width = 30;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // imagesProvider
            // 
            this.imagesProvider.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagesProvider.ImageStream")));
            this.imagesProvider.TransparentColor = System.Drawing.Color.Transparent;
            this.imagesProvider.Images.SetKeyName(0, "noMoney");
            // 
            // SubdealersManagementTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "SubdealersManagementTab";
            this.Size = new System.Drawing.Size(885, 726);
            this.Load += new System.EventHandler(this.SubdealersManagementTab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnShowTerminals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddSubdealer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteSubdealer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit)).EndInit();
            this.adminPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blockButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unblockButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountTransferButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendReportsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commitRewardsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resetComissionButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            this.mainContainer.Panel1.ResumeLayout(false);
            this.mainContainer.Panel2.ResumeLayout(false);
            this.mainContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.commonPanel.ResumeLayout(false);
            this.commonPanel.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.gateDetailesGroup.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        
        private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer sideBarContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup goFilterButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnShowAccounts;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnShowTerminals;
        private XPTable.Models.ColumnModel dataColumnModel;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.TextColumn terminalsCount;
        private XPTable.Models.TextColumn accountsCount;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAddSubdealer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnDeleteSubdealer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEdit;
        private XPTable.Models.TextColumn numberColumn;
        private XPTable.Models.TextColumn moneyColumn;
        private XPTable.Models.TextColumn minMoneyColumn;
        private XPTable.Models.ButtonColumn openColumn;
        private System.Windows.Forms.Panel fillPanel;
        private XPTable.Models.TextColumn rewardColumn;
        private XPTable.Models.TextColumn subcomColumn;
        private XPTable.Models.TextColumn amountColumn;
        private XPTable.Models.TextColumn gateProfileColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton sendReportsButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton accountTransferButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton commitRewardsButton;
        private XPTable.Models.TextColumn idColumn;
        private XPTable.Models.CheckBoxColumn useOverdraftColumn;
        private XPTable.Models.TextColumn overdraftPercentColumn;
        private XPTable.Models.TextColumn overdraftMinAmountColumn;
        private XPTable.Models.TextColumn totalOverdraftAmountColumn;
        private System.Windows.Forms.FlowLayoutPanel adminPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton blockButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton unblockButton;
        private XPTable.Models.ImageColumn blockColumn;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private XPTable.Models.ImageColumn noMoneyColumn;
        private System.Windows.Forms.ImageList imagesProvider;
        private XPTable.Models.TextColumn totalComissionColumn;
        private XPTable.Models.TextColumn totalRewardColumn;
        private System.Windows.Forms.Panel tablePanel;
        private System.Windows.Forms.SplitContainer mainContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button splitterButton;
        private System.Windows.Forms.FlowLayoutPanel commonPanel;
        private System.Windows.Forms.GroupBox gateDetailesGroup;
        private System.Windows.Forms.Panel gateProfilePanel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel detailsPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel totalDataPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton resetComissionButton;
    }
}
