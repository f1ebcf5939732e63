/*
 * Wraps a WinForms check box as an input view: BuildControl creates the box and wires its
 * CheckedChanged to the ValueChanged event, while the Value and Text setters send their writes
 * through the base class's Invoke. BuildControl must run before any member that touches checkBox,
 * because that field stays null until then.
 */
using System;
using NMagritte.Views;
using System.Windows.Forms;

namespace NMagritte.WForms
{
	public class CheckBoxInputView : InputView, ICheckBoxView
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

		CheckBox checkBox;
		#region constructor
		
		public
		CheckBoxInputView (Panel aPanel, ToolTip aToolTip)
			: base (aPanel, aToolTip)
		{
		}
		
		#endregion
		#region ICheckBoxView implementation
		
		public override void BeSecret () { }
		/// <summary>
		/// Read-only is shown by disabling the box, so the user cannot toggle it, but Value can
		/// still be read.
		/// </summary>
		public override bool IsReadOnly { set
        {
			checkBox.Enabled = !value;
        }}
		
		public bool Value
		{
			get
			{
                return checkBox.Checked;
			}
			set
			{
				Invoke (() =>
				{
					checkBox.Checked = value;
				});
			}
		}
		
		public string Text 
		{
			set
			{
				Invoke (() =>
				{
					checkBox.Text = value;
				});
			}
		}

    	#endregion
    	#region extension

        public override Control BuildControl ()
        {
        	checkBox = new CheckBox { Width = 200, Margin = new Padding (3, 0, 3, 0) };
        	SubscribeForEvents ();
        	return checkBox;
        }
        
		void SubscribeForEvents ()
		{
			checkBox.CheckedChanged += checkBox_CheckedChanged;
		}

		void checkBox_CheckedChanged (object sender, EventArgs e)
		{
			InvokeValueChanged ();
		}
    	#endregion
	}
}
