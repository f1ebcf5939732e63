/*
 * Drives the client program from its entry point against MonitoringServerDouble. The double
 * implements IRemoteServiceProvider in a separate AppDomain and is reached over TCP remoting. The
 * tests cover the login dialog, failed and first-time sign-ins, and which tabs and menu items the
 * main window offers under given permission flags. The double records every AuthorizeUser call as
 * "login/password", so tests can check exactly what the client sent. Message boxes and other forms
 * that would block are answered by a timer on the UI thread (Answering), and private controls are
 * reached by reflection (Field). One double is made per process and shared by all tests, which
 * clear its sign-ins before they check them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using BusinessLogic;
using BusinessLogic.Commands.Users;
using Domain;
using Domain.Profiles;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientRemoting;
using Normeno.PriroNia.MonitoringClientRemoting.Reports;
using Normeno.PriroNia.MonitoringClientRemoting.Reports.Criterions;
using Normeno.PriroNia.MonitoringClientReds;
using Normeno.PriroNia.MonitoringClientReds.Dialogs;
using Storages.Base;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A double of the monitoring server, published in an application domain of its own (the URI
    /// NormenoRemotingHost is one per domain, and the stand-in server of ServerTests takes it in
    /// the tests' domain) on a loopback TCP channel: the client reaches it through its own remoting
    /// path (channel type 0). Only "secret" signs in; the user data is one active user.
    /// </summary>
    public class MonitoringServerDouble : MarshalByRefObject, IRemoteServiceProvider
    {
        /// <summary>
        /// Filled inside the double's domain; SignIns hands out a copy, so callers in the tests'
        /// domain get a plain array.
        /// </summary>
        private readonly List<string> signIns = new List<string>();

        /// <summary>
        /// Returned by every AuthorizeUser call; ConnectToServer sets it before a test signs in.
        /// </summary>
        public int Permissions { get; set; }

        public string[] SignIns
        {
            get { return signIns.ToArray(); }
        }

        public void ClearSignIns()
        {
            signIns.Clear();
        }

        /// <summary>
        /// Runs in the double's own domain.
        /// </summary>
        public void Publish(int port)
        {
            Hashtable properties = new Hashtable { { "port", port }, { "name", "server-double" }, { "bindTo", "127.0.0.1" } };
            ChannelServices.RegisterChannel(new TcpServerChannel(properties,
                new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full }), false);
            // Publishes this very instance under the fixed URI, so the client's calls reach the
            // object whose sign-ins the tests read.
            RemotingServices.Marshal(this, "NormenoRemotingHost");
        }

        /// <summary>
        /// Logs every attempt, whether it succeeds or not. It accepts "secret", or the password
        /// that ActivateUserWithPassword stored, and always reports subdealer 1 with weak keys.
        /// </summary>
        public object AuthorizeUser(string connectionID, string ip, string login, string password, out int permissions, out int subdealerID, out bool strongKeys)
        {
            signIns.Add(login + "/" + password);
            permissions = Permissions;
            subdealerID = 1;
            strongKeys = false;
            // For example, "newcomer"/"fresh" is refused until activation stores "fresh", and is
            // accepted after it.
            return password == "secret" || password == NewPassword ? "0|session|" + login : "-1||";
        }

        /// <summary>
        /// "newcomer" is not active until it has sent its new password and public key.
        /// </summary>
        public Response ExecuteCommand(object clientId, TransferObject transferCommand)
        {
            // Only LoadUserDataCommand gets an answer; any other command gets an empty Response.
            if (transferCommand.Clazz != typeof(LoadUserDataCommand))
                return new Response();
            string login = (string)transferCommand.Get("UserLogin");
            Dealer dealer = new Dealer { Id = 1, Name = "Агент" };
            // One user under dealer 1, whose login is taken from the command. The first test
            // expects the dealer and user names to appear in the main window's caption.
            return new Response(new object[] { new User { Id = 1, Name = "Оператор", Login = login, Dealer = dealer,
                IsActivated = login != "newcomer" || NewPassword != null } });
        }

        public string NewPassword { get; private set; }

        public string PublicKey { get; private set; }

        /// <summary>
        /// Stores what the login dialog sends during activation. Once NewPassword is set,
        /// "newcomer" counts as activated and its new password signs in.
        /// </summary>
        public void ActivateUserWithPassword(object clientId, string newPassword, string publicKey)
        {
            NewPassword = newPassword;
            PublicKey = publicKey;
        }

        /// <summary>
        /// A null lease means the published object never expires, so it stays reachable between
        /// tests for the rest of the process.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        /// <summary>
        /// The remaining members fail at once with NotSupportedException, so any call to them
        /// surfaces as an error.
        /// </summary>
        public int[] GetAccountTerminals(object clientId, string login) { throw new NotSupportedException(); }
        public void SetAccountTerminals(object clientId, string login, int[] terminals) { throw new NotSupportedException(); }
        public string CheckGateProfile(object clientId, int gateProfileID) { throw new NotSupportedException(); }
        public DataTable GetReport(object clientId, PrimitiveReport aReport) { throw new NotSupportedException(); }
        public Container GetSmartPointProfile(object clientId, int profileId) { throw new NotSupportedException(); }
        public Container CommitChanges(object clientId, ModificationContainer container) { throw new NotSupportedException(); }
        public Container GetProviderDataForCashDesk(object clientId, int providerId, int profileId) { throw new NotSupportedException(); }
        public Response GetProviderGroupsAndProcessings(object clientId) { throw new NotSupportedException(); }
        public QueryResult GetCriterionValues(object clientId, ValuesListCriterion aCriterion) { throw new NotSupportedException(); }
        public Container GetAdSettings(object clientId, int profileId) { throw new NotSupportedException(); }
        public List<GateProfileData> GetGateProfileData(object clientId, int gateProfileId) { throw new NotSupportedException(); }
        public void SaveGateProfileData(object clientId, int profileId, string profileName, List<GateProfileData> data) { throw new NotSupportedException(); }
        public IList GetRewardProfiles(object clientId, int subdealerId) { throw new NotSupportedException(); }
        public IList<Hashtable> GetDictionaryTable(object clientId, string table, string idColumn, string nameColumn, string extraSql) { throw new NotSupportedException(); }
        public IList<Hashtable> GetDictionaryTable(object clientId, Type entityClass, string id, string name, string extraSql) { throw new NotSupportedException(); }
    }

    public class ProgramTests
    {
        private static MonitoringServerDouble server;
        private static int port;

        private static MonitoringServerDouble Server
        {
            get
            {
                // The double is built on the first use and reused afterwards; port is set together
                // with it, which is why ConnectToServer goes through Server before it reads port.
                if (server != null)
                    return server;
                port = FreePort();
                // The new domain copies this domain's setup, so it can load the test assembly that
                // defines MonitoringServerDouble.
                AppDomain domain = AppDomain.CreateDomain("server-double", null, AppDomain.CurrentDomain.SetupInformation);
                // The result is a proxy into the new domain, so Publish runs there and the channel
                // and URI belong to that domain.
                MonitoringServerDouble created = (MonitoringServerDouble)domain.CreateInstanceAndUnwrap(
                    typeof(MonitoringServerDouble).Assembly.FullName, typeof(MonitoringServerDouble).FullName);
                created.Publish(port);
                server = created;
                return server;
            }
        }

        /// <summary>
        /// Binding to port 0 makes the system pick a free loopback port, which is read and then
        /// released; the failing sign-in test also uses this to get a port where nothing listens.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int result = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return result;
        }

        /// <summary>
        /// Settings as the program loads them, pointed at the double.
        /// </summary>
        private static Settings ConnectToServer(int permissions)
        {
            Server.Permissions = permissions;
            Settings settings = new Settings();
            settings.Load();
            settings.ServerAddress = "127.0.0.1";
            settings.ServerPort = port;
            settings.ChannelType = 0;
            settings.proxyBaypass = true;
            RemoteServiceProvider.Settings = settings;
            RemoteServiceProvider.ServerAddress = settings.ServerAddress;
            RemoteServiceProvider.ServerPort = settings.ServerPort;
            RemoteServiceProvider.ChannelType = settings.ChannelType;
            return settings;
        }

        /// <summary>
        /// Looks up an instance field declared on the owner's runtime type. A name not found there
        /// yields a null FieldInfo, and GetValue then throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// A copy of Application.OpenForms, so that the tick can close forms while it loops without
        /// changing the collection it iterates.
        /// </summary>
        private static List<Form> OpenForms()
        {
            List<Form> result = new List<Form>();
            foreach (Form each in Application.OpenForms)
                result.Add(each);
            return result;
        }

        /// <summary>
        /// Runs the action while a timer on this thread answers every other form: message boxes
        /// are recorded ("caption: text") and closed, so none blocks.
        /// </summary>
        private static List<string> Answering(System.Action action, Action<Form> otherForms)
        {
            List<string> messages = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form each in OpenForms())
                {
                    if (each.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(each.Text + ": " + Field<string>(each, "msgbox_text"));
                        each.Close();
                    }
                    else if (otherForms != null)
                        otherForms(each);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped and disposed in finally, so a failing action cannot leave
                // it answering forms in later tests.
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        [Fact]
        public void StartOpensTheLoginDialogWhichSignsInAndOpensTheMainWindow()
        {
            // Reading Server first publishes the double before the program starts to connect.
            MonitoringServerDouble double_ = Server;
            double_.ClearSignIns();
            // The saved settings are read beforehand, so the login dialog's prefilled login can be
            // compared with LastUser.
            Settings saved = new Settings();
            saved.Load();
            string lastUser = null;
            string caption = null;
            int quietTicks = 0;
            // The program's Main runs on this thread: it shows the login dialog and then runs the
            // main window's loop, and returns once that window closes.
            MethodInfo main = typeof(MainForm).Assembly.EntryPoint;

            List<string> messages = Answering(() => main.Invoke(null, null), form =>
            {
                LoginForm login = form as LoginForm;
                // lastUser == null makes the dialog get filled in and submitted only once, on the
                // first tick it is visible.
                if (login != null && login.Visible && lastUser == null)
                {
                    lastUser = Field<TextBox>(login, "loginInput").Text;
                    Field<TextBox>(login, "loginInput").Text = "admin";
                    Field<TextBox>(login, "serverAddressInput").Text = "127.0.0.1";
                    Field<TextBox>(login, "serverPortInput").Text = port.ToString();
                    // Index 0 selects channel type 0, the remoting path the double is published
                    // on.
                    Field<ComboBox>(login, "channelTypeInput").SelectedIndex = 0;
                    Field<TextBox>(login, "passwordInput").Text = "secret";
                    Field<Button>(login, "loginButton").PerformClick();
                }
                MainForm mainForm = form as MainForm;
                // Closed after a second in which no progress window was open over it: the tabs
                // load in the background, and a load still running would wait for the closed
                // window.
                quietTicks = mainForm != null && OpenForms().Count == 1 ? quietTicks + 1 : 0;
                // Ten quiet ticks of the 100 ms timer make the second. Any other open form resets
                // the count to zero, and the caption is kept from the first close.
                if (mainForm != null && mainForm.Visible && quietTicks >= 10)
                {
                    caption = caption ?? mainForm.Text;
                    MainForm.SilentExit = true;
                    mainForm.Close();
                }
            });

            // Any message box fails the test, and the boxes' texts are joined into the failure
            // message so it shows what they said.
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            Assert.Equal(saved.LastUser, lastUser);
            // Exactly one sign-in, admin/secret, reached the double.
            Assert.Equal(new[] { "admin/secret" }, double_.SignIns);
            Assert.Contains("Агент - Оператор", caption);
        }

        [Fact]
        public void FailedSignInsEndInAMessageAndKeepTheDialogOpen()
        {
            MonitoringServerDouble double_ = Server;
            // Permissions are 0 here, since none of these failures depend on rights.
            ConnectToServer(0);
            using (LoginForm form = new LoginForm())
            {
                form.Show();
                Button loginButton = Field<Button>(form, "loginButton");
                Field<TextBox>(form, "loginInput").Text = "admin";
                Field<TextBox>(form, "passwordInput").Text = "wrong";
                // A wrong password is refused by the double, and the dialog's message box is
                // recorded and closed.
                Assert.Equal(new[] { "Вход: Неверное имя пользователя или пароль" }, Answering(loginButton.PerformClick, null));

                double_.ClearSignIns();
                // A blank login is refused in the dialog before anything is sent, which the empty
                // SignIns then confirms.
                Field<TextBox>(form, "loginInput").Text = " ";
                Assert.Equal(new[] { "Вход: Введите имя пользователя" }, Answering(loginButton.PerformClick, null));
                Assert.Empty(double_.SignIns);

                Field<TextBox>(form, "loginInput").Text = "admin";
                // A port FreePort has just released has no listener, so the connection fails.
                Field<TextBox>(form, "serverPortInput").Text = FreePort().ToString();
                Assert.Equal(new[] { "Вход: Сервер недоступен. Проверьте настройки соединения" }, Answering(loginButton.PerformClick, null));

                // After all three failures the dialog is still open and not marked successful.
                Assert.True(form.Visible);
                Assert.False(form.LoginSuccessful);
            }
        }

        [Fact]
        public void AnAccountNotYetActivatedSetsItsNewPasswordAndKeyAndSignsInWithThem()
        {
            MonitoringServerDouble double_ = Server;
            ConnectToServer(0);
            double_.ClearSignIns();
            using (LoginForm form = new LoginForm())
            {
                form.Show();
                Button loginButton = Field<Button>(form, "loginButton");
                Field<TextBox>(form, "loginInput").Text = "newcomer";
                Field<TextBox>(form, "passwordInput").Text = "secret";
                // The password is accepted, but the loaded user is not activated, so the dialog
                // asks for a new password; the double has already logged newcomer/secret.
                Assert.Equal(new[] { "Активация: Учетная запись не активирована. Задайте новый пароль" }, Answering(loginButton.PerformClick, null));
                Assert.False(form.LoginSuccessful);

                Field<TextBox>(form, "newPasswordInput").Text = "fresh";
                Field<TextBox>(form, "confirmPasswordInput").Text = "other";
                // The mismatched confirmation is refused in the dialog; NewPassword stays null, so
                // nothing reached the double.
                Assert.Equal(new[] { "Активация: Пароли не совпадают" }, Answering(loginButton.PerformClick, null));
                Assert.Null(double_.NewPassword);

                Field<TextBox>(form, "confirmPasswordInput").Text = "fresh";
                // With matching passwords the dialog sends the new password and an XML RSA public
                // key, then signs in again with "fresh", which makes the second logged sign-in.
                Assert.Empty(Answering(loginButton.PerformClick, null));
                Assert.True(form.LoginSuccessful);
                Assert.Equal("fresh", double_.NewPassword);
                Assert.Contains("<RSAKeyValue>", double_.PublicKey);
                Assert.Equal(new[] { "newcomer/secret", "newcomer/fresh" }, double_.SignIns);
            }
        }

        /// <summary>
        /// Signs in as Program does with the given rights, then makes the main window.
        /// </summary>
        private static MainForm SignedInMainForm(int permissions, string login)
        {
            Settings settings = ConnectToServer(permissions);
            RemoteServiceProvider.UserLogin = login;
            RemoteServiceProvider.Password = "secret";
            RemoteServiceProvider.VerifyConnection();
            RemoteServiceProvider.GetUserData();
            typeof(MainForm).Assembly.GetType("Normeno.PriroNia.MonitoringClientReds.Program").GetField("AppSettings").SetValue(null, settings);
            InterfaceSettings.Default = new InterfaceSettingsImpl();
            return new MainForm();
        }

        [Fact]
        public void MainFormShowsTheTabsThePermissionsAllowAndSwitchesThroughItsCheckSet()
        {
            // Only these two flags are given, so of the six buttons checked just the payments and
            // incassations ones are expected to be visible.
            MainForm form = SignedInMainForm((int)(AgentSecurityFlags.ViewPayments | AgentSecurityFlags.ViewIncassations), "admin");
            try
            {
                // Show runs inside Answering, so a message box raised while the tabs load is
                // recorded instead of blocking the test.
                List<string> messages = Answering(() =>
                {
                    form.Show();
                    Application.DoEvents();
                }, null);
                Assert.Empty(messages);

                Assert.True(Field<Control>(form, "viewPaymentsButton").Visible);
                Assert.True(Field<Control>(form, "viewIncassationsButton").Visible);
                Assert.False(Field<Control>(form, "terminalMonitoringButton").Visible);
                Assert.False(Field<Control>(form, "manageAccountsButton").Visible);
                Assert.False(Field<Control>(form, "preferencesButton").Visible);
                Assert.False(Field<Control>(form, "manageSubdealersButton").Visible);

                ComponentFactory.Krypton.Toolkit.KryptonCheckButton incassations = Field<ComponentFactory.Krypton.Toolkit.KryptonCheckButton>(form, "viewIncassationsButton");
                // Checking the button puts the incassations tab first in the split container's
                // second panel, and the caption then ends with ": " plus the button's text.
                incassations.Checked = true;
                Control panel = Field<ComponentFactory.Krypton.Toolkit.KryptonSplitContainer>(form, "viewModeSplitContainer").Panel2;
                Assert.Same(Field<Control>(form, "incassationsViewTab"), panel.Controls[0]);
                Assert.EndsWith(": " + incassations.Text, form.Text);
            }
            finally
            {
                // SilentExit is set before Close in finally, as in every test that closes a shown
                // main window.
                MainForm.SilentExit = true;
                form.Close();
            }
        }

        [Fact]
        public void MainFormOpensOnTheSavedDefaultTabWhenItIsOfferedAndElseOnTheFixedOrder()
        {
            MainForm form = SignedInMainForm((int)(AgentSecurityFlags.ViewPayments | AgentSecurityFlags.ViewIncassations), "admin");
            // The default tab is set after the form is built but before Show, so the tab chosen on
            // showing is incassations.
            InterfaceSettings.DefaultTabName = "Инкассации";
            try
            {
                Assert.Empty(Answering(() => { form.Show(); Application.DoEvents(); }, null));
                Assert.EndsWith(": Инкассации", form.Text);

                // A tab name these permissions do not offer: SwitchToAnyTab then falls back to
                // payments.
                InterfaceSettings.DefaultTabName = "Агенты";
                form.SwitchToAnyTab();
                Assert.EndsWith(": Платежи", form.Text);
            }
            finally
            {
                MainForm.SilentExit = true;
                form.Close();
            }
        }

        [Fact]
        public void ASettingsItemShowsItsViewAndATabButtonThenLeavesIt()
        {
            // The form is never shown here; using disposes it at the end of the test.
            using (MainForm form = SignedInMainForm((int)(AgentSecurityFlags.ManageProfiles | AgentSecurityFlags.ViewPayments), "operator"))
            {
                Control panel = Field<ComponentFactory.Krypton.Toolkit.KryptonSplitContainer>(form, "viewModeSplitContainer").Panel2;
                // The menu item brings the commission preferences view into the panel, and
                // checking a tab button below replaces it with the payments tab.
                Field<ToolStripItem>(form, "comissionPreferencesMenuItem").PerformClick();
                Assert.Same(Field<Control>(form, "comissionPreferencesTab"), panel.Controls[0]);

                Field<ComponentFactory.Krypton.Toolkit.KryptonCheckButton>(form, "viewPaymentsButton").Checked = true;
                Assert.Same(Field<Control>(form, "paymentsViewTab"), panel.Controls[0]);
            }
        }

        [Fact]
        public void PreferencesMenuOffersTheAdsItemsToTheSuperAdminOnly()
        {
            // An "operator" with ManageProfiles only; the menu is shown first, and then the two
            // ads items must be unavailable while the point item stays available.
            using (MainForm form = SignedInMainForm((int)AgentSecurityFlags.ManageProfiles, "operator"))
            {
                ContextMenuStrip menu = Field<ContextMenuStrip>(form, "preferencesMenu");
                menu.Show(form, System.Drawing.Point.Empty);
                Assert.False(Field<ToolStripItem>(form, "adsPreferencesMenuItem").Available);
                Assert.False(Field<ToolStripItem>(form, "adProfilePreferencesMenuItem").Available);
                Assert.True(Field<ToolStripItem>(form, "pointPreferencesMenuItem").Available);
                menu.Close();
            }
        }
    }
}
