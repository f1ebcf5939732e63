/*
 * Common surface of the widget views: title, colors, required, read-only and secret marks, small
 * size, tooltips and tips, a details button with its DetailesRequested event, and Render.
 */
using System;
using System.Drawing;
using NMagritte.Descriptions;
using NMagritte.Views.Builders;
using NMagritte.InputControllers;

namespace NMagritte.Views
{
	public interface IView {
		event Action DetailesRequested;
		
		string Title { set; }
		
		Color BackColor { get; set; }
		
		void ResetBackColor();
		
		bool IsRequired { set; }
		
		bool IsReadOnly { set; }
		
		void BeSecret();
		
		int TitleWidth { get; set; }
		
		void BeSmall();
		
		string ToolTip { get; set; }
		
		bool ShowDetailesButton { set; }
		
		void ShowTip(string tip);

	    void Render();
	}
}
