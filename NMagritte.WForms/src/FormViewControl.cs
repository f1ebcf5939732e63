using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NMagritte.WForms
{
    /// <summary>
    /// Content of a FormView: the panel the editor is built on, the tool tip its inputs use, the
    /// OK and Cancel buttons and the status strip at the bottom. Cancel closes the form with its
    /// DialogResult; OK closes it only when the fields of basePanel are valid.
    /// </summary>
    public class FormViewControl : UserControl
    {
        private IContainer components;
        public Panel mainPanel;
        public ToolTip toolTip;
        public StatusStrip statusStrip;
        public WFPanel basePanel;
        private FlowLayoutPanel buttonsPanel;
        private Button okButton;
        private Button cancelButton;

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

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Submits only valid input, as the program's other dialogs do.
            if (basePanel.HasValidValue())
                ParentForm.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            components = new Container();
            mainPanel = new Panel();
            toolTip = new ToolTip(components);
            statusStrip = new StatusStrip();
            buttonsPanel = new FlowLayoutPanel();
            okButton = new Button();
            cancelButton = new Button();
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
            // okButton, cancelButton
            // 
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.Click += okButton_Click;
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Отмена";
            cancelButton.DialogResult = DialogResult.Cancel;
            // 
            // buttonsPanel
            // 
            buttonsPanel.Dock = DockStyle.Bottom;
            buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonsPanel.Name = "buttonsPanel";
            buttonsPanel.Size = new Size(400, 30);
            buttonsPanel.Controls.Add(cancelButton);
            buttonsPanel.Controls.Add(okButton);
            // 
            // FormViewControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(mainPanel);
            Controls.Add(buttonsPanel);
            Controls.Add(statusStrip);
            Name = "FormViewControl";
            Size = new Size(400, 350);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
