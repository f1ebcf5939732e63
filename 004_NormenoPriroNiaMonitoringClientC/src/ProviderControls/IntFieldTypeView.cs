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
	/// Тип целочисленного поля: наименьшее и наибольшее число цифр
	/// </summary>
	public class IntFieldTypeView : View
	{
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
			// The model must be a IntFieldType, since the delegates cast to it.
			this.WithModel<FieldType>
			(
				delegate(Model<FieldType> m)
				{
					this.minDigitsInput.Model = m.Aspect
					(
						"minDigitsCount",
						delegate(FieldType o)	{ return ((IntFieldType)o).MinDigitsCount;	},
						delegate(FieldType o, int v)	{ ((IntFieldType)o).MinDigitsCount = v;	}
					);
					this.maxDigitsInput.Model = m.Aspect
					(
						"maxDigitsCount",
						delegate(FieldType o)	{ return ((IntFieldType)o).MaxDigitsCount;	},
						delegate(FieldType o, int v)	{ ((IntFieldType)o).MaxDigitsCount = v;	}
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
			this.minDigitsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.minDigitsLabel = new System.Windows.Forms.Label();
			this.minDigitsInput = new MVP.Views.TextInputView();
			this.maxDigitsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.maxDigitsLabel = new System.Windows.Forms.Label();
			this.maxDigitsInput = new MVP.Views.TextInputView();
			this.mainPanel.SuspendLayout();
			this.minDigitsPanel.SuspendLayout();
			this.maxDigitsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.minDigitsPanel);
			this.mainPanel.Controls.Add(this.maxDigitsPanel);
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(319, 52);
			this.mainPanel.TabIndex = 0;
			// 
			// minDigitsPanel
			// 
			this.minDigitsPanel.Controls.Add(this.minDigitsLabel);
			this.minDigitsPanel.Controls.Add(this.minDigitsInput);
			this.minDigitsPanel.Location = new System.Drawing.Point(3, 3);
			this.minDigitsPanel.Name = "minDigitsPanel";
			this.minDigitsPanel.Size = new System.Drawing.Size(312, 20);
			this.minDigitsPanel.TabIndex = 0;
			// 
			// minDigitsLabel
			// 
			this.minDigitsLabel.Location = new System.Drawing.Point(3, 0);
			this.minDigitsLabel.Name = "minDigitsLabel";
			this.minDigitsLabel.Size = new System.Drawing.Size(150, 20);
			this.minDigitsLabel.TabIndex = 0;
			this.minDigitsLabel.Text = "Минимум цифр";
			this.minDigitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// minDigitsInput
			// 
			this.minDigitsInput.BackColor = System.Drawing.Color.Transparent;
			this.minDigitsInput.IsPassword = false;
			this.minDigitsInput.IsRequired = false;
			this.minDigitsInput.Location = new System.Drawing.Point(156, 0);
			this.minDigitsInput.Margin = new System.Windows.Forms.Padding(0);
			this.minDigitsInput.Name = "minDigitsInput";
			this.minDigitsInput.Size = new System.Drawing.Size(156, 20);
			this.minDigitsInput.TabIndex = 1;
			// 
			// maxDigitsPanel
			// 
			this.maxDigitsPanel.Controls.Add(this.maxDigitsLabel);
			this.maxDigitsPanel.Controls.Add(this.maxDigitsInput);
			this.maxDigitsPanel.Location = new System.Drawing.Point(3, 29);
			this.maxDigitsPanel.Name = "maxDigitsPanel";
			this.maxDigitsPanel.Size = new System.Drawing.Size(312, 20);
			this.maxDigitsPanel.TabIndex = 1;
			// 
			// maxDigitsLabel
			// 
			this.maxDigitsLabel.Location = new System.Drawing.Point(3, 0);
			this.maxDigitsLabel.Name = "maxDigitsLabel";
			this.maxDigitsLabel.Size = new System.Drawing.Size(150, 20);
			this.maxDigitsLabel.TabIndex = 0;
			this.maxDigitsLabel.Text = "Максимум цифр";
			this.maxDigitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// maxDigitsInput
			// 
			this.maxDigitsInput.BackColor = System.Drawing.Color.Transparent;
			this.maxDigitsInput.IsPassword = false;
			this.maxDigitsInput.IsRequired = false;
			this.maxDigitsInput.Location = new System.Drawing.Point(156, 0);
			this.maxDigitsInput.Margin = new System.Windows.Forms.Padding(0);
			this.maxDigitsInput.Name = "maxDigitsInput";
			this.maxDigitsInput.Size = new System.Drawing.Size(156, 20);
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
			this.minDigitsPanel.ResumeLayout(false);
			this.maxDigitsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.FlowLayoutPanel minDigitsPanel;
		private System.Windows.Forms.Label minDigitsLabel;
		private MVP.Views.TextInputView minDigitsInput;
		private System.Windows.Forms.FlowLayoutPanel maxDigitsPanel;
		private System.Windows.Forms.Label maxDigitsLabel;
		private MVP.Views.TextInputView maxDigitsInput;
		#endregion
	}
}
