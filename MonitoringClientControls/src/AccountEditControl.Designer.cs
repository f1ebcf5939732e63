namespace Normeno.PriroNia.MonitoringClientControls
{
	partial class AccountEditControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountEditControl));
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.phoneTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.strongkeysInput = new System.Windows.Forms.CheckBox();
            this.groupsListBox = new System.Windows.Forms.ComboBox();
            this.comboSubdealers = new System.Windows.Forms.ComboBox();
            this.lblSubdealerId = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.loginLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.loginTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.filtersPanel = new System.Windows.Forms.Panel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.okButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.extraConfigPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.permissionsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.chkViewTerminals = new System.Windows.Forms.CheckBox();
            this.chkViewPayments = new System.Windows.Forms.CheckBox();
            this.chkViewIncassations = new System.Windows.Forms.CheckBox();
            this.chkViewReports = new System.Windows.Forms.CheckBox();
            this.chkPerformCommands = new System.Windows.Forms.CheckBox();
            this.chkAddTerminal = new System.Windows.Forms.CheckBox();
            this.chkChangeTerminalParameters = new System.Windows.Forms.CheckBox();
            this.chkDeleteTerminal = new System.Windows.Forms.CheckBox();
            this.chkCancelPayments = new System.Windows.Forms.CheckBox();
            this.chkViewAllTerminals = new System.Windows.Forms.CheckBox();
            this.chkViewAllProfiles = new System.Windows.Forms.CheckBox();
            this.chkViewAccounts = new System.Windows.Forms.CheckBox();
            this.chkManageAccounts = new System.Windows.Forms.CheckBox();
            this.chkViewPreprocessing = new System.Windows.Forms.CheckBox();
            this.chkViewSubdealers = new System.Windows.Forms.CheckBox();
            this.chkManageSubdealers = new System.Windows.Forms.CheckBox();
            this.chkManageGateProfiles = new System.Windows.Forms.CheckBox();
            this.chkPaymentExecution = new System.Windows.Forms.CheckBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubdealerId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            this.extraConfigPanel.SuspendLayout();
            this.permissionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.tableLayoutPanel);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(936, 623);
            this.bottomMostPanel.TabIndex = 1;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 398F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 502F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel.Controls.Add(this.panel, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.extraConfigPanel, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 543F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(936, 623);
            this.tableLayoutPanel.TabIndex = 6;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.richTextBox1);
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Controls.Add(this.pictureBox);
            this.panel.Controls.Add(this.okButton);
            this.panel.Controls.Add(this.cancelButton);
            this.panel.Location = new System.Drawing.Point(15, 29);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(392, 537);
            this.panel.TabIndex = 0;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(19, 347);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(358, 187);
            this.richTextBox1.TabIndex = 26;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            this.richTextBox1.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.phoneTextBox, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel4, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.emailTextBox, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel5, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel3, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.strongkeysInput, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.groupsListBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboSubdealers, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSubdealerId, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nameLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.nameTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.loginLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.loginTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.passwordLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.passwordTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.filtersPanel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel2, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(56, 11);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(321, 299);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.phoneTextBox.Location = new System.Drawing.Point(164, 194);
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Size = new System.Drawing.Size(153, 20);
            this.phoneTextBox.TabIndex = 35;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.AutoSize = true;
            this.kryptonLabel4.Location = new System.Drawing.Point(0, 189);
            this.kryptonLabel4.Margin = new System.Windows.Forms.Padding(0, 0, 28, 3);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(95, 27);
            this.kryptonLabel4.TabIndex = 34;
            this.kryptonLabel4.TabStop = false;
            this.kryptonLabel4.Values.Text = "Телефон";
            // 
            // emailTextBox
            // 
            this.emailTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.emailTextBox.Location = new System.Drawing.Point(164, 164);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(153, 20);
            this.emailTextBox.TabIndex = 32;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.AutoSize = true;
            this.kryptonLabel5.Location = new System.Drawing.Point(0, 219);
            this.kryptonLabel5.Margin = new System.Windows.Forms.Padding(0, 0, 28, 3);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(133, 48);
            this.kryptonLabel5.TabIndex = 31;
            this.kryptonLabel5.TabStop = false;
            this.kryptonLabel5.Values.Text = "Способ \r\nоповещения:";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.AutoSize = true;
            this.kryptonLabel3.Location = new System.Drawing.Point(0, 159);
            this.kryptonLabel3.Margin = new System.Windows.Forms.Padding(0, 0, 28, 3);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(67, 27);
            this.kryptonLabel3.TabIndex = 29;
            this.kryptonLabel3.TabStop = false;
            this.kryptonLabel3.Values.Text = "Почта";
            // 
            // strongkeysInput
            // 
            this.strongkeysInput.AutoSize = true;
            this.strongkeysInput.Location = new System.Drawing.Point(164, 273);
            this.strongkeysInput.Name = "strongkeysInput";
            this.strongkeysInput.Size = new System.Drawing.Size(141, 17);
            this.strongkeysInput.TabIndex = 28;
            this.strongkeysInput.Text = "привязка ключей к ПК";
            this.strongkeysInput.UseVisualStyleBackColor = true;
            // 
            // groupsListBox
            // 
            this.groupsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupsListBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupsListBox.FormattingEnabled = true;
            this.groupsListBox.Location = new System.Drawing.Point(164, 132);
            this.groupsListBox.Name = "groupsListBox";
            this.groupsListBox.Size = new System.Drawing.Size(154, 21);
            this.groupsListBox.TabIndex = 24;
            this.groupsListBox.SelectedValueChanged += new System.EventHandler(this.groupsListBox_SelectedValueChanged);
            // 
            // comboSubdealers
            // 
            this.comboSubdealers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboSubdealers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboSubdealers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboSubdealers.FormattingEnabled = true;
            this.comboSubdealers.Location = new System.Drawing.Point(164, 3);
            this.comboSubdealers.Name = "comboSubdealers";
            this.comboSubdealers.Size = new System.Drawing.Size(154, 21);
            this.comboSubdealers.TabIndex = 0;
            this.comboSubdealers.SelectedIndexChanged += new System.EventHandler(this.comboSubdealers_SelectedIndexChanged);
            // 
            // lblSubdealerId
            // 
            this.lblSubdealerId.AutoSize = true;
            this.lblSubdealerId.Location = new System.Drawing.Point(3, 0);
            this.lblSubdealerId.Margin = new System.Windows.Forms.Padding(3, 0, 11, 3);
            this.lblSubdealerId.Name = "lblSubdealerId";
            this.lblSubdealerId.Size = new System.Drawing.Size(70, 27);
            this.lblSubdealerId.TabIndex = 21;
            this.lblSubdealerId.TabStop = false;
            this.lblSubdealerId.Values.Text = "Агент:";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(3, 33);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(57, 27);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.TabStop = false;
            this.nameLabel.Values.Text = "Имя:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameTextBox.Location = new System.Drawing.Point(164, 33);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(154, 20);
            this.nameTextBox.TabIndex = 1;
            this.nameTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // loginLabel
            // 
            this.loginLabel.AutoSize = true;
            this.loginLabel.Location = new System.Drawing.Point(3, 66);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(73, 27);
            this.loginLabel.TabIndex = 2;
            this.loginLabel.TabStop = false;
            this.loginLabel.Values.Text = "Логин:";
            // 
            // loginTextBox
            // 
            this.loginTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loginTextBox.Location = new System.Drawing.Point(164, 66);
            this.loginTextBox.Name = "loginTextBox";
            this.loginTextBox.Size = new System.Drawing.Size(154, 20);
            this.loginTextBox.TabIndex = 2;
            this.loginTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(3, 99);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(88, 27);
            this.passwordLabel.TabIndex = 3;
            this.passwordLabel.TabStop = false;
            this.passwordLabel.Values.Text = "Пароль:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passwordTextBox.Location = new System.Drawing.Point(164, 99);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(154, 20);
            this.passwordTextBox.TabIndex = 3;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // filtersPanel
            // 
            this.filtersPanel.Location = new System.Drawing.Point(164, 222);
            this.filtersPanel.Name = "filtersPanel";
            this.filtersPanel.Size = new System.Drawing.Size(153, 43);
            this.filtersPanel.TabIndex = 33;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.AutoSize = true;
            this.kryptonLabel2.Location = new System.Drawing.Point(0, 129);
            this.kryptonLabel2.Margin = new System.Windows.Forms.Padding(0, 0, 28, 3);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(84, 27);
            this.kryptonLabel2.TabIndex = 23;
            this.kryptonLabel2.TabStop = false;
            this.kryptonLabel2.Values.Text = "Группа:";
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.SubdealerEdit;
            this.pictureBox.Location = new System.Drawing.Point(3, 11);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(50, 52);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(187, 316);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 25);
            this.okButton.TabIndex = 16;
            this.okButton.Values.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(283, 316);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 25);
            this.cancelButton.TabIndex = 17;
            this.cancelButton.Values.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // extraConfigPanel
            // 
            this.extraConfigPanel.Controls.Add(this.permissionsPanel);
            this.extraConfigPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extraConfigPanel.Location = new System.Drawing.Point(413, 29);
            this.extraConfigPanel.Name = "extraConfigPanel";
            this.extraConfigPanel.Size = new System.Drawing.Size(496, 537);
            this.extraConfigPanel.TabIndex = 1;
            // 
            // permissionsPanel
            // 
            this.permissionsPanel.Controls.Add(this.chkViewTerminals);
            this.permissionsPanel.Controls.Add(this.chkViewPayments);
            this.permissionsPanel.Controls.Add(this.chkViewIncassations);
            this.permissionsPanel.Controls.Add(this.chkViewReports);
            this.permissionsPanel.Controls.Add(this.chkPerformCommands);
            this.permissionsPanel.Controls.Add(this.chkAddTerminal);
            this.permissionsPanel.Controls.Add(this.chkChangeTerminalParameters);
            this.permissionsPanel.Controls.Add(this.chkDeleteTerminal);
            this.permissionsPanel.Controls.Add(this.chkCancelPayments);
            this.permissionsPanel.Controls.Add(this.chkViewAllTerminals);
            this.permissionsPanel.Controls.Add(this.chkViewAllProfiles);
            this.permissionsPanel.Controls.Add(this.chkViewAccounts);
            this.permissionsPanel.Controls.Add(this.chkManageAccounts);
            this.permissionsPanel.Controls.Add(this.chkViewPreprocessing);
            this.permissionsPanel.Controls.Add(this.chkViewSubdealers);
            this.permissionsPanel.Controls.Add(this.chkManageSubdealers);
            this.permissionsPanel.Controls.Add(this.chkManageGateProfiles);
            this.permissionsPanel.Controls.Add(this.chkPaymentExecution);
            this.permissionsPanel.Controls.Add(this.kryptonLabel1);
            this.permissionsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.permissionsPanel.Location = new System.Drawing.Point(3, 3);
            this.permissionsPanel.Name = "permissionsPanel";
            this.permissionsPanel.Size = new System.Drawing.Size(299, 531);
            this.permissionsPanel.TabIndex = 0;
            // 
            // chkViewTerminals
            // 
            this.chkViewTerminals.AutoSize = true;
            this.chkViewTerminals.Location = new System.Drawing.Point(3, 3);
            this.chkViewTerminals.Name = "chkViewTerminals";
            this.chkViewTerminals.Size = new System.Drawing.Size(118, 17);
            this.chkViewTerminals.TabIndex = 4;
            this.chkViewTerminals.Text = "Мониторинг точек";
            this.chkViewTerminals.UseVisualStyleBackColor = true;
            this.chkViewTerminals.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkViewPayments
            // 
            this.chkViewPayments.AutoSize = true;
            this.chkViewPayments.Location = new System.Drawing.Point(3, 26);
            this.chkViewPayments.Name = "chkViewPayments";
            this.chkViewPayments.Size = new System.Drawing.Size(129, 17);
            this.chkViewPayments.TabIndex = 5;
            this.chkViewPayments.Text = "Просмотр платежей";
            this.chkViewPayments.UseVisualStyleBackColor = true;
            this.chkViewPayments.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkViewIncassations
            // 
            this.chkViewIncassations.AutoSize = true;
            this.chkViewIncassations.Location = new System.Drawing.Point(3, 49);
            this.chkViewIncassations.Name = "chkViewIncassations";
            this.chkViewIncassations.Size = new System.Drawing.Size(140, 17);
            this.chkViewIncassations.TabIndex = 6;
            this.chkViewIncassations.Text = "Просмотр инкассаций";
            this.chkViewIncassations.UseVisualStyleBackColor = true;
            this.chkViewIncassations.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkViewReports
            // 
            this.chkViewReports.AutoSize = true;
            this.chkViewReports.Location = new System.Drawing.Point(3, 72);
            this.chkViewReports.Name = "chkViewReports";
            this.chkViewReports.Size = new System.Drawing.Size(119, 17);
            this.chkViewReports.TabIndex = 25;
            this.chkViewReports.Text = "Просмотр отчетов";
            this.chkViewReports.UseVisualStyleBackColor = true;
            this.chkViewReports.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkPerformCommands
            // 
            this.chkPerformCommands.AutoSize = true;
            this.chkPerformCommands.Location = new System.Drawing.Point(3, 95);
            this.chkPerformCommands.Name = "chkPerformCommands";
            this.chkPerformCommands.Size = new System.Drawing.Size(133, 17);
            this.chkPerformCommands.TabIndex = 7;
            this.chkPerformCommands.Text = "Управление точками";
            this.chkPerformCommands.UseVisualStyleBackColor = true;
            this.chkPerformCommands.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkAddTerminal
            // 
            this.chkAddTerminal.AutoSize = true;
            this.chkAddTerminal.Location = new System.Drawing.Point(3, 118);
            this.chkAddTerminal.Name = "chkAddTerminal";
            this.chkAddTerminal.Size = new System.Drawing.Size(120, 17);
            this.chkAddTerminal.TabIndex = 8;
            this.chkAddTerminal.Text = "Добавление точек";
            this.chkAddTerminal.UseVisualStyleBackColor = true;
            this.chkAddTerminal.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkChangeTerminalParameters
            // 
            this.chkChangeTerminalParameters.AutoSize = true;
            this.chkChangeTerminalParameters.Location = new System.Drawing.Point(3, 141);
            this.chkChangeTerminalParameters.Name = "chkChangeTerminalParameters";
            this.chkChangeTerminalParameters.Size = new System.Drawing.Size(179, 17);
            this.chkChangeTerminalParameters.TabIndex = 9;
            this.chkChangeTerminalParameters.Text = "Изменение параметров точек";
            this.chkChangeTerminalParameters.UseVisualStyleBackColor = true;
            this.chkChangeTerminalParameters.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkDeleteTerminal
            // 
            this.chkDeleteTerminal.AutoSize = true;
            this.chkDeleteTerminal.Location = new System.Drawing.Point(3, 164);
            this.chkDeleteTerminal.Name = "chkDeleteTerminal";
            this.chkDeleteTerminal.Size = new System.Drawing.Size(107, 17);
            this.chkDeleteTerminal.TabIndex = 10;
            this.chkDeleteTerminal.Text = "Удаление точек";
            this.chkDeleteTerminal.UseVisualStyleBackColor = true;
            this.chkDeleteTerminal.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkCancelPayments
            // 
            this.chkCancelPayments.AutoSize = true;
            this.chkCancelPayments.Location = new System.Drawing.Point(3, 187);
            this.chkCancelPayments.Name = "chkCancelPayments";
            this.chkCancelPayments.Size = new System.Drawing.Size(194, 17);
            this.chkCancelPayments.TabIndex = 11;
            this.chkCancelPayments.Text = "Отмена/перепроводка платежей";
            this.chkCancelPayments.UseVisualStyleBackColor = true;
            this.chkCancelPayments.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkViewAllTerminals
            // 
            this.chkViewAllTerminals.AutoSize = true;
            this.chkViewAllTerminals.Location = new System.Drawing.Point(3, 210);
            this.chkViewAllTerminals.Name = "chkViewAllTerminals";
            this.chkViewAllTerminals.Size = new System.Drawing.Size(146, 17);
            this.chkViewAllTerminals.TabIndex = 12;
            this.chkViewAllTerminals.Text = "Доступ ко всем точкам";
            this.chkViewAllTerminals.UseVisualStyleBackColor = true;
            this.chkViewAllTerminals.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkViewAllProfiles
            // 
            this.chkViewAllProfiles.AutoSize = true;
            this.chkViewAllProfiles.Location = new System.Drawing.Point(3, 233);
            this.chkViewAllProfiles.Name = "chkViewAllProfiles";
            this.chkViewAllProfiles.Size = new System.Drawing.Size(162, 17);
            this.chkViewAllProfiles.TabIndex = 13;
            this.chkViewAllProfiles.Text = "Доступ ко всем профилям";
            this.chkViewAllProfiles.UseVisualStyleBackColor = true;
            this.chkViewAllProfiles.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkViewAccounts
            // 
            this.chkViewAccounts.AutoSize = true;
            this.chkViewAccounts.Location = new System.Drawing.Point(3, 256);
            this.chkViewAccounts.Name = "chkViewAccounts";
            this.chkViewAccounts.Size = new System.Drawing.Size(157, 17);
            this.chkViewAccounts.TabIndex = 27;
            this.chkViewAccounts.Text = "Просмотр пользователей";
            this.chkViewAccounts.UseVisualStyleBackColor = true;
            // 
            // chkManageAccounts
            // 
            this.chkManageAccounts.AutoSize = true;
            this.chkManageAccounts.Location = new System.Drawing.Point(3, 279);
            this.chkManageAccounts.Name = "chkManageAccounts";
            this.chkManageAccounts.Size = new System.Drawing.Size(176, 17);
            this.chkManageAccounts.TabIndex = 14;
            this.chkManageAccounts.Text = "Управление пользователями";
            this.chkManageAccounts.UseVisualStyleBackColor = true;
            this.chkManageAccounts.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkViewPreprocessing
            // 
            this.chkViewPreprocessing.AutoSize = true;
            this.chkViewPreprocessing.Location = new System.Drawing.Point(3, 302);
            this.chkViewPreprocessing.Name = "chkViewPreprocessing";
            this.chkViewPreprocessing.Size = new System.Drawing.Size(166, 17);
            this.chkViewPreprocessing.TabIndex = 15;
            this.chkViewPreprocessing.Text = "Доступ к пред-процессингу";
            this.chkViewPreprocessing.UseVisualStyleBackColor = true;
            this.chkViewPreprocessing.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkViewSubdealers
            // 
            this.chkViewSubdealers.AutoSize = true;
            this.chkViewSubdealers.Location = new System.Drawing.Point(3, 325);
            this.chkViewSubdealers.Name = "chkViewSubdealers";
            this.chkViewSubdealers.Size = new System.Drawing.Size(120, 17);
            this.chkViewSubdealers.TabIndex = 26;
            this.chkViewSubdealers.Text = "Просмотр агентов";
            this.chkViewSubdealers.UseVisualStyleBackColor = true;
            // 
            // chkManageSubdealers
            // 
            this.chkManageSubdealers.AutoSize = true;
            this.chkManageSubdealers.Location = new System.Drawing.Point(3, 348);
            this.chkManageSubdealers.Name = "chkManageSubdealers";
            this.chkManageSubdealers.Size = new System.Drawing.Size(139, 17);
            this.chkManageSubdealers.TabIndex = 16;
            this.chkManageSubdealers.Text = "Управление агентами";
            this.chkManageSubdealers.UseVisualStyleBackColor = true;
            this.chkManageSubdealers.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkManageGateProfiles
            // 
            this.chkManageGateProfiles.AutoSize = true;
            this.chkManageGateProfiles.Location = new System.Drawing.Point(3, 371);
            this.chkManageGateProfiles.Name = "chkManageGateProfiles";
            this.chkManageGateProfiles.Size = new System.Drawing.Size(139, 17);
            this.chkManageGateProfiles.TabIndex = 17;
            this.chkManageGateProfiles.Text = "Управление шлюзами";
            this.chkManageGateProfiles.UseVisualStyleBackColor = true;
            this.chkManageGateProfiles.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkPaymentExecution
            // 
            this.chkPaymentExecution.AutoSize = true;
            this.chkPaymentExecution.Location = new System.Drawing.Point(3, 394);
            this.chkPaymentExecution.Name = "chkPaymentExecution";
            this.chkPaymentExecution.Size = new System.Drawing.Size(193, 17);
            this.chkPaymentExecution.TabIndex = 18;
            this.chkPaymentExecution.Text = "Прием платежей на компьютере";
            this.chkPaymentExecution.UseVisualStyleBackColor = true;
            this.chkPaymentExecution.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.AutoSize = true;
            this.kryptonLabel1.Location = new System.Drawing.Point(3, 417);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(75, 27);
            this.kryptonLabel1.TabIndex = 11;
            this.kryptonLabel1.TabStop = false;
            this.kryptonLabel1.Values.Text = "Права:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(15, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(392, 26);
            this.label1.TabIndex = 2;
            this.label1.Text = "Введите данные пользователя";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AccountEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "AccountEditControl";
            this.Size = new System.Drawing.Size(936, 623);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSubdealerId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            this.extraConfigPanel.ResumeLayout(false);
            this.permissionsPanel.ResumeLayout(false);
            this.permissionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private ComponentFactory.Krypton.Toolkit.KryptonPanel bottomMostPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Panel panel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.TextBox loginTextBox;
		private System.Windows.Forms.TextBox passwordTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel passwordLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel loginLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel nameLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSubdealerId;
		private System.Windows.Forms.CheckBox chkViewTerminals;
		private System.Windows.Forms.CheckBox chkViewPayments;
		private System.Windows.Forms.CheckBox chkAddTerminal;
		private System.Windows.Forms.CheckBox chkCancelPayments;
		private System.Windows.Forms.CheckBox chkDeleteTerminal;
		private System.Windows.Forms.CheckBox chkPerformCommands;
		private System.Windows.Forms.CheckBox chkViewIncassations;
		private System.Windows.Forms.CheckBox chkViewAllTerminals;
		private System.Windows.Forms.CheckBox chkManageAccounts;
		private System.Windows.Forms.CheckBox chkManageSubdealers;
		private System.Windows.Forms.ComboBox comboSubdealers;
		private System.Windows.Forms.CheckBox chkViewPreprocessing;
		private System.Windows.Forms.CheckBox chkViewAllProfiles;
		public System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.CheckBox chkManageGateProfiles;
        private System.Windows.Forms.CheckBox chkPaymentExecution;
        private System.Windows.Forms.FlowLayoutPanel extraConfigPanel;
        private System.Windows.Forms.CheckBox chkViewReports;
        private System.Windows.Forms.FlowLayoutPanel permissionsPanel;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.CheckBox strongkeysInput;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.ComboBox groupsListBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
		private System.Windows.Forms.TextBox emailTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
		private System.Windows.Forms.Panel filtersPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
		private System.Windows.Forms.TextBox phoneTextBox;
		private System.Windows.Forms.CheckBox chkChangeTerminalParameters;
		private System.Windows.Forms.CheckBox chkViewSubdealers;
		private System.Windows.Forms.CheckBox chkViewAccounts;
	}
}
