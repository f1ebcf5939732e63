namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Shown when the server cannot be reached; the button asks for the request to be run again.
	/// </summary>
	public class ConnectionErrorGag : GoButtonGag
	{
		public ConnectionErrorGag()
			: base("Нет связи с сервером", "Проверьте подключение к сети и настройки сервера,\r\nзатем повторите попытку.", "Повторить")
		{
		}
	}
}
