using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Domain.Providers.Reports;
using MVP.Views;
using MVP.Observables;
using View = MVP.Views.View;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	/// <summary>
	/// Edits the separator a ParamsPaymentField puts between the payment's parameters.
	/// </summary>
	public class ParamsPaymentFieldView : View
	{
		private IContainer components;
		private FlowLayoutPanel mainPanel;
		private FlowLayoutPanel separatorPanel;
		private Label separatorLabel;
		private TextInputView separatorInput;

		public ParamsPaymentFieldView() {
			InitializeComponent();
		}
		
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<ParamsPaymentField>(delegate (Model<ParamsPaymentField> m) {
			     	separatorInput.Model = m.Aspect<string>("separator", o => o.Separator, (o,v) => o.Separator = v);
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
			mainPanel.SuspendLayout();
			separatorPanel.SuspendLayout();
			SuspendLayout();
			// 
			// mainPanel
			// 
			mainPanel.Controls.Add(separatorPanel);
			mainPanel.Dock = DockStyle.Fill;
			mainPanel.FlowDirection = FlowDirection.TopDown;
			mainPanel.Location = new Point(0, 0);
			mainPanel.Margin = new Padding(0);
			mainPanel.Name = "mainPanel";
			mainPanel.Size = new Size(317, 26);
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
			separatorLabel.Text = "Разделитель";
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
			// ParamsPaymentFieldView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(mainPanel);
			Name = "ParamsPaymentFieldView";
			Size = new Size(317, 26);
			mainPanel.ResumeLayout(false);
			separatorPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
