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
	/// Edits the separator of the values of a RequisitePaymentField; the provider field itself comes
	/// with the field type and is not chosen here.
	/// </summary>
	public class RequisitePaymentFieldView : View
	{
		private IContainer components;
		private FlowLayoutPanel mainPanel;
		private FlowLayoutPanel valuesSeparatorPanel;
		private Label valuesSeparatorLabel;
		private TextInputView valuesSeparatorInput;

		public RequisitePaymentFieldView() {
			InitializeComponent();
		}
		
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<RequisitePaymentField>(delegate (Model<RequisitePaymentField> m) {
			     	valuesSeparatorInput.Model = m.Aspect<string>("valuesSeparator", o => o.ValuesSeparator, (o,v) => o.ValuesSeparator = v);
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
			valuesSeparatorPanel = new FlowLayoutPanel();
			valuesSeparatorLabel = new Label();
			valuesSeparatorInput = new TextInputView();
			mainPanel.SuspendLayout();
			valuesSeparatorPanel.SuspendLayout();
			SuspendLayout();
			// 
			// mainPanel
			// 
			mainPanel.Controls.Add(valuesSeparatorPanel);
			mainPanel.Dock = DockStyle.Fill;
			mainPanel.FlowDirection = FlowDirection.TopDown;
			mainPanel.Location = new Point(0, 0);
			mainPanel.Margin = new Padding(0);
			mainPanel.Name = "mainPanel";
			mainPanel.Size = new Size(317, 26);
			mainPanel.TabIndex = 0;
			// 
			// valuesSeparatorPanel
			// 
			valuesSeparatorPanel.Controls.Add(valuesSeparatorLabel);
			valuesSeparatorPanel.Controls.Add(valuesSeparatorInput);
			valuesSeparatorPanel.Location = new Point(3, 3);
			valuesSeparatorPanel.Name = "valuesSeparatorPanel";
			valuesSeparatorPanel.Size = new Size(312, 20);
			valuesSeparatorPanel.TabIndex = 0;
			// 
			// valuesSeparatorLabel
			// 
			valuesSeparatorLabel.Location = new Point(3, 0);
			valuesSeparatorLabel.Name = "valuesSeparatorLabel";
			valuesSeparatorLabel.Size = new Size(119, 20);
			valuesSeparatorLabel.TabIndex = 0;
			valuesSeparatorLabel.Text = "Разделитель значений";
			valuesSeparatorLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// valuesSeparatorInput
			// 
			valuesSeparatorInput.BackColor = Color.Transparent;
			valuesSeparatorInput.IsPassword = false;
			valuesSeparatorInput.IsRequired = false;
			valuesSeparatorInput.Location = new Point(125, 0);
			valuesSeparatorInput.Margin = new Padding(0);
			valuesSeparatorInput.Name = "valuesSeparatorInput";
			valuesSeparatorInput.Size = new Size(187, 20);
			valuesSeparatorInput.TabIndex = 1;
			// 
			// RequisitePaymentFieldView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(mainPanel);
			Name = "RequisitePaymentFieldView";
			Size = new Size(317, 26);
			mainPanel.ResumeLayout(false);
			valuesSeparatorPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
