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
	/// Edits the date format of an ExportDateField.
	/// </summary>
	public class ExportDateFieldView : View
	{
		private IContainer components;
		private FlowLayoutPanel mainPanel;
		private FlowLayoutPanel formatPanel;
		private Label formatLabel;
		private TextInputView formatInput;

		public ExportDateFieldView() {
			InitializeComponent();
		}
		
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<ExportDateField>(delegate (Model<ExportDateField> m) {
			     	formatInput.Model = m.Aspect<string>("format", o => o.Format, (o,v) => o.Format = v);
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
			formatPanel = new FlowLayoutPanel();
			formatLabel = new Label();
			formatInput = new TextInputView();
			mainPanel.SuspendLayout();
			formatPanel.SuspendLayout();
			SuspendLayout();
			// 
			// mainPanel
			// 
			mainPanel.Controls.Add(formatPanel);
			mainPanel.Dock = DockStyle.Fill;
			mainPanel.FlowDirection = FlowDirection.TopDown;
			mainPanel.Location = new Point(0, 0);
			mainPanel.Margin = new Padding(0);
			mainPanel.Name = "mainPanel";
			mainPanel.Size = new Size(317, 26);
			mainPanel.TabIndex = 0;
			// 
			// formatPanel
			// 
			formatPanel.Controls.Add(formatLabel);
			formatPanel.Controls.Add(formatInput);
			formatPanel.Location = new Point(3, 3);
			formatPanel.Name = "formatPanel";
			formatPanel.Size = new Size(312, 20);
			formatPanel.TabIndex = 0;
			// 
			// formatLabel
			// 
			formatLabel.Location = new Point(3, 0);
			formatLabel.Name = "formatLabel";
			formatLabel.Size = new Size(119, 20);
			formatLabel.TabIndex = 0;
			formatLabel.Text = "Формат даты";
			formatLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// formatInput
			// 
			formatInput.BackColor = Color.Transparent;
			formatInput.IsPassword = false;
			formatInput.IsRequired = false;
			formatInput.Location = new Point(125, 0);
			formatInput.Margin = new Padding(0);
			formatInput.Name = "formatInput";
			formatInput.Size = new Size(187, 20);
			formatInput.TabIndex = 1;
			// 
			// ExportDateFieldView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(mainPanel);
			Name = "ExportDateFieldView";
			Size = new Size(317, 26);
			mainPanel.ResumeLayout(false);
			formatPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
