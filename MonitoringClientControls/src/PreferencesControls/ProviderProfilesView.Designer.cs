namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{
    partial class ProviderProfilesView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProviderProfilesView));
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.searchPanel = new System.Windows.Forms.TableLayoutPanel();
            this.searchIcon = new System.Windows.Forms.PictureBox();
            this.filterInput = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.toolsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.addExtraProcessingButton = new System.Windows.Forms.Button();
            this.extraProcessingInput = new MVP.Views.ComboBoxView();
            this.label4 = new System.Windows.Forms.Label();
            this.mainProcessingInput = new MVP.Views.ComboBoxView();
            this.label1 = new System.Windows.Forms.Label();
            this.doMainProcessingButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.comissionInput = new MVP.Views.ComboBoxView();
            this.setComissionButton = new System.Windows.Forms.Button();
            this.operatorsTable = new XPDataTable.XPDataTable();
            this.operatorsColumnModel = new XPTable.Models.ColumnModel();
            this.enableColumn = new XPTable.Models.CheckBoxColumn();
            this.idColumn = new XPTable.Models.TextColumn();
            this.nameColumn = new XPTable.Models.TextColumn();
            this.comissionColumn = new XPTable.Models.ComboBoxColumn();
            this.processingColumn = new XPTable.Models.ComboBoxColumn();
            this.onlineCheckColumn = new XPTable.Models.CheckBoxColumn();
            this.fakeColumn = new XPTable.Models.TextColumn();
            this.cabinetComissionColumn = new XPTable.Models.ComboBoxColumn();
            this.mainPanel.SuspendLayout();
            this.searchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchIcon)).BeginInit();
            this.toolsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operatorsTable)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 1;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.Controls.Add(this.searchPanel, 0, 0);
            this.mainPanel.Controls.Add(this.toolsPanel, 0, 2);
            this.mainPanel.Controls.Add(this.operatorsTable, 0, 1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 3;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.Size = new System.Drawing.Size(429, 484);
            this.mainPanel.TabIndex = 0;
            // 
            // searchPanel
            // 
            this.searchPanel.ColumnCount = 3;
            this.searchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.searchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.searchPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.searchPanel.Controls.Add(this.searchIcon, 0, 0);
            this.searchPanel.Controls.Add(this.filterInput, 2, 0);
            this.searchPanel.Controls.Add(this.label5, 1, 0);
            this.searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchPanel.Location = new System.Drawing.Point(0, 0);
            this.searchPanel.Margin = new System.Windows.Forms.Padding(0);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.RowCount = 1;
            this.searchPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.searchPanel.Size = new System.Drawing.Size(429, 20);
            this.searchPanel.TabIndex = 32;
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
            this.filterInput.Size = new System.Drawing.Size(368, 20);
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
            // toolsPanel
            // 
            this.toolsPanel.AutoSize = true;
            this.toolsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.toolsPanel.ColumnCount = 3;
            this.toolsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.toolsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.toolsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.toolsPanel.Controls.Add(this.addExtraProcessingButton, 2, 1);
            this.toolsPanel.Controls.Add(this.extraProcessingInput, 1, 1);
            this.toolsPanel.Controls.Add(this.label4, 0, 1);
            this.toolsPanel.Controls.Add(this.mainProcessingInput, 1, 0);
            this.toolsPanel.Controls.Add(this.label1, 0, 0);
            this.toolsPanel.Controls.Add(this.doMainProcessingButton, 2, 0);
            this.toolsPanel.Controls.Add(this.label6, 0, 2);
            this.toolsPanel.Controls.Add(this.comissionInput, 1, 2);
            this.toolsPanel.Controls.Add(this.setComissionButton, 2, 2);
            this.toolsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolsPanel.Location = new System.Drawing.Point(3, 398);
            this.toolsPanel.Name = "toolsPanel";
            this.toolsPanel.RowCount = 4;
            this.toolsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.toolsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.toolsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.toolsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.toolsPanel.Size = new System.Drawing.Size(423, 83);
            this.toolsPanel.TabIndex = 39;
            // 
            // addExtraProcessingButton
            // 
            this.addExtraProcessingButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addExtraProcessingButton.Location = new System.Drawing.Point(252, 29);
            this.addExtraProcessingButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.addExtraProcessingButton.Name = "addExtraProcessingButton";
            this.addExtraProcessingButton.Size = new System.Drawing.Size(171, 24);
            this.addExtraProcessingButton.TabIndex = 5;
            this.addExtraProcessingButton.Text = "добавить новых провайдеров";
            this.addExtraProcessingButton.UseVisualStyleBackColor = true;
            this.addExtraProcessingButton.Click += new System.EventHandler(this.addExtraProcessingButton_Click);
            // 
            // extraProcessingInput
            // 
            this.extraProcessingInput.BackColor = System.Drawing.Color.White;
            this.extraProcessingInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extraProcessingInput.Location = new System.Drawing.Point(170, 31);
            this.extraProcessingInput.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.extraProcessingInput.Name = "extraProcessingInput";
            this.extraProcessingInput.Size = new System.Drawing.Size(79, 25);
            this.extraProcessingInput.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(164, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "Дополнительный процессинг";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mainProcessingInput
            // 
            this.mainProcessingInput.BackColor = System.Drawing.Color.White;
            this.mainProcessingInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainProcessingInput.Location = new System.Drawing.Point(170, 3);
            this.mainProcessingInput.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.mainProcessingInput.Name = "mainProcessingInput";
            this.mainProcessingInput.Size = new System.Drawing.Size(79, 26);
            this.mainProcessingInput.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(164, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Основной процессинг";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // doMainProcessingButton
            // 
            this.doMainProcessingButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doMainProcessingButton.Location = new System.Drawing.Point(252, 0);
            this.doMainProcessingButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.doMainProcessingButton.Name = "doMainProcessingButton";
            this.doMainProcessingButton.Size = new System.Drawing.Size(171, 26);
            this.doMainProcessingButton.TabIndex = 2;
            this.doMainProcessingButton.Text = "включить всех провайдеров";
            this.doMainProcessingButton.UseVisualStyleBackColor = true;
            this.doMainProcessingButton.Click += new System.EventHandler(this.doMainProcessingButton_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(164, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Комиссия";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comissionInput
            // 
            this.comissionInput.BackColor = System.Drawing.Color.White;
            this.comissionInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comissionInput.Location = new System.Drawing.Point(170, 58);
            this.comissionInput.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.comissionInput.Name = "comissionInput";
            this.comissionInput.Size = new System.Drawing.Size(79, 25);
            this.comissionInput.TabIndex = 7;
            // 
            // setComissionButton
            // 
            this.setComissionButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setComissionButton.Location = new System.Drawing.Point(252, 56);
            this.setComissionButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.setComissionButton.Name = "setComissionButton";
            this.setComissionButton.Size = new System.Drawing.Size(171, 24);
            this.setComissionButton.TabIndex = 8;
            this.setComissionButton.Text = "установить на всех";
            this.setComissionButton.UseVisualStyleBackColor = true;
            this.setComissionButton.Click += new System.EventHandler(this.setComissionButton_Click);
            // 
            // operatorsTable
            // 
            this.operatorsTable.ColumnModel = this.operatorsColumnModel;
            this.operatorsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operatorsTable.EnableToolTips = true;
            this.operatorsTable.ExtraRowHeight = 4;
            this.operatorsTable.FullRowSelect = true;
            this.operatorsTable.GridLines = XPTable.Models.GridLines.Both;
            this.operatorsTable.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.operatorsTable.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.operatorsTable.Location = new System.Drawing.Point(0, 20);
            this.operatorsTable.Margin = new System.Windows.Forms.Padding(0);
            this.operatorsTable.MultiSelect = true;
            this.operatorsTable.Name = "operatorsTable";
            this.operatorsTable.Size = new System.Drawing.Size(429, 375);
            this.operatorsTable.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.operatorsTable.TabIndex = 2;
            this.operatorsTable.Text = "dataTable";
            this.operatorsTable.ToolTipAutomaticDelay = 100;
            this.operatorsTable.ToolTipAutoPopDelay = 100;
            this.operatorsTable.ToolTipInitialDelay = 100;
            this.operatorsTable.EditingStopped += new XPTable.Events.CellEditEventHandler(this.operatorsTable_EditingStopped);
            this.operatorsTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.operatorsTable_KeyPress);
            this.operatorsTable.CellGotFocus += new XPTable.Events.CellFocusEventHandler(this.operatorsTable_CellGotFocus);
            this.operatorsTable.HeaderClick += new XPTable.Events.HeaderMouseEventHandler(this.operatorsTable_HeaderClick);
            this.operatorsTable.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.operatorsTable_CellCheckChanged);
            this.operatorsTable.HeaderDoubleClick += new XPTable.Events.HeaderMouseEventHandler(this.operatorsTable_HeaderDoubleClick);
            this.operatorsTable.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.operatorsTable_SelectionChanged);
            this.operatorsTable.BeginEditing += new XPTable.Events.CellEditEventHandler(this.operatorsTable_BeginEditing);
            // 
            // operatorsColumnModel
            // 
            this.operatorsColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.enableColumn,
            this.idColumn,
            this.nameColumn,
            this.comissionColumn,
            this.cabinetComissionColumn,
            this.processingColumn,
            this.onlineCheckColumn,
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
            this.idColumn.Text = "Код";
            this.idColumn.Width = 40;
            // 
            // nameColumn
            // 
            this.nameColumn.Editable = false;
            this.nameColumn.Text = "Провайдер";
            // 
            // comissionColumn
            // 
            this.comissionColumn.Text = "Комиссия";
            // 
            // processingColumn
            // 
            this.processingColumn.Text = "Процессинг";
            // 
            // onlineCheckColumn
            // 
            this.onlineCheckColumn.Text = "Проверка онлайн";
            this.onlineCheckColumn.Width = 50;
            // 
            // fakeColumn
            // 
            this.fakeColumn.Width = 30;
            // 
            // cabinetComissionColumn
            // 
            this.cabinetComissionColumn.Text = "Кабинет комиссия";
            // 
            // ProviderProfilesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = "ProviderProfilesView";
            this.Size = new System.Drawing.Size(429, 484);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchIcon)).EndInit();
            this.toolsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.operatorsTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainPanel;
        private XPTable.Models.ColumnModel operatorsColumnModel;
        private XPTable.Models.CheckBoxColumn enableColumn;
        private XPTable.Models.TextColumn idColumn;
        private XPTable.Models.TextColumn nameColumn;
        private XPTable.Models.ComboBoxColumn comissionColumn;
        private XPTable.Models.ComboBoxColumn processingColumn;
        private XPTable.Models.TextColumn fakeColumn;
        private XPTable.Models.CheckBoxColumn onlineCheckColumn;
        private System.Windows.Forms.TableLayoutPanel searchPanel;
        private System.Windows.Forms.PictureBox searchIcon;
        private System.Windows.Forms.TextBox filterInput;
        private System.Windows.Forms.Label label5;
        private XPDataTable.XPDataTable operatorsTable;
        private System.Windows.Forms.TableLayoutPanel toolsPanel;
        private System.Windows.Forms.Button addExtraProcessingButton;
        private MVP.Views.ComboBoxView extraProcessingInput;
        private System.Windows.Forms.Label label4;
        private MVP.Views.ComboBoxView mainProcessingInput;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button doMainProcessingButton;
        private System.Windows.Forms.Label label6;
        private MVP.Views.ComboBoxView comissionInput;
        private System.Windows.Forms.Button setComissionButton;
        private XPTable.Models.ComboBoxColumn cabinetComissionColumn;

    }
}
