namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{
    partial class ProviderPreferences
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.commandsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.createProviderButton = new System.Windows.Forms.Button();
            this.editProviderButton = new System.Windows.Forms.Button();
            this.copyProviderButton = new System.Windows.Forms.Button();
            this.sendProviderButton = new System.Windows.Forms.Button();
            this.deleteProviderButton = new System.Windows.Forms.Button();
            this.tablePanel = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.SuspendLayout();
            this.commandsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.actionsHeaderGroup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(697, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 614);
            this.panel1.TabIndex = 1;
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.Controls.Add(this.commandsPanel);
            this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.actionsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.Size = new System.Drawing.Size(194, 195);
            this.actionsHeaderGroup.TabIndex = 20;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // commandsPanel
            // 
            this.commandsPanel.AutoSize = true;
            this.commandsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.commandsPanel.BackColor = System.Drawing.Color.Transparent;
            this.commandsPanel.Controls.Add(this.createProviderButton);
            this.commandsPanel.Controls.Add(this.editProviderButton);
            this.commandsPanel.Controls.Add(this.copyProviderButton);
            this.commandsPanel.Controls.Add(this.sendProviderButton);
            this.commandsPanel.Controls.Add(this.deleteProviderButton);
            this.commandsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commandsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.commandsPanel.Location = new System.Drawing.Point(1, 28);
            this.commandsPanel.Name = "commandsPanel";
            this.commandsPanel.Size = new System.Drawing.Size(192, 166);
            this.commandsPanel.TabIndex = 3;
            // 
            // createProviderButton
            // 
            this.createProviderButton.Location = new System.Drawing.Point(3, 3);
            this.createProviderButton.Name = "createProviderButton";
            this.createProviderButton.Size = new System.Drawing.Size(153, 23);
            this.createProviderButton.TabIndex = 0;
            this.createProviderButton.Text = "Создать провайдера";
            this.createProviderButton.UseVisualStyleBackColor = true;
            this.createProviderButton.Click += new System.EventHandler(this.addNewProviderButton_Click);
            // 
            // editProviderButton
            // 
            this.editProviderButton.Location = new System.Drawing.Point(3, 32);
            this.editProviderButton.Name = "editProviderButton";
            this.editProviderButton.Size = new System.Drawing.Size(153, 23);
            this.editProviderButton.TabIndex = 1;
            this.editProviderButton.Text = "Изменить провайдера";
            this.editProviderButton.UseVisualStyleBackColor = true;
            this.editProviderButton.Visible = false;
            this.editProviderButton.Click += new System.EventHandler(this.editProviderButton_Click);
            // 
            // copyProviderButton
            // 
            this.copyProviderButton.Location = new System.Drawing.Point(3, 61);
            this.copyProviderButton.Name = "copyProviderButton";
            this.copyProviderButton.Size = new System.Drawing.Size(153, 23);
            this.copyProviderButton.TabIndex = 5;
            this.copyProviderButton.Text = "Скопировать провайдера";
            this.copyProviderButton.UseVisualStyleBackColor = true;
            this.copyProviderButton.Visible = false;
            this.copyProviderButton.Click += new System.EventHandler(this.copyProviderButton_Click);
            // 
            // sendProviderButton
            // 
            this.sendProviderButton.Location = new System.Drawing.Point(3, 90);
            this.sendProviderButton.Name = "sendProviderButton";
            this.sendProviderButton.Size = new System.Drawing.Size(153, 23);
            this.sendProviderButton.TabIndex = 4;
            this.sendProviderButton.Text = "Отправить провайдера";
            this.sendProviderButton.UseVisualStyleBackColor = true;
            this.sendProviderButton.Visible = false;
            this.sendProviderButton.Click += new System.EventHandler(this.sendProviderButton_Click);
            // 
            // deleteProviderButton
            // 
            this.deleteProviderButton.Location = new System.Drawing.Point(3, 119);
            this.deleteProviderButton.Name = "deleteProviderButton";
            this.deleteProviderButton.Size = new System.Drawing.Size(153, 23);
            this.deleteProviderButton.TabIndex = 6;
            this.deleteProviderButton.Text = "Удалить провайдера";
            this.deleteProviderButton.UseVisualStyleBackColor = true;
            this.deleteProviderButton.Click += new System.EventHandler(this.deleteProviderButton_Click);
            // 
            // tablePanel
            // 
            this.tablePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.tablePanel.Location = new System.Drawing.Point(0, 0);
            this.tablePanel.Name = "tablePanel";
            this.tablePanel.Size = new System.Drawing.Size(586, 614);
            this.tablePanel.TabIndex = 2;
            // 
            // ProviderPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tablePanel);
            this.Controls.Add(this.panel1);
            this.Name = "ProviderPreferences";
            this.Size = new System.Drawing.Size(891, 614);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tablePanel, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            this.actionsHeaderGroup.PerformLayout();
            this.commandsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        public ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
        private System.Windows.Forms.Button createProviderButton;
        private System.Windows.Forms.Button editProviderButton;
        private System.Windows.Forms.Panel tablePanel;
        private System.Windows.Forms.FlowLayoutPanel commandsPanel;
        private System.Windows.Forms.Button sendProviderButton;
        private System.Windows.Forms.Button copyProviderButton;
        private System.Windows.Forms.Button deleteProviderButton;
    }
}
