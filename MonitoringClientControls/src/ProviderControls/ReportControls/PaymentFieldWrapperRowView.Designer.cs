namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
    partial class PaymentFieldWrapperRowView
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
            this.fieldInput = new MVP.Views.ComboBoxView();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.fieldInput);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(255, 22);
            this.mainPanel.TabIndex = 0;
            // 
            // fieldInput
            // 
            this.fieldInput.BackColor = System.Drawing.Color.White;
            this.fieldInput.Location = new System.Drawing.Point(0, 0);
            this.fieldInput.Margin = new System.Windows.Forms.Padding(0);
            this.fieldInput.Name = "fieldInput";
            this.fieldInput.Size = new System.Drawing.Size(243, 21);
            this.fieldInput.TabIndex = 0;
            // 
            // PaymentFieldWrapperRowView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainPanel);
            this.Name = "PaymentFieldWrapperRowView";
            this.Size = new System.Drawing.Size(255, 22);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel mainPanel;
        private MVP.Views.ComboBoxView fieldInput;
    }
}
