namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{
  partial class AdsPreferences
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
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.commonCommandsPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.commandsPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.tablePanel = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
      this.actionsHeaderGroup.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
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
      this.actionsHeaderGroup.Controls.Add(this.flowLayoutPanel1);
      this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
      this.actionsHeaderGroup.HeaderVisibleSecondary = false;
      this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 0);
      this.actionsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
      this.actionsHeaderGroup.Name = "actionsHeaderGroup";
      this.actionsHeaderGroup.Size = new System.Drawing.Size(194, 268);
      this.actionsHeaderGroup.TabIndex = 20;
      this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
      this.actionsHeaderGroup.ValuesPrimary.Image = null;
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
      this.flowLayoutPanel1.Controls.Add(this.commonCommandsPanel);
      this.flowLayoutPanel1.Controls.Add(this.commandsPanel);
      this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 28);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(192, 239);
      this.flowLayoutPanel1.TabIndex = 4;
      // 
      // commonCommandsPanel
      // 
      this.commonCommandsPanel.AutoSize = true;
      this.commonCommandsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.commonCommandsPanel.BackColor = System.Drawing.Color.Transparent;
      this.commonCommandsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.commonCommandsPanel.Location = new System.Drawing.Point(3, 3);
      this.commonCommandsPanel.Name = "commonCommandsPanel";
      this.commonCommandsPanel.Size = new System.Drawing.Size(0, 0);
      this.commonCommandsPanel.TabIndex = 3;
      // 
      // commandsPanel
      // 
      this.commandsPanel.AutoSize = true;
      this.commandsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.commandsPanel.Location = new System.Drawing.Point(3, 9);
      this.commandsPanel.Name = "commandsPanel";
      this.commandsPanel.Size = new System.Drawing.Size(0, 0);
      this.commandsPanel.TabIndex = 4;
      // 
      // tablePanel
      // 
      this.tablePanel.Dock = System.Windows.Forms.DockStyle.Left;
      this.tablePanel.Location = new System.Drawing.Point(0, 0);
      this.tablePanel.Name = "tablePanel";
      this.tablePanel.Size = new System.Drawing.Size(191, 614);
      this.tablePanel.TabIndex = 2;
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.White;
      this.panel2.Location = new System.Drawing.Point(102, 28);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(491, 399);
      this.panel2.TabIndex = 3;
      // 
      // AdsPreferences
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.tablePanel);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.Name = "AdsPreferences";
      this.Size = new System.Drawing.Size(891, 614);
      this.Controls.SetChildIndex(this.panel2, 0);
      this.Controls.SetChildIndex(this.panel1, 0);
      this.Controls.SetChildIndex(this.tablePanel, 0);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
      this.actionsHeaderGroup.ResumeLayout(false);
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    public ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup actionsHeaderGroup;
    private System.Windows.Forms.Panel tablePanel;
    private System.Windows.Forms.FlowLayoutPanel commonCommandsPanel;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.FlowLayoutPanel commandsPanel;
    private System.Windows.Forms.Panel panel2;
  }
}
