/*
 * Simple input widgets a container creates: text, date, check box and combo box views, each an
 * IView with its own value and change event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NMagritte.Observables;

namespace NMagritte.Views
{
	
	/// <summary>
	/// The handler reports through valid whether the new text is acceptable; as an out parameter,
	/// it must assign it on every path.
	/// </summary>
	public delegate void TextChangedDelegate(string value, out bool valid);
	
	public interface ITextView : IView {
		event TextChangedDelegate TextChanged;
		
		string Text { get; set; }
		
		object Data { get; set; }
		
		List<Image> Images { set; }
		
		string Format { set; }
	}

	public interface IDateView : IView {
		event Action ValueChanged;
		
		DateTime Value { get; set; }
		
		string Format { set; }
	}
	
	public interface ICheckBoxView : IView {
		event Action ValueChanged;
		
		bool Value { get; set; }
		
		string Text { set; }
	}
	
	public interface IComboBoxView : IView {
		event Action SelectionChanged;
		
		List<string> Items { set; }
		
		int SelectedIndex { get; set; }
		
		string NoneValue { get; set; }
		
		bool HasNoneItem { get; set; }

		void ShowTip(string tip);
	}
}
