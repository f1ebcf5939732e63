using Domain.Providers.Reports;
using MVP.Views;
using MVP.Observables;
using MVP.TextConverters;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	/// <summary>
	/// Edits how a DecimalPaymentField prints its number: the decimal separator and the count of
	/// decimal digits.
	/// </summary>
	public class DecimalPaymentFieldView : LabeledInputsFieldView
	{
		private TextInputView separatorInput;
		private TextInputView digitsCountInput;

		public DecimalPaymentFieldView() {
			separatorInput = AddInput("separator", "Разделитель дробной части");
			digitsCountInput = AddInput("digitsCount", "Знаков после запятой");
			// The count is typed as text and converted to an integer.
			digitsCountInput.TextConverter = new IntConverter();
		}
		
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<DecimalPaymentField>(delegate (Model<DecimalPaymentField> m) {
			     	separatorInput.Model = m.Aspect<string>("decimalDigitsSeparator", o => o.DecimalDigitsSeparator, (o,v) => o.DecimalDigitsSeparator = v);
			     	digitsCountInput.Model = m.Aspect<int>("decimalDigitsCount", o => o.DecimalDigitsCount, (o,v) => o.DecimalDigitsCount = v);
			     });
		}
	}
}
