/*
 * Adds one labeled row to the shared layout. Once a model is hooked up, the row's text input is
 * bound to the field's Format through a named aspect.
 */
using Domain.Providers.Reports;
using MVP.Views;
using MVP.Observables;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	/// <summary>
	/// Edits the format string of a FormattedDataField.
	/// </summary>
	public class FormattedDataFieldView : LabeledInputsFieldView
	{
		private TextInputView formatInput;

		public FormattedDataFieldView() {
			// The row is added in the constructor so the input exists before HookupModel binds it.
			formatInput = AddInput("format", "Формат");
		}
		
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<FormattedDataField>(delegate (Model<FormattedDataField> m) {
			     	formatInput.Model = m.Aspect<string>("format", o => o.Format, (o,v) => o.Format = v);
			     });
		}
	}
}
