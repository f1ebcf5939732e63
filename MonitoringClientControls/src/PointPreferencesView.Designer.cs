namespace Normeno.PriroNia.MonitoringClientControls
{
    partial class PointPreferencesView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.preferencesControl = new Normeno.PriroNia.MonitoringClientControls.PreferencesControl();
            this.sendInterfaceButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.synchMenuWithProfileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pointsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.pointsView = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pointProfileView = new Normeno.PriroNia.MonitoringClientControls.PreferencesControls.PointProfileView();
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
            ((System.ComponentModel.ISupportInitialize)(this.synchMenuWithProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointsHeaderGroup)).BeginInit();
            this.pointsHeaderGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // preferencesControl.ActionButtonsPanel
            // 
            this.preferencesControl.ActionButtonsPanel.BackColor = System.Drawing.Color.Transparent;
            this.preferencesControl.ActionButtonsPanel.Controls.Add(this.sendInterfaceButton);
            this.preferencesControl.ActionButtonsPanel.Controls.Add(this.synchMenuWithProfileButton);
            this.preferencesControl.ActionButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.ActionButtonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.preferencesControl.ActionButtonsPanel.Location = new System.Drawing.Point(1, 28);
            this.preferencesControl.ActionButtonsPanel.Name = "ActionButtonsPanel";
            this.preferencesControl.ActionButtonsPanel.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.preferencesControl.ActionButtonsPanel.Size = new System.Drawing.Size(186, 207);
            this.preferencesControl.ActionButtonsPanel.TabIndex = 16;
            // 
            // preferencesControl.ActionsHeaderGroup
            // 
            this.preferencesControl.ActionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.preferencesControl.ActionsHeaderGroup.HeaderVisibleSecondary = false;
            this.preferencesControl.ActionsHeaderGroup.Location = new System.Drawing.Point(0, 217);
            this.preferencesControl.ActionsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.preferencesControl.ActionsHeaderGroup.Name = "ActionsHeaderGroup";
            this.preferencesControl.ActionsHeaderGroup.Size = new System.Drawing.Size(188, 236);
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
            this.preferencesControl.CopyProfileButton.Values.Text = "Сделать копию";
            // 
            // preferencesControl.CreateProfileButton
            // 
            this.preferencesControl.CreateProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.preferencesControl.CreateProfileButton.Location = new System.Drawing.Point(13, 75);
            this.preferencesControl.CreateProfileButton.Name = "CreateProfileButton";
            this.preferencesControl.CreateProfileButton.Size = new System.Drawing.Size(156, 25);
            this.preferencesControl.CreateProfileButton.TabIndex = 17;
            this.preferencesControl.CreateProfileButton.Values.Text = "Создать новый";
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
            this.preferencesControl.DeleteProfileButton.Values.Text = "Удалить";
            // 
            // preferencesControl
            // 
            this.preferencesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // preferencesControl.FillPanel
            // 
            this.preferencesControl.FillPanel.AutoScroll = true;
            this.preferencesControl.FillPanel.Controls.Add(this.pointsHeaderGroup);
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
            this.preferencesControl.FilterHeaderGroup.ValuesPrimary.Heading = "Выбор настройки";
            this.preferencesControl.FilterHeaderGroup.ValuesPrimary.Image = null;
            this.preferencesControl.Location = new System.Drawing.Point(0, 0);
            this.preferencesControl.Name = "preferencesControl";
            // 
            // preferencesControl.ProfileDataPanel
            // 
            this.preferencesControl.ProfileDataPanel.AutoScroll = true;
            this.preferencesControl.ProfileDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.preferencesControl.ProfileDataPanel.Controls.Add(this.tableLayoutPanel1);
            this.preferencesControl.ProfileDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preferencesControl.ProfileDataPanel.Location = new System.Drawing.Point(13, 43);
            this.preferencesControl.ProfileDataPanel.Name = "ProfileDataPanel";
            this.preferencesControl.ProfileDataPanel.Size = new System.Drawing.Size(888, 737);
            this.preferencesControl.ProfileDataPanel.TabIndex = 46;
            // 
            // preferencesControl.ProfileNameTextBox
            // 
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
            this.preferencesControl.SaveProfileButton.Values.Text = "Сохранить";
            this.preferencesControl.Size = new System.Drawing.Size(1106, 783);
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
            this.sendInterfaceButton.Values.Text = "Отправить на точки";
            this.sendInterfaceButton.Click += new System.EventHandler(this.sendInterfaceButton_Click);
            // 
            // synchMenuWithProfileButton
            // 
            this.synchMenuWithProfileButton.Location = new System.Drawing.Point(13, 170);
            this.synchMenuWithProfileButton.Name = "synchMenuWithProfileButton";
            this.synchMenuWithProfileButton.Size = new System.Drawing.Size(156, 25);
            this.synchMenuWithProfileButton.TabIndex = 24;
            this.synchMenuWithProfileButton.Values.Text = "Сбросить меню";
            this.synchMenuWithProfileButton.Click += new System.EventHandler(this.synchMenuWithProfileButton_Click);
            // 
            // pointsHeaderGroup
            // 
            this.pointsHeaderGroup.Controls.Add(this.pointsView);
            this.pointsHeaderGroup.HeaderVisibleSecondary = false;
            this.pointsHeaderGroup.Location = new System.Drawing.Point(0, 453);
            this.pointsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.pointsHeaderGroup.Name = "pointsHeaderGroup";
            this.pointsHeaderGroup.Size = new System.Drawing.Size(198, 225);
            this.pointsHeaderGroup.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(202)))), ((int)(((byte)(45)))));
            this.pointsHeaderGroup.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.pointsHeaderGroup.StateCommon.HeaderPrimary.Back.Color1 = System.Drawing.Color.Black;
            this.pointsHeaderGroup.StateCommon.HeaderPrimary.Back.Color2 = System.Drawing.Color.Black;
            this.pointsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.Empty;
            this.pointsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Empty;
            this.pointsHeaderGroup.StateCommon.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.pointsHeaderGroup.TabIndex = 20;
            this.pointsHeaderGroup.ValuesPrimary.Heading = "Привязанные точки";
            this.pointsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // pointsView
            // 
            this.pointsView.FormattingEnabled = true;
            this.pointsView.Location = new System.Drawing.Point(12, 40);
            this.pointsView.Name = "pointsView";
            this.pointsView.Size = new System.Drawing.Size(158, 173);
            this.pointsView.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.pointProfileView, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(886, 725);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(886, 725);
            this.tableLayoutPanel1.TabIndex = 33;
            // 
            // pointProfileView
            // 
            this.pointProfileView.BackColor = System.Drawing.Color.White;
            this.pointProfileView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointProfileView.Location = new System.Drawing.Point(23, 3);
            this.pointProfileView.Name = "pointProfileView";
            this.pointProfileView.Size = new System.Drawing.Size(850, 719);
            this.pointProfileView.TabIndex = 0;
            // 
            // PointPreferencesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.preferencesControl);
            this.Name = "PointPreferencesView";
            this.Size = new System.Drawing.Size(1106, 783);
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
            ((System.ComponentModel.ISupportInitialize)(this.synchMenuWithProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pointsHeaderGroup)).EndInit();
            this.pointsHeaderGroup.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Normeno.PriroNia.MonitoringClientControls.PreferencesControl preferencesControl;
        private ComponentFactory.Krypton.Toolkit.KryptonButton sendInterfaceButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup pointsHeaderGroup;
        private System.Windows.Forms.ListBox pointsView;
        private ComponentFactory.Krypton.Toolkit.KryptonButton synchMenuWithProfileButton;
        private Normeno.PriroNia.MonitoringClientControls.PreferencesControls.PointProfileView pointProfileView;
    }
}
