using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MultilingualSupport;

using MVP;
using MVP.TextConverters;
using MVP.Observables;
using MVP.Views;
using View = MVP.Views.View;

using Domain.Providers.FieldTypes;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Тип поля дробного числа
	/// </summary>
	public class FloatFieldTypeView : View
	{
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
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.minValueInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.maxValueInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.label3 = new System.Windows.Forms.Label();
			this.decimalDigitsInput = new MVP.Views.TextInputView();
			this.mainPanel.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.flowLayoutPanel1);
			this.mainPanel.Controls.Add(this.flowLayoutPanel2);
			this.mainPanel.Controls.Add(this.flowLayoutPanel3);
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(319, 87);
			this.mainPanel.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label1);
			this.flowLayoutPanel1.Controls.Add(this.minValueInput);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(313, 21);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(199, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Минимальное значение";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// minValueInput
			// 
			this.minValueInput.BackColor = System.Drawing.Color.White;
			this.minValueInput.IsPassword = false;
			this.minValueInput.IsRequired = true;
			this.minValueInput.Location = new System.Drawing.Point(205, 0);
			this.minValueInput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.minValueInput.Name = "minValueInput";
			this.minValueInput.Size = new System.Drawing.Size(99, 20);
			this.minValueInput.TabIndex = 1;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.label2);
			this.flowLayoutPanel2.Controls.Add(this.maxValueInput);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 30);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(313, 21);
			this.flowLayoutPanel2.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(199, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Максимальное значение";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// maxValueInput
			// 
			this.maxValueInput.BackColor = System.Drawing.Color.White;
			this.maxValueInput.IsPassword = false;
			this.maxValueInput.IsRequired = true;
			this.maxValueInput.Location = new System.Drawing.Point(205, 0);
			this.maxValueInput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.maxValueInput.Name = "maxValueInput";
			this.maxValueInput.Size = new System.Drawing.Size(99, 20);
			this.maxValueInput.TabIndex = 1;
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.Controls.Add(this.label3);
			this.flowLayoutPanel3.Controls.Add(this.decimalDigitsInput);
			this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 57);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(313, 21);
			this.flowLayoutPanel3.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(199, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "Количество цифр после запятой";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// decimalDigitsInput
			// 
			this.decimalDigitsInput.BackColor = System.Drawing.Color.White;
			this.decimalDigitsInput.IsPassword = false;
			this.decimalDigitsInput.IsRequired = true;
			this.decimalDigitsInput.Location = new System.Drawing.Point(205, 0);
			this.decimalDigitsInput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.decimalDigitsInput.Name = "decimalDigitsInput";
			this.decimalDigitsInput.Size = new System.Drawing.Size(99, 20);
			this.decimalDigitsInput.TabIndex = 1;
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
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public FloatFieldTypeView()
		{
			this.InitializeComponent();

			this.minValueInput.TextConverter = new MVP.TextConverters.DoubleConverter();
			this.maxValueInput.TextConverter = new MVP.TextConverters.DoubleConverter();
			this.decimalDigitsInput.TextConverter = new IntConverter();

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
					// минимальное значение
					this.minValueInput.Model = m.Aspect
					(
						"minValue",
						delegate(FieldType o)	{ return ((FloatFieldType)o).MinValue;	},
						delegate(FieldType o, double v)	{ ((FloatFieldType)o).MinValue = v;	}
					);

					// максимальное значение
					this.maxValueInput.Model = m.Aspect
					(
						"maxValue",
						delegate(FieldType o)	{ return ((FloatFieldType)o).MaxValue;	},
						delegate(FieldType o, double v)	{ ((FloatFieldType)o).MaxValue = v;	}
					);

					// количество цифр после запятой
					this.decimalDigitsInput.Model = m.Aspect
					(
						"decimalDigits",
						delegate(FieldType o)	{ return ((FloatFieldType)o).DecimalDigitsCount;	},
						delegate(FieldType o, int v)	{ ((FloatFieldType)o).DecimalDigitsCount = v;	}
					);
				}
			);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label label1;
		private MVP.Views.TextInputView minValueInput;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Label label2;
		private MVP.Views.TextInputView maxValueInput;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
		private System.Windows.Forms.Label label3;
		private MVP.Views.TextInputView decimalDigitsInput;
		#endregion
	}
}
