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
	/// Тип поля с маской ввода
	/// </summary>
	public class MaskedFieldTypeView : View
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public MaskedFieldTypeView()
		{
			this.InitializeComponent();
			// поддержка языков
			MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Связать с моделью типа поля
		/// </summary>
		protected override void HookupModel()
		{
			base.HookupModel();
			// The model must be a MaskedFieldType, since the delegates cast to it.
			this.WithModel<FieldType>
			(
				delegate(Model<FieldType> m)
				{
					this.maskInput.Model = m.Aspect
					(
						"mask",
						delegate(FieldType o)	{ return ((MaskedFieldType)o).Mask;	},
						delegate(FieldType o, string v)	{ ((MaskedFieldType)o).Mask = v;	}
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
			this.maskPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.maskLabel = new System.Windows.Forms.Label();
			this.maskInput = new MVP.Views.TextInputView();
			this.mainPanel.SuspendLayout();
			this.maskPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.maskPanel);
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(319, 26);
			this.mainPanel.TabIndex = 0;
			// 
			// maskPanel
			// 
			this.maskPanel.Controls.Add(this.maskLabel);
			this.maskPanel.Controls.Add(this.maskInput);
			this.maskPanel.Location = new System.Drawing.Point(3, 3);
			this.maskPanel.Name = "maskPanel";
			this.maskPanel.Size = new System.Drawing.Size(312, 20);
			this.maskPanel.TabIndex = 0;
			// 
			// maskLabel
			// 
			this.maskLabel.Location = new System.Drawing.Point(3, 0);
			this.maskLabel.Name = "maskLabel";
			this.maskLabel.Size = new System.Drawing.Size(150, 20);
			this.maskLabel.TabIndex = 0;
			this.maskLabel.Text = "Маска";
			this.maskLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// maskInput
			// 
			this.maskInput.BackColor = System.Drawing.Color.Transparent;
			this.maskInput.IsPassword = false;
			this.maskInput.IsRequired = false;
			this.maskInput.Location = new System.Drawing.Point(156, 0);
			this.maskInput.Margin = new System.Windows.Forms.Padding(0);
			this.maskInput.Name = "maskInput";
			this.maskInput.Size = new System.Drawing.Size(156, 20);
			this.maskInput.TabIndex = 1;
			// 
			// MaskedFieldTypeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "MaskedFieldTypeView";
			this.Size = new System.Drawing.Size(328, 115);
			this.mainPanel.ResumeLayout(false);
			this.maskPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.FlowLayoutPanel maskPanel;
		private System.Windows.Forms.Label maskLabel;
		private MVP.Views.TextInputView maskInput;
		#endregion
	}
}
