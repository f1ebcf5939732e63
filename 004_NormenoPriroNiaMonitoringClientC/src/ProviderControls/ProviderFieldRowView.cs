using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MultilingualSupport;

using MVP;
using MVP.Observables;
using MVP.TextConverters;
using MVP.TextPrinters;
using MVP.Views;
using View = MVP.Views.View;

using Domain.Providers;
using Domain.Providers.FieldTypes;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	/// <summary>
	/// Строка поля провайдера в списке полей: its id, name and type; the other settings are in
	/// ProviderFieldDetailedView.
	/// </summary>
	public class ProviderFieldRowView : View
	{
		public ProviderFieldRowView()
		{
			InitializeComponent();
			idInput.TextConverter = new IntConverter();
			// Types are matched by their runtime class, as in ProviderFieldDetailedView.
			typeInput.ModelIdentySelector = t => t.GetType();
			typeInput.TextPrinter = new PluggablePrinter<FieldType>(t => MultilingualManager.Current.GetTranslationFor(t.DisplayName));
		}

		/// <summary>
		/// Возможные типы поля. Set it before Model.
		/// </summary>
		public List<FieldType> FieldTypes { get; set; }

		protected override void HookupModel()
		{
			base.HookupModel();

			typeInput.Values = FieldTypes;
			WithModel<ProviderField>(f =>
			{
				idInput.Model = f.Aspect("id", o => o.Id, (o, v) => o.Id = v);
				nameInput.Model = f.Aspect("name", o => o.Name, (o, v) => o.Name = v);
				typeInput.Model = f.Aspect("type", o => o.Type, (o, v) => o.Type = v);
			});
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel mainPanel;
		private TextInputView idInput;
		private TextInputView nameInput;
		private ComboBoxView typeInput;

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
			this.idInput = new MVP.Views.TextInputView();
			this.nameInput = new MVP.Views.TextInputView();
			this.typeInput = new MVP.Views.ComboBoxView();
			this.mainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.idInput);
			this.mainPanel.Controls.Add(this.nameInput);
			this.mainPanel.Controls.Add(this.typeInput);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(400, 22);
			this.mainPanel.TabIndex = 0;
			this.mainPanel.WrapContents = false;
			// 
			// idInput
			// 
			this.idInput.BackColor = System.Drawing.Color.Transparent;
			this.idInput.IsPassword = false;
			this.idInput.IsRequired = true;
			this.idInput.Location = new System.Drawing.Point(0, 0);
			this.idInput.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.idInput.Name = "idInput";
			this.idInput.Size = new System.Drawing.Size(50, 20);
			this.idInput.TabIndex = 0;
			// 
			// nameInput
			// 
			this.nameInput.BackColor = System.Drawing.Color.Transparent;
			this.nameInput.IsPassword = false;
			this.nameInput.IsRequired = true;
			this.nameInput.Location = new System.Drawing.Point(53, 0);
			this.nameInput.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.nameInput.Name = "nameInput";
			this.nameInput.Size = new System.Drawing.Size(190, 20);
			this.nameInput.TabIndex = 1;
			// 
			// typeInput
			// 
			this.typeInput.BackColor = System.Drawing.Color.Transparent;
			this.typeInput.Location = new System.Drawing.Point(246, 0);
			this.typeInput.Margin = new System.Windows.Forms.Padding(0);
			this.typeInput.Name = "typeInput";
			this.typeInput.Size = new System.Drawing.Size(150, 21);
			this.typeInput.TabIndex = 2;
			// 
			// ProviderFieldRowView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Name = "ProviderFieldRowView";
			this.Size = new System.Drawing.Size(400, 22);
			this.mainPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
