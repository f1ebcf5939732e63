/*
 * Shows one labelled text box bound to the Value of a FixedDataField model. HookupModel wires the
 * box after the base hookup; the rest of the class is layout and disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Domain;
using Normeno.PriroNia.MonitoringClientControls;
using MVP.Views;
using View = MVP.Views.View;
using MVP.TextPrinters;
using MVP.TextConverters;
using MVP.Observables;
using Domain.Providers.Reports;
using Domain.Providers;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	/// <summary>
	/// Edits the fixed value of a FixedDataField.
	/// </summary>
	public class FixedPaymentFieldView : View
	{
		private IContainer components;
		private FlowLayoutPanel mainPanel;
		private FlowLayoutPanel valuePanel;
		private Label label1;
		private TextInputView valueInput;
		
		public FixedPaymentFieldView() {
			InitializeComponent();
		}
		
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<FixedDataField>(delegate (Model<FixedDataField> m) {
			     	// The value is a string aspect, so no text converter is set, unlike the
			     	// padder's length.
			     	valueInput.Model = m.Aspect<string>("value", o => o.Value, (o,v) => o.Value = v);
			     });
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Layout only: the label and the box sit side by side in valuePanel, inside the top-down
		/// mainPanel.
		/// </summary>
		private void InitializeComponent()
		{
			mainPanel = new FlowLayoutPanel();
			valuePanel = new FlowLayoutPanel();
			label1 = new Label();
			valueInput = new TextInputView();
			mainPanel.SuspendLayout();
			valuePanel.SuspendLayout();
			SuspendLayout();
			// 
			// mainPanel
			// 
			mainPanel.Controls.Add(valuePanel);
			mainPanel.Dock = DockStyle.Fill;
			mainPanel.FlowDirection = FlowDirection.TopDown;
			mainPanel.Location = new Point(0, 0);
			mainPanel.Margin = new Padding(0);
			mainPanel.Name = "mainPanel";
			mainPanel.Size = new Size(317, 26);
			mainPanel.TabIndex = 0;
			// 
			// valuePanel
			// 
			valuePanel.Controls.Add(label1);
			valuePanel.Controls.Add(valueInput);
			valuePanel.Location = new Point(3, 3);
			valuePanel.Name = "valuePanel";
			valuePanel.Size = new Size(312, 20);
			valuePanel.TabIndex = 0;
			// 
			// label1
			// 
			label1.Location = new Point(3, 0);
			label1.Name = "label1";
			label1.Size = new Size(119, 20);
			label1.TabIndex = 0;
			label1.Text = "Значение";
			label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// valueInput
			// 
			valueInput.BackColor = Color.Transparent;
			valueInput.IsPassword = false;
			valueInput.IsRequired = false;
			valueInput.Location = new Point(125, 0);
			valueInput.Margin = new Padding(0);
			valueInput.Name = "valueInput";
			valueInput.Size = new Size(187, 20);
			valueInput.TabIndex = 1;
			// 
			// FixedPaymentFieldView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(mainPanel);
			Name = "FixedPaymentFieldView";
			Size = new Size(317, 26);
			mainPanel.ResumeLayout(false);
			valuePanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
