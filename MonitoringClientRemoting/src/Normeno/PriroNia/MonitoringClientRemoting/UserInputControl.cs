using System;
using System.Drawing;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientRemoting
{
    /// <summary>
    /// A title above an input box. AcceptModelChanges hands the input's text to ModelAspect.
    /// </summary>
    public class UserInputControl : UserControl
    {
        public Label titleLabel;
        private FlowLayoutPanel panel;
        private Control inputBox;

        /// <summary>
        /// Tells whether the input may be accepted; everything is accepted when it is not set.
        /// </summary>
        internal Predicate<Control> InputValidator;

        public UserInputControl()
        {
            titleLabel = new Label { AutoSize = true, Margin = new Padding(0) };
            panel = new FlowLayoutPanel
                        {
                            FlowDirection = FlowDirection.TopDown,
                            AutoSize = true,
                            AutoSizeMode = AutoSizeMode.GrowAndShrink,
                            Margin = new Padding(0),
                            WrapContents = false
                        };
            panel.Controls.Add(titleLabel);

            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Margin = new Padding(0);
            Controls.Add(panel);
        }

        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        public Control InputBox
        {
            get { return inputBox; }
            set
            {
                if (inputBox != null)
                    panel.Controls.Remove(inputBox);

                inputBox = value;
                panel.Controls.Add(inputBox);
            }
        }

        public Action<string> ModelAspect { get; set; }

        public void Clear()
        {
            if (inputBox is ComboBox)
                ((ComboBox)inputBox).SelectedIndex = -1;
            else
                inputBox.Text = "";
        }

        /// <summary>
        /// False, and the model is left as it is, when the input is not valid.
        /// </summary>
        public bool AcceptModelChanges()
        {
            if (InputValidator != null && !InputValidator(inputBox))
                return false;

            if (ModelAspect != null)
                ModelAspect(inputBox.Text);

            return true;
        }
    }
}
