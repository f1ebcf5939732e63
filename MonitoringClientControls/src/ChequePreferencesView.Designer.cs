namespace Normeno.PriroNia.MonitoringClientControls
{
    partial class ChequePreferencesView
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
	    this.preferencesControl = new Normeno.PriroNia.MonitoringClientControls.PreferencesControl();
	    this.ticketTextBox = new System.Windows.Forms.TextBox();
	    this.preferencesControl.ActionButtonsPanel.SuspendLayout();
	    ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.ActionsHeaderGroup)).BeginInit();
	    this.preferencesControl.ActionsHeaderGroup.SuspendLayout();
	    ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CopyProfileButton)).BeginInit();
	    ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CreateProfileButton)).BeginInit();
	    ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.DeleteProfileButton)).BeginInit();
	    this.preferencesControl.FillPanel.SuspendLayout();
	    this.preferencesControl.ProfileDataPanel.SuspendLayout();
	    ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.SaveProfileButton)).BeginInit();
	    this.SuspendLayout();
	    // 
	    // preferencesControl
	    // 
	    this.preferencesControl.ActionButtonsPanel.BackColor = System.Drawing.Color.Transparent;
	    this.preferencesControl.ActionButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
	    this.preferencesControl.ActionButtonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
	    this.preferencesControl.ActionButtonsPanel.Location = new System.Drawing.Point(1, 28);
	    this.preferencesControl.ActionButtonsPanel.Name = "ActionButtonsPanel";
	    this.preferencesControl.ActionButtonsPanel.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
	    this.preferencesControl.ActionButtonsPanel.Size = new System.Drawing.Size(186, 207);
	    this.preferencesControl.ActionButtonsPanel.TabIndex = 16;
	    // 
	    // ActionsHeaderGroup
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
	    // CopyProfileButton
	    // 
	    this.preferencesControl.CopyProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
	    this.preferencesControl.CopyProfileButton.Location = new System.Drawing.Point(13, 13);
	    this.preferencesControl.CopyProfileButton.Name = "CopyProfileButton";
	    this.preferencesControl.CopyProfileButton.Size = new System.Drawing.Size(156, 25);
	    this.preferencesControl.CopyProfileButton.TabIndex = 20;
	    this.preferencesControl.CopyProfileButton.Values.Text = "Сделать копию профиля";
	    // 
	    // CreateProfileButton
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
	    // DeleteProfileButton
	    // 
	    this.preferencesControl.DeleteProfileButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
	    this.preferencesControl.DeleteProfileButton.Location = new System.Drawing.Point(13, 44);
	    this.preferencesControl.DeleteProfileButton.Name = "DeleteProfileButton";
	    this.preferencesControl.DeleteProfileButton.Size = new System.Drawing.Size(156, 25);
	    this.preferencesControl.DeleteProfileButton.TabIndex = 16;
	    this.preferencesControl.DeleteProfileButton.Values.Text = "Удалить профиль";
	    this.preferencesControl.Dock = System.Windows.Forms.DockStyle.Fill;
	    // 
	    // FillPanel
	    // 
	    this.preferencesControl.FillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
	    this.preferencesControl.FillPanel.Location = new System.Drawing.Point(0, 0);
	    this.preferencesControl.FillPanel.Name = "FillPanel";
	    this.preferencesControl.FillPanel.Size = new System.Drawing.Size(188, 630);
	    this.preferencesControl.FillPanel.TabIndex = 1;
	    this.preferencesControl.Location = new System.Drawing.Point(0, 0);
	    this.preferencesControl.Name = "preferencesControl";
	    // 
	    // profileDataPanel
	    // 
	    this.preferencesControl.ProfileDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	    this.preferencesControl.ProfileDataPanel.Controls.Add(this.ticketTextBox);
	    this.preferencesControl.ProfileDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
	    this.preferencesControl.ProfileDataPanel.Location = new System.Drawing.Point(13, 43);
	    this.preferencesControl.ProfileDataPanel.Name = "ProfileDataPanel";
	    this.preferencesControl.ProfileDataPanel.Size = new System.Drawing.Size(510, 584);
	    this.preferencesControl.ProfileDataPanel.TabIndex = 46;
	    // 
	    // SaveProfileButton
	    // 
	    this.preferencesControl.SaveProfileButton.Location = new System.Drawing.Point(13, 106);
	    this.preferencesControl.SaveProfileButton.Name = "SaveProfileButton";
	    this.preferencesControl.SaveProfileButton.Size = new System.Drawing.Size(156, 25);
	    this.preferencesControl.SaveProfileButton.TabIndex = 15;
	    this.preferencesControl.SaveProfileButton.Values.Text = "Сохранить Профиль";
	    this.preferencesControl.Size = new System.Drawing.Size(728, 630);
	    this.preferencesControl.TabIndex = 0;
	    this.preferencesControl.View = null;
	    // 
	    // ticketTextBox
	    // 
	    this.ticketTextBox.Dock = System.Windows.Forms.DockStyle.Top;
	    this.ticketTextBox.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
	    this.ticketTextBox.Location = new System.Drawing.Point(0, 0);
	    this.ticketTextBox.MaxLength = 32767000;
	    this.ticketTextBox.Multiline = true;
	    this.ticketTextBox.Name = "ticketTextBox";
	    this.ticketTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
	    this.ticketTextBox.Size = new System.Drawing.Size(508, 274);
	    this.ticketTextBox.TabIndex = 17;
	    this.ticketTextBox.WordWrap = false;
	    // 
	    // ChequePreferencesView
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.Controls.Add(this.preferencesControl);
	    this.Name = "ChequePreferencesView";
	    this.Size = new System.Drawing.Size(728, 630);
	    this.preferencesControl.ActionButtonsPanel.ResumeLayout(false);
	    ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.ActionsHeaderGroup)).EndInit();
	    this.preferencesControl.ActionsHeaderGroup.ResumeLayout(false);
	    ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CopyProfileButton)).EndInit();
	    ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.CreateProfileButton)).EndInit();
	    ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.DeleteProfileButton)).EndInit();
	    this.preferencesControl.FillPanel.ResumeLayout(false);
	    this.preferencesControl.ProfileDataPanel.ResumeLayout(false);
	    this.preferencesControl.ProfileDataPanel.PerformLayout();
	    ((System.ComponentModel.ISupportInitialize)(this.preferencesControl.SaveProfileButton)).EndInit();
	    this.ResumeLayout(false);

	}

	#endregion

        private PreferencesControl preferencesControl;
	private System.Windows.Forms.TextBox ticketTextBox;
    }
}
