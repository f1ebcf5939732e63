using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Shown when the server reports an error; ErrorText carries its message and the button closes it.
	/// </summary>
	public class ServerSideErrorGag : GoButtonGag
	{
		public ServerSideErrorGag()
			: base("Ошибка на сервере", "", "OK")
		{
		}

		/// <summary>
		/// Текст ошибки. AsyncTransactionControl sets it from its worker thread, so once the
		/// label has a handle the text is passed to the UI thread.
		/// </summary>
		public string ErrorText
		{
			get { return errorText; }
			set
			{
				errorText = value;
				if (messageLabel.IsHandleCreated && messageLabel.InvokeRequired)
					messageLabel.BeginInvoke(new MethodInvoker(delegate { messageLabel.Text = errorText; }));
				else
					messageLabel.Text = errorText;
			}
		}

		private string errorText = "";
	}
}
