/*
 * A WinForms editor for an amount field type: a flow panel holds one bool input, and hooking up a
 * model binds that input to the ShowAmountAll flag of the field type.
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
	/// Тип поля суммы
	/// </summary>
	public class AmountFieldTypeView : View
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
			this.showAmountInput = new MVP.Views.BoolInputView();
			this.mainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.showAmountInput);
			this.mainPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(319, 25);
			this.mainPanel.TabIndex = 0;
			// 
			// showAmountInput
			// 
			this.showAmountInput.BackColor = System.Drawing.Color.White;
			this.showAmountInput.Location = new System.Drawing.Point(6, 3);
			this.showAmountInput.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.showAmountInput.Name = "showAmountInput";
			this.showAmountInput.Size = new System.Drawing.Size(242, 16);
			this.showAmountInput.TabIndex = 9;
			this.showAmountInput.Title = "Показывать поле с комиссией";
			this.showAmountInput.Visible = false;
			// 
			// AmountFieldTypeView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "AmountFieldTypeView";
			this.Size = new System.Drawing.Size(328, 115);
			this.mainPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public AmountFieldTypeView()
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
			// Both the getter and the setter cast the model's FieldType to AmountFieldType, so the
			// bound model must hold an AmountFieldType or reading or writing the aspect throws
			// InvalidCastException.
			this.WithModel<FieldType>
			(
				delegate(Model<FieldType> m)
				{
					// Показывать ли поле с комиссией
					this.showAmountInput.Model = m.Aspect
					(
						"showAmount",
						delegate(FieldType o)	{ return ((AmountFieldType)o).ShowAmountAll;	},
						delegate(FieldType o, bool v)	{ ((AmountFieldType)o).ShowAmountAll = v;	}
					);
				}
			);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		/// <summary>
		/// The input starts hidden because InitializeComponent sets Visible to false, and nothing
		/// in this class shows it again.
		/// </summary>
		private MVP.Views.BoolInputView showAmountInput;
		#endregion
	}
}
