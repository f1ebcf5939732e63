using Domain.Providers.Reports;
using MVP.Views;
using MVP.Observables;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	/// <summary>
	/// Edits the separator of the values of a RequisitePaymentField; the provider field itself comes
	/// with the field type and is not chosen here.
	/// </summary>
	public class RequisitePaymentFieldView : LabeledInputsFieldView
	{
		private TextInputView valuesSeparatorInput;

		public RequisitePaymentFieldView() {
			valuesSeparatorInput = AddInput("valuesSeparator", "Разделитель значений");
		}
		
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<RequisitePaymentField>(delegate (Model<RequisitePaymentField> m) {
			     	valuesSeparatorInput.Model = m.Aspect<string>("valuesSeparator", o => o.ValuesSeparator, (o,v) => o.ValuesSeparator = v);
			     });
		}
	}
}
