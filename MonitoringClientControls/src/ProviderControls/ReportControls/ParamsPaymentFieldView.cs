/*
 * Adds a single labeled row. HookupModel binds that row's input to the field's Separator through a
 * named aspect.
 */
using Domain.Providers.Reports;
using MVP.Views;
using MVP.Observables;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	/// <summary>
	/// Edits the separator a ParamsPaymentField puts between the payment's parameters.
	/// </summary>
	public class ParamsPaymentFieldView : LabeledInputsFieldView
	{
		private TextInputView separatorInput;

		public ParamsPaymentFieldView() {
			separatorInput = AddInput("separator", "Разделитель");
		}
		
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<ParamsPaymentField>(delegate (Model<ParamsPaymentField> m) {
			     	// The aspect name matches the row stem "separator" given to AddInput. The
			     	// setter writes the typed text straight to Separator.
			     	separatorInput.Model = m.Aspect<string>("separator", o => o.Separator, (o,v) => o.Separator = v);
			     });
		}
	}
}
