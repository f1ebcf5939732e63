namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Shown when the user lacks the right for a request; the button closes it.
	/// </summary>
	public class PermissionDeniedGag : GoButtonGag
	{
		public PermissionDeniedGag()
			: base("Доступ запрещен", "У вас недостаточно прав для выполнения этой операции.", "OK")
		{
		}
	}
}
