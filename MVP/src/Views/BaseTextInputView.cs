using System;
using System.Drawing;
using System.Windows.Forms;

using MVP.TextConverters;

namespace MVP.Views
{
    /// <summary>
    /// Text input bound to a model: it shows the model's value through TextPrinter and writes each
    /// edit back through TextConverter. Text that does not parse leaves the model unchanged and
    /// makes the view invalid until a later edit parses.
    /// </summary>
    public abstract class BaseTextInputView : View
    {
        protected TextBoxBase inputField;
        private TextConverter textConverter = new TextConverter();
        private bool isTextValid = true;

        protected BaseTextInputView()
        {
            inputField = CreateTextControl();
            inputField.Dock = DockStyle.Fill;
            inputField.TextChanged += inputField_TextChanged;
            Controls.Add(inputField);
        }

        abstract protected TextBoxBase CreateTextControl();

        public TextConverter TextConverter
        {
            get
            {
                return textConverter;
            }

            set
            {
                // Null is ignored, so an edit always has a converter to go through.
                if (value == null)
                    return;

                textConverter = value;
            }
        }

        /// <summary>
        /// A required input is invalid while its model holds nothing (its text, without a model). A
        /// value the owner puts into the model in code counts, though the text shows it only after
        /// the next UpdateInterface.
        /// </summary>
        public bool IsRequired { get; set; }

        public override bool HasValidValue()
        {
            if (IsRequired && String.IsNullOrEmpty(model == null ? inputField.Text : PrintModelValue()))
                return false;

            return isTextValid;
        }

        /// <summary>
        /// The printed model value always counts as valid, even when it would not parse back, e.g.
        /// an empty number.
        /// </summary>
        public override void UpdateInterface()
        {
            base.UpdateInterface();
            inputField.Text = PrintModelValue();
            SetTextValid(true);
        }

        void inputField_TextChanged(object sender, EventArgs e)
        {
            // Text put in by UpdateInterface is the model's own value and is not parsed back.
            if (interfaceUpdating || model == null)
                return;

            object value;
            SetTextValid(TextConverter.TryConvert(inputField.Text, out value));
            if (isTextValid)
                DoModelChange(() => model.ValueObject = value);
        }

        void SetTextValid(bool valid)
        {
            isTextValid = valid;
            inputField.BackColor = valid ? SystemColors.Window : Color.MistyRose;
        }
    }
}
