/*
 * Gives the base input a TextBox and adds character masking on it.
 */
using System.Windows.Forms;

namespace MVP.Views
{
    /// <summary>
    /// Single-line text input; IsPassword masks the typed characters.
    /// </summary>
    public class TextInputView : BaseTextInputView
    {
        protected override TextBoxBase CreateTextControl()
        {
            return new TextBox();
        }

        public bool IsPassword
        {
            get
            {
                // A mask of '\0' means no mask, so any other mask character reads as true.
                return ((TextBox)inputField).PasswordChar != '\0';
            }

            set
            {
                ((TextBox)inputField).PasswordChar = value ? '*' : '\0';
            }
        }
    }
}
