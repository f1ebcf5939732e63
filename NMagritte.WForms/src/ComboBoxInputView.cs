/*
 * Presents a fixed list of strings as a drop-down-only combo box, optionally with a leading none
 * entry. SelectedIndex hides that extra entry, so callers always see indexes into their own list.
 * Any change of the control's selection is passed on as SelectionChanged. BuildControl must run
 * before Items, SelectedIndex or IsReadOnly are used.
 */
using System;
using System.Collections.Generic;
using NMagritte.Views;
using System.Windows.Forms;

namespace NMagritte.WForms
{
	public class ComboBoxInputView : InputView, IComboBoxView
	{
	    public event NMagritte.Views.Action SelectionChanged;
	    private void InvokeSelectionChanged()
	    {
            var handler = SelectionChanged;
            if (handler != null)
            {
                handler();
            }
	    }
		
		ComboBox inputControl;
		
		public
		ComboBoxInputView (Panel aPanel, ToolTip aToolTip) 
			: base (aPanel, aToolTip)
		{
		}
		
		#region IComboBoxView Members
		
		public override void BeSecret () { }
		public override bool IsReadOnly { set { inputControl.Enabled = !value; } }
		
		public List<string> Items 
		{ set {
            // Clears the selection and the list before refilling, then adds the none entry first
            // so it sits at index 0; each caller item is then added in its own Invoke call.
            // Setting HasNoneItem or NoneValue after this setter does not change the list already
            // built.
            Invoke(() =>
            {
                inputControl.SelectedIndex = -1;
                inputControl.Items.Clear();
                if (HasNoneItem)
                {
                    inputControl.Items.Add(NoneValue);
                }
            });
			value.ForEach (each => 
			{ 
				Invoke (() =>
				{
					inputControl.Items.Add (each);
				});
			}); 
		}}
		
		public string NoneValue { get; set; }
		public bool HasNoneItem { get; set; }
		
		/// <summary>
		/// Return -1 is nothing selected
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				if (!HasNoneItem)
				{ 
					return inputControl.SelectedIndex; 
				}
				else
				{
					// Removes the none entry from the count and clamps the result: control index 0
					// (none) or -1 both give -1, and control index 3 gives 2.
					return Math.Max (-1, inputControl.SelectedIndex - 1);
				}
			}
			set
			{
				Invoke (() =>
				{
					// Reverse mapping: with a none entry, -1 becomes 0 and selects the none entry,
					// and 2 becomes 3.
					inputControl.SelectedIndex = HasNoneItem ? value + 1 : value;
				});
			}
		}
		
		#endregion
		#region extension

		public override Control BuildControl ()
		{
			inputControl = new ComboBox { Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
			SubscribeForEvents ();
			return inputControl;
		}

        void SubscribeForEvents()
        {
            inputControl.SelectedIndexChanged += inputControl_SelectedIndexChanged;
        }

        void inputControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            InvokeSelectionChanged();
        }
        #endregion

	}
}
