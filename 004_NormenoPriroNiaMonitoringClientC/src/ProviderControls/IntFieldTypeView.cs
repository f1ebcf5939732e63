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
	/// Тип целочисленного поля
	/// </summary>
	public class IntFieldTypeView : View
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
			this.minDigitsInput = new MVP.Views.TextInputView();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.maxDigitsInput = new MVP.Views.TextInputView();
			this.mainPanel.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.flowLayoutPanel1);
			this.mainPanel.Controls.Add(this.flowLayoutPanel2);
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(319, 60);
			this.mainPanel.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label1);
			this.flowLayoutPanel1.Controls.Add(this.minDigitsInput);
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
			this.label1.Text = "Минимальное количество цифр";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// minDigitsInput
			// 
			this.minDigitsInput.BackColor = System.Drawing.Color.White;
			this.minDigitsInput.IsPassword = false;
			this.minDigitsInput.IsRequired = true;
			this.minDigitsInput.Location = new System.Drawing.Point(205, 0);
			this.minDigitsInput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.minDigitsInput.Name = "minDigitsInput";
			this.minDigitsInput.Size = new System.Drawing.Size(99, 20);
			this.minDigitsInput.TabIndex = 1;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.label2);
			this.flowLayoutPanel2.Controls.Add(this.maxDigitsInput);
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
			this.label2.Text = "Максимальное количество цифр";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// maxDigitsInput
			// 
			this.maxDigitsInput.BackColor = System.Drawing.Color.White;
			this.maxDigitsInput.IsPassword = false;
			this.maxDigitsInput.IsRequired = true;
			this.maxDigitsInput.Location = new System.Drawing.Point(205, 0);
			this.maxDigitsInput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.maxDigitsInput.Name = "maxDigitsInput";
			this.maxDigitsInput.Size = new System.Drawing.Size(99, 20);
			this.maxDigitsInput.TabIndex = 1;
			// 
			// IntFieldTypeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "IntFieldTypeView";
			this.Size = new System.Drawing.Size(328, 115);
			this.mainPanel.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public IntFieldTypeView()
		{
			this.InitializeComponent();

			this.minDigitsInput.TextConverter = new IntConverter();
			this.maxDigitsInput.TextConverter = new IntConverter();

			// поддержка языков
			MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Связать с моделью типа поля
		/// </summary>
		protected override void HookupModel()
		{
			base.HookupModel();
			// The model must be an IntFieldType (or a numeric password), since the delegates cast
			// to it.
			this.WithModel<FieldType>
			(
				delegate(Model<FieldType> m)
				{
					// минимальное количество цифр
					this.minDigitsInput.Model = m.Aspect
					(
						"minDigits",
						delegate(FieldType o)	{ return ((IntFieldType)o).MinDigitsCount;	},
						delegate(FieldType o, int v)	{ ((IntFieldType)o).MinDigitsCount = v;	}
					);

					// максимальное количество цифр
					this.maxDigitsInput.Model = m.Aspect
					(
						"maxDigits",
						delegate(FieldType o)	{ return ((IntFieldType)o).MaxDigitsCount;	},
						delegate(FieldType o, int v)	{ ((IntFieldType)o).MaxDigitsCount = v;	}
					);
				}
			);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label label1;
		private MVP.Views.TextInputView minDigitsInput;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Label label2;
		private MVP.Views.TextInputView maxDigitsInput;
		#endregion
	}
}
