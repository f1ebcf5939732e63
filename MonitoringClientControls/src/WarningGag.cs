using System;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Warns before a dangerous action. Reset sets the texts and a delay in seconds during which
	/// OK stays disabled and counts down, so the warning is read before it can be confirmed.
	/// </summary>
	public class WarningGag : HeaderMessageGag
	{
		private int secondsLeft;
		private string okText;
		private ComponentFactory.Krypton.Toolkit.KryptonButton okButton;
		private Timer delayTimer;

		public event EventHandler OK;

		public event EventHandler Cancel;

		public WarningGag()
			: base("", "")
		{
			okButton = AddButton("okButton", "OK", okButton_Click);
			AddButton("cancelButton", "Отмена", cancelButton_Click);
			components = new System.ComponentModel.Container();
			delayTimer = new Timer(components);
			delayTimer.Interval = 1000;
			delayTimer.Tick += new EventHandler(delayTimer_Tick);
			okText = okButton.Values.Text;
		}

		/// <summary>
		/// Shows the header and the message and starts the delay over; a delay of 0 or less
		/// enables OK at once.
		/// </summary>
		public void Reset(string header, string message, int delaySeconds)
		{
			headerLabel.Values.Text = header;
			messageLabel.Text = message;
			secondsLeft = delaySeconds;
			UpdateOkButton();
			delayTimer.Enabled = secondsLeft > 0;
		}

		private void UpdateOkButton()
		{
			okButton.Enabled = secondsLeft <= 0;
			okButton.Values.Text = secondsLeft > 0 ? okText + " (" + secondsLeft + ")" : okText;
		}

		private void delayTimer_Tick(object sender, EventArgs e)
		{
			secondsLeft--;
			UpdateOkButton();
			if (secondsLeft <= 0)
				delayTimer.Enabled = false;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			Raise(OK);
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			delayTimer.Enabled = false;
			Raise(Cancel);
		}
	}
}
