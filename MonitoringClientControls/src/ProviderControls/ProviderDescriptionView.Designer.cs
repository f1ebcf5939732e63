using System;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
    partial class ProviderDescriptionView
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
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.submitButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.providerDataPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.providerNamePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.providerNameInput = new MVP.Views.TextInputView();
            this.providerImagePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.providerImageInput = new MVP.Views.TextInputView();
            this.providerLogoPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.providerLogoButton = new System.Windows.Forms.Button();
            this.providerLogoInput = new MVP.Views.TextInputView();
            this.sendButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupInput = new MVP.Views.ComboBoxView();
            this.addGroupButton = new System.Windows.Forms.Button();
            this.fieldsEditPanel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.addFieldButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.fieldsView = new MVP.Views.EditableListView();
            this.processingsPanel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.addProcessingButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.processingsView = new MVP.Views.EditableListView();
            this.minPaymentPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.minPaymentInput = new MVP.Views.TextInputView();
            this.maxPaymentPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.maxPaymentInput = new MVP.Views.TextInputView();
            this.comissionGroupPanel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.restrictComissionInput = new MVP.Views.BoolInputView();
            this.comissionPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.comissionPercentInput = new MVP.Views.TextInputView();
            this.submitPaymentsInput = new MVP.Views.BoolInputView();
            this.privateStateInput = new MVP.Views.BoolInputView();
            this.nameForChequePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.nameForChequeInput = new MVP.Views.TextInputView();
            this.chequeTemplatePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.chequeTemplateInput = new MVP.Views.TextInputView();
            this.paymentTargetPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.paymentTargetInput = new MVP.Views.TextInputView();
            this.orgPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.useOwnBankRequisitiesInput = new MVP.Views.BoolInputView();
            this.orgButton = new System.Windows.Forms.Button();
            this.extraSettingsButton = new System.Windows.Forms.Button();
            this.extraGroupBox = new System.Windows.Forms.GroupBox();
            this.extraFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.specialProviderInput = new MVP.Views.BoolInputView();
            this.usePhaseLogicInput = new MVP.Views.BoolInputView();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.phaseCountInput = new MVP.Views.TextInputView();
            this.postProcessingPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.postProcessingInput = new MVP.Views.ComboBoxView();
            this.mainPanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.submitButton)).BeginInit();
            this.providerDataPanel.SuspendLayout();
            this.providerNamePanel.SuspendLayout();
            this.providerImagePanel.SuspendLayout();
            this.providerLogoPanel.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.fieldsEditPanel.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.processingsPanel.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.minPaymentPanel.SuspendLayout();
            this.maxPaymentPanel.SuspendLayout();
            this.comissionGroupPanel.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.comissionPanel.SuspendLayout();
            this.nameForChequePanel.SuspendLayout();
            this.chequeTemplatePanel.SuspendLayout();
            this.paymentTargetPanel.SuspendLayout();
            this.orgPanel.SuspendLayout();
            this.extraGroupBox.SuspendLayout();
            this.extraFlowPanel.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.postProcessingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 3;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainPanel.Controls.Add(this.buttonsPanel, 1, 3);
            this.mainPanel.Controls.Add(this.providerDataPanel, 1, 1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 5;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.Size = new System.Drawing.Size(573, 549);
            this.mainPanel.TabIndex = 1;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.AutoSize = true;
            this.buttonsPanel.Controls.Add(this.cancelButton);
            this.buttonsPanel.Controls.Add(this.submitButton);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonsPanel.Location = new System.Drawing.Point(19, 498);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(534, 31);
            this.buttonsPanel.TabIndex = 5;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(441, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(90, 25);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Values.Text = "Отменить";
            // 
            // submitButton
            // 
            this.submitButton.Location = new System.Drawing.Point(345, 3);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new System.Drawing.Size(90, 25);
            this.submitButton.TabIndex = 3;
            this.submitButton.Values.Text = "Применить";
            this.submitButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // providerDataPanel
            // 
            this.providerDataPanel.AutoScroll = true;
            this.providerDataPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.providerDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.providerDataPanel.Controls.Add(this.providerNamePanel);
            this.providerDataPanel.Controls.Add(this.providerImagePanel);
            this.providerDataPanel.Controls.Add(this.providerLogoPanel);
            this.providerDataPanel.Controls.Add(this.flowLayoutPanel4);
            this.providerDataPanel.Controls.Add(this.fieldsEditPanel);
            this.providerDataPanel.Controls.Add(this.processingsPanel);
            this.providerDataPanel.Controls.Add(this.postProcessingPanel);
            this.providerDataPanel.Controls.Add(this.minPaymentPanel);
            this.providerDataPanel.Controls.Add(this.maxPaymentPanel);
            this.providerDataPanel.Controls.Add(this.comissionGroupPanel);
            this.providerDataPanel.Controls.Add(this.submitPaymentsInput);
            this.providerDataPanel.Controls.Add(this.privateStateInput);
            this.providerDataPanel.Controls.Add(this.nameForChequePanel);
            this.providerDataPanel.Controls.Add(this.chequeTemplatePanel);
            this.providerDataPanel.Controls.Add(this.paymentTargetPanel);
            this.providerDataPanel.Controls.Add(this.orgPanel);
            this.providerDataPanel.Controls.Add(this.extraSettingsButton);
            this.providerDataPanel.Controls.Add(this.extraGroupBox);
            this.providerDataPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.providerDataPanel.Location = new System.Drawing.Point(19, 19);
            this.providerDataPanel.Name = "providerDataPanel";
            this.providerDataPanel.Size = new System.Drawing.Size(534, 463);
            this.providerDataPanel.TabIndex = 6;
            this.providerDataPanel.WrapContents = false;
            // 
            // providerNamePanel
            // 
            this.providerNamePanel.Controls.Add(this.label3);
            this.providerNamePanel.Controls.Add(this.providerNameInput);
            this.providerNamePanel.Location = new System.Drawing.Point(3, 3);
            this.providerNamePanel.Name = "providerNamePanel";
            this.providerNamePanel.Size = new System.Drawing.Size(486, 20);
            this.providerNamePanel.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(185, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Название провайдера (для меню)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // providerNameInput
            // 
            this.providerNameInput.BackColor = System.Drawing.Color.White;
            this.providerNameInput.IsPassword = false;
            this.providerNameInput.IsRequired = true;
            this.providerNameInput.Location = new System.Drawing.Point(188, 0);
            this.providerNameInput.Margin = new System.Windows.Forms.Padding(0);
            this.providerNameInput.Name = "providerNameInput";
            this.providerNameInput.Size = new System.Drawing.Size(192, 20);
            this.providerNameInput.TabIndex = 1;
            // 
            // providerImagePanel
            // 
            this.providerImagePanel.Controls.Add(this.label19);
            this.providerImagePanel.Controls.Add(this.providerImageInput);
            this.providerImagePanel.Location = new System.Drawing.Point(3, 29);
            this.providerImagePanel.Name = "providerImagePanel";
            this.providerImagePanel.Size = new System.Drawing.Size(486, 24);
            this.providerImagePanel.TabIndex = 34;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(3, 0);
            this.label19.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(182, 20);
            this.label19.TabIndex = 6;
            this.label19.Text = "Логотоп провайдера";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // providerImageInput
            // 
            this.providerImageInput.BackColor = System.Drawing.Color.White;
            this.providerImageInput.IsPassword = false;
            this.providerImageInput.IsRequired = false;
            this.providerImageInput.Location = new System.Drawing.Point(188, 1);
            this.providerImageInput.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.providerImageInput.Name = "providerImageInput";
            this.providerImageInput.Size = new System.Drawing.Size(192, 20);
            this.providerImageInput.TabIndex = 3;
            // 
            // providerLogoPanel
            // 
            this.providerLogoPanel.Controls.Add(this.providerLogoButton);
            this.providerLogoPanel.Controls.Add(this.providerLogoInput);
            this.providerLogoPanel.Controls.Add(this.sendButton);
            this.providerLogoPanel.Location = new System.Drawing.Point(3, 59);
            this.providerLogoPanel.Name = "providerLogoPanel";
            this.providerLogoPanel.Size = new System.Drawing.Size(486, 24);
            this.providerLogoPanel.TabIndex = 3;
            this.providerLogoPanel.Visible = false;
            // 
            // providerLogoButton
            // 
            this.providerLogoButton.Location = new System.Drawing.Point(0, 0);
            this.providerLogoButton.Margin = new System.Windows.Forms.Padding(0);
            this.providerLogoButton.Name = "providerLogoButton";
            this.providerLogoButton.Size = new System.Drawing.Size(185, 23);
            this.providerLogoButton.TabIndex = 4;
            this.providerLogoButton.Text = "Логотип провайдера ...";
            this.providerLogoButton.UseVisualStyleBackColor = true;
            this.providerLogoButton.Click += new System.EventHandler(this.providerLogoButton_Click);
            // 
            // providerLogoInput
            // 
            this.providerLogoInput.BackColor = System.Drawing.Color.White;
            this.providerLogoInput.Enabled = false;
            this.providerLogoInput.IsPassword = false;
            this.providerLogoInput.IsRequired = false;
            this.providerLogoInput.Location = new System.Drawing.Point(188, 1);
            this.providerLogoInput.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.providerLogoInput.Name = "providerLogoInput";
            this.providerLogoInput.Size = new System.Drawing.Size(192, 20);
            this.providerLogoInput.TabIndex = 3;
            // 
            // sendButton
            // 
            this.sendButton.Location = new System.Drawing.Point(386, 0);
            this.sendButton.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(75, 23);
            this.sendButton.TabIndex = 5;
            this.sendButton.Text = "Отправить";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.label1);
            this.flowLayoutPanel4.Controls.Add(this.groupInput);
            this.flowLayoutPanel4.Controls.Add(this.addGroupButton);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 89);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(486, 24);
            this.flowLayoutPanel4.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Группа по умолчанию в меню";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupInput
            // 
            this.groupInput.BackColor = System.Drawing.Color.White;
            this.groupInput.Location = new System.Drawing.Point(188, 1);
            this.groupInput.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.groupInput.Name = "groupInput";
            this.groupInput.Size = new System.Drawing.Size(192, 21);
            this.groupInput.TabIndex = 1;
            // 
            // addGroupButton
            // 
            this.addGroupButton.Location = new System.Drawing.Point(386, 0);
            this.addGroupButton.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.addGroupButton.Name = "addGroupButton";
            this.addGroupButton.Size = new System.Drawing.Size(75, 23);
            this.addGroupButton.TabIndex = 2;
            this.addGroupButton.Text = "Выбрать";
            this.addGroupButton.UseVisualStyleBackColor = true;
            this.addGroupButton.Click += new System.EventHandler(this.addGroupButton_Click);
            // 
            // fieldsEditPanel
            // 
            this.fieldsEditPanel.Controls.Add(this.flowLayoutPanel2);
            this.fieldsEditPanel.Location = new System.Drawing.Point(3, 116);
            this.fieldsEditPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.fieldsEditPanel.Name = "fieldsEditPanel";
            this.fieldsEditPanel.Size = new System.Drawing.Size(492, 248);
            this.fieldsEditPanel.TabIndex = 5;
            this.fieldsEditPanel.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel2.Controls.Add(this.fieldsView);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 10);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(486, 231);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.addFieldButton);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(463, 23);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // addFieldButton
            // 
            this.addFieldButton.Location = new System.Drawing.Point(0, 0);
            this.addFieldButton.Margin = new System.Windows.Forms.Padding(0);
            this.addFieldButton.Name = "addFieldButton";
            this.addFieldButton.Size = new System.Drawing.Size(26, 22);
            this.addFieldButton.TabIndex = 1;
            this.addFieldButton.Text = "+";
            this.addFieldButton.UseVisualStyleBackColor = true;
            this.addFieldButton.Click += new System.EventHandler(this.addFieldButton_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(29, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(407, 22);
            this.label2.TabIndex = 0;
            this.label2.Text = "Редактор полей ввода";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fieldsView
            // 
            this.fieldsView.BackColor = System.Drawing.Color.White;
            this.fieldsView.DetailedWindowTitle = Translator.Get("Доп. настройка поля ввода");
            this.fieldsView.ItemTitle = "Поле";
            this.fieldsView.Location = new System.Drawing.Point(3, 32);
            this.fieldsView.Name = "fieldsView";
            this.fieldsView.Size = new System.Drawing.Size(480, 184);
            this.fieldsView.TabIndex = 2;
            // 
            // processingsPanel
            // 
            this.processingsPanel.Controls.Add(this.flowLayoutPanel3);
            this.processingsPanel.Location = new System.Drawing.Point(3, 367);
            this.processingsPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.processingsPanel.Name = "processingsPanel";
            this.processingsPanel.Size = new System.Drawing.Size(492, 248);
            this.processingsPanel.TabIndex = 6;
            this.processingsPanel.TabStop = false;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel3.Controls.Add(this.processingsView);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 10);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(486, 231);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.addProcessingButton);
            this.flowLayoutPanel5.Controls.Add(this.label4);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(463, 23);
            this.flowLayoutPanel5.TabIndex = 4;
            // 
            // addProcessingButton
            // 
            this.addProcessingButton.Location = new System.Drawing.Point(0, 0);
            this.addProcessingButton.Margin = new System.Windows.Forms.Padding(0);
            this.addProcessingButton.Name = "addProcessingButton";
            this.addProcessingButton.Size = new System.Drawing.Size(26, 22);
            this.addProcessingButton.TabIndex = 1;
            this.addProcessingButton.Text = "+";
            this.addProcessingButton.UseVisualStyleBackColor = true;
            this.addProcessingButton.Click += new System.EventHandler(this.addProcessingButton_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(29, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(407, 22);
            this.label4.TabIndex = 0;
            this.label4.Text = "Доступные процессинги";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // processingsView
            // 
            this.processingsView.BackColor = System.Drawing.Color.White;
            this.processingsView.DetailedWindowTitle = Translator.Get("Данные провайдера на процессинге");
            this.processingsView.ItemTitle = "";
            this.processingsView.Location = new System.Drawing.Point(3, 32);
            this.processingsView.Name = "processingsView";
            this.processingsView.Size = new System.Drawing.Size(480, 184);
            this.processingsView.TabIndex = 2;
            // 
            // minPaymentPanel
            // 
            this.minPaymentPanel.Controls.Add(this.label17);
            this.minPaymentPanel.Controls.Add(this.minPaymentInput);
            this.minPaymentPanel.Location = new System.Drawing.Point(3, 649);
            this.minPaymentPanel.Name = "minPaymentPanel";
            this.minPaymentPanel.Size = new System.Drawing.Size(486, 22);
            this.minPaymentPanel.TabIndex = 32;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(3, 0);
            this.label17.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(185, 20);
            this.label17.TabIndex = 0;
            this.label17.Text = "Минимальный платеж";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // minPaymentInput
            // 
            this.minPaymentInput.BackColor = System.Drawing.Color.Transparent;
            this.minPaymentInput.IsPassword = false;
            this.minPaymentInput.IsRequired = true;
            this.minPaymentInput.Location = new System.Drawing.Point(188, 0);
            this.minPaymentInput.Margin = new System.Windows.Forms.Padding(0);
            this.minPaymentInput.Name = "minPaymentInput";
            this.minPaymentInput.Size = new System.Drawing.Size(208, 20);
            this.minPaymentInput.TabIndex = 1;
            // 
            // maxPaymentPanel
            // 
            this.maxPaymentPanel.Controls.Add(this.label18);
            this.maxPaymentPanel.Controls.Add(this.maxPaymentInput);
            this.maxPaymentPanel.Location = new System.Drawing.Point(3, 677);
            this.maxPaymentPanel.Name = "maxPaymentPanel";
            this.maxPaymentPanel.Size = new System.Drawing.Size(486, 22);
            this.maxPaymentPanel.TabIndex = 33;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(3, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(185, 20);
            this.label18.TabIndex = 0;
            this.label18.Text = "Максимальный платеж";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maxPaymentInput
            // 
            this.maxPaymentInput.BackColor = System.Drawing.Color.Transparent;
            this.maxPaymentInput.IsPassword = false;
            this.maxPaymentInput.IsRequired = true;
            this.maxPaymentInput.Location = new System.Drawing.Point(188, 0);
            this.maxPaymentInput.Margin = new System.Windows.Forms.Padding(0);
            this.maxPaymentInput.Name = "maxPaymentInput";
            this.maxPaymentInput.Size = new System.Drawing.Size(208, 20);
            this.maxPaymentInput.TabIndex = 1;
            // 
            // comissionGroupPanel
            // 
            this.comissionGroupPanel.Controls.Add(this.flowLayoutPanel11);
            this.comissionGroupPanel.Location = new System.Drawing.Point(3, 702);
            this.comissionGroupPanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.comissionGroupPanel.Name = "comissionGroupPanel";
            this.comissionGroupPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.comissionGroupPanel.Size = new System.Drawing.Size(492, 67);
            this.comissionGroupPanel.TabIndex = 36;
            this.comissionGroupPanel.TabStop = false;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.Controls.Add(this.restrictComissionInput);
            this.flowLayoutPanel11.Controls.Add(this.comissionPanel);
            this.flowLayoutPanel11.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel11.Location = new System.Drawing.Point(3, 10);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(483, 52);
            this.flowLayoutPanel11.TabIndex = 0;
            // 
            // restrictComissionInput
            // 
            this.restrictComissionInput.BackColor = System.Drawing.Color.White;
            this.restrictComissionInput.Location = new System.Drawing.Point(3, 3);
            this.restrictComissionInput.Name = "restrictComissionInput";
            this.restrictComissionInput.Size = new System.Drawing.Size(243, 16);
            this.restrictComissionInput.TabIndex = 0;
            this.restrictComissionInput.Title = "Ограничения на комиссию";
            // 
            // comissionPanel
            // 
            this.comissionPanel.AutoSize = true;
            this.comissionPanel.Controls.Add(this.label15);
            this.comissionPanel.Controls.Add(this.comissionPercentInput);
            this.comissionPanel.Location = new System.Drawing.Point(3, 25);
            this.comissionPanel.Name = "comissionPanel";
            this.comissionPanel.Size = new System.Drawing.Size(390, 20);
            this.comissionPanel.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(3, 3);
            this.label15.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(179, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Максимальная комиссия (%)";
            // 
            // comissionPercentInput
            // 
            this.comissionPercentInput.BackColor = System.Drawing.Color.White;
            this.comissionPercentInput.IsPassword = false;
            this.comissionPercentInput.IsRequired = false;
            this.comissionPercentInput.Location = new System.Drawing.Point(185, 0);
            this.comissionPercentInput.Margin = new System.Windows.Forms.Padding(0);
            this.comissionPercentInput.Name = "comissionPercentInput";
            this.comissionPercentInput.Size = new System.Drawing.Size(205, 20);
            this.comissionPercentInput.TabIndex = 1;
            // 
            // submitPaymentsInput
            // 
            this.submitPaymentsInput.BackColor = System.Drawing.Color.White;
            this.submitPaymentsInput.Location = new System.Drawing.Point(3, 772);
            this.submitPaymentsInput.Name = "submitPaymentsInput";
            this.submitPaymentsInput.Size = new System.Drawing.Size(243, 16);
            this.submitPaymentsInput.TabIndex = 37;
            this.submitPaymentsInput.Title = "Требовать подтверждение платежей";
            // 
            // privateStateInput
            // 
            this.privateStateInput.BackColor = System.Drawing.Color.White;
            this.privateStateInput.Location = new System.Drawing.Point(3, 794);
            this.privateStateInput.Name = "privateStateInput";
            this.privateStateInput.Size = new System.Drawing.Size(243, 16);
            this.privateStateInput.TabIndex = 39;
            this.privateStateInput.Title = "Только для кабинета";
            // 
            // nameForChequePanel
            // 
            this.nameForChequePanel.Controls.Add(this.label5);
            this.nameForChequePanel.Controls.Add(this.nameForChequeInput);
            this.nameForChequePanel.Location = new System.Drawing.Point(3, 816);
            this.nameForChequePanel.Name = "nameForChequePanel";
            this.nameForChequePanel.Size = new System.Drawing.Size(486, 24);
            this.nameForChequePanel.TabIndex = 41;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(182, 20);
            this.label5.TabIndex = 6;
            this.label5.Text = "Имя для чека";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameForChequeInput
            // 
            this.nameForChequeInput.BackColor = System.Drawing.Color.White;
            this.nameForChequeInput.IsPassword = false;
            this.nameForChequeInput.IsRequired = false;
            this.nameForChequeInput.Location = new System.Drawing.Point(188, 1);
            this.nameForChequeInput.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.nameForChequeInput.Name = "nameForChequeInput";
            this.nameForChequeInput.Size = new System.Drawing.Size(208, 20);
            this.nameForChequeInput.TabIndex = 3;
            // 
            // chequeTemplatePanel
            // 
            this.chequeTemplatePanel.Controls.Add(this.label7);
            this.chequeTemplatePanel.Controls.Add(this.chequeTemplateInput);
            this.chequeTemplatePanel.Location = new System.Drawing.Point(3, 846);
            this.chequeTemplatePanel.Name = "chequeTemplatePanel";
            this.chequeTemplatePanel.Size = new System.Drawing.Size(486, 24);
            this.chequeTemplatePanel.TabIndex = 42;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(182, 20);
            this.label7.TabIndex = 6;
            this.label7.Text = "Шаблон чека";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chequeTemplateInput
            // 
            this.chequeTemplateInput.BackColor = System.Drawing.Color.White;
            this.chequeTemplateInput.IsPassword = false;
            this.chequeTemplateInput.IsRequired = false;
            this.chequeTemplateInput.Location = new System.Drawing.Point(188, 1);
            this.chequeTemplateInput.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.chequeTemplateInput.Name = "chequeTemplateInput";
            this.chequeTemplateInput.Size = new System.Drawing.Size(208, 20);
            this.chequeTemplateInput.TabIndex = 3;
            // 
            // paymentTargetPanel
            // 
            this.paymentTargetPanel.Controls.Add(this.label6);
            this.paymentTargetPanel.Controls.Add(this.paymentTargetInput);
            this.paymentTargetPanel.Location = new System.Drawing.Point(3, 876);
            this.paymentTargetPanel.Name = "paymentTargetPanel";
            this.paymentTargetPanel.Size = new System.Drawing.Size(486, 24);
            this.paymentTargetPanel.TabIndex = 42;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(182, 20);
            this.label6.TabIndex = 6;
            this.label6.Text = "Назначение платежа";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paymentTargetInput
            // 
            this.paymentTargetInput.BackColor = System.Drawing.Color.White;
            this.paymentTargetInput.IsPassword = false;
            this.paymentTargetInput.IsRequired = false;
            this.paymentTargetInput.Location = new System.Drawing.Point(188, 1);
            this.paymentTargetInput.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.paymentTargetInput.Name = "paymentTargetInput";
            this.paymentTargetInput.Size = new System.Drawing.Size(208, 20);
            this.paymentTargetInput.TabIndex = 3;
            // 
            // orgPanel
            // 
            this.orgPanel.Controls.Add(this.useOwnBankRequisitiesInput);
            this.orgPanel.Controls.Add(this.orgButton);
            this.orgPanel.Location = new System.Drawing.Point(0, 903);
            this.orgPanel.Margin = new System.Windows.Forms.Padding(0);
            this.orgPanel.Name = "orgPanel";
            this.orgPanel.Size = new System.Drawing.Size(495, 26);
            this.orgPanel.TabIndex = 40;
            // 
            // useOwnBankRequisitiesInput
            // 
            this.useOwnBankRequisitiesInput.BackColor = System.Drawing.Color.White;
            this.useOwnBankRequisitiesInput.Location = new System.Drawing.Point(3, 3);
            this.useOwnBankRequisitiesInput.Name = "useOwnBankRequisitiesInput";
            this.useOwnBankRequisitiesInput.Size = new System.Drawing.Size(396, 23);
            this.useOwnBankRequisitiesInput.TabIndex = 40;
            this.useOwnBankRequisitiesInput.Title = "Использовать собствен.реквизиты (иначе будут реквизиты процессинга)";
            // 
            // orgButton
            // 
            this.orgButton.Location = new System.Drawing.Point(402, 0);
            this.orgButton.Margin = new System.Windows.Forms.Padding(0);
            this.orgButton.Name = "orgButton";
            this.orgButton.Size = new System.Drawing.Size(43, 23);
            this.orgButton.TabIndex = 41;
            this.orgButton.Text = ">>";
            this.orgButton.UseVisualStyleBackColor = true;
            this.orgButton.Click += new System.EventHandler(this.orgButton_Click);
            // 
            // extraSettingsButton
            // 
            this.extraSettingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.extraSettingsButton.Location = new System.Drawing.Point(3, 932);
            this.extraSettingsButton.Name = "extraSettingsButton";
            this.extraSettingsButton.Size = new System.Drawing.Size(509, 23);
            this.extraSettingsButton.TabIndex = 30;
            this.extraSettingsButton.Text = "Дополнительные настройки";
            this.extraSettingsButton.UseVisualStyleBackColor = true;
            this.extraSettingsButton.Click += new System.EventHandler(this.extraSettingsButton_Click);
            // 
            // extraGroupBox
            // 
            this.extraGroupBox.Controls.Add(this.extraFlowPanel);
            this.extraGroupBox.Location = new System.Drawing.Point(3, 958);
            this.extraGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.extraGroupBox.Name = "extraGroupBox";
            this.extraGroupBox.Size = new System.Drawing.Size(509, 79);
            this.extraGroupBox.TabIndex = 29;
            this.extraGroupBox.TabStop = false;
            this.extraGroupBox.Visible = false;
            // 
            // extraFlowPanel
            // 
            this.extraFlowPanel.AutoSize = true;
            this.extraFlowPanel.Controls.Add(this.specialProviderInput);
            this.extraFlowPanel.Controls.Add(this.usePhaseLogicInput);
            this.extraFlowPanel.Controls.Add(this.flowLayoutPanel12);
            this.extraFlowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.extraFlowPanel.Location = new System.Drawing.Point(3, 9);
            this.extraFlowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.extraFlowPanel.Name = "extraFlowPanel";
            this.extraFlowPanel.Size = new System.Drawing.Size(498, 80);
            this.extraFlowPanel.TabIndex = 0;
            this.extraFlowPanel.WrapContents = false;
            // 
            // specialProviderInput
            // 
            this.specialProviderInput.BackColor = System.Drawing.Color.White;
            this.specialProviderInput.Location = new System.Drawing.Point(9, 3);
            this.specialProviderInput.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.specialProviderInput.Name = "specialProviderInput";
            this.specialProviderInput.Size = new System.Drawing.Size(243, 16);
            this.specialProviderInput.TabIndex = 38;
            this.specialProviderInput.Title = "Отправлять на все точки";
            // 
            // usePhaseLogicInput
            // 
            this.usePhaseLogicInput.BackColor = System.Drawing.Color.White;
            this.usePhaseLogicInput.Location = new System.Drawing.Point(9, 25);
            this.usePhaseLogicInput.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.usePhaseLogicInput.Name = "usePhaseLogicInput";
            this.usePhaseLogicInput.Size = new System.Drawing.Size(223, 16);
            this.usePhaseLogicInput.TabIndex = 23;
            this.usePhaseLogicInput.Title = "Использовать фазовый режим";
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.Controls.Add(this.label13);
            this.flowLayoutPanel12.Controls.Add(this.phaseCountInput);
            this.flowLayoutPanel12.Location = new System.Drawing.Point(3, 47);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(470, 30);
            this.flowLayoutPanel12.TabIndex = 26;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(185, 20);
            this.label13.TabIndex = 0;
            this.label13.Text = "Количество фаз";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // phaseCountInput
            // 
            this.phaseCountInput.BackColor = System.Drawing.Color.Transparent;
            this.phaseCountInput.IsPassword = false;
            this.phaseCountInput.IsRequired = false;
            this.phaseCountInput.Location = new System.Drawing.Point(191, 0);
            this.phaseCountInput.Margin = new System.Windows.Forms.Padding(0);
            this.phaseCountInput.Name = "phaseCountInput";
            this.phaseCountInput.Size = new System.Drawing.Size(269, 20);
            this.phaseCountInput.TabIndex = 1;
            // 
            // postProcessingPanel
            // 
            this.postProcessingPanel.Controls.Add(this.label8);
            this.postProcessingPanel.Controls.Add(this.postProcessingInput);
            this.postProcessingPanel.Location = new System.Drawing.Point(3, 621);
            this.postProcessingPanel.Name = "postProcessingPanel";
            this.postProcessingPanel.Size = new System.Drawing.Size(486, 22);
            this.postProcessingPanel.TabIndex = 43;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(185, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "Post-процессинг";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // postProcessingInput
            // 
            this.postProcessingInput.BackColor = System.Drawing.Color.White;
            this.postProcessingInput.Location = new System.Drawing.Point(188, 0);
            this.postProcessingInput.Margin = new System.Windows.Forms.Padding(0);
            this.postProcessingInput.Name = "postProcessingInput";
            this.postProcessingInput.Size = new System.Drawing.Size(192, 21);
            this.postProcessingInput.TabIndex = 1;
            // 
            // ProviderDescriptionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Name = "ProviderDescriptionView";
            this.Size = new System.Drawing.Size(573, 549);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.submitButton)).EndInit();
            this.providerDataPanel.ResumeLayout(false);
            this.providerNamePanel.ResumeLayout(false);
            this.providerImagePanel.ResumeLayout(false);
            this.providerLogoPanel.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.fieldsEditPanel.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.processingsPanel.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.minPaymentPanel.ResumeLayout(false);
            this.maxPaymentPanel.ResumeLayout(false);
            this.comissionGroupPanel.ResumeLayout(false);
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.comissionPanel.ResumeLayout(false);
            this.nameForChequePanel.ResumeLayout(false);
            this.chequeTemplatePanel.ResumeLayout(false);
            this.paymentTargetPanel.ResumeLayout(false);
            this.orgPanel.ResumeLayout(false);
            this.extraGroupBox.ResumeLayout(false);
            this.extraGroupBox.PerformLayout();
            this.extraFlowPanel.ResumeLayout(false);
            this.flowLayoutPanel12.ResumeLayout(false);
            this.postProcessingPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private OpenFileDialog openFileDialog;
        private TableLayoutPanel mainPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelButton;
        private FlowLayoutPanel buttonsPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton submitButton;
        private FlowLayoutPanel providerDataPanel;
        private Label label2;
        private MVP.Views.EditableListView fieldsView;
        private FlowLayoutPanel providerNamePanel;
        private Label label3;
        private MVP.Views.TextInputView providerNameInput;
        private FlowLayoutPanel providerLogoPanel;
        private MVP.Views.TextInputView providerLogoInput;
        private System.Windows.Forms.Button providerLogoButton;
        private System.Windows.Forms.Button addFieldButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox fieldsEditPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label label1;
        private MVP.Views.ComboBoxView groupInput;
        private MVP.Views.BoolInputView usePhaseLogicInput;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.Label label13;
        private MVP.Views.TextInputView phaseCountInput;
        private System.Windows.Forms.GroupBox extraGroupBox;
        private System.Windows.Forms.FlowLayoutPanel extraFlowPanel;
        private System.Windows.Forms.Button extraSettingsButton;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.Button addGroupButton;
        private System.Windows.Forms.FlowLayoutPanel minPaymentPanel;
        private System.Windows.Forms.Label label17;
        private MVP.Views.TextInputView minPaymentInput;
        private System.Windows.Forms.FlowLayoutPanel maxPaymentPanel;
        private System.Windows.Forms.Label label18;
        private MVP.Views.TextInputView maxPaymentInput;
        private System.Windows.Forms.FlowLayoutPanel providerImagePanel;
        private MVP.Views.TextInputView providerImageInput;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox processingsPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Button addProcessingButton;
        private System.Windows.Forms.Label label4;
        private MVP.Views.EditableListView processingsView;
        private System.Windows.Forms.GroupBox comissionGroupPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private MVP.Views.BoolInputView restrictComissionInput;
        private System.Windows.Forms.FlowLayoutPanel comissionPanel;
        private System.Windows.Forms.Label label15;
        private MVP.Views.TextInputView comissionPercentInput;
        private MVP.Views.BoolInputView submitPaymentsInput;
        private MVP.Views.BoolInputView specialProviderInput;
        private MVP.Views.BoolInputView privateStateInput;
        private FlowLayoutPanel orgPanel;
        private MVP.Views.BoolInputView useOwnBankRequisitiesInput;
        private System.Windows.Forms.Button orgButton;
        private FlowLayoutPanel nameForChequePanel;
        private System.Windows.Forms.Label label5;
        private MVP.Views.TextInputView nameForChequeInput;
        private FlowLayoutPanel paymentTargetPanel;
        private Label label6;
        private MVP.Views.TextInputView paymentTargetInput;
        private FlowLayoutPanel chequeTemplatePanel;
        private Label label7;
        private MVP.Views.TextInputView chequeTemplateInput;
        private FlowLayoutPanel postProcessingPanel;
        private Label label8;
        private MVP.Views.ComboBoxView postProcessingInput;
    }
}
