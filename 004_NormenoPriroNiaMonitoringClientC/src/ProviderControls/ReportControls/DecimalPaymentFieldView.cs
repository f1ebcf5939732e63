using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Domain.Providers.Reports;
using MVP.Views;
using MVP.Observables;
using View = MVP.Views.View;
using MVP.TextConverters;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	/// <summary>
	/// Edits how a DecimalPaymentField prints its number: the decimal separator and the count of
	/// decimal digits.
	/// </summary>
	public class DecimalPaymentFieldView : View
	{
		private IContainer components;
		private FlowLayoutPanel mainPanel;
		private FlowLayoutPanel separatorPanel;
		private Label separatorLabel;
		private TextInputView separatorInput;
		private FlowLayoutPanel digitsCountPanel;
		private Label digitsCountLabel;
		private TextInputView digitsCountInput;

		public DecimalPaymentFieldView() {
			InitializeComponent();
			// The count is typed as text and converted to an integer.
			digitsCountInput.TextConverter = new IntConverter();
		}
		
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<DecimalPaymentField>(delegate (Model<DecimalPaymentField> m) {
			     	separatorInput.Model = m.Aspect<string>("decimalDigitsSeparator", o => o.DecimalDigitsSeparator, (o,v) => o.DecimalDigitsSeparator = v);
			     	digitsCountInput.Model = m.Aspect<int>("decimalDigitsCount", o => o.DecimalDigitsCount, (o,v) => o.DecimalDigitsCount = v);
			     });
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			mainPanel = new FlowLayoutPanel();
			separatorPanel = new FlowLayoutPanel();
			separatorLabel = new Label();
			separatorInput = new TextInputView();
			digitsCountPanel = new FlowLayoutPanel();
			digitsCountLabel = new Label();
			digitsCountInput = new TextInputView();
			mainPanel.SuspendLayout();
			separatorPanel.SuspendLayout();
			digitsCountPanel.SuspendLayout();
			SuspendLayout();
			// 
			// mainPanel
			// 
			mainPanel.Controls.Add(separatorPanel);
			mainPanel.Controls.Add(digitsCountPanel);
			mainPanel.Dock = DockStyle.Fill;
			mainPanel.FlowDirection = FlowDirection.TopDown;
			mainPanel.Location = new Point(0, 0);
			mainPanel.Margin = new Padding(0);
			mainPanel.Name = "mainPanel";
			mainPanel.Size = new Size(317, 52);
			mainPanel.TabIndex = 0;
			// 
			// separatorPanel
			// 
			separatorPanel.Controls.Add(separatorLabel);
			separatorPanel.Controls.Add(separatorInput);
			separatorPanel.Location = new Point(3, 3);
			separatorPanel.Name = "separatorPanel";
			separatorPanel.Size = new Size(312, 20);
			separatorPanel.TabIndex = 0;
			// 
			// separatorLabel
			// 
			separatorLabel.Location = new Point(3, 0);
			separatorLabel.Name = "separatorLabel";
			separatorLabel.Size = new Size(119, 20);
			separatorLabel.TabIndex = 0;
			separatorLabel.Text = "Разделитель дробной части";
			separatorLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// separatorInput
			// 
			separatorInput.BackColor = Color.Transparent;
			separatorInput.IsPassword = false;
			separatorInput.IsRequired = false;
			separatorInput.Location = new Point(125, 0);
			separatorInput.Margin = new Padding(0);
			separatorInput.Name = "separatorInput";
			separatorInput.Size = new Size(187, 20);
			separatorInput.TabIndex = 1;
			// 
			// digitsCountPanel
			// 
			digitsCountPanel.Controls.Add(digitsCountLabel);
			digitsCountPanel.Controls.Add(digitsCountInput);
			digitsCountPanel.Location = new Point(3, 29);
			digitsCountPanel.Name = "digitsCountPanel";
			digitsCountPanel.Size = new Size(312, 20);
			digitsCountPanel.TabIndex = 1;
			// 
			// digitsCountLabel
			// 
			digitsCountLabel.Location = new Point(3, 0);
			digitsCountLabel.Name = "digitsCountLabel";
			digitsCountLabel.Size = new Size(119, 20);
			digitsCountLabel.TabIndex = 0;
			digitsCountLabel.Text = "Знаков после запятой";
			digitsCountLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// digitsCountInput
			// 
			digitsCountInput.BackColor = Color.Transparent;
			digitsCountInput.IsPassword = false;
			digitsCountInput.IsRequired = false;
			digitsCountInput.Location = new Point(125, 0);
			digitsCountInput.Margin = new Padding(0);
			digitsCountInput.Name = "digitsCountInput";
			digitsCountInput.Size = new Size(187, 20);
			digitsCountInput.TabIndex = 1;
			// 
			// DecimalPaymentFieldView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(mainPanel);
			Name = "DecimalPaymentFieldView";
			Size = new Size(317, 52);
			mainPanel.ResumeLayout(false);
			separatorPanel.ResumeLayout(false);
			digitsCountPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
