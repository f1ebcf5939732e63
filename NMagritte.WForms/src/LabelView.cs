/*
 * Shows text read-only in a plain label with a small top margin and fills the text-view role where
 * editing is not wanted. Its IsReadOnly, Images and Format setters accept values and ignore them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NMagritte.Views;
using System.Drawing;

namespace NMagritte.WForms 
{
	public class LabelView : InputView, ITextView
	{
		Label label;

		public LabelView (Panel aPanel, ToolTip aToolTip) : base (aPanel, aToolTip)
		{
		}

		public override void BeSecret () { }
		public override bool IsReadOnly { set { } }

		public override Control BuildControl ()
		{
			label = new Label { Margin = new Padding (3, 5, 0, 0) };
			return label;
		}

		public event TextChangedDelegate TextChanged;

		public string Text {
			get { return label.Text; }
			set { label.Text = value; }
		}

		public object Data { get; set; }
		
		public List<System.Drawing.Image> Images { set {} }
		
		public string Format { set {} }
	}
}
