/*
 * Two text input views built on BaseTextInputView, which gets each one's control through
 * CreateTextControl. One is a rich text box whose read-only mode also removes its border and sets
 * a white background, so it reads like plain text. The other is a single text box that can mask
 * its input.
 */
using System.Windows.Forms;

namespace NMagritte.WForms
{
    public class RichTextInputView : BaseTextInputView
    {
        public RichTextInputView(Panel aPanel, ToolTip aToolTip)
            : base(aPanel, aToolTip)
        {
        }

        public override void BeSecret()
        {
        }

        public override bool IsReadOnly
        {
            set
            {
                base.IsReadOnly = value;
                if (value)
                {
                    Invoke (() =>
                    {
                        inputField.BorderStyle = BorderStyle.None;
                        inputField.BackColor = System.Drawing.Color.White;
                    });
                }
            }
        }
        protected override TextBoxBase CreateTextControl()
        {
            return new RichTextBox { Width = 200 };
        }
    }

    public class TextInputView : BaseTextInputView
    {
        public TextInputView(Panel aPanel, ToolTip aToolTip) 
            : base(aPanel, aToolTip)
        {
        }

        public override void BeSecret()
        {
            ((TextBox)inputField).PasswordChar = '*';
        }
        protected override TextBoxBase CreateTextControl()
        {
            return new TextBox { Width = 200 };
        }
    }
}
