using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MVP.Views;
using View = MVP.Views.View;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	/// <summary>
	/// The layout the export field views share: rows of a label and a text input, one under the
	/// other. A view adds its rows with AddInput and binds the inputs in HookupModel.
	/// </summary>
	public class LabeledInputsFieldView : View
	{
		private IContainer components;
		private FlowLayoutPanel mainPanel;

		protected LabeledInputsFieldView() {
			InitializeComponent();
			Name = GetType().Name;
		}
		
		/// <summary>
		/// Adds a row under the ones already there; name is the stem of the row's control names.
		/// </summary>
		protected TextInputView AddInput(string name, string title)
		{
			int index = mainPanel.Controls.Count;
			FlowLayoutPanel panel = new FlowLayoutPanel();
			Label label = new Label();
			TextInputView input = new TextInputView();
			mainPanel.SuspendLayout();
			panel.SuspendLayout();
			SuspendLayout();
			mainPanel.Controls.Add(panel);
			mainPanel.Size = new Size(317, 26 * (index + 1));
			// 
			// panel
			// 
			panel.Controls.Add(label);
			panel.Controls.Add(input);
			panel.Location = new Point(3, 3 + 26 * index);
			panel.Name = name + "Panel";
			panel.Size = new Size(312, 20);
			panel.TabIndex = index;
			// 
			// label
			// 
			label.Location = new Point(3, 0);
			label.Name = name + "Label";
			label.Size = new Size(119, 20);
			label.TabIndex = 0;
			label.Text = title;
			label.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// input
			// 
			input.BackColor = Color.Transparent;
			input.IsPassword = false;
			input.IsRequired = false;
			input.Location = new Point(125, 0);
			input.Margin = new Padding(0);
			input.Name = name + "Input";
			input.Size = new Size(187, 20);
			input.TabIndex = 1;
			Size = new Size(317, 26 * (index + 1));
			mainPanel.ResumeLayout(false);
			panel.ResumeLayout(false);
			ResumeLayout(false);
			return input;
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
			mainPanel.SuspendLayout();
			SuspendLayout();
			// 
			// mainPanel
			// 
			mainPanel.Dock = DockStyle.Fill;
			mainPanel.FlowDirection = FlowDirection.TopDown;
			mainPanel.Location = new Point(0, 0);
			mainPanel.Margin = new Padding(0);
			mainPanel.Name = "mainPanel";
			mainPanel.Size = new Size(317, 0);
			mainPanel.TabIndex = 0;
			// 
			// LabeledInputsFieldView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(mainPanel);
			Size = new Size(317, 0);
			mainPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
