namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
    partial class TextDataSourceExportFormatView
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
			this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.separatorInput = new MVP.Views.TextInputView();
			this.encodingPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.label5 = new System.Windows.Forms.Label();
			this.encodingInput = new MVP.Views.ComboBoxView();
			this.nameFieldsEditPanel = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
			this.button2 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.nameFieldsView = new MVP.Views.EditableListView();
			this.useHeaderInput = new System.Windows.Forms.CheckBox();
			this.headerEditPanel = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
			this.label6 = new System.Windows.Forms.Label();
			this.headerSeparatorInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
			this.button3 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.headerFieldsView = new MVP.Views.EditableListView();
			this.fieldsEditPanel = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.fieldsView = new MVP.Views.EditableListView();
			this.buildTestReportButton = new System.Windows.Forms.Button();
			this.useFooterInput = new System.Windows.Forms.CheckBox();
			this.footerEditPanel = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.footerSeparatorInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
			this.button4 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.footerFieldsView = new MVP.Views.EditableListView();
			this.mainPanel.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.encodingPanel.SuspendLayout();
			this.nameFieldsEditPanel.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.flowLayoutPanel5.SuspendLayout();
			this.headerEditPanel.SuspendLayout();
			this.flowLayoutPanel6.SuspendLayout();
			this.flowLayoutPanel8.SuspendLayout();
			this.flowLayoutPanel7.SuspendLayout();
			this.fieldsEditPanel.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.footerEditPanel.SuspendLayout();
			this.flowLayoutPanel9.SuspendLayout();
			this.flowLayoutPanel10.SuspendLayout();
			this.flowLayoutPanel11.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.AutoScroll = true;
			this.mainPanel.Controls.Add(this.flowLayoutPanel1);
			this.mainPanel.Controls.Add(this.encodingPanel);
			this.mainPanel.Controls.Add(this.nameFieldsEditPanel);
			this.mainPanel.Controls.Add(this.useHeaderInput);
			this.mainPanel.Controls.Add(this.headerEditPanel);
			this.mainPanel.Controls.Add(this.useFooterInput);
			this.mainPanel.Controls.Add(this.footerEditPanel);
			this.mainPanel.Controls.Add(this.fieldsEditPanel);
			this.mainPanel.Controls.Add(this.buildTestReportButton);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(445, 485);
			this.mainPanel.TabIndex = 0;
			this.mainPanel.WrapContents = false;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label1);
			this.flowLayoutPanel1.Controls.Add(this.separatorInput);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(422, 20);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(155, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Разделитель полей";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// separatorInput
			// 
			this.separatorInput.BackColor = System.Drawing.Color.Transparent;
			this.separatorInput.IsPassword = false;
			this.separatorInput.IsRequired = false;
			this.separatorInput.Location = new System.Drawing.Point(161, 0);
			this.separatorInput.Margin = new System.Windows.Forms.Padding(0);
			this.separatorInput.Name = "separatorInput";
			this.separatorInput.Size = new System.Drawing.Size(199, 20);
			this.separatorInput.TabIndex = 1;
			// 
			// encodingPanel
			// 
			this.encodingPanel.Controls.Add(this.label5);
			this.encodingPanel.Controls.Add(this.encodingInput);
			this.encodingPanel.Location = new System.Drawing.Point(3, 29);
			this.encodingPanel.Name = "encodingPanel";
			this.encodingPanel.Size = new System.Drawing.Size(422, 24);
			this.encodingPanel.TabIndex = 5;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(3, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(155, 20);
			this.label5.TabIndex = 0;
			this.label5.Text = "Кодировка";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// encodingInput
			// 
			this.encodingInput.BackColor = System.Drawing.Color.White;
			this.encodingInput.Location = new System.Drawing.Point(161, 0);
			this.encodingInput.Margin = new System.Windows.Forms.Padding(0);
			this.encodingInput.Name = "encodingInput";
			this.encodingInput.Size = new System.Drawing.Size(182, 21);
			this.encodingInput.TabIndex = 1;
			// 
			// nameFieldsEditPanel
			// 
			this.nameFieldsEditPanel.Controls.Add(this.flowLayoutPanel4);
			this.nameFieldsEditPanel.Location = new System.Drawing.Point(3, 59);
			this.nameFieldsEditPanel.Name = "nameFieldsEditPanel";
			this.nameFieldsEditPanel.Size = new System.Drawing.Size(422, 147);
			this.nameFieldsEditPanel.TabIndex = 3;
			this.nameFieldsEditPanel.TabStop = false;
			this.nameFieldsEditPanel.Text = "Настройка имени файла";
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel5);
			this.flowLayoutPanel4.Controls.Add(this.nameFieldsView);
			this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 16);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(416, 128);
			this.flowLayoutPanel4.TabIndex = 0;
			// 
			// flowLayoutPanel5
			// 
			this.flowLayoutPanel5.Controls.Add(this.button2);
			this.flowLayoutPanel5.Controls.Add(this.label4);
			this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 0);
			this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			this.flowLayoutPanel5.Size = new System.Drawing.Size(408, 23);
			this.flowLayoutPanel5.TabIndex = 1;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(0, 0);
			this.button2.Margin = new System.Windows.Forms.Padding(0);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(23, 23);
			this.button2.TabIndex = 1;
			this.button2.Text = "+";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(26, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(311, 20);
			this.label4.TabIndex = 0;
			this.label4.Text = "Добавьте поле";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nameFieldsView
			// 
			this.nameFieldsView.BackColor = System.Drawing.Color.White;
			this.nameFieldsView.DetailedWindowTitle = Translator.Get("Настройки поля");
			this.nameFieldsView.ItemTitle = "Поле";
			this.nameFieldsView.Location = new System.Drawing.Point(3, 29);
			this.nameFieldsView.Name = "nameFieldsView";
			this.nameFieldsView.Size = new System.Drawing.Size(408, 90);
			this.nameFieldsView.TabIndex = 0;
			// 
			// useHeaderInput
			// 
			this.useHeaderInput.AutoSize = true;
			this.useHeaderInput.Location = new System.Drawing.Point(6, 212);
			this.useHeaderInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 0);
			this.useHeaderInput.Name = "useHeaderInput";
			this.useHeaderInput.Size = new System.Drawing.Size(204, 17);
			this.useHeaderInput.TabIndex = 6;
			this.useHeaderInput.Text = "Формировать шапку внутри файла";
			this.useHeaderInput.UseVisualStyleBackColor = true;
			this.useHeaderInput.CheckedChanged += new System.EventHandler(this.useHeaderInput_CheckedChanged);
			// 
			// headerEditPanel
			// 
			this.headerEditPanel.Controls.Add(this.flowLayoutPanel6);
			this.headerEditPanel.Location = new System.Drawing.Point(3, 232);
			this.headerEditPanel.Name = "headerEditPanel";
			this.headerEditPanel.Size = new System.Drawing.Size(422, 161);
			this.headerEditPanel.TabIndex = 7;
			this.headerEditPanel.TabStop = false;
			this.headerEditPanel.Text = "Настройка шапки файла";
			this.headerEditPanel.Visible = false;
			// 
			// flowLayoutPanel6
			// 
			this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel8);
			this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel7);
			this.flowLayoutPanel6.Controls.Add(this.headerFieldsView);
			this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel6.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 16);
			this.flowLayoutPanel6.Name = "flowLayoutPanel6";
			this.flowLayoutPanel6.Size = new System.Drawing.Size(416, 142);
			this.flowLayoutPanel6.TabIndex = 0;
			// 
			// flowLayoutPanel8
			// 
			this.flowLayoutPanel8.Controls.Add(this.label6);
			this.flowLayoutPanel8.Controls.Add(this.headerSeparatorInput);
			this.flowLayoutPanel8.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel8.Name = "flowLayoutPanel8";
			this.flowLayoutPanel8.Size = new System.Drawing.Size(408, 20);
			this.flowLayoutPanel8.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(3, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(183, 20);
			this.label6.TabIndex = 0;
			this.label6.Text = "Разделитель полей заголовка";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// headerSeparatorInput
			// 
			this.headerSeparatorInput.BackColor = System.Drawing.Color.Transparent;
			this.headerSeparatorInput.IsPassword = false;
			this.headerSeparatorInput.IsRequired = false;
			this.headerSeparatorInput.Location = new System.Drawing.Point(189, 0);
			this.headerSeparatorInput.Margin = new System.Windows.Forms.Padding(0);
			this.headerSeparatorInput.Name = "headerSeparatorInput";
			this.headerSeparatorInput.Size = new System.Drawing.Size(199, 20);
			this.headerSeparatorInput.TabIndex = 1;
			// 
			// flowLayoutPanel7
			// 
			this.flowLayoutPanel7.Controls.Add(this.button3);
			this.flowLayoutPanel7.Controls.Add(this.label2);
			this.flowLayoutPanel7.Location = new System.Drawing.Point(3, 26);
			this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
			this.flowLayoutPanel7.Name = "flowLayoutPanel7";
			this.flowLayoutPanel7.Size = new System.Drawing.Size(408, 23);
			this.flowLayoutPanel7.TabIndex = 1;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(0, 0);
			this.button3.Margin = new System.Windows.Forms.Padding(0);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(23, 23);
			this.button3.TabIndex = 1;
			this.button3.Text = "+";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(26, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(311, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Добавьте поле";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// headerFieldsView
			// 
			this.headerFieldsView.BackColor = System.Drawing.Color.White;
			this.headerFieldsView.DetailedWindowTitle = Translator.Get("Настройки поля");
			this.headerFieldsView.ItemTitle = "Поле";
			this.headerFieldsView.Location = new System.Drawing.Point(3, 55);
			this.headerFieldsView.Name = "headerFieldsView";
			this.headerFieldsView.Size = new System.Drawing.Size(408, 79);
			this.headerFieldsView.TabIndex = 0;
			// 
			// fieldsEditPanel
			// 
			this.fieldsEditPanel.Controls.Add(this.flowLayoutPanel3);
			this.fieldsEditPanel.Location = new System.Drawing.Point(3, 586);
			this.fieldsEditPanel.Name = "fieldsEditPanel";
			this.fieldsEditPanel.Size = new System.Drawing.Size(422, 202);
			this.fieldsEditPanel.TabIndex = 2;
			this.fieldsEditPanel.TabStop = false;
			this.fieldsEditPanel.Text = "Настройка формата полей в файле";
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel2);
			this.flowLayoutPanel3.Controls.Add(this.fieldsView);
			this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 16);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(416, 183);
			this.flowLayoutPanel3.TabIndex = 0;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.button1);
			this.flowLayoutPanel2.Controls.Add(this.label3);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 0);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(408, 23);
			this.flowLayoutPanel2.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Margin = new System.Windows.Forms.Padding(0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(23, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "+";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(26, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(311, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "Добавьте поле";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fieldsView
			// 
			this.fieldsView.BackColor = System.Drawing.Color.White;
			this.fieldsView.DetailedWindowTitle = Translator.Get("Настройки поля");
			this.fieldsView.ItemTitle = "Поле";
			this.fieldsView.Location = new System.Drawing.Point(3, 29);
			this.fieldsView.Name = "fieldsView";
			this.fieldsView.Size = new System.Drawing.Size(408, 142);
			this.fieldsView.TabIndex = 0;
			// 
			// buildTestReportButton
			// 
			this.buildTestReportButton.Location = new System.Drawing.Point(3, 794);
			this.buildTestReportButton.Name = "buildTestReportButton";
			this.buildTestReportButton.Size = new System.Drawing.Size(182, 23);
			this.buildTestReportButton.TabIndex = 4;
			this.buildTestReportButton.Text = "Создать пробный отчет";
			this.buildTestReportButton.UseVisualStyleBackColor = true;
			this.buildTestReportButton.Click += new System.EventHandler(this.buildTestReportButton_Click);
			// 
			// useFooterInput
			// 
			this.useFooterInput.AutoSize = true;
			this.useFooterInput.Location = new System.Drawing.Point(6, 399);
			this.useFooterInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 0);
			this.useFooterInput.Name = "useFooterInput";
			this.useFooterInput.Size = new System.Drawing.Size(250, 17);
			this.useFooterInput.TabIndex = 8;
			this.useFooterInput.Text = "Формировать строку \"Итого\" внутри файла";
			this.useFooterInput.UseVisualStyleBackColor = true;
			this.useFooterInput.CheckedChanged += new System.EventHandler(this.useFooterInput_CheckedChanged);
			// 
			// footerEditPanel
			// 
			this.footerEditPanel.Controls.Add(this.flowLayoutPanel9);
			this.footerEditPanel.Location = new System.Drawing.Point(3, 419);
			this.footerEditPanel.Name = "footerEditPanel";
			this.footerEditPanel.Size = new System.Drawing.Size(422, 161);
			this.footerEditPanel.TabIndex = 8;
			this.footerEditPanel.TabStop = false;
			this.footerEditPanel.Text = "Настройка \"Итого\" файла";
			this.footerEditPanel.Visible = false;
			// 
			// flowLayoutPanel9
			// 
			this.flowLayoutPanel9.Controls.Add(this.flowLayoutPanel10);
			this.flowLayoutPanel9.Controls.Add(this.flowLayoutPanel11);
			this.flowLayoutPanel9.Controls.Add(this.footerFieldsView);
			this.flowLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel9.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel9.Location = new System.Drawing.Point(3, 16);
			this.flowLayoutPanel9.Name = "flowLayoutPanel9";
			this.flowLayoutPanel9.Size = new System.Drawing.Size(416, 142);
			this.flowLayoutPanel9.TabIndex = 0;
			// 
			// flowLayoutPanel10
			// 
			this.flowLayoutPanel10.Controls.Add(this.label7);
			this.flowLayoutPanel10.Controls.Add(this.footerSeparatorInput);
			this.flowLayoutPanel10.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel10.Name = "flowLayoutPanel10";
			this.flowLayoutPanel10.Size = new System.Drawing.Size(408, 20);
			this.flowLayoutPanel10.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(3, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(183, 20);
			this.label7.TabIndex = 0;
			this.label7.Text = "Разделитель полей заголовка";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// footerSeparatorInput
			// 
			this.footerSeparatorInput.BackColor = System.Drawing.Color.Transparent;
			this.footerSeparatorInput.IsPassword = false;
			this.footerSeparatorInput.IsRequired = false;
			this.footerSeparatorInput.Location = new System.Drawing.Point(189, 0);
			this.footerSeparatorInput.Margin = new System.Windows.Forms.Padding(0);
			this.footerSeparatorInput.Name = "footerSeparatorInput";
			this.footerSeparatorInput.Size = new System.Drawing.Size(199, 20);
			this.footerSeparatorInput.TabIndex = 1;
			// 
			// flowLayoutPanel11
			// 
			this.flowLayoutPanel11.Controls.Add(this.button4);
			this.flowLayoutPanel11.Controls.Add(this.label8);
			this.flowLayoutPanel11.Location = new System.Drawing.Point(3, 26);
			this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
			this.flowLayoutPanel11.Name = "flowLayoutPanel11";
			this.flowLayoutPanel11.Size = new System.Drawing.Size(408, 23);
			this.flowLayoutPanel11.TabIndex = 1;
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(0, 0);
			this.button4.Margin = new System.Windows.Forms.Padding(0);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(23, 23);
			this.button4.TabIndex = 1;
			this.button4.Text = "+";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(26, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(311, 20);
			this.label8.TabIndex = 0;
			this.label8.Text = "Добавьте поле";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// footerFieldsView
			// 
			this.footerFieldsView.BackColor = System.Drawing.Color.White;
			this.footerFieldsView.DetailedWindowTitle = Translator.Get("Настройки поля");
			this.footerFieldsView.ItemTitle = "Поле";
			this.footerFieldsView.Location = new System.Drawing.Point(3, 55);
			this.footerFieldsView.Name = "footerFieldsView";
			this.footerFieldsView.Size = new System.Drawing.Size(408, 79);
			this.footerFieldsView.TabIndex = 0;
			// 
			// TextDataSourceExportFormatView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "TextDataSourceExportFormatView";
			this.Size = new System.Drawing.Size(445, 485);
			this.mainPanel.ResumeLayout(false);
			this.mainPanel.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.encodingPanel.ResumeLayout(false);
			this.nameFieldsEditPanel.ResumeLayout(false);
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel5.ResumeLayout(false);
			this.headerEditPanel.ResumeLayout(false);
			this.flowLayoutPanel6.ResumeLayout(false);
			this.flowLayoutPanel8.ResumeLayout(false);
			this.flowLayoutPanel7.ResumeLayout(false);
			this.fieldsEditPanel.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.footerEditPanel.ResumeLayout(false);
			this.flowLayoutPanel9.ResumeLayout(false);
			this.flowLayoutPanel10.ResumeLayout(false);
			this.flowLayoutPanel11.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel mainPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private MVP.Views.TextInputView separatorInput;
        private System.Windows.Forms.GroupBox fieldsEditPanel;
        private MVP.Views.EditableListView fieldsView;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox nameFieldsEditPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label4;
        private MVP.Views.EditableListView nameFieldsView;
		private System.Windows.Forms.Button buildTestReportButton;
		private System.Windows.Forms.FlowLayoutPanel encodingPanel;
		private System.Windows.Forms.Label label5;
		private MVP.Views.ComboBoxView encodingInput;
		private System.Windows.Forms.CheckBox useHeaderInput;
		private System.Windows.Forms.GroupBox headerEditPanel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label2;
		private MVP.Views.EditableListView headerFieldsView;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
		private System.Windows.Forms.Label label6;
		private MVP.Views.TextInputView headerSeparatorInput;
		private System.Windows.Forms.CheckBox useFooterInput;
		private System.Windows.Forms.GroupBox footerEditPanel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
		private System.Windows.Forms.Label label7;
		private MVP.Views.TextInputView footerSeparatorInput;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label8;
		private MVP.Views.EditableListView footerFieldsView;
    }
}
