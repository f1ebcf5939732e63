namespace Normeno.PriroNia.MonitoringClientControls
{
	partial class AdProfilePreferencesView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private PreferencesControl preferencesControl;
        private XPTable.Models.ColumnModel adsColumnModel;
        private XPTable.Models.CheckBoxColumn enableColumn;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.TextColumn tagColumn;
        private XPTable.Models.TextColumn realValueColumn;
        private XPTable.Models.TextColumn commentColumn;
        private XPTable.Models.TextColumn defaultValueColumn;
        private XPTable.Models.TextColumn keyColumn;
        private XPTable.Models.TextColumn serverUrlColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton sendInterfaceButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pointsPanel;
        private System.Windows.Forms.TextBox filterInput;
        private XPDataTable.XPDataTable dataTableView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox searchIcon;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label5;
        private XPTable.Models.TextColumn idColumn;
        private XPTable.Models.ComboBoxColumn adTypeColumn;
        private XPTable.Models.TextColumn fakeColumn;
        private XPTable.Models.NumberColumn durationColumn;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdProfilePreferencesView));
            this.preferencesControl = new Normeno.PriroNia.MonitoringClientControls.PreferencesControl();
            this.sendInterfaceButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pointsPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.searchIcon = new System.Windows.Forms.PictureBox();
            this.filterInput = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dataTableView = new XPDataTable.XPDataTable();
            this.adsColumnModel = new XPTable.Models.ColumnModel();
            this.enableColumn = new XPTable.Models.CheckBoxColumn();
            this.idColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.adTypeColumn = new XPTable.Models.ComboBoxColumn();
            this.durationColumn = new XPTable.Models.NumberColumn();
            this.fakeColumn = new XPTable.Models.TextColumn();
            this.keyColumn = new XPTable.Models.TextColumn();
            this.serverUrlColumn = new XPTable.Models.TextColumn();
            this.tagColumn = new XPTable.Models.TextColumn();
            this.commentColumn = new XPTable.Models.TextColumn();
            this.realValueColumn = new XPTable.Models.TextColumn();
            this.defaultValueColumn = new XPTable.Models.TextColumn();
            this.preferencesControl.ActionButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.ActionsHeaderGroup)).BeginInit();
            this.preferencesControl.ActionsHeaderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CopyProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CreateProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.DeleteProfileButton)).BeginInit();
            this.preferencesControl.FillPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.FilterHeaderGroup)).BeginInit();
            this.preferencesControl.ProfileDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.SaveProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendInterfaceButton)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableView)).BeginInit();
            this.SuspendLayout();
            // 
            // preferencesControl.ActionButtonsPanel
            // 
            this.preferencesControl.ActionButtonsPanel.BackColor = System.Drawing.Color.Transparent;
            this.preferencesControl.ActionButtonsPanel.Controls.Add(this.sendInterfaceButton);
            this.preferencesControl.ActionButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.ActionButtonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.preferencesControl.ActionButtonsPanel.Location = new System.Drawing.Point(1, 28);
            this.preferencesControl.ActionButtonsPanel.Name = "ActionButtonsPanel";
            this.preferencesControl.ActionButtonsPanel.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.preferencesControl.ActionButtonsPanel.Size = new System.Drawing.Size(186, 176);
            this.preferencesControl.ActionButtonsPanel.TabIndex = 16;
            // 
            // preferencesControl.ActionsHeaderGroup
            // 
            this.preferencesControl.ActionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.preferencesControl.ActionsHeaderGroup.HeaderVisibleSecondary = false;
            this.preferencesControl.ActionsHeaderGroup.Location = new System.Drawing.Point(0, 217);
            this.preferencesControl.ActionsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.preferencesControl.ActionsHeaderGroup.Name = "ActionsHeaderGroup";
            this.preferencesControl.ActionsHeaderGroup.Size = new System.Drawing.Size(188, 205);
            this.preferencesControl.ActionsHeaderGroup.TabIndex = 19;
            this.preferencesControl.ActionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.preferencesControl.ActionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // preferencesControl.CopyProfileButton
            // 
            this.preferencesControl.CopyProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesControl.CopyProfileButton.Location = new System.Drawing.Point(13, 13);
            this.preferencesControl.CopyProfileButton.Name = "CopyProfileButton";
            this.preferencesControl.CopyProfileButton.Size = new System.Drawing.Size(156, 25);
            this.preferencesControl.CopyProfileButton.TabIndex = 20;
            this.preferencesControl.CopyProfileButton.Values.Text = "Сделать копию Шаблона";
            // 
            // preferencesControl.CreateProfileButton
            // 
            this.preferencesControl.CreateProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesControl.CreateProfileButton.Location = new System.Drawing.Point(13, 75);
            this.preferencesControl.CreateProfileButton.Name = "CreateProfileButton";
            this.preferencesControl.CreateProfileButton.Size = new System.Drawing.Size(156, 25);
            this.preferencesControl.CreateProfileButton.TabIndex = 17;
            this.preferencesControl.CreateProfileButton.Values.Text = "Создать новый профиль";
            this.preferencesControl.CreateProfileButton.Visible = false;
            // 
            // preferencesControl.DeleteProfileButton
            // 
            this.preferencesControl.DeleteProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesControl.DeleteProfileButton.Location = new System.Drawing.Point(13, 44);
            this.preferencesControl.DeleteProfileButton.Name = "DeleteProfileButton";
            this.preferencesControl.DeleteProfileButton.Size = new System.Drawing.Size(156, 25);
            this.preferencesControl.DeleteProfileButton.TabIndex = 16;
            this.preferencesControl.DeleteProfileButton.Values.Text = "Удалить Шаблон";
            // 
            // preferencesControl
            // 
            this.preferencesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // preferencesControl.FillPanel
            // 
            this.preferencesControl.FillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.FillPanel.Location = new System.Drawing.Point(0, 0);
            this.preferencesControl.FillPanel.Name = "FillPanel";
            this.preferencesControl.FillPanel.Size = new System.Drawing.Size(188, 783);
            this.preferencesControl.FillPanel.TabIndex = 1;
            // 
            // preferencesControl.FilterHeaderGroup
            // 
            this.preferencesControl.FilterHeaderGroup.HeaderVisibleSecondary = false;
            this.preferencesControl.FilterHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.preferencesControl.FilterHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.preferencesControl.FilterHeaderGroup.Name = "FilterHeaderGroup";
            this.preferencesControl.FilterHeaderGroup.Size = new System.Drawing.Size(188, 217);
            this.preferencesControl.FilterHeaderGroup.TabIndex = 2;
            this.preferencesControl.FilterHeaderGroup.ValuesPrimary.Heading = "Выбор шаблона";
            this.preferencesControl.FilterHeaderGroup.ValuesPrimary.Image = null;
            this.preferencesControl.Location = new System.Drawing.Point(0, 0);
            this.preferencesControl.Name = "preferencesControl";
            // 
            // preferencesControl.ProfileDataPanel
            // 
            this.preferencesControl.ProfileDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.preferencesControl.ProfileDataPanel.Controls.Add(this.tableLayoutPanel1);
            this.preferencesControl.ProfileDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.ProfileDataPanel.Location = new System.Drawing.Point(13, 43);
            this.preferencesControl.ProfileDataPanel.Name = "ProfileDataPanel";
            this.preferencesControl.ProfileDataPanel.Size = new System.Drawing.Size(631, 737);
            this.preferencesControl.ProfileDataPanel.TabIndex = 46;
            this.preferencesControl.ProfileNameTextBox.Location = new System.Drawing.Point(65, 0);
            this.preferencesControl.ProfileNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.preferencesControl.ProfileNameTextBox.Name = "ProfileNameTextBox";
            this.preferencesControl.ProfileNameTextBox.Size = new System.Drawing.Size(122, 20);
            this.preferencesControl.ProfileNameTextBox.TabIndex = 1;
            // 
            // preferencesControl.SaveProfileButton
            // 
            this.preferencesControl.SaveProfileButton.Location = new System.Drawing.Point(13, 106);
            this.preferencesControl.SaveProfileButton.Name = "SaveProfileButton";
            this.preferencesControl.SaveProfileButton.Size = new System.Drawing.Size(156, 25);
            this.preferencesControl.SaveProfileButton.TabIndex = 15;
            this.preferencesControl.SaveProfileButton.Values.Text = "Сохранить Шаблон";
            this.preferencesControl.Size = new System.Drawing.Size(849, 783);
            this.preferencesControl.TabIndex = 0;
            this.preferencesControl.View = null;
            // 
            // sendInterfaceButton
            // 
            this.sendInterfaceButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sendInterfaceButton.Location = new System.Drawing.Point(13, 137);
            this.sendInterfaceButton.Name = "sendInterfaceButton";
            this.sendInterfaceButton.Size = new System.Drawing.Size(156, 27);
            this.sendInterfaceButton.TabIndex = 21;
            this.sendInterfaceButton.Values.Text = "Отправить на терминал";
            this.sendInterfaceButton.Click += new System.EventHandler(this.sendInterfaceButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pointsPanel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(629, 645);
            this.tableLayoutPanel1.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(23, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(288, 20);
            this.label2.TabIndex = 32;
            this.label2.Text = "Шаблоны рекламы";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(317, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(288, 20);
            this.label3.TabIndex = 33;
            this.label3.Text = "Точки:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pointsPanel
            // 
            this.pointsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointsPanel.Location = new System.Drawing.Point(317, 23);
            this.pointsPanel.Name = "pointsPanel";
            this.pointsPanel.Size = new System.Drawing.Size(288, 619);
            this.pointsPanel.TabIndex = 34;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dataTableView, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(23, 23);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(288, 619);
            this.tableLayoutPanel2.TabIndex = 37;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.searchIcon, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.filterInput, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(288, 20);
            this.tableLayoutPanel3.TabIndex = 32;
            // 
            // searchIcon
            // 
            this.searchIcon.Image = ((System.Drawing.Image)(resources.GetObject("searchIcon.Image")));
            this.searchIcon.Location = new System.Drawing.Point(0, 0);
            this.searchIcon.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.searchIcon.Name = "searchIcon";
            this.searchIcon.Size = new System.Drawing.Size(16, 16);
            this.searchIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.searchIcon.TabIndex = 31;
            this.searchIcon.TabStop = false;
            // 
            // filterInput
            // 
            this.filterInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterInput.Location = new System.Drawing.Point(61, 0);
            this.filterInput.Margin = new System.Windows.Forms.Padding(0);
            this.filterInput.Name = "filterInput";
            this.filterInput.Size = new System.Drawing.Size(227, 20);
            this.filterInput.TabIndex = 0;
            this.filterInput.TextChanged += new System.EventHandler(this.filterInput_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 2);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "Поиск";
            // 
            // dataTableView
            // 
            this.dataTableView.ColumnModel = this.adsColumnModel;
            this.dataTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTableView.EnableToolTips = true;
            this.dataTableView.ExtraRowHeight = 4;
            this.dataTableView.FullRowSelect = true;
            this.dataTableView.GridLines = XPTable.Models.GridLines.Both;
            this.dataTableView.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.dataTableView.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dataTableView.Location = new System.Drawing.Point(0, 20);
            this.dataTableView.Margin = new System.Windows.Forms.Padding(0);
            this.dataTableView.MultiSelect = true;
            this.dataTableView.Name = "dataTableView";
            this.dataTableView.Size = new System.Drawing.Size(288, 599);
            this.dataTableView.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.dataTableView.TabIndex = 2;
            this.dataTableView.Text = "dataTable";
            this.dataTableView.ToolTipAutomaticDelay = 100;
            this.dataTableView.ToolTipAutoPopDelay = 100;
            this.dataTableView.ToolTipInitialDelay = 100;
            this.dataTableView.BeginEditing += new XPTable.Events.CellEditEventHandler(this.operatorsTable_BeginEditing);
            this.dataTableView.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.operatorsTable_CellCheckChanged);
            this.dataTableView.EditingStopped += new XPTable.Events.CellEditEventHandler(this.operatorsTable_EditingStopped);
            this.dataTableView.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.operatorsTable_CellGotFocus);
            this.dataTableView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.operatorsTable_KeyPress);
            this.dataTableView.HeaderClick += new XPTable.Events.HeaderMouseEventHandler(this.operatorsTable_HeaderClick);
            this.dataTableView.HeaderDoubleClick += new XPTable.Events.HeaderMouseEventHandler(this.operatorsTable_HeaderDoubleClick);
            // 
            // adsColumnModel
            // 
            this.adsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.enableColumn,
            this.idColumn,
            this.nameColumn,
            this.adTypeColumn,
            this.durationColumn,
            this.fakeColumn});
            // 
            // enableColumn
            // 
            this.enableColumn.Resizable = false;
            this.enableColumn.Sortable = false;
            this.enableColumn.Text = "";
            this.enableColumn.Width = 20;
            // 
            // idColumn
            // 
            this.idColumn.Editable = false;
            this.idColumn.Resizable = false;
            this.idColumn.Text = "Код";
            this.idColumn.Width = 40;
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Text = "Реклама";
            // 
            // adTypeColumn
            // 
            this.adTypeColumn.Text = "Тип";
            this.adTypeColumn.Width = 175;
            // 
            // durationColumn
            // 
            this.durationColumn.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.durationColumn.Text = "Время (сек.)";
            // 
            // fakeColumn
            // 
            this.fakeColumn.Width = 30;
            // 
            // keyColumn
            // 
            this.keyColumn.Editable = false;
            this.keyColumn.Resizable = false;
            this.keyColumn.Sortable = false;
            this.keyColumn.Text = "№";
            this.keyColumn.Width = 40;
            // 
            // serverUrlColumn
            // 
            this.serverUrlColumn.Sortable = false;
            this.serverUrlColumn.Text = "Адрес сервера";
            // 
            // tagColumn
            // 
            this.tagColumn.Editable = false;
            this.tagColumn.Sortable = false;
            this.tagColumn.Text = "XML-тэг";
            this.tagColumn.Visible = false;
            // 
            // commentColumn
            // 
            this.commentColumn.Editable = false;
            this.commentColumn.Sortable = false;
            this.commentColumn.Text = "Описание";
            this.commentColumn.Width = 200;
            // 
            // realValueColumn
            // 
            this.realValueColumn.Sortable = false;
            this.realValueColumn.Text = "Значение";
            // 
            // defaultValueColumn
            // 
            this.defaultValueColumn.Editable = false;
            this.defaultValueColumn.Sortable = false;
            this.defaultValueColumn.Text = "По-умолчанию (пределы)";
            // 
            // AdProfilePreferencesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.preferencesControl);
            this.Name = "AdProfilePreferencesView";
            this.Size = new System.Drawing.Size(849, 783);
            this.Controls.SetChildIndex(this.preferencesControl, 0);
            this.preferencesControl.ActionButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.ActionsHeaderGroup)).EndInit();
            this.preferencesControl.ActionsHeaderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CopyProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CreateProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.DeleteProfileButton)).EndInit();
            this.preferencesControl.FillPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.FilterHeaderGroup)).EndInit();
            this.preferencesControl.ProfileDataPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.SaveProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendInterfaceButton)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableView)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
