using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace MVP.Views
{
    /// <summary>
    /// Drop-down list of Values, each shown through TextPrinter. The entry selected is the one
    /// whose identity equals the model value's identity, so a model holding another instance of
    /// the same item still finds its entry; picking an entry writes that value to the model.
    /// </summary>
    public class ComboBoxView : View
    {
        private readonly ComboBox comboBox;
        private IList values;

        public ComboBoxView()
        {
            comboBox = new ComboBox();
            comboBox.Dock = DockStyle.Fill;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.SelectedIndexChanged += comboBox_SelectedIndexChanged;
            Controls.Add(comboBox);
        }

        /// <summary>
        /// Without a selector an item is its own identity, compared with Equals.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ModelIdentySelectorDelegate ModelIdentySelector { get; set; }

        /// <summary>
        /// The entries are printed when the list is set, so TextPrinter must be set before.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList Values
        {
            get
            {
                return values;
            }

            set
            {
                values = value;
                DoInterfaceUpdate(() =>
                {
                    FillItems();
                    if (model != null)
                        UpdateInterface();
                });
            }
        }

        void FillItems()
        {
            comboBox.Items.Clear();
            if (values == null)
                return;

            foreach (object each in values)
                comboBox.Items.Add(TextPrinter.PrintString(each));
        }

        public override void UpdateInterface()
        {
            base.UpdateInterface();
            comboBox.SelectedIndex = IndexOfModelValue();
        }

        /// <summary>
        /// -1, i.e. no selection, when the model has no value or no entry matches it.
        /// </summary>
        int IndexOfModelValue()
        {
            if (values == null || !model.IsValueExists())
                return -1;

            object identity = IdentityOf(model.ValueObject);
            for (int i = 0; i < values.Count; i++)
            {
                if (Equals(IdentityOf(values[i]), identity))
                    return i;
            }
            return -1;
        }

        object IdentityOf(object o)
        {
            if (ModelIdentySelector == null)
                return o;

            return ModelIdentySelector(o);
        }

        void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (model == null || comboBox.SelectedIndex < 0)
                return;

            DoModelChange(() => model.ValueObject = values[comboBox.SelectedIndex]);
        }
    }
}
