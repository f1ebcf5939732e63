using System;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// A gag with a fixed header and message and one button; what the button means is up to the
	/// caller listening to GoButtonClick.
	/// </summary>
	public class GoButtonGag : HeaderMessageGag
	{
		/// <summary>
		/// Событие, возникающее при нажатии на кнопку
		/// </summary>
		public event EventHandler GoButtonClick;

		protected GoButtonGag(string header, string message, string goText)
			: base(header, message)
		{
			AddButton("goButton", goText, goButton_Click);
		}

		private void goButton_Click(object sender, EventArgs e)
		{
			Raise(GoButtonClick);
		}
	}
}
