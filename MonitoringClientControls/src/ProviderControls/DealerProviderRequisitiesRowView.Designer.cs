namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
    partial class DealerProviderRequisitiesRowView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel mainPanel;
        private MVP.Views.ComboBoxView dealerInput;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.dealerInput = new MVP.Views.ComboBoxView();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AutoSize = true;
            this.mainPanel.Controls.Add(this.dealerInput);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(311, 21);
            this.mainPanel.TabIndex = 0;
            // 
            // dealerInput
            // 
            this.dealerInput.BackColor = System.Drawing.Color.White;
            this.dealerInput.Location = new System.Drawing.Point(0, 0);
            this.dealerInput.Margin = new System.Windows.Forms.Padding(0);
            this.dealerInput.Name = "dealerInput";
            this.dealerInput.Size = new System.Drawing.Size(304, 21);
            this.dealerInput.TabIndex = 1;
            // 
            // DealerProviderRequisitiesRowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DealerProviderRequisitiesRowView";
            this.Size = new System.Drawing.Size(311, 21);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
