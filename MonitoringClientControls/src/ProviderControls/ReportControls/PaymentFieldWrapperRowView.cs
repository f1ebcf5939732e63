/*
 * Lets the user pick the DataField of a DataFieldWrapper from the FieldTypes list in a combo box,
 * showing each option by its translated display name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MVP;
using MVP.Observables;
using MVP.Views;
using View = MVP.Views.View;
using MVP.TextPrinters;
using Domain.Providers.Reports;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
    public partial class PaymentFieldWrapperRowView : View
    {
        public PaymentFieldWrapperRowView()
        {
            InitializeComponent();
            // Both the item identity and its printed text come from the DisplayName translated for
            // the current language.
            fieldInput.ModelIdentySelector = t => MultilingualManager.Current.GetTranslationFor(((DataField)t).DisplayName);
            fieldInput.TextPrinter = new PluggablePrinter<DataField>(t => MultilingualManager.Current.GetTranslationFor(t.DisplayName));
        }

        public List<DataField> FieldTypes { get; set; }

        protected override void HookupModel()
        {
            base.HookupModel();

            // Values is read from FieldTypes only here, so reassigning FieldTypes after hookup has
            // no effect until the next hookup.
            fieldInput.Values = FieldTypes;
            WithModel<DataFieldWrapper>(m => {
                fieldInput.Model = m.Aspect<IDataField>("field", o=>o.Field, (o,v)=>o.Field = v);
            });
        }
    }
}
