/*
 * Edits the input mask of a MaskedFieldType: one row with a label and a text input, bound to the
 * field type's Mask under the aspect name "mask". The controls come from InitializeComponent, the
 * constructor then hooks language support, and HookupModel binds the input.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MultilingualSupport;

using MVP;
using MVP.Observables;
using MVP.Views;
using View = MVP.Views.View;

using Domain.Providers.FieldTypes;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Тип поля ввода по шаблону
	/// </summary>
	public class MaskedFieldTypeView : View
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
			this.maskInput = new MVP.Views.TextInputView();
			this.mainPanel.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.flowLayoutPanel1);
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(319, 33);
			this.mainPanel.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label1);
			this.flowLayoutPanel1.Controls.Add(this.maskInput);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(313, 21);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Маска ввода";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// maskInput
			// 
			this.maskInput.BackColor = System.Drawing.Color.White;
			this.maskInput.IsPassword = false;
			this.maskInput.IsRequired = false;
			this.maskInput.Location = new System.Drawing.Point(105, 0);
			this.maskInput.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.maskInput.Name = "maskInput";
			this.maskInput.Size = new System.Drawing.Size(209, 20);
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
			this.flowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public MaskedFieldTypeView()
		{
			// InitializeComponent must come first: it creates maskInput, which HookupModel later
			// binds.
			this.InitializeComponent();

			// поддержка языков
			MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Связать с моделью типа поля
		/// </summary>
		protected override void HookupModel()
		{
			// Base binding first, then the mask aspect.
			base.HookupModel();
			// The model must be a MaskedFieldType, since the delegates cast to it.
			this.WithModel<FieldType>
			(
				delegate(Model<FieldType> m)
				{
					// маска ввода
					this.maskInput.Model = m.Aspect
					(
						"mask",
						delegate(FieldType o)	{ return ((MaskedFieldType)o).Mask;	},
						delegate(FieldType o, string v)	{ ((MaskedFieldType)o).Mask = v;	}
					);
				}
			);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The mask input has IsRequired set to false in InitializeComponent, unlike the inputs
		/// NumberFieldTypeView adds.
		/// </summary>
		private MVP.Views.TextInputView maskInput;
		#endregion
	}
}
