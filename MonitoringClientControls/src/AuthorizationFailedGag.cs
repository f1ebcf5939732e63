namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Shown when the server refuses the login; the button asks for the request to be run again.
	/// </summary>
	public class AuthorizationFailedGag : GoButtonGag
	{
		public AuthorizationFailedGag()
			: base("Ошибка авторизации", "Сервер не принял ваши учетные данные.\r\nПовторите попытку.", "Повторить")
		{
		}
	}
}
