/*
 * A single-row control that edits two fields of a ProviderData model: the native provider id in a
 * text box and the processing in a combo box filled from the Processings list. The constructor
 * lays out the controls, sets how combo entries print and are identified, then hooks multilingual
 * support; HookupModel, an override of View, binds both inputs inside WithModel.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Domain;
using MVP.Views;
using View = MVP.Views.View;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
	public class ProviderDataPreview : View
	{
		private IContainer components;
		private TextInputView nativeIdInput;
		private FlowLayoutPanel mainPanel;
		private ComboBoxView processingInput;
		private Label label1;

		public ProviderDataPreview()
		{
			this.InitializeComponent();
			// Combo entries show the Processing's Name.
			processingInput.TextPrinter = new MVP.TextPrinters.PluggablePrinter<Processing>(t => t.Name);
			// Entries are identified by their Processing.Id, and every value must be a Processing
			// or the cast throws.
			this.processingInput.ModelIdentySelector = (o) => ((Processing)o).Id;
			MultilingualSupport.MultilingualManager.Current.Hook(this);
		}

		/// <summary>
		/// Handed to the combo through an IList cast, so a null list is passed on as null.
		/// </summary>
		public List<Processing> Processings { get; set; }

		protected override void HookupModel()
		{
			base.HookupModel();
			this.WithModel<Domain.Providers.ProviderData>((f) =>
			{
				nativeIdInput.Model = f.Aspect(
				"nativeId",
				o => o.NativeProviderId,
				(o, v) => o.NativeProviderId = v
	);
			// Processings must be set before the model is hooked. The list goes to the box before
			// its Model so the current processing can be matched against it.
			processingInput.Values = (System.Collections.IList)Processings;
			processingInput.Model = f.Aspect(
				"processing",
				o => o.Processing,
				(o,v) => o.Processing = v
			);
			});
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && ( components != null )) components.Dispose();
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the combo, label and text box left to right in one auto-sized flow panel docked
		/// to the top; the native id box gets tab index 0, ahead of the combo's 1.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.processingInput = new MVP.Views.ComboBoxView();
			this.label1 = new System.Windows.Forms.Label();
			this.nativeIdInput = new MVP.Views.TextInputView();
			this.mainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.AutoSize = true;
			this.mainPanel.Controls.Add(this.processingInput);
			this.mainPanel.Controls.Add(this.label1);
			this.mainPanel.Controls.Add(this.nativeIdInput);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(382, 21);
			this.mainPanel.TabIndex = 0;
			// 
			// processingInput
			// 
			this.processingInput.BackColor = System.Drawing.Color.White;
			this.processingInput.Location = new System.Drawing.Point(0, 0);
			this.processingInput.Margin = new System.Windows.Forms.Padding(0);
			this.processingInput.Name = "processingInput";
			this.processingInput.Size = new System.Drawing.Size(176, 21);
			this.processingInput.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(176, 3);
			this.label1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(109, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Код на процессинге";
			// 
			// nativeIdInput
			// 
			this.nativeIdInput.BackColor = System.Drawing.Color.White;
			this.nativeIdInput.IsPassword = false;
			this.nativeIdInput.IsRequired = false;
			this.nativeIdInput.Location = new System.Drawing.Point(288, 0);
			this.nativeIdInput.Margin = new System.Windows.Forms.Padding(0);
			this.nativeIdInput.Name = "nativeIdInput";
			this.nativeIdInput.Size = new System.Drawing.Size(93, 21);
			this.nativeIdInput.TabIndex = 0;
			// 
			// ProviderDataPreview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mainPanel);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ProviderDataPreview";
			this.Size = new System.Drawing.Size(382, 21);
			this.mainPanel.ResumeLayout(false);
			this.mainPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
