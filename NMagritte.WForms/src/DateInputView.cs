/*
 * Wraps a DateTimePicker as a date input view whose Value reads and writes the picker directly and
 * whose ValueChanged event mirrors the picker's own event. BuildControl creates the picker and
 * must be called before Value or IsReadOnly are used.
 */
using System;
using NMagritte.Views;
using System.Windows.Forms;

namespace NMagritte.WForms
{
    public class DateInputView : InputView, IDateView
    {
        public event NMagritte.Views.Action ValueChanged;
        private void InvokeValueChanged()
        {
            var handler = ValueChanged;
            if (handler != null)
            {
                handler();
            }
        }

        DateTimePicker inputControl;

        public DateInputView(Panel aPanel, ToolTip aToolTip)
            : base(aPanel, aToolTip) 
        {
        }

        public DateTime Value {
            get
            {
                return inputControl.Value; 
            }
            set 
            {
                // A default DateTime is treated as no value and leaves the picker unchanged; it
                // lies below the picker's minimum date, so assigning it would throw.
                if (value == default(DateTime)) { return; }
                else
                {
                    inputControl.Value = value;
                }
            }
        }

        public string Format { get; set; }

        public override void BeSecret(){}
        public override bool IsReadOnly { set { inputControl.Enabled = !value; } }

        public override Control BuildControl()
        {
            inputControl = new DateTimePicker();
            inputControl.ValueChanged += inputControl_ValueChanged;
            return inputControl;
        }

        void inputControl_ValueChanged(object sender, EventArgs e)
        {
            InvokeValueChanged();
        }
    }
}
