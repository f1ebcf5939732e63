using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Domain;
using Domain.Providers.FieldTypes;

namespace Normeno.PriroNia.MonitoringClientRemoting
{
    /// <summary>
    /// A field of a provider as the user fills it in: a free text input.
    /// </summary>
    public class InputField
    {
        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// The view shows the requisite's value; accepting it writes the input back into the
        /// requisite. A missing requisite gives an empty input that writes nowhere.
        /// </summary>
        public Control CreateViewFor(PaymentRequisite requisite, Size size, Font font)
        {
            Control input = CreateInputBox();
            input.Margin = new Padding(0);
            input.Size = size;
            input.Font = font;
            ShowValue(input, requisite == null ? "" : requisite.Value);

            UserInputControl view = new UserInputControl
                                        {
                                            Title = Name,
                                            InputBox = input,
                                            InputValidator = IsValid
                                        };
            if (requisite != null)
            {
                view.ModelAspect = delegate(string text) { requisite.Value = ValueOf(input); };
            }
            return view;
        }

        protected virtual Control CreateInputBox()
        {
            return new TextBox();
        }

        protected virtual void ShowValue(Control input, string value)
        {
            input.Text = value;
        }

        protected virtual string ValueOf(Control input)
        {
            return input.Text;
        }

        protected virtual bool IsValid(Control input)
        {
            return true;
        }
    }

    /// <summary>
    /// Digits only, from MinLength to MaxLength of them.
    /// </summary>
    public class NumberField : InputField
    {
        public int MinLength { get; set; }
        public int MaxLength { get; set; }

        protected override Control CreateInputBox()
        {
            return new TextBox { MaxLength = MaxLength };
        }

        protected override bool IsValid(Control input)
        {
            string text = input.Text;
            if (text.Length < MinLength || text.Length > MaxLength)
                return false;

            foreach (char each in text)
            {
                if (!char.IsDigit(each))
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// One of the items: the item's name is shown, its value is kept.
    /// </summary>
    public class ListField : InputField
    {
        public List<ListItem> Items { get; set; }

        protected override Control CreateInputBox()
        {
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
            box.Items.AddRange(Items.ToArray());
            return box;
        }

        protected override void ShowValue(Control input, string value)
        {
            ((ComboBox)input).SelectedItem = Items.Find(each => each.Value == value);
        }

        protected override string ValueOf(Control input)
        {
            ListItem selected = ((ComboBox)input).SelectedItem as ListItem;
            return selected == null ? "" : selected.Value;
        }

        protected override bool IsValid(Control input)
        {
            return ((ComboBox)input).SelectedItem != null;
        }
    }

    /// <summary>
    /// Text typed into a mask; it is accepted when the mask is complete.
    /// </summary>
    public class MaskedField : InputField
    {
        public string Mask { get; set; }

        protected override Control CreateInputBox()
        {
            return new MaskedTextBox { Mask = Mask };
        }

        protected override bool IsValid(Control input)
        {
            return ((MaskedTextBox)input).MaskCompleted;
        }
    }
}
