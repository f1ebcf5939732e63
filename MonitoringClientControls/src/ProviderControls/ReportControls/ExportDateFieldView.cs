/*
 * Edits the date format string of an ExportDateField through one labeled input added by AddInput,
 * bound to Format under the aspect name "format".
 */
using Domain.Providers.Reports;
using MVP.Views;
using MVP.Observables;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
	/// <summary>
	/// Edits the date format of an ExportDateField.
	/// </summary>
	public class ExportDateFieldView : LabeledInputsFieldView
	{
		private TextInputView formatInput;

		public ExportDateFieldView() {
			// Created in the constructor so HookupModel can bind it.
			formatInput = AddInput("format", "Формат даты");
		}
		
		protected override void HookupModel()
		{
			base.HookupModel();
			WithModel<ExportDateField>(delegate (Model<ExportDateField> m) {
			     	formatInput.Model = m.Aspect<string>("format", o => o.Format, (o,v) => o.Format = v);
			     });
		}
	}
}
