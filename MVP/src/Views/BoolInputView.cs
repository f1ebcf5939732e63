/*
 * Binds a check box to a bool model in both directions. UpdateInterface copies the model value
 * into the box, and each toggle writes the box back through DoModelChange.
 */
using System;
using System.Windows.Forms;

namespace MVP.Views
{
    /// <summary>
    /// Check box bound to a bool model; Title is the text beside the box.
    /// </summary>
    public class BoolInputView : View
    {
        private readonly CheckBox checkBox;

        public BoolInputView()
        {
            checkBox = new CheckBox();
            checkBox.Dock = DockStyle.Fill;
            checkBox.CheckedChanged += checkBox_CheckedChanged;
            Controls.Add(checkBox);
        }

        public string Title
        {
            get
            {
                return checkBox.Text;
            }

            set
            {
                checkBox.Text = value;
            }
        }

        public override void UpdateInterface()
        {
            base.UpdateInterface();
            // The value is unboxed to bool, so a null model value throws NullReferenceException
            // and a non-bool value throws InvalidCastException.
            checkBox.Checked = (bool)model.ValueObject;
        }

        void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Without a model, a toggle changes only the box.
            if (model == null)
                return;

            DoModelChange(() => model.ValueObject = checkBox.Checked);
        }
    }
}
