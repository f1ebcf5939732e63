/*
 * Gives the base input a RichTextBox, so the text can span several lines.
 */
using System.Windows.Forms;

namespace MVP.Views
{
    /// <summary>
    /// Multi-line text input.
    /// </summary>
    public class RichTextInputView : BaseTextInputView
    {
        protected override TextBoxBase CreateTextControl()
        {
            return new RichTextBox();
        }
    }
}
