using System;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Asks a yes/no question (QuestionText) over its parent; the caller removes it in either
	/// handler.
	/// </summary>
	public class QuestionGag : HeaderMessageGag
	{
		public event EventHandler YesButtonClick;

		public event EventHandler NoButtonClick;

		public QuestionGag()
			: base("Подтвердите действие", "")
		{
			AddButton("yesButton", "Да", yesButton_Click);
			AddButton("noButton", "Нет", noButton_Click);
		}

		/// <summary>
		/// Текст вопроса
		/// </summary>
		public string QuestionText
		{
			get { return messageLabel.Text; }
			set { messageLabel.Text = value; }
		}

		private void yesButton_Click(object sender, EventArgs e)
		{
			Raise(YesButtonClick);
		}

		private void noButton_Click(object sender, EventArgs e)
		{
			Raise(NoButtonClick);
		}
	}
}
