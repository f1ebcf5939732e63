namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls
{
    partial class GroupMenuItemView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.verticalPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.idGroupPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.idInput = new MVP.Views.TextInputView();
            this.namePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.nameInput = new MVP.Views.TextInputView();
            this.nameVisibleInput = new MVP.Views.BoolInputView();
            this.nameVisibleAllItemsInput = new MVP.Views.BoolInputView();
            this.enableAllItemsInput = new MVP.Views.BoolInputView();
            this.hideInput = new MVP.Views.BoolInputView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.enableInput = new MVP.Views.BoolInputView();
            this.logoPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.logoInput = new MVP.Views.TextInputView();
            this.targetPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.targetInput = new MVP.Views.TextInputView();
            this.imagePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.changeImageButton = new System.Windows.Forms.Button();
            this.imageInput = new MVP.Views.TextInputView();
            this.sendButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.verticalPanel.SuspendLayout();
            this.idGroupPanel.SuspendLayout();
            this.namePanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.logoPanel.SuspendLayout();
            this.targetPanel.SuspendLayout();
            this.imagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.verticalPanel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(365, 298);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Изменение параметров";
            // 
            // verticalPanel
            // 
            this.verticalPanel.AutoSize = true;
            this.verticalPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.verticalPanel.Controls.Add(this.idGroupPanel);
            this.verticalPanel.Controls.Add(this.namePanel);
            this.verticalPanel.Controls.Add(this.nameVisibleInput);
            this.verticalPanel.Controls.Add(this.nameVisibleAllItemsInput);
            this.verticalPanel.Controls.Add(this.enableAllItemsInput);
            this.verticalPanel.Controls.Add(this.hideInput);
            this.verticalPanel.Controls.Add(this.flowLayoutPanel1);
            this.verticalPanel.Controls.Add(this.logoPanel);
            this.verticalPanel.Controls.Add(this.targetPanel);
            this.verticalPanel.Controls.Add(this.imagePanel);
            this.verticalPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.verticalPanel.Location = new System.Drawing.Point(9, 26);
            this.verticalPanel.Margin = new System.Windows.Forms.Padding(0);
            this.verticalPanel.Name = "verticalPanel";
            this.verticalPanel.Size = new System.Drawing.Size(326, 256);
            this.verticalPanel.TabIndex = 0;
            // 
            // idGroupPanel
            // 
            this.idGroupPanel.Controls.Add(this.label4);
            this.idGroupPanel.Controls.Add(this.idInput);
            this.idGroupPanel.Location = new System.Drawing.Point(0, 3);
            this.idGroupPanel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.idGroupPanel.Name = "idGroupPanel";
            this.idGroupPanel.Size = new System.Drawing.Size(286, 22);
            this.idGroupPanel.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "Код";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // idInput
            // 
            this.idInput.BackColor = System.Drawing.Color.Transparent;
            this.idInput.IsPassword = false;
            this.idInput.IsRequired = false;
            this.idInput.Location = new System.Drawing.Point(106, 0);
            this.idInput.Margin = new System.Windows.Forms.Padding(0);
            this.idInput.Name = "idInput";
            this.idInput.Size = new System.Drawing.Size(180, 20);
            this.idInput.TabIndex = 1;
            // 
            // namePanel
            // 
            this.namePanel.Controls.Add(this.label1);
            this.namePanel.Controls.Add(this.nameInput);
            this.namePanel.Location = new System.Drawing.Point(0, 31);
            this.namePanel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.namePanel.Name = "namePanel";
            this.namePanel.Size = new System.Drawing.Size(286, 22);
            this.namePanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Наименование";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nameInput
            // 
            this.nameInput.BackColor = System.Drawing.Color.Transparent;
            this.nameInput.IsPassword = false;
            this.nameInput.IsRequired = false;
            this.nameInput.Location = new System.Drawing.Point(106, 0);
            this.nameInput.Margin = new System.Windows.Forms.Padding(0);
            this.nameInput.Name = "nameInput";
            this.nameInput.Size = new System.Drawing.Size(180, 20);
            this.nameInput.TabIndex = 1;
            // 
            // nameVisibleInput
            // 
            this.nameVisibleInput.BackColor = System.Drawing.Color.White;
            this.nameVisibleInput.Location = new System.Drawing.Point(3, 59);
            this.nameVisibleInput.Name = "nameVisibleInput";
            this.nameVisibleInput.Size = new System.Drawing.Size(223, 16);
            this.nameVisibleInput.TabIndex = 6;
            this.nameVisibleInput.Title = "Показывать имя в меню";
            // 
            // nameVisibleAllItemsInput
            // 
            this.nameVisibleAllItemsInput.BackColor = System.Drawing.Color.White;
            this.nameVisibleAllItemsInput.Location = new System.Drawing.Point(3, 81);
            this.nameVisibleAllItemsInput.Name = "nameVisibleAllItemsInput";
            this.nameVisibleAllItemsInput.Size = new System.Drawing.Size(320, 16);
            this.nameVisibleAllItemsInput.TabIndex = 7;
            this.nameVisibleAllItemsInput.Title = "Показывать имя в меню для всех внутренних элементов";
            // 
            // enableAllItemsInput
            // 
            this.enableAllItemsInput.BackColor = System.Drawing.Color.White;
            this.enableAllItemsInput.Location = new System.Drawing.Point(3, 103);
            this.enableAllItemsInput.Name = "enableAllItemsInput";
            this.enableAllItemsInput.Size = new System.Drawing.Size(274, 16);
            this.enableAllItemsInput.TabIndex = 9;
            this.enableAllItemsInput.Title = "Сделать активными все внутренние элементы";
            this.enableAllItemsInput.Visible = false;
            // 
            // hideInput
            // 
            this.hideInput.BackColor = System.Drawing.Color.White;
            this.hideInput.Location = new System.Drawing.Point(3, 125);
            this.hideInput.Name = "hideInput";
            this.hideInput.Size = new System.Drawing.Size(65, 16);
            this.hideInput.TabIndex = 5;
            this.hideInput.Title = "Скрыть";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.enableInput);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 144);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(153, 24);
            this.flowLayoutPanel1.TabIndex = 11;
            this.flowLayoutPanel1.Visible = false;
            // 
            // enableInput
            // 
            this.enableInput.BackColor = System.Drawing.Color.White;
            this.enableInput.Location = new System.Drawing.Point(3, 3);
            this.enableInput.Name = "enableInput";
            this.enableInput.Size = new System.Drawing.Size(147, 18);
            this.enableInput.TabIndex = 8;
            this.enableInput.Title = "Сделать активным";
            this.enableInput.Visible = false;
            // 
            // logoPanel
            // 
            this.logoPanel.Controls.Add(this.label2);
            this.logoPanel.Controls.Add(this.logoInput);
            this.logoPanel.Location = new System.Drawing.Point(3, 168);
            this.logoPanel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.logoPanel.Name = "logoPanel";
            this.logoPanel.Size = new System.Drawing.Size(320, 30);
            this.logoPanel.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 19);
            this.label2.TabIndex = 5;
            this.label2.Text = "Логотип группы";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // logoInput
            // 
            this.logoInput.BackColor = System.Drawing.Color.Transparent;
            this.logoInput.IsPassword = false;
            this.logoInput.IsRequired = false;
            this.logoInput.Location = new System.Drawing.Point(109, 3);
            this.logoInput.Name = "logoInput";
            this.logoInput.Size = new System.Drawing.Size(174, 20);
            this.logoInput.TabIndex = 4;
            // 
            // targetPanel
            // 
            this.targetPanel.Controls.Add(this.label3);
            this.targetPanel.Controls.Add(this.targetInput);
            this.targetPanel.Location = new System.Drawing.Point(3, 201);
            this.targetPanel.Name = "targetPanel";
            this.targetPanel.Size = new System.Drawing.Size(286, 22);
            this.targetPanel.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "Код назначения";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // targetInput
            // 
            this.targetInput.BackColor = System.Drawing.Color.Transparent;
            this.targetInput.IsPassword = false;
            this.targetInput.IsRequired = false;
            this.targetInput.Location = new System.Drawing.Point(106, 0);
            this.targetInput.Margin = new System.Windows.Forms.Padding(0);
            this.targetInput.Name = "targetInput";
            this.targetInput.Size = new System.Drawing.Size(180, 20);
            this.targetInput.TabIndex = 1;
            // 
            // imagePanel
            // 
            this.imagePanel.Controls.Add(this.changeImageButton);
            this.imagePanel.Controls.Add(this.imageInput);
            this.imagePanel.Controls.Add(this.sendButton);
            this.imagePanel.Location = new System.Drawing.Point(3, 226);
            this.imagePanel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(320, 30);
            this.imagePanel.TabIndex = 10;
            this.imagePanel.Visible = false;
            // 
            // changeImageButton
            // 
            this.changeImageButton.Location = new System.Drawing.Point(0, 1);
            this.changeImageButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.changeImageButton.Name = "changeImageButton";
            this.changeImageButton.Size = new System.Drawing.Size(88, 23);
            this.changeImageButton.TabIndex = 3;
            this.changeImageButton.Text = "Изображение";
            this.changeImageButton.UseVisualStyleBackColor = true;
            this.changeImageButton.Click += new System.EventHandler(this.changeImageButton_Click);
            // 
            // imageInput
            // 
            this.imageInput.BackColor = System.Drawing.Color.Transparent;
            this.imageInput.Enabled = false;
            this.imageInput.IsPassword = false;
            this.imageInput.IsRequired = true;
            this.imageInput.Location = new System.Drawing.Point(91, 3);
            this.imageInput.Name = "imageInput";
            this.imageInput.Size = new System.Drawing.Size(135, 20);
            this.imageInput.TabIndex = 4;
            // 
            // sendButton
            // 
            this.sendButton.Location = new System.Drawing.Point(232, 1);
            this.sendButton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(75, 23);
            this.sendButton.TabIndex = 5;
            this.sendButton.Text = "Отправить";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // GroupMenuItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Name = "GroupMenuItemView";
            this.Size = new System.Drawing.Size(365, 298);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.verticalPanel.ResumeLayout(false);
            this.verticalPanel.PerformLayout();
            this.idGroupPanel.ResumeLayout(false);
            this.namePanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.logoPanel.ResumeLayout(false);
            this.targetPanel.ResumeLayout(false);
            this.imagePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel verticalPanel;
        private System.Windows.Forms.FlowLayoutPanel namePanel;
        private System.Windows.Forms.Label label1;
        private MVP.Views.TextInputView nameInput;
        private System.Windows.Forms.Button changeImageButton;
        private System.Windows.Forms.FlowLayoutPanel idGroupPanel;
        private System.Windows.Forms.Label label4;
        private MVP.Views.TextInputView idInput;
        private MVP.Views.BoolInputView hideInput;
        private MVP.Views.BoolInputView nameVisibleInput;
        private MVP.Views.BoolInputView nameVisibleAllItemsInput;
        private MVP.Views.BoolInputView enableAllItemsInput;
        private MVP.Views.BoolInputView enableInput;
        private System.Windows.Forms.FlowLayoutPanel imagePanel;
        private MVP.Views.TextInputView imageInput;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel logoPanel;
        private System.Windows.Forms.Label label2;
        private MVP.Views.TextInputView logoInput;
        private System.Windows.Forms.FlowLayoutPanel targetPanel;
        private System.Windows.Forms.Label label3;
        private MVP.Views.TextInputView targetInput;


    }
}
