/*
 * Lets the user pick a data source format and, optionally, one provider, and shows an editable
 * preview of the TextDataSourceFormat held by the view's model. HookupModel caches that format and
 * binds the provider text box to a string holder. When a provider is already set, it re-points the
 * format's fields at that provider before binding the combo box. UpdateInterface, the check box
 * handler and the select button each refresh the provider text or rebuild the preview; every
 * rebuild first discards the previous preview view. Setting IsExport to false locks
 * single-provider mode on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Domain;
using UI = Normeno.PriroNia.MonitoringClientControls.UI;
using BusinessLogic;
using BusinessLogic.Descriptions;
using BusinessLogic.Commands.Providers;
using MVP.Views;
using View = MVP.Views.View;
using MVP.TextPrinters;
using MVP.TextConverters;
using MVP.Observables;
using Domain.Providers.Reports;
using Domain.Providers;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	public partial class ExportSettingsView : View
	{
		/// <summary>
		/// Set only in HookupModel; read by the preview rebuild and by ConsolidateProviderFormat.
		/// </summary>
		private TextDataSourceFormat format;
		private IModel providerAspect;
		
		/// <summary>
		/// The preview currently inside dataSourcePreview, kept so that the next rebuild can remove
		/// and unhook it.
		/// </summary>
		private View formatView;
		
		/// <summary>
		/// Passed to each new preview; starts as true.
		/// </summary>
		private bool isExport;
		
		private IContainer components;
		private TableLayoutPanel mainPanel;
		private FlowLayoutPanel flowLayoutPanel1;
		private FlowLayoutPanel dataSourceSelectionPanel;
		private Label label1;
		private ComboBoxView dataSourceInput;
		private Panel dataSourcePreview;
		private CheckBox singleProviderInput;
		private FlowLayoutPanel providerFilterPanel;
		private Button providerFilterSelectButton;
		private FlowLayoutPanel flowLayoutPanel2;
		private TextInputView providerFilterInput;
		
		public ExportSettingsView() {
			InitializeComponent();
			
			// Entries are matched by runtime type, so the model's format selects the listed kind
			// of the same class without being the same instance.
			dataSourceInput.ModelIdentySelector =
				delegate(object t) {return t.GetType();};
			// Each listed kind is shown by its TypeName.
			dataSourceInput.TextPrinter =
				new PluggablePrinter<DataSourceFormat>(delegate(DataSourceFormat t) {return t.TypeName;});
			dataSourceInput.Values =
				DataSourceFormat.AllKinds();
			
			// Holds only the text shown for the chosen provider; empty means none is chosen.
			providerAspect = new ValueHolder<string>("");
			
			isExport = true;
		}
		/// <summary>
		/// Null means no provider is chosen. Setting this refreshes nothing by itself, so the click
		/// handler follows it with UpdateProviderAspect and UpdateDataSourcePreview.
		/// </summary>
		public Provider Provider { get; set; }
		/// <summary>
		/// Changing Checked through the setter raises CheckedChanged, which toggles the provider
		/// panel and rebuilds the preview.
		/// </summary>
		public bool IsSingleProviderMode {
			get {return singleProviderInput.Checked;}
			set {singleProviderInput.Checked = value;}
		}
		
		public bool IsExport {
			get {return isExport;}
			set
			{
				isExport = value;
				// Import always targets one provider, so the check box is forced on and locked.
				if (!isExport) {
					singleProviderInput.Checked = true;
					singleProviderInput.Enabled = false;
				}
			}
		}
		protected override void HookupModel()
		{
			base.HookupModel();
			// The model value must be a TextDataSourceFormat; any other type makes this cast
			// throw.
			format = (TextDataSourceFormat)model.ValueObject;
			// Fields are re-pointed at the provider before the combo box is bound to the same
			// model.
			providerFilterInput.Model = providerAspect;
			if (Provider != null)
				ConsolidateProviderFormat();
			dataSourceInput.Model = this.model;
		}
		// hack - fir undone renaming of fields in provider
		public void ConsolidateProviderFormat()
		{
			// Data fields and name parts go through the same re-pointing.
			ConsolidataFormatFields(format.Fields);
			ConsolidataFormatFields(format.NameParts);
		}
		/// <summary>
		/// Points each requisite payment field at the provider's field with the same Id; other
		/// wrappers are left as they are.
		/// </summary>
		void ConsolidataFormatFields(List<IDataFieldWrapper> fields)
		{
			fields.ForEach(delegate (IDataFieldWrapper eachWrapper)
			               {
			               	RequisitePaymentField eachField = eachWrapper.Field as RequisitePaymentField;
			               	if (eachField == null)
			               		return;
			               	// For example, a wrapper whose field has Id 7 ends up holding the
			               	// provider's field with Id 7.
			               	ProviderField relevantField = Provider.Fields.WithId(eachField.Field.Id);
			               	eachField.Field = relevantField;
			               });
		}
		public override void UpdateInterface()
		{
			base.UpdateInterface();
			// The provider text is refreshed before the preview is rebuilt.
			UpdateProviderAspect();
			UpdateDataSourcePreview();
		}
		void UpdateProviderAspect()
		{
			if (Provider == null) {
				providerAspect.ValueObject = "";
				return;
			}
			// Shown as Id, colon, name, e.g. "12: Water".
			providerAspect.ValueObject = Provider.Id + ": " + Provider.Name;
		}
		void UpdateDataSourcePreview()
		{
			// The old preview is detached and unhooked first so it stops observing the format.
			if (formatView != null) {
				dataSourcePreview.Controls.Remove(formatView);
				formatView.UnhookModel();
			}
			// In single-provider mode with no provider chosen, the preview stays empty.
			if (IsSingleProviderMode && Provider == null)
				return;
			if (format != null) {
				// Outside single-provider mode the preview gets no provider fields, even when
				// Provider is set.
				formatView = new TextDataSourceExportFormatView()
					{
						IsExport = this.isExport,
						ProviderFields = Provider == null || !IsSingleProviderMode ? null : Provider.Fields.Contents
					};
				// The preview gets a fresh model built on format, not this view's own model.
				formatView.Model = (IModel) MVP.Observables.Model.On<TextDataSourceFormat>(format);
			}
			dataSourcePreview.Controls.Add(formatView);
		}
		void singleProviderInput_CheckedChanged(object sender, EventArgs e)
		{
			// The provider choice is offered only for a single provider.
			providerFilterPanel.Visible = singleProviderInput.Checked;
			// The mode decides both the empty-preview case and which provider fields the preview
			// gets.
			UpdateDataSourcePreview();
		}
		void providerFilterSelectButton_Click(object sender, EventArgs e)
		{
			var panel = new NMagritte.WForms.WFEditorPanel(mainPanel, new ToolTip(), new StatusStrip());
			// The user picks from the Providers aspect of UI.userData, in a panel hosted on
			// mainPanel; only the first selected entry is used.
			ArrayList providers = UI.RequestUserSelection<BusinessLogic.UserData>("Выберите провайдера", UI.userData,
			                                                                   	UserDataAspects.Providers,
			                                                                   	panel);
			// An empty selection leaves the current provider unchanged.
			if (providers.Count == 0)
				return;
			Provider = (Provider) providers[0];
			UpdateProviderAspect();
			UI.DoInProgress(delegate {
			                	// The selected entry is replaced by a fully loaded provider, so
			                	// the preview built next gets its complete field list.
			                	Response	response = BusinessLogic.Commands.CommandsManager.Default.Executor.Execute(new LoadFullProviderCommand(){EntityClass = typeof(Provider), Identity = Provider.Id});
			                	Provider = (Provider)response.GetOne<Provider>();
			                });
			// Rebuilt after the load, so the preview uses the reloaded Provider.
			UpdateDataSourcePreview();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			mainPanel = new TableLayoutPanel();
			flowLayoutPanel1 = new FlowLayoutPanel();
			dataSourceSelectionPanel = new FlowLayoutPanel();
			label1 = new Label();
			dataSourceInput = new ComboBoxView();
			dataSourcePreview = new Panel();
			singleProviderInput = new CheckBox();
			providerFilterPanel = new FlowLayoutPanel();
			providerFilterSelectButton = new Button();
			flowLayoutPanel2 = new FlowLayoutPanel();
			providerFilterInput = new TextInputView();
			mainPanel.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			dataSourceSelectionPanel.SuspendLayout();
			providerFilterPanel.SuspendLayout();
			flowLayoutPanel2.SuspendLayout();
			SuspendLayout();
			// 
			// mainPanel
			// 
			mainPanel.ColumnCount = 3;
			mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			mainPanel.ColumnStyles.Add(new ColumnStyle());
			mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			mainPanel.Controls.Add(flowLayoutPanel1, 1, 1);
			mainPanel.Dock = DockStyle.Fill;
			mainPanel.Location = new Point(0, 0);
			mainPanel.Name = "mainPanel";
			mainPanel.RowCount = 3;
			mainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			mainPanel.RowStyles.Add(new RowStyle());
			mainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			mainPanel.Size = new Size(500, 635);
			mainPanel.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.Controls.Add(flowLayoutPanel2);
			flowLayoutPanel1.Controls.Add(dataSourceSelectionPanel);
			flowLayoutPanel1.Controls.Add(dataSourcePreview);
			flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
			flowLayoutPanel1.Location = new Point(23, 44);
			flowLayoutPanel1.Margin = new Padding(0);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(453, 546);
			flowLayoutPanel1.TabIndex = 0;
			flowLayoutPanel1.WrapContents = false;
			// 
			// dataSourceSelectionPanel
			// 
			dataSourceSelectionPanel.Controls.Add(label1);
			dataSourceSelectionPanel.Controls.Add(dataSourceInput);
			dataSourceSelectionPanel.Location = new Point(3, 36);
			dataSourceSelectionPanel.Name = "dataSourceSelectionPanel";
			dataSourceSelectionPanel.Size = new Size(375, 21);
			dataSourceSelectionPanel.TabIndex = 0;
			// 
			// label1
			// 
			label1.Location = new Point(3, 0);
			label1.Name = "label1";
			label1.Size = new Size(152, 20);
			label1.TabIndex = 0;
			label1.Text = "Источник данных";
			// 
			// dataSourceInput
			// 
			dataSourceInput.BackColor = Color.White;
			dataSourceInput.Location = new Point(158, 0);
			dataSourceInput.Margin = new Padding(0);
			dataSourceInput.Name = "dataSourceInput";
			dataSourceInput.Size = new Size(203, 21);
			dataSourceInput.TabIndex = 1;
			// 
			// dataSourcePreview
			// 
			dataSourcePreview.Location = new Point(3, 63);
			dataSourcePreview.Name = "dataSourcePreview";
			dataSourcePreview.Size = new Size(447, 480);
			dataSourcePreview.TabIndex = 1;
			// 
			// singleProviderInput
			// 
			singleProviderInput.AutoSize = true;
			singleProviderInput.Location = new Point(5, 3);
			singleProviderInput.Margin = new Padding(5, 3, 3, 3);
			singleProviderInput.Name = "singleProviderInput";
			singleProviderInput.Size = new Size(148, 17);
			singleProviderInput.TabIndex = 3;
			singleProviderInput.Text = "Для одного провайдера";
			singleProviderInput.UseVisualStyleBackColor = true;
			singleProviderInput.CheckedChanged += new EventHandler(singleProviderInput_CheckedChanged);
			// 
			// providerFilterPanel
			// 
			providerFilterPanel.Controls.Add(providerFilterInput);
			providerFilterPanel.Controls.Add(providerFilterSelectButton);
			providerFilterPanel.Location = new Point(156, 0);
			providerFilterPanel.Margin = new Padding(0);
			providerFilterPanel.Name = "providerFilterPanel";
			providerFilterPanel.Size = new Size(275, 24);
			providerFilterPanel.TabIndex = 12;
			providerFilterPanel.Visible = false;
			// 
			// providerFilterSelectButton
			// 
			providerFilterSelectButton.Location = new Point(208, 0);
			providerFilterSelectButton.Margin = new Padding(3, 0, 3, 3);
			providerFilterSelectButton.Name = "providerFilterSelectButton";
			providerFilterSelectButton.Size = new Size(61, 23);
			providerFilterSelectButton.TabIndex = 2;
			providerFilterSelectButton.Text = "Выбрать";
			providerFilterSelectButton.UseVisualStyleBackColor = true;
			providerFilterSelectButton.Click += new EventHandler(providerFilterSelectButton_Click);
			// 
			// flowLayoutPanel2
			// 
			flowLayoutPanel2.Controls.Add(singleProviderInput);
			flowLayoutPanel2.Controls.Add(providerFilterPanel);
			flowLayoutPanel2.Location = new Point(3, 3);
			flowLayoutPanel2.Name = "flowLayoutPanel2";
			flowLayoutPanel2.Size = new Size(447, 27);
			flowLayoutPanel2.TabIndex = 13;
			// 
			// providerFilterInput
			// 
			providerFilterInput.BackColor = Color.Transparent;
			providerFilterInput.Enabled = false;
			providerFilterInput.IsPassword = false;
			providerFilterInput.IsRequired = true;
			providerFilterInput.Location = new Point(3, 1);
			providerFilterInput.Margin = new Padding(3, 1, 3, 3);
			providerFilterInput.Name = "providerFilterInput";
			providerFilterInput.Size = new Size(199, 20);
			providerFilterInput.TabIndex = 13;
			// 
			// ExportSettingsView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			Controls.Add(mainPanel);
			Name = "ExportSettingsView";
			Size = new Size(500, 635);
			mainPanel.ResumeLayout(false);
			mainPanel.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			dataSourceSelectionPanel.ResumeLayout(false);
			providerFilterPanel.ResumeLayout(false);
			flowLayoutPanel2.ResumeLayout(false);
			flowLayoutPanel2.PerformLayout();
			ResumeLayout(false);
		}
	}
}
