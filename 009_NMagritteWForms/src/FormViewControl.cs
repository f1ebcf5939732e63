using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NMagritte.WForms
{
    /// <summary>
    /// Content of a FormView: the panel the editor is built on, the tool tip its inputs use and
    /// the status strip at the bottom.
    /// </summary>
    public class FormViewControl : UserControl
    {
        private IContainer components;
        public Panel mainPanel;
        public ToolTip toolTip;
        public StatusStrip statusStrip;

        public FormViewControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            mainPanel = new Panel();
            toolTip = new ToolTip(components);
            statusStrip = new StatusStrip();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new Size(400, 300);
            mainPanel.TabIndex = 0;
            // 
            // statusStrip
            // 
            statusStrip.Location = new Point(0, 328);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(400, 22);
            statusStrip.TabIndex = 1;
            // 
            // FormViewControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(mainPanel);
            Controls.Add(statusStrip);
            Name = "FormViewControl";
            Size = new Size(400, 350);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
