/*
 * Holds the monitoring client's connection, proxy, alert-threshold and interface settings, reads
 * them from the appSettings section of the executable's configuration file and writes them back.
 * Load fills each value from its key or falls back to a fixed default. Save rebuilds the whole
 * section from the current values. OpenEditor binds a form to the instance and then calls one or
 * the other, depending on how the form closes. Several properties keep no state of their own and
 * pass straight through to static members of UI, PaymentPoint and InterfaceSettings.
 * SettingsAspects declares descriptions, each with a display name, a getter and a setter, for
 * seven of the values, and NameIDFour pairs a name with three integers.
 */
using NMagritte.Descriptions;
using NMagritte.Views;
using NMagritte.Helpers;
using NMagritte.Observables;
using NMagritte.Views.Builders;
using System.Configuration;
using Domain;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public class Settings
    {
        /// <summary>
        /// Opened once, when the object is constructed, for the application's own configuration
        /// file rather than a per-user one. Load reads from this in-memory copy, and Save writes it
        /// back.
        /// </summary>
        private Configuration config = ConfigurationManager.
            OpenExeConfiguration(ConfigurationUserLevel.None);

        public string ServerAddress;
        public int ServerPort;
        public int ChannelType;
        public int RefreshTime;
        public string WebPort;
        public bool WebStatistics;
        /// <summary>
        /// The proxy values are kept as loaded. The credentials default to empty strings,
        /// proxyUseDefaults defaults to true and proxyBaypass defaults to false.
        /// </summary>
        public string proxyURI;
        public string proxyDomain;
        public string proxyUser;
        public string proxyPassword;
        public bool proxyUseDefaults;
        public bool proxyBaypass;
        public string Language;
        public string pointId;
        /// <summary>
        /// Starts empty and is replaced by Load, which falls back to admin when the key is absent
        /// or unreadable.
        /// </summary>
        public string LastUser = "";

        #region Параметры, хранящиеся в UI и PaymentPoint

        /// <summary>
        /// Has no storage in this object: get and set go straight to UI, so Load's default of true
        /// is applied to that shared value.
        /// </summary>
        public bool ShowDealerComission
        {
        	get { return UI.ShowDealerComission; }
        	set { UI.ShowDealerComission = value; }
        }

        public bool ShowDealerReward
        {
        	get { return UI.ShowDealerReward; }
        	set { UI.ShowDealerReward = value; }
        }

        /// <summary>
        /// Stored in PaymentPoint. Load defaults it to 1, and the editor's description rejects any
        /// value of 0 or below.
        /// </summary>
        public int TerminalSimBalanceDivider
        {
        	get { return PaymentPoint.SimBalanceDivider; }
        	set { PaymentPoint.SimBalanceDivider = value; }
        }

        /// <summary>
        /// Stored in PaymentPoint, under a name that counts offline minutes. Load's default is 15.
        /// </summary>
        public int HeartBeatThreshold
        {
        	get { return PaymentPoint.OfflineTimeThresholdMinutes; }
        	set { PaymentPoint.OfflineTimeThresholdMinutes = value; }
        }

        /// <summary>
        /// Stored in PaymentPoint as minutes without payments. Load's default of 300 is five hours.
        /// </summary>
        public int PaymentThreshold
        {
        	get { return PaymentPoint.TimeWithoutPaymentsThresholdMinutes; }
        	set { PaymentPoint.TimeWithoutPaymentsThresholdMinutes = value; }
        }

        /// <summary>
        /// Stored in PaymentPoint and counted in days. Load's default is 2.
        /// </summary>
        public int ActiveTimeLimitDays
        {
        	get { return PaymentPoint.ActiveTimeLimitDays; }
        	set { PaymentPoint.ActiveTimeLimitDays = value; }
        }


        /// <summary>
        /// Unlike the other thresholds, this one gets no default from Load. If the key is missing
        /// or not a number, PaymentPoint keeps whatever value it already held.
        /// </summary>
        public int NoteCountThreshold
        {
        	get { return PaymentPoint.NotesCountLimit; }
        	set { PaymentPoint.NotesCountLimit = value; }
        }

    	/// <summary>
    	/// Read with bool.Parse, so the stored text must be True or False in any letter case, which
    	/// is what Save's ToString writes. A missing or unreadable key makes it true.
    	/// </summary>
    	public bool FirstUsage { get; set; }

        /// <summary>
        /// Load sets an empty string when the key is missing, so Save never writes a null here
        /// after a Load.
        /// </summary>
        public string BarCodeScannerPort { get; set; }

        #endregion

        #region Ftp update

        /// <summary>
        /// Stored as 1 or 0 rather than True or False. Any other stored text reads as false.
        /// </summary>
        public bool CheckUpdates { get; set; }
        public string FtpUpdateUrl { get; set; }

        #endregion

        #region Health Servers

        /// <summary>
        /// Defaults to an empty string when the key is absent.
        /// </summary>
        public string SystemName { get; set; }

        #endregion

        #region TerminalsUpdateMinutes

        /// <summary>
        /// Количество минут для автооновления терминалов и их статусов.
        /// </summary>
        public int TerminalsUpdateMinutes { get; set; }

        #endregion

        #region Save, Load

        /// <summary>
        /// Each key is read in its own try block, because the indexer returns null for a missing
        /// key and the .Value access then throws, as do int.Parse and bool.Parse on bad text. The
        /// catch assigns that one value's default, so a single bad entry never stops the rest. For
        /// example, serverPort set to abc makes int.Parse throw, and ServerPort becomes 10025 while
        /// every other value still loads normally.
        /// </summary>
        public void Load()
        {
            try
            {
                ServerAddress = config.AppSettings.Settings["serverAddress"].Value;
            }
            catch
            {
                ServerAddress = "localhost";
            }
            try
            {
                ServerPort = int.Parse(config.AppSettings.Settings["serverPort"].Value);
            }
            catch
            {
                ServerPort = 10025;
            }
            try
            {
                ChannelType = int.Parse(config.AppSettings.Settings["channelType"].Value);
            }
            catch
            {
                ChannelType = 1;
            }
            try
            {
                HeartBeatThreshold = int.Parse(config.AppSettings.Settings["heartBeatThreshold"].Value);
            }
            catch
            {
                HeartBeatThreshold = 15;
            }
            try
            {
                PaymentThreshold = int.Parse(config.AppSettings.Settings["paymentThreshold"].Value);
            }
            catch
            {
                PaymentThreshold = 300;
            }
            try
            {
                ActiveTimeLimitDays = int.Parse(config.AppSettings.Settings["activeTimeLimitDays"].Value);
            }
            catch
            {
                ActiveTimeLimitDays = 2;
            }
            try
            {
                NoteCountThreshold = int.Parse(config.AppSettings.Settings["noteCountThreshold"].Value);
            }
            catch { }
            try
            {
                RefreshTime = int.Parse(config.AppSettings.Settings["refreshTime"].Value);
            }
            catch
            {
                // Zero is the fallback for a missing or non-numeric refresh time.
                RefreshTime = 0;
            }
            try
            {
                LastUser = config.AppSettings.Settings["lastUser"].Value;
            }
            catch
            {
                LastUser = "admin";
            }
            try
            {
                ShowDealerComission = bool.Parse(config.AppSettings.Settings["showDealerComission"].Value);
            }
            catch
            {
                ShowDealerComission = true;
            }
            try
            {
                ShowDealerReward = bool.Parse(config.AppSettings.Settings["showDealerReward"].Value);
            }
            catch
            {
                ShowDealerReward = true;
            }
            try
            {
                TerminalSimBalanceDivider = int.Parse(config.AppSettings.Settings["terminalSimBalanceDivider"].Value);
            }
            catch
            {
                TerminalSimBalanceDivider = 1;
            }
            try
            {
                WebPort = config.AppSettings.Settings["webPort"].Value;
            }
            catch
            {
                WebPort = "80";
            }
            try
            {
                WebStatistics = bool.Parse(config.AppSettings.Settings["webStatistics"].Value);
            }
            catch
            {
                WebStatistics = false;
            }
            try
            {
                proxyURI = config.AppSettings.Settings["proxyURI"].Value;
            }
            catch
            {
                proxyURI = "192.168.0.1:8080";
            }
            try
            {
                proxyDomain = config.AppSettings.Settings["proxyDomain"].Value;
            }
            catch
            {
                proxyDomain = "";
            }
            try
            {
                proxyUser = config.AppSettings.Settings["proxyUser"].Value;
            }
            catch
            {
                proxyUser = "";
            }
            try
            {
                proxyPassword = config.AppSettings.Settings["proxyPassword"].Value;
            }
            catch
            {
                proxyPassword = "";
            }
            try
            {
                proxyUseDefaults = bool.Parse(config.AppSettings.Settings["proxyUseDefaults"].Value);
            }
            catch
            {
                proxyUseDefaults = true;
            }
            try
            {
                proxyBaypass = bool.Parse(config.AppSettings.Settings["proxyBaypass"].Value);
            }
            catch
            {
                proxyBaypass = false;
            }
            try
            {
                FtpUpdateUrl = config.AppSettings.Settings["FtpUpdateUrl"].Value;
            }
            catch
            {
                FtpUpdateUrl = "ftp://127.0.0.1";
            }

            try
            {
                // Only the exact text 1 turns updates on, matching the 1 or 0 that Save writes.
                CheckUpdates = config.AppSettings.Settings["CheckUpdates"].Value == "1";
            }
            catch
            {
                CheckUpdates = false;
            }

            try
            {
                SystemName = config.AppSettings.Settings["SystemName"].Value;
            }
            catch
            {
                SystemName = "";
            }

            try
            {
                TerminalsUpdateMinutes = int.Parse(config.AppSettings.Settings["TerminalsUpdateMinutes"].Value);
            }
            catch
            {
                TerminalsUpdateMinutes = 0;
            }

            try
            {
                Language = config.AppSettings.Settings["language"].Value;
            }
            catch
            {
                // Without a stored language, the default comes from MultilingualManager rather
                // than from a literal here.
                Language = MultilingualManager.DefaultLanguage;
            }

            try
            {
                BarCodeScannerPort = config.AppSettings.Settings["BarCodeScannerPort"].Value;
            }
            catch
            {
                BarCodeScannerPort = "";
            }
            try
            {
                pointId = config.AppSettings.Settings["pointId"].Value;
                // An empty stored value is treated like a missing key, so pointId ends up either a
                // non-empty string or null. Save relies on this and writes the key only when it is
                // non-empty.
                if( pointId == "" ) pointId = null;
            }
            catch
            {
                pointId = null;
            }
            try
            {
                // DefaultTabName is static on InterfaceSettings, so this assignment affects the
                // whole process, not just this instance.
                InterfaceSettings.DefaultTabName
                    = config.AppSettings.Settings["InterfaceDefaultTabName"].Value;
            }
            catch
            {
                InterfaceSettings.DefaultTabName = "Точки";
            }
            try
            {
                FirstUsage = bool.Parse(config.AppSettings.Settings["firstUsage"].Value);
            }
            catch
            {
                FirstUsage = true;
            }
        }

        /// <summary>
        /// Rewrites the section from scratch and persists it to disk. Every key not re-added below
        /// is dropped from appSettings when the file is saved.
        /// </summary>
        public void Save()
        {
            // Clear runs first so that each Add below creates a fresh key.
            config.AppSettings.Settings.Clear();
            // ServerAddress, LastUser, WebPort and the proxy strings must be non-null here, since
            // ToString is called on each of them.
            config.AppSettings.Settings.Add("serverAddress", ServerAddress.ToString());
            config.AppSettings.Settings.Add("serverPort", ServerPort.ToString());
            config.AppSettings.Settings.Add("channelType", ChannelType.ToString());
            config.AppSettings.Settings.Add("heartBeatThreshold", HeartBeatThreshold.ToString());
            config.AppSettings.Settings.Add("paymentThreshold", PaymentThreshold.ToString());
            config.AppSettings.Settings.Add("noteCountThreshold", NoteCountThreshold.ToString());
            config.AppSettings.Settings.Add("activeTimeLimitDays", ActiveTimeLimitDays.ToString());
            config.AppSettings.Settings.Add("showDealerComission", ShowDealerComission.ToString());
            config.AppSettings.Settings.Add("showDealerReward", ShowDealerReward.ToString());
            config.AppSettings.Settings.Add("terminalSimBalanceDivider", TerminalSimBalanceDivider.ToString());
            config.AppSettings.Settings.Add("lastUser", LastUser.ToString());
            config.AppSettings.Settings.Add("refreshTime", RefreshTime.ToString());
            config.AppSettings.Settings.Add("webPort", WebPort.ToString());
            config.AppSettings.Settings.Add("webStatistics", WebStatistics.ToString());
            config.AppSettings.Settings.Add("proxyURI", proxyURI.ToString());
            config.AppSettings.Settings.Add("proxyDomain", proxyDomain.ToString());
            config.AppSettings.Settings.Add("proxyUser", proxyUser.ToString());
            config.AppSettings.Settings.Add("proxyPassword", proxyPassword.ToString());
            config.AppSettings.Settings.Add("proxyUseDefaults", proxyUseDefaults.ToString());
            config.AppSettings.Settings.Add("proxyBaypass", proxyBaypass.ToString());
            config.AppSettings.Settings.Add("firstUsage", FirstUsage.ToString());
            config.AppSettings.Settings.Add("FtpUpdateUrl", FtpUpdateUrl);
            // Written as 1 or 0 to match the comparison Load uses.
            config.AppSettings.Settings.Add("CheckUpdates", CheckUpdates ? "1" : "0");
            config.AppSettings.Settings.Add("SystemName", SystemName);
            config.AppSettings.Settings.Add("language", Language);
            // The key is omitted when pointId is null or empty, so the next Load finds it missing
            // and sets null again.
            if( pointId != null && pointId != "" )
            {
                config.AppSettings.Settings.Add( "pointId", pointId );
            }
            config.AppSettings.Settings.Add("InterfaceDefaultTabName", InterfaceSettings.DefaultTabName );
            config.AppSettings.Settings.Add("BarCodeScannerPort", BarCodeScannerPort);
            config.AppSettings.Settings.Add("TerminalsUpdateMinutes", TerminalsUpdateMinutes.ToString());

            // Modified mode writes only the settings that changed. RefreshSection then makes later
            // reads through ConfigurationManager.AppSettings see the new values instead of a
            // cached section.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        #endregion

        #region Edit

        
        /// <summary>
        /// Builds a form from the registered descriptions with this instance as its model, and
        /// shows it modally under the given title. The setter delegates in SettingsAspects write
        /// into this same object while the dialog is open.
        /// </summary>
        public void OpenEditor( IViewContainer ui, string editorTitle )
        {
            ModelViewBuilder builder = new ModelViewBuilder();
            builder.ModelManager = UI.ModelManager;
            builder.Context = new ModelContext()
            {
                Model = new ValueHolder(this)
            };
            builder.DescriptionsManager = DescriptionsManager.Default;
            IForm form = ui.CreateForm();
            form.Title = editorTitle;
            builder.BuildViewOn(form.BasePanel);
            bool res = form.ShowModal();
            // The panel is detached from the model once the dialog has closed, before the instance
            // is saved or reloaded.
            form.BasePanel.UnhookModel();
            // On OK, the edited values are persisted. On cancel, Load re-reads the in-memory
            // configuration, overwriting whatever the form's setters changed, including the values
            // held in UI and PaymentPoint.
            if (res)
            {
                Save();
            }
            else
            {
                Load();
            }
        }

        #endregion

    }

    /// <summary>
    /// Each static field describes one Settings value for the description framework: a key name, a
    /// display label, required and read-only flags, and a getter and setter pair that read and
    /// write the matching property. Six int values and FtpUpdateUrl are described here.
    /// </summary>
    public static class SettingsAspects
    {
        /// <summary>
        /// The body is empty, but because the class has an explicit static constructor, its field
        /// initializers run the first time any static member is used. Calling Initialize therefore
        /// forces every description to be created at a known point.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Its presence keeps the type from being marked beforefieldinit, so static initialization
        /// happens exactly at the first static member access.
        /// </summary>
        static SettingsAspects()
        {
        }


        /// <summary>
        /// The name passed to Aspect.Of matches the Settings property that the getter and setter
        /// use, as in every description here.
        /// </summary>
        public static IntDescription<Settings> TerminalsUpdateMinutes =
        Aspect.Of<IntDescription<Settings>>(
            "TerminalsUpdateMinutes",
            d =>
            {
                d.DisplayName = "Автообновление (мин)";
                d.IsRequired = false;
                d.IsReadOnly = false;
                d.Getter = delegate(Settings o) { return o.TerminalsUpdateMinutes; };
                d.Setter = delegate(Settings o, int v) { o.TerminalsUpdateMinutes = v; };
            });




        /// <summary>
        /// The getter and setter go through the Settings property and so end up reading and writing
        /// PaymentPoint directly.
        /// </summary>
        public static IntDescription<Settings> HeartBeatThreshold =
        Aspect.Of<IntDescription<Settings>>(
            "HeartBeatThreshold",
            d =>
            {
                d.DisplayName = "Помечать отсутствие связи с точкой более, чем (мин)";
                d.IsRequired = false;
                d.IsReadOnly = false;
                d.Getter = delegate(Settings o) { return o.HeartBeatThreshold; };
                d.Setter = delegate(Settings o, int v) { o.HeartBeatThreshold = v; };
            });

        public static IntDescription<Settings> PaymentThreshold =
        Aspect.Of<IntDescription<Settings>>(
            "PaymentThreshold",
            d =>
            {
                d.DisplayName = "Помечать отсутствие платежей на точке более, чем (мин)";
                d.IsRequired = false;
                d.IsReadOnly = false;
                d.Getter = delegate(Settings o) { return o.PaymentThreshold; };
                d.Setter = delegate(Settings o, int v) { o.PaymentThreshold = v; };
            });

        /// <summary>
        /// Editing this value changes PaymentPoint at once, even though Load gives it no default of
        /// its own.
        /// </summary>
        public static IntDescription<Settings> NoteCountThreshold =
        Aspect.Of<IntDescription<Settings>>(
            "NoteCountThreshold",
            d =>
            {
                d.DisplayName = "Помечать точки с кол-вом купюр более, чем";
                d.IsRequired = false;
                d.IsReadOnly = false;
                d.Getter = delegate(Settings o) { return o.NoteCountThreshold; };
                d.Setter = delegate(Settings o, int v) { o.NoteCountThreshold = v; };
            });

        public static IntDescription<Settings> ActiveTimeLimitDays =
        Aspect.Of<IntDescription<Settings>>(
            "ActiveTimeLimitDays",
            d =>
            {
                d.DisplayName = "Считать неактивными точки, выходившие на связь более, чем (дней) назад";
                d.IsRequired = false;
                d.IsReadOnly = false;
                d.Getter = delegate(Settings o) { return o.ActiveTimeLimitDays; };
                d.Setter = delegate(Settings o, int v) { o.ActiveTimeLimitDays = v; };
            });

        public static IntDescription<Settings> TerminalSimBalanceDivider =
        Aspect.Of<IntDescription<Settings>>(
            "TerminalSimBalanceDivider",
            d =>
            {
                d.DisplayName = "Делитель баланса на сим карте терминала (100, если баланс в копейках)";
                d.IsRequired = false;
                d.IsReadOnly = false;
                d.Getter = delegate(Settings o) { return o.TerminalSimBalanceDivider; };
                d.Setter = delegate(Settings o, int v) { o.TerminalSimBalanceDivider = v; };
                // The added condition is checked against the entered int. For example, 0 or -5
                // fail with the given message, while 1 or 100 pass.
                d.AddCondition(Satisfy.For<int>("Должно быть больше 0", value => value > 0));
            });


        /// <summary>
        /// This is the only text description. It edits FtpUpdateUrl but not CheckUpdates, which has
        /// no description.
        /// </summary>
        public static TextDescription<Settings> FtpUpdateUrl =
        Aspect.Of<TextDescription<Settings>>(
            "FtpUpdateUrl",
            d =>
            {
                d.DisplayName = "Ftp-адрес для обновления программы";
                d.IsRequired = false;
                d.IsReadOnly = false;
                d.Getter = delegate(Settings o) { return o.FtpUpdateUrl; };
                d.Setter = delegate(Settings o, string v) { o.FtpUpdateUrl = v; };
            });
    }

    /// <summary>
    /// Pairs a display name with three integer values. id, subdealerID and access are fixed at
    /// construction, while name stays writable.
    /// </summary>
    public class NameIDFour
    {

        public readonly int access;
        public readonly int id;
        public string name;
        public readonly int subdealerID;

        /// <summary>
        /// Arguments are taken in the order name, id, subdealer id, access, which differs from the
        /// order the fields are declared in.
        /// </summary>
        public NameIDFour(string n, int i, int s, int a)
        {
            name = n;
            id = i;
            subdealerID = s;
            access = a;
        }
        /// <summary>
        /// Returns only the name, so anything that formats the object as text shows the name and
        /// none of the three numbers.
        /// </summary>
        override public string ToString()
        {
            return name;
        }
    }
}
