using System;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Shows a message (HeaderText, MessageText) over its parent; OK tells the caller to remove
	/// it.
	/// </summary>
	public class MessageGag : HeaderMessageGag
	{
		public event EventHandler OK;

		public MessageGag()
			: base("", "")
		{
			AddButton("okButton", "OK", okButton_Click);
		}

		/// <summary>
		/// Заголовок сообщения
		/// </summary>
		public string HeaderText
		{
			get { return headerLabel.Values.Text; }
			set { headerLabel.Values.Text = value; }
		}

		/// <summary>
		/// Текст сообщения
		/// </summary>
		public string MessageText
		{
			get { return messageLabel.Text; }
			set { messageLabel.Text = value; }
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			Raise(OK);
		}
	}
}
