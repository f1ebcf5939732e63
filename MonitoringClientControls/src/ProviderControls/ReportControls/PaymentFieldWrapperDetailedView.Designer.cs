namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
    partial class PaymentFieldWrapperDetailedView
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
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.paramsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.leftPadderPanel = new System.Windows.Forms.GroupBox();
            this.rightPadderPanel = new System.Windows.Forms.GroupBox();
            this.useNameInput = new MVP.Views.BoolInputView();
            this.useNamePanel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.nameInput = new MVP.Views.TextInputView();
            this.fieldNamePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.nameSeparatorInput = new MVP.Views.TextInputView();
            this.extraParamsGroupPanel = new System.Windows.Forms.GroupBox();
            this.extraParamsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.useColumnModeInput = new MVP.Views.BoolInputView();
            this.baseParamsView = new PaymentFieldWrapperRowView();
            this.leftPadderView = new FieldPadderView();
            this.rightPadderView = new FieldPadderView();
            this.mainPanel.SuspendLayout();
            this.paramsPanel.SuspendLayout();
            this.leftPadderPanel.SuspendLayout();
            this.rightPadderPanel.SuspendLayout();
            this.useNamePanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.fieldNamePanel.SuspendLayout();
            this.extraParamsGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 3;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.Controls.Add(this.paramsPanel, 1, 1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 3;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.mainPanel.Size = new System.Drawing.Size(388, 377);
            this.mainPanel.TabIndex = 0;
            // 
            // paramsPanel
            // 
            this.paramsPanel.Controls.Add(this.baseParamsView);
            this.paramsPanel.Controls.Add(this.leftPadderPanel);
            this.paramsPanel.Controls.Add(this.rightPadderPanel);
            this.paramsPanel.Controls.Add(this.useNameInput);
            this.paramsPanel.Controls.Add(this.useNamePanel);
            this.paramsPanel.Controls.Add(this.extraParamsGroupPanel);
            this.paramsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.paramsPanel.Location = new System.Drawing.Point(22, 15);
            this.paramsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.paramsPanel.Name = "paramsPanel";
            this.paramsPanel.Size = new System.Drawing.Size(343, 346);
            this.paramsPanel.TabIndex = 0;
            // 
            // leftPadderPanel
            // 
            this.leftPadderPanel.Controls.Add(this.leftPadderView);
            this.leftPadderPanel.Location = new System.Drawing.Point(3, 31);
            this.leftPadderPanel.Name = "leftPadderPanel";
            this.leftPadderPanel.Size = new System.Drawing.Size(337, 41);
            this.leftPadderPanel.TabIndex = 1;
            this.leftPadderPanel.TabStop = false;
            this.leftPadderPanel.Text = "Левая заливка поля";
            // 
            // rightPadderPanel
            // 
            this.rightPadderPanel.Controls.Add(this.rightPadderView);
            this.rightPadderPanel.Location = new System.Drawing.Point(3, 78);
            this.rightPadderPanel.Name = "rightPadderPanel";
            this.rightPadderPanel.Size = new System.Drawing.Size(337, 41);
            this.rightPadderPanel.TabIndex = 2;
            this.rightPadderPanel.TabStop = false;
            this.rightPadderPanel.Text = "Правая заливка поля";
            // 
            // useNameInput
            // 
            this.useNameInput.BackColor = System.Drawing.Color.White;
            this.useNameInput.Location = new System.Drawing.Point(6, 125);
            this.useNameInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 0);
            this.useNameInput.Name = "useNameInput";
            this.useNameInput.Size = new System.Drawing.Size(334, 17);
            this.useNameInput.TabIndex = 5;
            this.useNameInput.Title = "Использовать имя поля";
            // 
            // useNamePanel
            // 
            this.useNamePanel.Controls.Add(this.flowLayoutPanel1);
            this.useNamePanel.Location = new System.Drawing.Point(3, 142);
            this.useNamePanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.useNamePanel.Name = "useNamePanel";
            this.useNamePanel.Size = new System.Drawing.Size(337, 94);
            this.useNamePanel.TabIndex = 4;
            this.useNamePanel.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.useColumnModeInput);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.fieldNamePanel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(331, 75);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Controls.Add(this.nameInput);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 20);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(325, 23);
            this.flowLayoutPanel2.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Имя поля";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameInput
            // 
            this.nameInput.BackColor = System.Drawing.Color.Transparent;
            this.nameInput.IsPassword = false;
            this.nameInput.IsRequired = false;
            this.nameInput.Location = new System.Drawing.Point(168, 0);
            this.nameInput.Margin = new System.Windows.Forms.Padding(0);
            this.nameInput.Name = "nameInput";
            this.nameInput.Size = new System.Drawing.Size(141, 20);
            this.nameInput.TabIndex = 1;
            // 
            // fieldNamePanel
            // 
            this.fieldNamePanel.Controls.Add(this.label2);
            this.fieldNamePanel.Controls.Add(this.nameSeparatorInput);
            this.fieldNamePanel.Location = new System.Drawing.Point(3, 49);
            this.fieldNamePanel.Name = "fieldNamePanel";
            this.fieldNamePanel.Size = new System.Drawing.Size(325, 22);
            this.fieldNamePanel.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Разделитель имени/значения";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameSeparatorInput
            // 
            this.nameSeparatorInput.BackColor = System.Drawing.Color.Transparent;
            this.nameSeparatorInput.IsPassword = false;
            this.nameSeparatorInput.IsRequired = false;
            this.nameSeparatorInput.Location = new System.Drawing.Point(168, 0);
            this.nameSeparatorInput.Margin = new System.Windows.Forms.Padding(0);
            this.nameSeparatorInput.Name = "nameSeparatorInput";
            this.nameSeparatorInput.Size = new System.Drawing.Size(141, 20);
            this.nameSeparatorInput.TabIndex = 3;
            // 
            // extraParamsGroupPanel
            // 
            this.extraParamsGroupPanel.Controls.Add(this.extraParamsPanel);
            this.extraParamsGroupPanel.Location = new System.Drawing.Point(3, 242);
            this.extraParamsGroupPanel.Name = "extraParamsGroupPanel";
            this.extraParamsGroupPanel.Size = new System.Drawing.Size(337, 100);
            this.extraParamsGroupPanel.TabIndex = 3;
            this.extraParamsGroupPanel.TabStop = false;
            this.extraParamsGroupPanel.Text = "Дополнительные параметры";
            // 
            // extraParamsPanel
            // 
            this.extraParamsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extraParamsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.extraParamsPanel.Location = new System.Drawing.Point(3, 16);
            this.extraParamsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.extraParamsPanel.Name = "extraParamsPanel";
            this.extraParamsPanel.Size = new System.Drawing.Size(331, 81);
            this.extraParamsPanel.TabIndex = 0;
            // 
            // useColumnModeInput
            // 
            this.useColumnModeInput.BackColor = System.Drawing.Color.White;
            this.useColumnModeInput.Location = new System.Drawing.Point(9, 0);
            this.useColumnModeInput.Margin = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.useColumnModeInput.Name = "useColumnModeInput";
            this.useColumnModeInput.Size = new System.Drawing.Size(192, 17);
            this.useColumnModeInput.TabIndex = 6;
            this.useColumnModeInput.Title = "В качестве столбца";
            // 
            // baseParamsView
            // 
            this.baseParamsView.BackColor = System.Drawing.Color.Transparent;
            this.baseParamsView.FieldTypes = null;
            this.baseParamsView.Location = new System.Drawing.Point(3, 3);
            this.baseParamsView.Name = "baseParamsView";
            this.baseParamsView.Size = new System.Drawing.Size(259, 22);
            this.baseParamsView.TabIndex = 0;
            // 
            // leftPadderView
            // 
            this.leftPadderView.BackColor = System.Drawing.Color.Transparent;
            this.leftPadderView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftPadderView.Location = new System.Drawing.Point(3, 16);
            this.leftPadderView.Name = "leftPadderView";
            this.leftPadderView.Size = new System.Drawing.Size(331, 22);
            this.leftPadderView.TabIndex = 0;
            // 
            // rightPadderView
            // 
            this.rightPadderView.BackColor = System.Drawing.Color.Transparent;
            this.rightPadderView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightPadderView.Location = new System.Drawing.Point(3, 16);
            this.rightPadderView.Name = "rightPadderView";
            this.rightPadderView.Size = new System.Drawing.Size(331, 22);
            this.rightPadderView.TabIndex = 0;
            // 
            // PaymentFieldWrapperDetailedView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Name = "PaymentFieldWrapperDetailedView";
            this.Size = new System.Drawing.Size(388, 377);
            this.mainPanel.ResumeLayout(false);
            this.paramsPanel.ResumeLayout(false);
            this.leftPadderPanel.ResumeLayout(false);
            this.rightPadderPanel.ResumeLayout(false);
            this.useNamePanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.fieldNamePanel.ResumeLayout(false);
            this.extraParamsGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainPanel;
        private System.Windows.Forms.FlowLayoutPanel paramsPanel;
        private PaymentFieldWrapperRowView baseParamsView;
        private System.Windows.Forms.GroupBox leftPadderPanel;
        private FieldPadderView leftPadderView;
        private System.Windows.Forms.GroupBox rightPadderPanel;
        private FieldPadderView rightPadderView;
        private System.Windows.Forms.GroupBox extraParamsGroupPanel;
        private System.Windows.Forms.FlowLayoutPanel extraParamsPanel;
        private System.Windows.Forms.GroupBox useNamePanel;
        private MVP.Views.BoolInputView useNameInput;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private MVP.Views.TextInputView nameInput;
        private System.Windows.Forms.FlowLayoutPanel fieldNamePanel;
        private System.Windows.Forms.Label label2;
        private MVP.Views.TextInputView nameSeparatorInput;
        private MVP.Views.BoolInputView useColumnModeInput;
    }
}
