using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MultilingualSupport;

using MVP;
using MVP.Observables;
using MVP.TextConverters;
using MVP.Views;
using View = MVP.Views.View;

using Domain.Providers.FieldTypes;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Тип дробного поля: границы значения и число знаков после запятой
	/// </summary>
	public class FloatFieldTypeView : View
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public FloatFieldTypeView()
		{
			this.InitializeComponent();
			this.minValueInput.TextConverter = new MVP.TextConverters.DoubleConverter();
			this.maxValueInput.TextConverter = new MVP.TextConverters.DoubleConverter();
			this.digitsInput.TextConverter = new IntConverter();
			// поддержка языков
			MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Связать с моделью типа поля
		/// </summary>
		protected override void HookupModel()
		{
			base.HookupModel();
			// The model must be a FloatFieldType, since the delegates cast to it.
			this.WithModel<FieldType>
			(
				delegate(Model<FieldType> m)
				{
					this.minValueInput.Model = m.Aspect
					(
						"minValue",
						delegate(FieldType o)	{ return ((FloatFieldType)o).MinValue;	},
						delegate(FieldType o, double v)	{ ((FloatFieldType)o).MinValue = v;	}
					);
					this.maxValueInput.Model = m.Aspect
					(
						"maxValue",
						delegate(FieldType o)	{ return ((FloatFieldType)o).MaxValue;	},
						delegate(FieldType o, double v)	{ ((FloatFieldType)o).MaxValue = v;	}
					);
					this.digitsInput.Model = m.Aspect
					(
						"decimalDigitsCount",
						delegate(FieldType o)	{ return ((FloatFieldType)o).DecimalDigitsCount;	},
						delegate(FieldType o, int v)	{ ((FloatFieldType)o).DecimalDigitsCount = v;	}
					);
				}
			);
		}

		#region Методы, генерируемые мастером

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.minValuePanel = new System.Windows.Forms.FlowLayoutPanel();
			this.minValueLabel = new System.Windows.Forms.Label();
			this.minValueInput = new MVP.Views.TextInputView();
			this.maxValuePanel = new System.Windows.Forms.FlowLayoutPanel();
			this.maxValueLabel = new System.Windows.Forms.Label();
			this.maxValueInput = new MVP.Views.TextInputView();
			this.digitsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.digitsLabel = new System.Windows.Forms.Label();
			this.digitsInput = new MVP.Views.TextInputView();
			this.mainPanel.SuspendLayout();
			this.minValuePanel.SuspendLayout();
			this.maxValuePanel.SuspendLayout();
			this.digitsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.minValuePanel);
			this.mainPanel.Controls.Add(this.maxValuePanel);
			this.mainPanel.Controls.Add(this.digitsPanel);
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(319, 78);
			this.mainPanel.TabIndex = 0;
			// 
			// minValuePanel
			// 
			this.minValuePanel.Controls.Add(this.minValueLabel);
			this.minValuePanel.Controls.Add(this.minValueInput);
			this.minValuePanel.Location = new System.Drawing.Point(3, 3);
			this.minValuePanel.Name = "minValuePanel";
			this.minValuePanel.Size = new System.Drawing.Size(312, 20);
			this.minValuePanel.TabIndex = 0;
			// 
			// minValueLabel
			// 
			this.minValueLabel.Location = new System.Drawing.Point(3, 0);
			this.minValueLabel.Name = "minValueLabel";
			this.minValueLabel.Size = new System.Drawing.Size(150, 20);
			this.minValueLabel.TabIndex = 0;
			this.minValueLabel.Text = "Наименьшее значение";
			this.minValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// minValueInput
			// 
			this.minValueInput.BackColor = System.Drawing.Color.Transparent;
			this.minValueInput.IsPassword = false;
			this.minValueInput.IsRequired = false;
			this.minValueInput.Location = new System.Drawing.Point(156, 0);
			this.minValueInput.Margin = new System.Windows.Forms.Padding(0);
			this.minValueInput.Name = "minValueInput";
			this.minValueInput.Size = new System.Drawing.Size(156, 20);
			this.minValueInput.TabIndex = 1;
			// 
			// maxValuePanel
			// 
			this.maxValuePanel.Controls.Add(this.maxValueLabel);
			this.maxValuePanel.Controls.Add(this.maxValueInput);
			this.maxValuePanel.Location = new System.Drawing.Point(3, 29);
			this.maxValuePanel.Name = "maxValuePanel";
			this.maxValuePanel.Size = new System.Drawing.Size(312, 20);
			this.maxValuePanel.TabIndex = 1;
			// 
			// maxValueLabel
			// 
			this.maxValueLabel.Location = new System.Drawing.Point(3, 0);
			this.maxValueLabel.Name = "maxValueLabel";
			this.maxValueLabel.Size = new System.Drawing.Size(150, 20);
			this.maxValueLabel.TabIndex = 0;
			this.maxValueLabel.Text = "Наибольшее значение";
			this.maxValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// maxValueInput
			// 
			this.maxValueInput.BackColor = System.Drawing.Color.Transparent;
			this.maxValueInput.IsPassword = false;
			this.maxValueInput.IsRequired = false;
			this.maxValueInput.Location = new System.Drawing.Point(156, 0);
			this.maxValueInput.Margin = new System.Windows.Forms.Padding(0);
			this.maxValueInput.Name = "maxValueInput";
			this.maxValueInput.Size = new System.Drawing.Size(156, 20);
			this.maxValueInput.TabIndex = 1;
			// 
			// digitsPanel
			// 
			this.digitsPanel.Controls.Add(this.digitsLabel);
			this.digitsPanel.Controls.Add(this.digitsInput);
			this.digitsPanel.Location = new System.Drawing.Point(3, 55);
			this.digitsPanel.Name = "digitsPanel";
			this.digitsPanel.Size = new System.Drawing.Size(312, 20);
			this.digitsPanel.TabIndex = 2;
			// 
			// digitsLabel
			// 
			this.digitsLabel.Location = new System.Drawing.Point(3, 0);
			this.digitsLabel.Name = "digitsLabel";
			this.digitsLabel.Size = new System.Drawing.Size(150, 20);
			this.digitsLabel.TabIndex = 0;
			this.digitsLabel.Text = "Знаков после запятой";
			this.digitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// digitsInput
			// 
			this.digitsInput.BackColor = System.Drawing.Color.Transparent;
			this.digitsInput.IsPassword = false;
			this.digitsInput.IsRequired = false;
			this.digitsInput.Location = new System.Drawing.Point(156, 0);
			this.digitsInput.Margin = new System.Windows.Forms.Padding(0);
			this.digitsInput.Name = "digitsInput";
			this.digitsInput.Size = new System.Drawing.Size(156, 20);
			this.digitsInput.TabIndex = 1;
			// 
			// FloatFieldTypeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "FloatFieldTypeView";
			this.Size = new System.Drawing.Size(328, 115);
			this.mainPanel.ResumeLayout(false);
			this.minValuePanel.ResumeLayout(false);
			this.maxValuePanel.ResumeLayout(false);
			this.digitsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.FlowLayoutPanel minValuePanel;
		private System.Windows.Forms.Label minValueLabel;
		private MVP.Views.TextInputView minValueInput;
		private System.Windows.Forms.FlowLayoutPanel maxValuePanel;
		private System.Windows.Forms.Label maxValueLabel;
		private MVP.Views.TextInputView maxValueInput;
		private System.Windows.Forms.FlowLayoutPanel digitsPanel;
		private System.Windows.Forms.Label digitsLabel;
		private MVP.Views.TextInputView digitsInput;
		#endregion
	}
}
