/*
 * Edits an IFieldPadder model: one text box edits the padder's Char and the other its Length. The
 * constructor fits an int converter to the size box before any model is hooked. HookupModel then
 * ties each box to a named aspect of the model.
 */
using System;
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
	/// Edits a field padder: the fill string and the padded size.
	/// </summary>
	public class FieldPadderView : View
	{
		private IContainer components;
		private FlowLayoutPanel flowLayoutPanel1;
		private Label label1;
		private TextInputView charInput;
		private Label label2;
		private TextInputView lengthInput;
		
		public FieldPadderView()
		{
			InitializeComponent();
			// The length aspect is an int, so typed text goes through this converter.
			lengthInput.TextConverter = new IntConverter();
		}
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<IFieldPadder>(delegate(Model<IFieldPadder> m)
			     {
			     	// Both aspects write straight back to the padder when edited.
			     	charInput.Model = m.Aspect<string>("char", o => o.Char, (o,v) => o.Char = v);
			     	// Typed size text reaches Length only after IntConverter turns it into an int.
			     	lengthInput.Model = m.Aspect<int>("length", o => o.Length, (o,v) => o.Length = v);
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
		/// Layout only: two labelled boxes in one row, with the fill string first and the size
		/// second.
		/// </summary>
		private void InitializeComponent()
		{
			flowLayoutPanel1 = new FlowLayoutPanel();
			label1 = new Label();
			charInput = new TextInputView();
			label2 = new Label();
			lengthInput = new TextInputView();
			flowLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			flowLayoutPanel1.Controls.Add(label1);
			flowLayoutPanel1.Controls.Add(charInput);
			flowLayoutPanel1.Controls.Add(label2);
			flowLayoutPanel1.Controls.Add(lengthInput);
			flowLayoutPanel1.Dock = DockStyle.Fill;
			flowLayoutPanel1.Location = new Point(0, 0);
			flowLayoutPanel1.Margin = new Padding(0);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(332, 20);
			flowLayoutPanel1.TabIndex = 1;
			// 
			// label1
			// 
			label1.Location = new Point(3, 0);
			label1.Name = "label1";
			label1.Size = new Size(100, 20);
			label1.TabIndex = 0;
			label1.Text = "Строка заливки";
			label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// charInput
			// 
			charInput.BackColor = Color.Transparent;
			charInput.IsPassword = false;
			charInput.IsRequired = false;
			charInput.Location = new Point(106, 0);
			charInput.Margin = new Padding(0);
			charInput.Name = "charInput";
			charInput.Size = new Size(108, 20);
			charInput.TabIndex = 1;
			// 
			// label2
			// 
			label2.Location = new Point(217, 0);
			label2.Name = "label2";
			label2.Size = new Size(55, 20);
			label2.TabIndex = 2;
			label2.Text = "Размер";
			label2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lengthInput
			// 
			lengthInput.BackColor = Color.Transparent;
			lengthInput.IsPassword = false;
			lengthInput.IsRequired = false;
			lengthInput.Location = new Point(275, 0);
			lengthInput.Margin = new Padding(0);
			lengthInput.Name = "lengthInput";
			lengthInput.Size = new Size(48, 20);
			lengthInput.TabIndex = 3;
			// 
			// FieldPadderView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(flowLayoutPanel1);
			Name = "FieldPadderView";
			Size = new Size(332, 20);
			flowLayoutPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
