/*
 * Edits a TextDataSourceFormat through MVP bindings. Text inputs and a combo box are bound to the
 * field, header and footer separators and the encoding, and four editable lists are bound to the
 * format's field, name, header and footer part lists. IsExport controls which sections are
 * visible; its value at the time HookupModel runs also fixes which field kind each new list item
 * starts with. UpdateInterface ticks the header and footer checkboxes when their lists already
 * have items, and unticking a box hides its panel and empties that list in the model. The test
 * button has DataExporter write a sample report into a fresh folder under the startup path, then
 * opens that folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MVP.Views;
using View = MVP.Views.View;
using Domain.Providers.Reports;
using MVP.Observables;
using Domain.Providers;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	public partial class TextDataSourceExportFormatView : View
	{
		/// <summary>
		/// Starts false, so until IsExport is set the view uses the non-export branches in
		/// HookupModel and GetDataFields.
		/// </summary>
		private bool isExport;

		/// <summary>
		/// Read each time GetDataFields runs. In non-export mode the item factories also take
		/// element 0, so the list needs at least one entry before a "+" button is pressed.
		/// </summary>
		public List<ProviderField> ProviderFields { get; set; }

        /// <summary>
        /// Setting true also shows the header and footer panels, whatever their checkboxes say;
        /// UpdateInterface then sets those panels from the checkboxes.
        /// </summary>
        public bool IsExport
        {
            get { return isExport; }
            set 
            { 
                isExport = value;
                nameFieldsEditPanel.Visible = isExport;

                useHeaderInput.Visible = isExport;
                headerEditPanel.Visible = isExport;

                useFooterInput.Visible = isExport;
                footerEditPanel.Visible = isExport;
                
                buildTestReportButton.Visible = isExport;
            }
        }

		public TextDataSourceExportFormatView()
		{
			InitializeComponent();

			// Each encoding is listed by its WebName, and the choices are every encoding returned
			// by Encoding.GetEncodings, turned into Encoding objects.
			this.encodingInput.TextPrinter = new MVP.TextPrinters.PluggablePrinter<Encoding>(delegate(Encoding o) { return o.WebName; });

			List<EncodingInfo> encodings = new List<EncodingInfo>(Encoding.GetEncodings());
			this.encodingInput.Values = encodings.ConvertAll<Encoding>(delegate(EncodingInfo each) { return each.GetEncoding(); });
		}

		protected override void HookupModel()
		{
			base.HookupModel();

			WithModel(delegate(Model<TextDataSourceFormat> m)
			{
				// Each Aspect pairs a name with a getter and setter on the current format, so
				// editing the input writes straight into the model.
				this.separatorInput.Model = m.Aspect<string>
					("separator",
                    delegate(TextDataSourceFormat o) { return o.Separator; },
                    delegate(TextDataSourceFormat o, string v) { o.Separator = v; });

				this.headerSeparatorInput.Model = m.Aspect<string>
					("headerSeparator",
					delegate(TextDataSourceFormat o) { return o.HeaderSeparator; },
					delegate(TextDataSourceFormat o, string v) { o.HeaderSeparator = v; });

				this.footerSeparatorInput.Model = m.Aspect<string>
					("footerSeparator",
					delegate(TextDataSourceFormat o) { return o.FooterSeparator; },
					delegate(TextDataSourceFormat o, string v) { o.FooterSeparator = v; });

				encodingInput.Model = m.Aspect<Encoding>
					("encoding",
					delegate(TextDataSourceFormat o) { return o.Encoding; },
					delegate(TextDataSourceFormat o, Encoding v) { o.Encoding = v; });

                // In export mode, new field and name items start as PointIdPaymentField and new
                // header and footer items start as FixedDataField. Otherwise, new items wrap the
                // first provider field, and the header and footer lists get no factory; IsExport
                // false keeps their panels hidden.
                if (isExport)
                {
                    fieldsView.ItemFactory = delegate { return new DataFieldWrapper { Field = new PointIdPaymentField() }; };
                    nameFieldsView.ItemFactory = delegate { return new DataFieldWrapper { Field = new PointIdPaymentField() }; };
                    headerFieldsView.ItemFactory = delegate { return new DataFieldWrapper { Field = new FixedDataField() }; };
                    footerFieldsView.ItemFactory = delegate { return new DataFieldWrapper { Field = new FixedDataField() }; };
                }
                else
                {
                    fieldsView.ItemFactory = delegate { return new DataFieldWrapper { Field = new RequisitePaymentField { Field = ProviderFields[0] } }; };
                    nameFieldsView.ItemFactory = delegate { return new DataFieldWrapper { Field = new RequisitePaymentField { Field = ProviderFields[0] } }; };
                }
				// The row and detailed views each get their own list from GetDataFields, so the
				// kinds offered follow isExport and ProviderFields as they are when the view is
				// built.
				fieldsView.ItemViewFactory = delegate
				{
					return new PaymentFieldWrapperRowView { FieldTypes = GetDataFields() };
				};

                fieldsView.DetailedItemViewFactory = delegate
				{
                    return new PaymentFieldWrapperDetailedView { FieldTypes = GetDataFields() };
				};

				fieldsView.Model = m.ListAspect<DataFieldWrapper>
					("fields",
					delegate(TextDataSourceFormat o) { return o.Fields; });

				headerFieldsView.ItemViewFactory = delegate
				{
					List<DataField> dataField = GetHeaderDataFields();
                    return new PaymentFieldWrapperRowView { FieldTypes = dataField };
				};

				headerFieldsView.DetailedItemViewFactory = delegate
				{
					List<DataField> dataField = GetHeaderDataFields();
                    return new PaymentFieldWrapperDetailedView { FieldTypes = dataField };
				};

				headerFieldsView.Model = m.ListAspect<DataFieldWrapper>
					("headerFields",
					delegate(TextDataSourceFormat o) { return o.HeaderParts; });

                // The footer offers the same kinds as the header.
                footerFieldsView.ItemViewFactory = delegate
                {
                    List<DataField> dataField = GetHeaderDataFields();
                    return new PaymentFieldWrapperRowView { FieldTypes = dataField };
                };

                footerFieldsView.DetailedItemViewFactory = delegate
                {
                    List<DataField> dataField = GetHeaderDataFields();
                    return new PaymentFieldWrapperDetailedView { FieldTypes = dataField };
                };

                footerFieldsView.Model = m.ListAspect<DataFieldWrapper>
                    ("footerFields",
                    delegate(TextDataSourceFormat o) { return o.FooterParts; });


                // File name parts offer the data field kinds plus ExportDateField. Each call to
                // GetDataFields returns a new list, so this Add does not reach other views.
                nameFieldsView.ItemViewFactory = delegate
                {
                    List<DataField> dataField = GetDataFields();
                    dataField.Add(new ExportDateField());
                    return new PaymentFieldWrapperRowView { FieldTypes = dataField };
                };

                nameFieldsView.DetailedItemViewFactory = delegate
                {
                    List<DataField> dataField = GetDataFields();
                    dataField.Add(new ExportDateField());
                    return new PaymentFieldWrapperDetailedView { FieldTypes = dataField };
                };

                nameFieldsView.Model = m.ListAspect<DataFieldWrapper>
                    ("nameBuilder",
                    delegate(TextDataSourceFormat o) { return o.NameParts; });
			});
		}

		/// <summary>
		/// Builds the field kinds a row can choose from. In non-export mode there is one
		/// RequisitePaymentField per provider field, for example three provider fields give three
		/// choices, or an empty list when ProviderFields is null. In export mode it uses
		/// DataField.AllKindsWith and then adds NumberPaymentField.
		/// </summary>
		private List<DataField> GetDataFields()
		{
            if (!isExport)
            {
                if (ProviderFields == null)
                    return new List<DataField>();

                return ProviderFields.ConvertAll<DataField>(delegate(ProviderField each)
                {
                    return new RequisitePaymentField { Field = each };
                });
            }
            else
            {
                var dataFields = DataField.AllKindsWith(ProviderFields);
                dataFields.Add(new NumberPaymentField());
                return dataFields;
            }
		}

		/// <summary>
		/// Returns nine new instances on every call, so views never share field objects.
		/// </summary>
		private List<DataField> GetHeaderDataFields()
		{
            return new List<DataField> {
                    new FixedDataField(), 
					new ExportDateField(),
					new SummaryPaymentsAmountAllField(),
                    new SummaryPaymentsAmountField(),					
                    new SummaryPaymentsAmountAllWithoutRewardField(),
                    new SummaryPaymentsRewardField(), 
					new SummaryPaymentsCountField(),
					new StartCreationDateTimePaymentField(), 
					new EndCreationDateTimePaymentField()
					};
		}

		/// <summary>
		/// Creates the item through the list's ItemFactory set in HookupModel.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			fieldsView.AddNewItem();
		}

        private void button2_Click(object sender, EventArgs e)
		{
            nameFieldsView.AddNewItem();
		}

		private void button3_Click(object sender, EventArgs e)
		{
			headerFieldsView.AddNewItem();
		}

		/// <summary>
		/// Setting Checked raises CheckedChanged only when the value actually changes. The explicit
		/// calls below make sure panel visibility is set even when it doesn't.
		/// </summary>
		public override void UpdateInterface()
		{
			base.UpdateInterface();

			WithModel<TextDataSourceFormat>(delegate(Model<TextDataSourceFormat> m)
			{
				useHeaderInput.Checked = m.Value.HeaderParts.Count > 0;

				useFooterInput.Checked = m.Value.FooterParts.Count > 0;
			});

			UpdateHeaderPanelState();
			UpdateFooterPanelState();
		}

		/// <summary>
		/// An unchecked box discards every header part in the model, then refreshes the list view
		/// so it matches.
		/// </summary>
		private void UpdateHeaderPanelState()
		{
			headerEditPanel.Visible = useHeaderInput.Checked;

			if (!useHeaderInput.Checked)
				WithModel<TextDataSourceFormat>(delegate(Model<TextDataSourceFormat> m)
				{
					m.Value.HeaderParts.Clear();
					headerFieldsView.UpdateInterface();
				});
		}

		private void UpdateFooterPanelState()
		{
			footerEditPanel.Visible = useFooterInput.Checked;

			if (!useFooterInput.Checked)
				WithModel<TextDataSourceFormat>(delegate(Model<TextDataSourceFormat> m)
				{
					m.Value.FooterParts.Clear();
					footerFieldsView.UpdateInterface();
				});
		}

		/// <summary>
		/// Deletes the old testReports folder with its contents and creates an empty one, so the
		/// folder holds only this run's output. Process.Start then opens that folder through the
		/// shell.
		/// </summary>
		private void buildTestReportButton_Click(object sender, EventArgs e)
		{
			WithModel<TextDataSourceFormat>(delegate(Model<TextDataSourceFormat> m)
			{
				TextDataSourceFormat format = m.Value;
				
				string testPath = Path.Combine(Application.StartupPath, "testReports");
				
				if (Directory.Exists(testPath))
				{
					Directory.Delete(testPath, true);
				}
				
				Directory.CreateDirectory(testPath);

				DataExporter exporter = new DataExporter { Format = format, ReportsLocation = testPath };
				
				exporter.BuildTestReport();

				Process.Start(testPath);
			});
		}

		private void useHeaderInput_CheckedChanged(object sender, EventArgs e)
		{
			UpdateHeaderPanelState();
		}

		private void useFooterInput_CheckedChanged(object sender, EventArgs e)
		{
			UpdateFooterPanelState();
		}

		private void button4_Click(object sender, EventArgs e)
		{
			footerFieldsView.AddNewItem();
		}
    }
}
