/*
 * Signs the user in to the remote server through the static RemoteServiceProvider, using the
 * shared Settings both to fill the fields and to hold connection changes and the last user. The
 * login button runs LogIn or, while the activating flag is set, ActivateAccount, which returns to
 * LogIn with the new password once the server accepts it. LogIn applies the connection fields,
 * sets the provider's login and password, verifies the connection and loads the user data. Only
 * for an active account does it then save the last user, check for updates and close with OK.
 * ArrangeGroups recomputes the layout whenever either group's visibility flag changes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Windows.Forms;
using MultilingualSupport;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientControls.Authorization;
using Normeno.PriroNia.MonitoringClientRemoting;

namespace Normeno.PriroNia.MonitoringClientReds.Dialogs
{
    /// <summary>
    /// Вход в программу: login and password (the last user is filled in), the connection settings
    /// behind their own button, and the first activation of an account, which sets its new
    /// password and key. The dialog closes only on a successful sign-in or on cancel; every
    /// failure ends in a message and leaves the dialog open.
    /// </summary>
    public class LoginForm : Form
    {
        private Label loginLabel;
        private TextBox loginInput;
        private Label passwordLabel;
        private TextBox passwordInput;
        private GroupBox activationGroup;
        private Label newPasswordLabel;
        private TextBox newPasswordInput;
        private Label confirmPasswordLabel;
        private TextBox confirmPasswordInput;
        private GroupBox connectionGroup;
        private Label serverAddressLabel;
        private TextBox serverAddressInput;
        private Label serverPortLabel;
        private TextBox serverPortInput;
        private Label channelTypeLabel;
        private ComboBox channelTypeInput;
        private CheckBox proxyBypassInput;
        private CheckBox proxyUseDefaultsInput;
        private Label proxyUriLabel;
        private TextBox proxyUriInput;
        private Panel buttonsPanel;
        private Button connectionSettingsButton;
        private Button loginButton;
        private Button cancelButton;

        /// <summary>
        /// Set while a signed-in account that is not active sets its new password.
        /// </summary>
        private bool activating;
        /// <summary>
        /// Toggled by the connection button; ArrangeGroups reads it together with activating to
        /// decide which groups take space.
        /// </summary>
        private bool connectionShown;

        /// <summary>
        /// Both groups start hidden, so the fields are filled from Settings before ArrangeGroups
        /// shrinks the form to the login rows and buttons.
        /// </summary>
        public LoginForm()
        {
            InitializeComponent();

            loginInput.Text = Settings.LastUser;
            serverAddressInput.Text = Settings.ServerAddress;
            serverPortInput.Text = Settings.ServerPort.ToString();
            // Channel type 1 is HTTP, any other value TCP (RemoteServiceProvider.InitRemoting).
            channelTypeInput.SelectedIndex = Settings.ChannelType == 1 ? 1 : 0;
            proxyBypassInput.Checked = Settings.proxyBaypass;
            proxyUseDefaultsInput.Checked = Settings.proxyUseDefaults;
            proxyUriInput.Text = Settings.proxyURI;

            // With neither group shown, the buttons start at 70 and the client height becomes 106
            // instead of the designer's 358.
            ArrangeGroups();
        }

        /// <summary>
        /// True once the user has signed in, his data is loaded and his account is active.
        /// </summary>
        public bool LoginSuccessful { get; private set; }

        /// <summary>
        /// The provider's instance, so values written here are the ones the provider and
        /// Settings.Save see.
        /// </summary>
        private Settings Settings
        {
            get { return RemoteServiceProvider.Settings; }
        }

        /// <summary>
        /// The login button is also the form's AcceptButton, so Enter takes this same branch during
        /// activation.
        /// </summary>
        private void loginButton_Click(object sender, EventArgs e)
        {
            if (activating)
                ActivateAccount();
            else
                LogIn();
        }

        private void LogIn()
        {
            // A login that is empty or only whitespace stops here; an empty password is still
            // sent.
            if (loginInput.Text.Trim() == "")
            {
                MultilingualManager.ShowMessage("Введите имя пользователя", "Вход");
                return;
            }
            // Connection fields go in first, so a changed server or channel is already in place
            // when Connect runs.
            if (!ApplyConnectionSettings())
                return;

            RemoteServiceProvider.UserLogin = loginInput.Text.Trim();
            RemoteServiceProvider.Password = passwordInput.Text;

            // LoadUserData runs only if Connect succeeded; each failure has already shown its
            // message.
            if (!Connect() || !LoadUserData())
                return;

            // An account that was never activated (or was re-registered by its administrator)
            // first sets its own password and key.
            if (!RemoteServiceProvider.IsUserActive)
            {
                // Login and password stay locked so the activation and the sign-in after it use
                // the same account.
                activating = true;
                loginInput.Enabled = false;
                passwordInput.Enabled = false;
                activationGroup.Visible = true;
                ArrangeGroups();
                MultilingualManager.ShowMessage("Учетная запись не активирована. Задайте новый пароль", "Активация");
                newPasswordInput.Focus();
                return;
            }

            // The last user is saved only for an active account, and this Save also keeps any
            // connection changes made by ApplyConnectionSettings.
            Settings.LastUser = RemoteServiceProvider.UserLogin;
            Settings.Save();

            if (Settings.CheckUpdates)
            {
                SystemUpdater updater = new SystemUpdater(Settings.FtpUpdateUrl);
                updater.CheckAndLoadUpdate();
                // The installer has started and replaces the program, so the program ends.
                if (updater.NeedRestarting)
                {
                    // Closed without DialogResult.OK, so LoginSuccessful stays false.
                    Close();
                    return;
                }
            }

            LoginSuccessful = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Signs in; false after the message that says why not.
        /// </summary>
        private bool Connect()
        {
            // The finally block restores the cursor on every path, including a successful return.
            Cursor = Cursors.WaitCursor;
            try
            {
                RemoteServiceProvider.VerifyConnection();
                return true;
            }
            catch (SocketException)
            {
                // Socket, web and remoting failures all get the same server-unreachable message.
                ShowConnectionFailure();
            }
            catch (WebException)
            {
                ShowConnectionFailure();
            }
            catch (RemotingException)
            {
                ShowConnectionFailure();
            }
            catch (ServerSideException ex)
            {
                // A ServerSideException shows the server's own text instead of the generic
                // wrong-credentials message.
                MultilingualManager.ShowMessage(ex.Message, "Вход");
            }
            catch (Exception)
            {
                // The server answered and refused the sign-in.
                MultilingualManager.ShowMessage("Неверное имя пользователя или пароль", "Вход");
                // Focusing and selecting the password lets the user type over it at once.
                passwordInput.Focus();
                passwordInput.SelectAll();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return false;
        }

        private void ShowConnectionFailure()
        {
            MultilingualManager.ShowMessage("Сервер недоступен. Проверьте настройки соединения", "Вход");
        }

        private bool LoadUserData()
        {
            // Any exception from GetUserData ends the sign-in with its message, and the dialog
            // stays open.
            Cursor = Cursors.WaitCursor;
            try
            {
                RemoteServiceProvider.GetUserData();
                return true;
            }
            catch (Exception ex)
            {
                MultilingualManager.ShowMessage(ex.Message, "Вход");
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the new password with the public key of a new key pair, then signs in again with
        /// the new password.
        /// </summary>
        private void ActivateAccount()
        {
            // The passwords are compared exactly as typed, without trimming.
            if (newPasswordInput.Text == "")
            {
                MultilingualManager.ShowMessage("Введите новый пароль", "Активация");
                return;
            }
            if (newPasswordInput.Text != confirmPasswordInput.Text)
            {
                MultilingualManager.ShowMessage("Пароли не совпадают", "Активация");
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                // On failure the activation fields and the activating flag stay as they are, so
                // the user can correct the input and press the button again.
                UserActivator.Current.ActivateUserWithNewPassword(RemoteServiceProvider.Bridge, newPasswordInput.Text, RemoteServiceProvider.StrongKeys);
            }
            catch (Exception ex)
            {
                MultilingualManager.ShowMessage(ex.Message, "Активация");
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // The new password becomes the sign-in password, so LogIn repeats the whole sequence
            // with it, including the IsUserActive check.
            passwordInput.Text = newPasswordInput.Text;
            newPasswordInput.Text = "";
            confirmPasswordInput.Text = "";
            activating = false;
            activationGroup.Visible = false;
            loginInput.Enabled = true;
            passwordInput.Enabled = true;
            ArrangeGroups();
            LogIn();
        }

        /// <summary>
        /// Writes the connection settings into Settings; a change rebuilds the channel at the next
        /// sign-in. False when the port is not a number.
        /// </summary>
        private bool ApplyConnectionSettings()
        {
            int port;
            // The port is trimmed before parsing; a non-numeric port leaves Settings untouched.
            if (!int.TryParse(serverPortInput.Text.Trim(), out port))
            {
                MultilingualManager.ShowMessage("Неверный порт сервера", "Вход");
                return false;
            }
            string address = serverAddressInput.Text.Trim();
            // Only index 1 (HTTP) maps to 1; index 0 or no selection (-1) maps to 0.
            int channelType = channelTypeInput.SelectedIndex == 1 ? 1 : 0;

            // The address is compared trimmed, but the proxy URI is compared exactly as typed.
            bool changed = address != Settings.ServerAddress
                || port != Settings.ServerPort
                || channelType != Settings.ChannelType
                || proxyBypassInput.Checked != Settings.proxyBaypass
                || proxyUseDefaultsInput.Checked != Settings.proxyUseDefaults
                || proxyUriInput.Text != Settings.proxyURI;
            // If nothing differs, neither Settings nor the provider is touched.
            if (!changed)
                return true;

            // These values live only in memory until the Settings.Save that follows a successful
            // sign-in of an active account.
            Settings.ServerAddress = address;
            Settings.ServerPort = port;
            Settings.ChannelType = channelType;
            Settings.proxyBaypass = proxyBypassInput.Checked;
            Settings.proxyUseDefaults = proxyUseDefaultsInput.Checked;
            Settings.proxyURI = proxyUriInput.Text;

            // The provider takes its values from Settings after they are written, and InitWebProxy
            // runs only after the proxy fields are set.
            RemoteServiceProvider.ServerAddress = Settings.ServerAddress;
            RemoteServiceProvider.ServerPort = Settings.ServerPort;
            RemoteServiceProvider.ChannelType = Settings.ChannelType;
            RemoteServiceProvider.InitWebProxy();
            return true;
        }

        private void connectionSettingsButton_Click(object sender, EventArgs e)
        {
            // Each click flips visibility; nothing resets this flag except the next click.
            connectionShown = !connectionShown;
            connectionGroup.Visible = connectionShown;
            ArrangeGroups();
        }

        /// <summary>
        /// Stacks the visible groups under the login and password, and the buttons under them.
        /// </summary>
        private void ArrangeGroups()
        {
            // Example with both groups shown: the password bottom is 60, so the activation group
            // sits at 70 and ends at 150. The connection group then sits at 156 and ends at 316,
            // and the buttons sit at 322 and end at 352, giving a client height of 358.
            int top = passwordInput.Bottom + 10;
            if (activating)
            {
                activationGroup.Top = top;
                top = activationGroup.Bottom + 6;
            }
            if (connectionShown)
            {
                connectionGroup.Top = top;
                top = connectionGroup.Bottom + 6;
            }
            buttonsPanel.Top = top;
            // Only the height changes; the width stays the designer's 360.
            ClientSize = new System.Drawing.Size(ClientSize.Width, buttonsPanel.Bottom + 6);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.loginLabel = new System.Windows.Forms.Label();
            this.loginInput = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordInput = new System.Windows.Forms.TextBox();
            this.activationGroup = new System.Windows.Forms.GroupBox();
            this.newPasswordLabel = new System.Windows.Forms.Label();
            this.newPasswordInput = new System.Windows.Forms.TextBox();
            this.confirmPasswordLabel = new System.Windows.Forms.Label();
            this.confirmPasswordInput = new System.Windows.Forms.TextBox();
            this.connectionGroup = new System.Windows.Forms.GroupBox();
            this.serverAddressLabel = new System.Windows.Forms.Label();
            this.serverAddressInput = new System.Windows.Forms.TextBox();
            this.serverPortLabel = new System.Windows.Forms.Label();
            this.serverPortInput = new System.Windows.Forms.TextBox();
            this.channelTypeLabel = new System.Windows.Forms.Label();
            this.channelTypeInput = new System.Windows.Forms.ComboBox();
            this.proxyBypassInput = new System.Windows.Forms.CheckBox();
            this.proxyUseDefaultsInput = new System.Windows.Forms.CheckBox();
            this.proxyUriLabel = new System.Windows.Forms.Label();
            this.proxyUriInput = new System.Windows.Forms.TextBox();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.connectionSettingsButton = new System.Windows.Forms.Button();
            this.loginButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.activationGroup.SuspendLayout();
            this.connectionGroup.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // loginLabel
            // 
            this.loginLabel.Location = new System.Drawing.Point(12, 15);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(110, 20);
            this.loginLabel.TabIndex = 0;
            this.loginLabel.Text = "Пользователь";
            // 
            // loginInput
            // 
            this.loginInput.Location = new System.Drawing.Point(128, 12);
            this.loginInput.Name = "loginInput";
            this.loginInput.Size = new System.Drawing.Size(220, 20);
            this.loginInput.TabIndex = 1;
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(12, 43);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(110, 20);
            this.passwordLabel.TabIndex = 2;
            this.passwordLabel.Text = "Пароль";
            // 
            // passwordInput
            // 
            this.passwordInput.Location = new System.Drawing.Point(128, 40);
            this.passwordInput.Name = "passwordInput";
            this.passwordInput.Size = new System.Drawing.Size(220, 20);
            this.passwordInput.TabIndex = 3;
            this.passwordInput.UseSystemPasswordChar = true;
            // 
            // activationGroup
            // 
            this.activationGroup.Controls.Add(this.newPasswordLabel);
            this.activationGroup.Controls.Add(this.newPasswordInput);
            this.activationGroup.Controls.Add(this.confirmPasswordLabel);
            this.activationGroup.Controls.Add(this.confirmPasswordInput);
            this.activationGroup.Location = new System.Drawing.Point(12, 70);
            this.activationGroup.Name = "activationGroup";
            this.activationGroup.Size = new System.Drawing.Size(336, 80);
            this.activationGroup.TabIndex = 4;
            this.activationGroup.TabStop = false;
            this.activationGroup.Text = "Активация учетной записи";
            this.activationGroup.Visible = false;
            // 
            // newPasswordLabel
            // 
            this.newPasswordLabel.Location = new System.Drawing.Point(6, 22);
            this.newPasswordLabel.Name = "newPasswordLabel";
            this.newPasswordLabel.Size = new System.Drawing.Size(104, 20);
            this.newPasswordLabel.TabIndex = 0;
            this.newPasswordLabel.Text = "Новый пароль";
            // 
            // newPasswordInput
            // 
            this.newPasswordInput.Location = new System.Drawing.Point(116, 19);
            this.newPasswordInput.Name = "newPasswordInput";
            this.newPasswordInput.Size = new System.Drawing.Size(210, 20);
            this.newPasswordInput.TabIndex = 1;
            this.newPasswordInput.UseSystemPasswordChar = true;
            // 
            // confirmPasswordLabel
            // 
            this.confirmPasswordLabel.Location = new System.Drawing.Point(6, 50);
            this.confirmPasswordLabel.Name = "confirmPasswordLabel";
            this.confirmPasswordLabel.Size = new System.Drawing.Size(104, 20);
            this.confirmPasswordLabel.TabIndex = 2;
            this.confirmPasswordLabel.Text = "Подтверждение";
            // 
            // confirmPasswordInput
            // 
            this.confirmPasswordInput.Location = new System.Drawing.Point(116, 47);
            this.confirmPasswordInput.Name = "confirmPasswordInput";
            this.confirmPasswordInput.Size = new System.Drawing.Size(210, 20);
            this.confirmPasswordInput.TabIndex = 3;
            this.confirmPasswordInput.UseSystemPasswordChar = true;
            // 
            // connectionGroup
            // 
            this.connectionGroup.Controls.Add(this.serverAddressLabel);
            this.connectionGroup.Controls.Add(this.serverAddressInput);
            this.connectionGroup.Controls.Add(this.serverPortLabel);
            this.connectionGroup.Controls.Add(this.serverPortInput);
            this.connectionGroup.Controls.Add(this.channelTypeLabel);
            this.connectionGroup.Controls.Add(this.channelTypeInput);
            this.connectionGroup.Controls.Add(this.proxyBypassInput);
            this.connectionGroup.Controls.Add(this.proxyUseDefaultsInput);
            this.connectionGroup.Controls.Add(this.proxyUriLabel);
            this.connectionGroup.Controls.Add(this.proxyUriInput);
            this.connectionGroup.Location = new System.Drawing.Point(12, 156);
            this.connectionGroup.Name = "connectionGroup";
            this.connectionGroup.Size = new System.Drawing.Size(336, 160);
            this.connectionGroup.TabIndex = 5;
            this.connectionGroup.TabStop = false;
            this.connectionGroup.Text = "Соединение с сервером";
            this.connectionGroup.Visible = false;
            // 
            // serverAddressLabel
            // 
            this.serverAddressLabel.Location = new System.Drawing.Point(6, 22);
            this.serverAddressLabel.Name = "serverAddressLabel";
            this.serverAddressLabel.Size = new System.Drawing.Size(104, 20);
            this.serverAddressLabel.TabIndex = 0;
            this.serverAddressLabel.Text = "Адрес сервера";
            // 
            // serverAddressInput
            // 
            this.serverAddressInput.Location = new System.Drawing.Point(116, 19);
            this.serverAddressInput.Name = "serverAddressInput";
            this.serverAddressInput.Size = new System.Drawing.Size(210, 20);
            this.serverAddressInput.TabIndex = 1;
            // 
            // serverPortLabel
            // 
            this.serverPortLabel.Location = new System.Drawing.Point(6, 50);
            this.serverPortLabel.Name = "serverPortLabel";
            this.serverPortLabel.Size = new System.Drawing.Size(104, 20);
            this.serverPortLabel.TabIndex = 2;
            this.serverPortLabel.Text = "Порт";
            // 
            // serverPortInput
            // 
            this.serverPortInput.Location = new System.Drawing.Point(116, 47);
            this.serverPortInput.Name = "serverPortInput";
            this.serverPortInput.Size = new System.Drawing.Size(70, 20);
            this.serverPortInput.TabIndex = 3;
            // 
            // channelTypeLabel
            // 
            this.channelTypeLabel.Location = new System.Drawing.Point(192, 50);
            this.channelTypeLabel.Name = "channelTypeLabel";
            this.channelTypeLabel.Size = new System.Drawing.Size(54, 20);
            this.channelTypeLabel.TabIndex = 4;
            this.channelTypeLabel.Text = "Канал";
            // 
            // channelTypeInput
            // 
            this.channelTypeInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.channelTypeInput.Items.AddRange(new object[] { "TCP", "HTTP" });
            this.channelTypeInput.Location = new System.Drawing.Point(252, 47);
            this.channelTypeInput.Name = "channelTypeInput";
            this.channelTypeInput.Size = new System.Drawing.Size(74, 21);
            this.channelTypeInput.TabIndex = 5;
            // 
            // proxyBypassInput
            // 
            this.proxyBypassInput.Location = new System.Drawing.Point(9, 78);
            this.proxyBypassInput.Name = "proxyBypassInput";
            this.proxyBypassInput.Size = new System.Drawing.Size(317, 20);
            this.proxyBypassInput.TabIndex = 6;
            this.proxyBypassInput.Text = "Не использовать прокси-сервер";
            // 
            // proxyUseDefaultsInput
            // 
            this.proxyUseDefaultsInput.Location = new System.Drawing.Point(9, 102);
            this.proxyUseDefaultsInput.Name = "proxyUseDefaultsInput";
            this.proxyUseDefaultsInput.Size = new System.Drawing.Size(317, 20);
            this.proxyUseDefaultsInput.TabIndex = 7;
            this.proxyUseDefaultsInput.Text = "Прокси-сервер системы";
            // 
            // proxyUriLabel
            // 
            this.proxyUriLabel.Location = new System.Drawing.Point(6, 131);
            this.proxyUriLabel.Name = "proxyUriLabel";
            this.proxyUriLabel.Size = new System.Drawing.Size(104, 20);
            this.proxyUriLabel.TabIndex = 8;
            this.proxyUriLabel.Text = "Прокси-сервер";
            // 
            // proxyUriInput
            // 
            this.proxyUriInput.Location = new System.Drawing.Point(116, 128);
            this.proxyUriInput.Name = "proxyUriInput";
            this.proxyUriInput.Size = new System.Drawing.Size(210, 20);
            this.proxyUriInput.TabIndex = 9;
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.connectionSettingsButton);
            this.buttonsPanel.Controls.Add(this.loginButton);
            this.buttonsPanel.Controls.Add(this.cancelButton);
            this.buttonsPanel.Location = new System.Drawing.Point(12, 322);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(336, 30);
            this.buttonsPanel.TabIndex = 6;
            // 
            // connectionSettingsButton
            // 
            this.connectionSettingsButton.Location = new System.Drawing.Point(0, 3);
            this.connectionSettingsButton.Name = "connectionSettingsButton";
            this.connectionSettingsButton.Size = new System.Drawing.Size(110, 25);
            this.connectionSettingsButton.TabIndex = 2;
            this.connectionSettingsButton.Text = "Соединение...";
            this.connectionSettingsButton.Click += new System.EventHandler(this.connectionSettingsButton_Click);
            // 
            // loginButton
            // 
            this.loginButton.Location = new System.Drawing.Point(180, 3);
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new System.Drawing.Size(75, 25);
            this.loginButton.TabIndex = 0;
            this.loginButton.Text = "Вход";
            this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(261, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Отмена";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.loginButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(360, 358);
            this.Controls.Add(this.loginLabel);
            this.Controls.Add(this.loginInput);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.passwordInput);
            this.Controls.Add(this.activationGroup);
            this.Controls.Add(this.connectionGroup);
            this.Controls.Add(this.buttonsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вход в систему";
            this.activationGroup.ResumeLayout(false);
            this.activationGroup.PerformLayout();
            this.connectionGroup.ResumeLayout(false);
            this.connectionGroup.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
