using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MVP.TextConverters;
using MVP.Views;
using View = MVP.Views.View;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Тип числового поля: the layout IntFieldTypeView and FloatFieldTypeView share, rows of a
	/// label and a required input one under the other. A view adds its rows with AddInput.
	/// </summary>
	public class NumberFieldTypeView : View
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		protected NumberFieldTypeView()
		{
			this.InitializeComponent();
			this.Name = this.GetType().Name;
		}

		/// <summary>
		/// Adds a row under the ones already there, its input converting the typed text with the
		/// given converter.
		/// </summary>
		protected TextInputView AddInput(string name, string title, TextConverter converter)
		{
			int index = this.mainPanel.Controls.Count;
			FlowLayoutPanel panel = new FlowLayoutPanel();
			Label label = new Label();
			TextInputView input = new TextInputView();
			this.mainPanel.SuspendLayout();
			panel.SuspendLayout();
			this.SuspendLayout();
			this.mainPanel.Controls.Add(panel);
			this.mainPanel.Size = new Size(319, 6 + 27 * (index + 1));
			// 
			// panel
			// 
			panel.Controls.Add(label);
			panel.Controls.Add(input);
			panel.Location = new Point(3, 3 + 27 * index);
			panel.Name = "flowLayoutPanel" + (index + 1);
			panel.Size = new Size(313, 21);
			panel.TabIndex = index;
			// 
			// label
			// 
			label.Location = new Point(3, 0);
			label.Name = "label" + (index + 1);
			label.Size = new Size(199, 20);
			label.TabIndex = 0;
			label.Text = title;
			label.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// input
			// 
			input.BackColor = Color.White;
			input.IsPassword = false;
			input.IsRequired = true;
			input.Location = new Point(205, 0);
			input.Margin = new Padding(0, 0, 0, 3);
			input.Name = name;
			input.Size = new Size(99, 20);
			input.TabIndex = 1;
			input.TextConverter = converter;
			this.mainPanel.ResumeLayout(false);
			panel.ResumeLayout(false);
			this.ResumeLayout(false);
			return input;
		}

		#region Методы, генерируемые мастером

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.mainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(319, 6);
			this.mainPanel.TabIndex = 0;
			// 
			// NumberFieldTypeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Size = new System.Drawing.Size(328, 115);
			this.mainPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		#endregion
	}
}
