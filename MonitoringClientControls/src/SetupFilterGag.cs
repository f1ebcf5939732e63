namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Covers a table until its filter is set; the button runs the filter.
	/// </summary>
	public class SetupFilterGag : GoButtonGag
	{
		public SetupFilterGag()
			: base("Данные не загружены", "Задайте параметры фильтра и нажмите «Применить».", "Применить")
		{
		}
	}
}
