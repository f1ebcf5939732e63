using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MultilingualSupport;

using MVP;
using MVP.Observables;
using MVP.TextPrinters;
using MVP.Views;
using View = MVP.Views.View;

using Domain.Providers;
using Domain.Providers.FieldTypes;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Строка списка полей провайдера: название и тип поля
	/// </summary>
	public class ProviderFieldRowView : View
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
			this.nameInput = new MVP.Views.TextInputView();
			this.typeInput = new MVP.Views.ComboBoxView();
			this.mainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.AutoSize = true;
			this.mainPanel.Controls.Add(this.nameInput);
			this.mainPanel.Controls.Add(this.typeInput);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(311, 21);
			this.mainPanel.TabIndex = 0;
			// 
			// nameInput
			// 
			this.nameInput.BackColor = System.Drawing.Color.White;
			this.nameInput.IsPassword = false;
			this.nameInput.IsRequired = false;
			this.nameInput.Location = new System.Drawing.Point(0, 0);
			this.nameInput.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.nameInput.Name = "nameInput";
			this.nameInput.Size = new System.Drawing.Size(180, 21);
			this.nameInput.TabIndex = 1;
			// 
			// typeInput
			// 
			this.typeInput.BackColor = System.Drawing.Color.White;
			this.typeInput.Location = new System.Drawing.Point(183, 0);
			this.typeInput.Margin = new System.Windows.Forms.Padding(0);
			this.typeInput.Name = "typeInput";
			this.typeInput.Size = new System.Drawing.Size(125, 21);
			this.typeInput.TabIndex = 2;
			// 
			// ProviderFieldRowView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ProviderFieldRowView";
			this.Size = new System.Drawing.Size(311, 21);
			this.mainPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public ProviderFieldRowView()
		{
			this.InitializeComponent();

			// As in ProviderFieldDetailedView: types are matched by their runtime class, so the
			// field's own type selects the listed entry of the same class.
			this.typeInput.ModelIdentySelector = t => t.GetType();
			this.typeInput.TextPrinter = new PluggablePrinter<FieldType>(t => Translator.Get(t.DisplayName));

			// поддержка языков
			MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Возможные типы поля; задаются до связывания с моделью
		/// </summary>
		public IList FieldTypes
		{
			get { return this.typeInput.Values; }
			set { this.typeInput.Values = value; }
		}

		/// <summary>
		/// Связать с моделью поля провайдера
		/// </summary>
		protected override void HookupModel()
		{
			base.HookupModel();
			this.WithModel<ProviderField>(f =>
			{
				// The same aspect names as ProviderFieldDetailedView, so the row and the detailed
				// window edit one cached aspect of the field.
				this.nameInput.Model = f.Aspect("name", o => o.Name, (o, v) => o.Name = v);
				this.typeInput.Model = f.Aspect("type", o => o.Type, (o, v) => o.Type = v);
			});
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private MVP.Views.TextInputView nameInput;
		private MVP.Views.ComboBoxView typeInput;
		#endregion
	}
}
