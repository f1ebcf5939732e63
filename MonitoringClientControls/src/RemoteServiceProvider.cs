using System;
using System.Collections.Generic;
using Normeno.Remoting;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels;
using Normeno.PriroNia.MonitoringClientRemoting;
using BusinessLogic;
using Normeno.PriroNia.MonitoringClientControls;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Points;
using Normeno.PriroNia.MonitoringClientControls.Authorization;
using NMagritte.Descriptions;
using Domain;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters;
using System.Reflection;
using BusinessLogic.Commands.Users;
using System.Net;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
	class AuthorizationFailedException : Exception
	{
		public AuthorizationFailedException()
			: base()
		{ }
	}
	// объект-представитель удалённого объекта на стороне
	// клиента, обеспечивает доступ к службам сервера
	public static class RemoteServiceProvider
	{
		public static bool StrongKeys = false;
		public static int SubdealerID = 0; // информация о субдилере авторизовавшегося агента
		// прокси-объект используемый библиотекой
		public static IRemoteServiceProvider Bridge {
			get {
				// Bridge signs in on demand and throws AuthorizationFailedException when the
				// server returns a -1 counter; DirectBridge only builds the channel and never
				// signs in.
				VerifyConnection();
				return remoteServiceIface;
			}
		}
		public static IRemoteServiceProvider DirectBridge
		{
			get
			{
				InitRemoting();
				return remoteServiceIface;
			}
		}
		// проведенная авторизация
		public static bool Connected
		{
			// A counter of -1 marks the agent as not signed in; every setter that changes
			// connection data or credentials resets it to -1 so the next Bridge access signs in
			// again.
			get { return loggedClientId.counter != -1; }
		}
		private static object databaseLock = new object();
		public static bool AllowManageAccounts // разрешение управления кабинетом
		{
			// Each right needs both its bit in the permission mask from AuthorizeUser and a live
			// sign-in, so a stale mask left from an earlier session grants nothing once the
			// counter is reset.
			get { return (permissions & (int)AgentSecurityFlags.ManageCabInfo) != 0 && Connected; }
		}
		public static bool AllowViewIncassations // разрешение просмотра
		{
			get { return (permissions & (int)AgentSecurityFlags.ViewIncassations) != 0 && Connected; }
		}
		public static bool AllowViewPayments // разрешение просмотра
		{
			get { return (permissions & (int)AgentSecurityFlags.ViewPayments) != 0 && Connected; }
		}
		public static bool AllowViewReports // разрешение просмотра
		{
			get { return (permissions & (int)AgentSecurityFlags.ViewReports) != 0 && Connected; }
		}
		public static bool AllowChangeDealerAccounts // разрешение управления
		{
			get { return (permissions & (int)AgentSecurityFlags.ChangeDealerAccounts) != 0 && Connected; }
		}
		public static bool AllowAddTerminals // разрешение создания
		{
			get { return (permissions & (int)AgentSecurityFlags.AddTerminals) != 0 && Connected; }
		}
		public static bool AllowDeleteTerminals // разрешение управления
		{
			get { return (permissions & (int)AgentSecurityFlags.DeleteTerminals) != 0 && Connected; }
		}
		public static bool AllowCancelPayments
		{
			get { return (permissions & (int)AgentSecurityFlags.CancelPayments) != 0 && Connected; }
		}
		public static bool AllowPerformTasks // разрешение управления
		{
			get { return (permissions & (int)AgentSecurityFlags.PerformTerminalTasks) != 0 && Connected; }
		}
		public static bool AllowViewPreprocessing
		{
			get { return (permissions & (int)AgentSecurityFlags.ViewPreprocessing) != 0 && Connected; }
		}
		public static bool AllowManageSubdealers
		{
			get { return (permissions & (int)AgentSecurityFlags.ManageCabSubdealers) != 0 && Connected; }
		}
		public static bool AllowViewTerminals
		{
			// разрешение просмотра
			get { return (permissions & (int)AgentSecurityFlags.ViewTerminals) != 0 && Connected; }
		}
		public static bool AllowViewTasks
		{
			// разрешение просмотра
			get { return (permissions & (int)AgentSecurityFlags.ViewTasks) != 0 && Connected; }
		}
		public static bool AllowSetGateProfiles // разрешение управления
		{
			get { return (permissions & (int)AgentSecurityFlags.SetGateProfiles) != 0 && Connected; }
		}
		public static bool AllowManageProfiles // разрешение управления (На вкладке в кабинете)
		{
			get { return (permissions & (int)AgentSecurityFlags.ManageProfiles) != 0 && Connected; }
		}
		public static bool allowManagePointProfiles // разрешение управления профилями оборудования
		{
			get { return (permissions & (int)AgentSecurityFlags.ManagePointProfiles) != 0 && Connected; }
		}
		public static bool allowViewProcessings // разрешение просмотра процессингов
		{
			get { return (permissions & (int)AgentSecurityFlags.AllowViewProcessings) != 0 && Connected; }
		}
		public static bool allowManageInterfaceProfiles // разрешение управления профилями интерфейса
		{
			get { return (permissions & (int)AgentSecurityFlags.ManageInterfaceProfiles) != 0 && Connected; }
		}
		public static bool AllowManageDealerRewards //разрешение управления сервисными вознаграждениями Банка
		{
			get { return (permissions & (int)AgentSecurityFlags.ManageDealerRewards) != 0 && Connected; }
		}
		public static bool AllowPaymentsExecuting // разрешение возможности провести платеж
		{
			get { return (permissions & (int)AgentSecurityFlags.ExecutePayments) != 0 && Connected; }
		}
		public static bool IsSuperAdminGroup // проверка на членство в супердилерской
		{
			get { return (permissions & (int)AgentSecurityFlags.Superadminness) != 0 && Connected; }
		}
		public static bool CanViewCabUsers // отображение вкладки управление пользователями
		{
			get { return ((permissions & (int)AgentSecurityFlags.ManageCabUsers) != 0) && Connected; }
		}
		public static bool CanViewNotify // разрешение просмотра закладки и присоединения к почтовой рассылке
		{
			get { return ((permissions & (int)AgentSecurityFlags.ManageNotifyPost) != 0) && Connected; }
		}
		public static bool CanConfirmCommand // возможности подтвержать команды в кабинете даже если выключен режим OTP
		{
			get { return ((permissions & (int)AgentSecurityFlags.ConfirmCabCommands) != 0) && Connected; }
		}
		public static bool AllowViewUsers
		{
			get { return (permissions & (int)AgentSecurityFlags.ViewUsers) != 0 && Connected; }
		}
		public static bool AllowViewSubdealers
		{
			get { return (permissions & (int)AgentSecurityFlags.ViewSubdealers) != 0 && Connected; }
		}
		public static bool AllowChangeTerminalParameters
		{
			get { return (permissions & (int)AgentSecurityFlags.ChangeTerminalParameters) != 0 && Connected; }
		}
		public static bool IsSuperAdmin // являюсь ли супер администратором
		{
			// This is a check on the login text alone, independent of the permission mask.
			get { return UserLogin == "admin" && Connected; }
		}
		public static Settings Settings { get; set; } // данные для удаленного подключения

		// обеспечивает подключение к серверу
		public static void VerifyConnection()
		{
			InitRemoting();
			lock (databaseLock)
			{
				// The first local address is sent to the server only as information; any lookup
				// failure is swallowed and the placeholder text is sent instead.
				string ipString = "unknown_ip";
				try
				{
					IPAddress[] ips = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
					if (ips.Length > 0)
						ipString = ips[0].ToString();
				}
				catch { }
				
				if (loggedClientId.counter == -1)
				{
					// Credentials and a fresh transaction id and public key must be in place
					// before AuthorizeUser, because the secure channel sink signs this very
					// request with them.
					UserActivator.Current.Login = UserLogin;					
					UserActivator.Current.Password = Password;
					SecureClientChannelSink.MakeNewTransIDandPubKey();
					String requestId = SecureClientChannelSink._transactID.ToString();
					// авторизуем клиента на портале
					loggedClientId = RemoteClientId.FromString(
						remoteServiceIface.AuthorizeUser(requestId, 
						ipString, 
						UserLogin, 
						Password,
						out permissions, 
						out SubdealerID,
						out StrongKeys));
					loggedClientId.Login = UserLogin;
					UserData.CurrentUser = UserLogin;
				}
				// Reached also after a successful call if the server itself answers with a -1
				// counter.
				if (loggedClientId.counter == -1)
					throw new AuthorizationFailedException();
			}
		}
		/// <summary>
		/// Задает свойства прокси-сервера по умолчанию.
		/// </summary>
		public static void InitWebProxy() 
		{
			try 
			{
				// Bypass restores the proxy captured at type load in noProxy, not a null proxy.
				if (Settings.proxyBaypass) // не использовать прокси
				{
					WebRequest.DefaultWebProxy = noProxy;
					return;
				}
				IWebProxy proxyObj;
				if (Settings.proxyUseDefaults) // использовать прокси системные и авториз. виндовую
				{
					proxyObj = WebRequest.GetSystemWebProxy();
					proxyObj.Credentials = CredentialCache.DefaultCredentials;
				}
				else // используем настройки, определенные в пользовательских настрйоках
				{
					proxyObj = new WebProxy(Settings.proxyURI);
					proxyObj.Credentials = new NetworkCredential(Settings.proxyUser, Settings.proxyPassword, Settings.proxyDomain);
				}
				WebRequest.DefaultWebProxy = proxyObj;
			} 
			catch { } // не пользовать, стоят дефолтные
		}
		/// <summary>
		/// Proxy settings are reapplied on every call because the user may have changed them; the
		/// channel itself is built only when remoteServiceIface is null, which the ServerAddress,
		/// ServerPort and ChannelType setters force.
		/// </summary>
		private static void InitRemoting()
		{
			lock (databaseLock)
			{
				// эти настройки т.к. они могли быть изменены в настройках пользователя
				try
				{
					// не хотим использовать прокси ваще, даже не заходит запрос по адресу
					if (Settings.proxyBaypass) 
					{
						WebRequest.DefaultWebProxy = noProxy;
					}
					else
					{
						IWebProxy proxyObj;
						if (Settings.proxyUseDefaults) // зашли в настройках
						{
							proxyObj = WebRequest.GetSystemWebProxy();
							proxyObj.Credentials = CredentialCache.DefaultCredentials;
						}
						else // храним кастомные
						{
							proxyObj = new WebProxy(Settings.proxyURI);
							proxyObj.Credentials = new NetworkCredential(Settings.proxyUser, Settings.proxyPassword, Settings.proxyDomain);
						}
						WebRequest.DefaultWebProxy = proxyObj;
					}
				}
				catch { } // не пользовать, стоят дефолтные
				if (remoteServiceIface == null)
				{
					// A channel left from an earlier address must be unregistered first, since
					// ChannelServices keeps every registered channel.
					if (channel != null)
					{
						ChannelServices.UnregisterChannel(channel);
						channel = null;
					}
					// это публичный RSA ключ сервера
					string rsaParameters =
						"<RSAKeyValue>"
						+ "<Modulus>t2edrspuwsKuxLuBqWLHQGYuojZSdGUz2DkVDPhoTFPS1v5ptAWyMd6q7kZqqvZWrCZaqkjLyO5+GVqzI0PNxRx/mHryvK/qXAZEFQxdddBGsKqZFTvW8mnDWGpQgabmq5QBmTsMqGJrcyJkSMQIBS+TVdlb4X2LuHz0Dbt4pc0=</Modulus>"
						+ "<Exponent>AQAB</Exponent>"
						+ "</RSAKeyValue>";
					
					RSACryptoServiceProvider serverKey = new RSACryptoServiceProvider();
					serverKey.FromXmlString(rsaParameters);
					// A new key-holding activator is created per channel, and the sink signer is
					// taken from it, so both must change together.
					UserActivator.Current = new UserWithKeysActivator();
					SecureClientChannelSink._clientSigner = UserActivator.Current.ClientSigner;

					IClientChannelSinkProvider sinkProvider = new BinaryClientFormatterSinkProvider();
					sinkProvider.Next = new SecureClientChannelSinkProvider(serverKey);

					string ipStr = "";
					// пропускаем локальные и multicast IPv6-адреса, иначе вешается коннекшн, когда назначано несколько адресов
					foreach (IPAddress ip in Dns.GetHostEntry(ServerAddress).AddressList) 
					{
						// The first address that is not IPv6 link-local, multicast or site-local
						// is used; if none remains, ipStr stays empty and the URL has no host.
						if (!(ip.IsIPv6LinkLocal || ip.IsIPv6Multicast || ip.IsIPv6SiteLocal)) 
						{
							ipStr = ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 ? "[" + ip.ToString() + "]" : ip.ToString();
							break;
						}
					}
					// создаем HTTP-канал
					string url = string.Empty;
					// ChannelType 1 selects HTTP; any other value falls back to TCP.
					if (channelType == 1)
					{
						url = string.Format("http://{0}:{1}/NormenoRemotingHost", ipStr, ServerPort);
						channel = new HttpClientChannel(string.Empty, sinkProvider);
					}
					// создаем TCP-канал
					else
					{
						url = string.Format("tcp://{0}:{1}/NormenoRemotingHost", ipStr, ServerPort);
						channel = new TcpClientChannel(string.Empty, sinkProvider);
					}
					try
					{
						// для HTTP-канала задаём прокси явно
						if ((!Settings.proxyUseDefaults || Settings.proxyBaypass) && (channelType == 1)) 
						{
							WebProxy proxy = new WebProxy(Settings.proxyURI);
							if (Settings.proxyBaypass)
								proxy.BypassList = new string[] { ".*\\..*\\..*\\..*$" };
							else
								proxy.Credentials = new NetworkCredential(Settings.proxyUser, Settings.proxyPassword, Settings.proxyDomain);

							// IMPORTANT: я умышленно управляю приватным свойством, потому что 
							// никакой другой разумной альтернативы не нашел.
							typeof(HttpClientChannel).GetField("_proxyObject", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(channel, proxy);
						 }
						// Each new channel gets the next priority, 100, 101 and so on, so the
						// latest registration wins; reflection failures are swallowed and the
						// channel is registered anyway.
						typeof(IChannel).GetField("_channelPriority", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(channel, channelPriority++);
					} 
					catch { }
					ChannelServices.RegisterChannel(channel,false);
					// получаем прокси-объект списков для передачи на него 
					// основных транзакций по представлению данных
					remoteServiceIface = (IRemoteServiceProvider)
						Activator.GetObject(typeof(IRemoteServiceProvider), url);
				}
			}
		}
		private static int channelPriority = 100; // начальный приоритет

		static IChannel channel = null;
		public static string ServerAddress
		{
			// данные для соединения, хост
			get { return serverAddress; }
			set
			{
				serverAddress = value;
				remoteServiceIface = null;
				// Changing the endpoint drops both the proxy object and the sign-in.
				loggedClientId.counter = -1;
			}
		}
		public static int ServerPort
		{
			//данные для соединения, порт
			get { return serverPort; }
			set
			{
				serverPort = value;
				remoteServiceIface = null;
				loggedClientId.counter = -1;
			}
		}
		public static int ChannelType
		{
			// тип канала связи со службой сервера
			get { return channelType; }
			set
			{
				channelType = value;
				remoteServiceIface = null;
				loggedClientId.counter = -1;
			}
		}
		public static Dealer Dealer
		{
			get { return User.Dealer; }
		}
		public static string UserLogin
		{
			get { return user; }
			set
			{
				// The sign-in is reset only when the value actually differs, so assigning the same
				// login keeps the session.
				if (user != value)
					loggedClientId.counter = -1;
				user = value;
			}
		}
		public static string Password
		{
			get { return password; }
			set
			{
				if (password != value)
					loggedClientId.counter = -1;
				password = value;
			}
		}
		public static string ClientId
		{
			get
			{
				// Each call signs and then bumps the counter under the lock, so every request
				// carries a distinct counter value; reading this property has side effects.
				lock (databaseLock)
				{
					loggedClientId.GenerateSign();
					loggedClientId.counter++;
					return loggedClientId.sign;
				}
			}
		}
		public static IRemoteClientSupplier ClientSupplier
		{
			get {
				return new RemoteClientSupplier();
			}
		}
		public static string Session {
			get {
				return loggedClientId.session;
			}
		}
		static RemoteClientId loggedClientId = RemoteClientId.NotConnected();
		static IRemoteServiceProvider remoteServiceIface = null;
		/// <summary>
		/// Captured when the type initializes, before any settings are applied, so bypass means
		/// returning to the process start-up proxy.
		/// </summary>
		static IWebProxy noProxy = WebRequest.DefaultWebProxy;
		static int permissions = 0; // пермишны доступа
		static string serverAddress; // адрес сервера сайта
		static int serverPort; // порт сервера сайта
		static int channelType; // тип канала связи с сервером сайта
		static string user; // логин пользователя
		static string password; // пароль пользователя
		public static Domain.User User; // данные о пользователи
		/// <summary>
		/// Must run after a successful sign-in: FilterCommands reads the permission properties,
		/// which are all false while not connected.
		/// </summary>
		public static void GetUserData()
		{
			UI.Initialize();
			LoadUserDataCommand command = new LoadUserDataCommand { UserLogin = RemoteServiceProvider.UserLogin };
			// ищем в БД пользователя по его логину
			User = (Domain.User)BusinessLogic.Commands.CommandsManager.Default.ExecuteCommand(command)[0];
			FilterCommands();
			UI.userData.CurrentDealer = User.Dealer;
		}
		#region проверка ограничений в разделе профилей оборудования
		/// <summary>
		/// Removes entries from the shared DescriptionsManager list, so a removed command stays
		/// removed for the rest of the process even if rights change later.
		/// </summary>
		static void FilterCommands()
		{
			if (!RemoteServiceProvider.AllowAddTerminals)
				DescriptionsManager.Default.Descriptions.Remove(UserDataAspects.AddPointCommand);
			if (!RemoteServiceProvider.AllowChangeTerminalParameters)
			{
				DescriptionsManager.Default.Descriptions.Remove(PaymentPointAspects.EditCommand);
				DescriptionsManager.Default.Descriptions.Remove(PaymentPointAspects.RepairCommand);
				DescriptionsManager.Default.Descriptions.Remove(PaymentPointAspects.SubmitKeysCommand);
			}
			if (!RemoteServiceProvider.AllowDeleteTerminals)
				DescriptionsManager.Default.Descriptions.Remove(PaymentPointAspects.DeleteCommand);
			if(!RemoteServiceProvider.AllowPerformTasks)
			{
				// если нет разрешения на постановку заданий на оборудовании, 
				// то и нам нет особого смысла смотреть историю выполнения на нем, 
				// так как таких заданий не появится
				IDescription showPayments = 
					DescriptionsManager.Default.Descriptions.Find( delegate(IDescription each) {
						return each.Name == "ShowPayments";
					} );
				// Without task rights, every PaymentPoint command is removed except the one found
				// as ShowPayments; a null showPayments keeps none of them.
				DescriptionsManager.Default.Descriptions.RemoveAll(delegate(IDescription each) {
						// если это другая команда, и целевой класс объектов
						// PaymentPoint, то мы должны к чертовой матери удалить команду
						if ((each is ICommandDescription) && (each == showPayments))
							return false;
						if ((each is ICommandDescription) && each.EntityClass == typeof(PaymentPoint))
							return true;
						else
							return false;
					} );
			}
			if (!RemoteServiceProvider.allowManagePointProfiles)
			{
				IDescription showProfile = DescriptionsManager.Default.Descriptions.Find(delegate(IDescription each) {
					return each.Name == "ShowProfile";
				});
				// If no ShowProfile entry exists, Remove is given null and nothing is removed.
				DescriptionsManager.Default.Descriptions.Remove(showProfile);
			}				
		}
		#endregion

		public static List<IDescription> AllowedCommands { get; set; }
		#region Информация о пользователе вошедшем в программу
		public static bool IsUserActive // активирован ли пользователь
		{
			get
			{ 
				// Throws when User has not been loaded yet, unlike IsMainSubdealer, which checks
				// for null.
				return User.IsActivated;				
			}
		}

		public static bool IsMainSubdealer // проверка на то, что мы находимся в субдилерской (или это уже пользователь Банка)
		{
			get
			{
				if (User == null) // ани еще не назначен
					return false;
				return Dealer.IsMain();
			}
		}
		public static string UserName // имя пользователя
		{
			get
			{
				return User.Name;
			}
		}
		public static string SubdealerName // имя субдилера (если это был не главный)
		{
			get
			{
				return Dealer.Name;
			}
		}
		public static bool IsUserAdmin // авторизовался ли как администратор
		{
			get
			{
				return User.IsAdmin();
			}
		}
		public static double? DealerBalance // сумма баланса дилера
		{
			get
			{
				// Null means the dealer has no account, not a zero balance.
				if (Dealer.HasAccount())
					return Dealer.Account.Balance;
				return null;
			}
		}
		#endregion
	}
}
