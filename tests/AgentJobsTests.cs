/*
 * Drives the client's accounts and agents tabs and dialogs against a running server. Each test
 * signs in, builds a tab or form, puts it in a state by writing its private fields, and runs its
 * private handlers by reflection. It then checks the outcome in the client's reloaded user data or
 * straight in the test database. SignIn has to come before any tab is built, since it sets the
 * static settings and data the tabs read. AddAgent creates agents, and AgentNamed looks them up
 * again.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Dealers;
using BusinessLogic.Descriptions.Dealers;
using Domain;
using Domain.Core;
using Domain.Profiles;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientReds;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The accounts and agents jobs through their tabs and dialogs against the stand-in server, their
  /// buttons pressed by calling the handlers the designer hooks up.
  /// </summary>
  public class AgentJobsTests
  {
    /// <summary>
    /// Looks the handler up by name, public or not. A name ending in "_Click" gets a null sender
    /// and EventArgs.Empty. Any other name, such as "CommitDealerChanges" or "SelectionChanged", is
    /// called with no arguments. An unknown name makes GetMethod return null, so Invoke throws a
    /// NullReferenceException.
    /// </summary>
    static object Press(object control, string handler)
    {
      return control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
        .Invoke(control, handler.EndsWith("_Click") ? new object[] { null, EventArgs.Empty } : new object[0]);
    }

    /// <summary>
    /// Reads a non-public instance field found on the control's runtime type. A wrong name gives a
    /// null FieldInfo and a NullReferenceException, and a wrong T gives an InvalidCastException.
    /// </summary>
    static T Field<T>(object control, string name)
    {
      return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
    }

    /// <summary>
    /// Lets a test put a tab in a state, such as a chosen dealer or account, that a click on its
    /// table would otherwise set.
    /// </summary>
    static void SetField(object control, string name, object value)
    {
      control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, value);
    }

    /// <summary>
    /// Sets the static interface settings and status strip the tabs read, then signs in and fetches
    /// the user's data that the later lookups use.
    /// </summary>
    static void SignIn()
    {
      InterfaceSettings.Default = new Normeno.PriroNia.MonitoringClientReds.InterfaceSettingsImpl();
      UI.StatusStrip = new StatusStrip();
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
    }

    /// <summary>
    /// The tab in a shown window, as the main window holds a tab while it is built: the build then
    /// makes the tab's controls on the window's thread.
    /// </summary>
    static T Shown<T>(T tab) where T : Control
    {
      var form = new Form();
      form.Controls.Add(tab);
      // Showing the form creates its window handle, which the tab's build needs.
      form.Show();
      return tab;
    }

    /// <summary>
    /// Reloads all dealers first, so agents saved since the last load are found. Returns the first
    /// dealer under the current one, or the current one itself, that has the name, or null if none
    /// does; AgentNamed("admin") is used to get the signed-in side.
    /// </summary>
    static Dealer AgentNamed(string name)
    {
      UI.LoadAllDealers();
      return UI.userData.CurrentDealer.AllSubdealersWithYourself.FirstOrDefault(each => each.Name == name);
    }

    /// <summary>
    /// Reads the flag from the test database, not through the client. The connection string comes
    /// from MONITORING_SERVER_TEST_DB or falls back to a local default. No matching row makes
    /// ExecuteScalar return null, and the cast to bool then throws.
    /// </summary>
    static bool IsBlocked(string agent)
    {
      using (var connection = new Npgsql.NpgsqlConnection(Environment.GetEnvironmentVariable("MONITORING_SERVER_TEST_DB")
        ?? "Server=127.0.0.1;Port=5432;Database=monitoring_server_test;User Id=postgres;Password=postgres"))
      using (var command = new Npgsql.NpgsqlCommand("select IsBlocked from Subdealers where Name = @p0", connection))
      {
        command.Parameters.AddWithValue("p0", agent);
        connection.Open();
        return (bool)command.ExecuteScalar();
      }
    }

    /// <summary>
    /// Inserts a rewards profile for subdealer 5 named after the agent. The agent then takes
    /// whichever profile the server lists first for the admin. Its parent is the admin unless
    /// parentId is given.
    /// </summary>
    static void AddAgent(string name, int? parentId = null)
    {
      LiveServer.Execute("insert into RewardsProfiles (Name, SubdealerId, AccessType) values (@p0, 5, 0)", name);
      var rewards = RemoteServiceProvider.Bridge.GetRewardProfiles(RemoteServiceProvider.ClientId, Dealer.AdminId);
      CommandsManager.Default.ExecuteCommand(new AddDealerCommand
      {
        Dealer = new Dealer
        {
          Name = name, ParentId = parentId ?? Dealer.AdminId, BankRequisities = new SubjectRequisities { Format = new ParamsFormat() },
          RewardsProfile = (RewardsProfile)rewards[0]
        }
      });
    }

    [Fact]
    public void AnAccountAddedInTheAccountsTabIsListed()
    {
      SignIn();
      var tab = Shown(new AccountsManagementTab());
      Press(tab, "addAccountButton_Click");
      var editor = Field<AccountEditControl>(tab, "accountEditControl");
      editor.AccountName = "Ivan";
      editor.AccountLogin = "ivan";
      editor.AccountPassword = "first";
      editor.Phone = "+7 900 123-45-67";
      Press(editor, "okButton_Click");

      // Reloads the accounts so the one just saved appears in UI.userData.Users; Single throws if
      // the login is missing or appears twice.
      tab.RunUpdate();
      var added = UI.userData.Users.Single(each => each.Login == "ivan");
      Assert.Equal("Ivan", added.Name);
      Assert.Equal(Dealer.AdminId, added.Dealer.Id);
      Assert.False(added.IsActivated);
      Assert.Equal("+7 900 123-45-67", added.Phone);
    }

    [Fact]
    public void AnAgentAddedInTheAgentsTabJoinsTheTreeUnderTheSelectedOne()
    {
      SignIn();
      // Gives the new-agent form a rewards profile to pick.
      LiveServer.Execute("insert into RewardsProfiles (Name, SubdealerId, AccessType) values ('Base', 5, 0)");
      var tab = Shown(new SubdealersManagementTab());
      tab.UpdateTableIfFirstTime();
      // The selected dealer decides where the new agent is attached.
      SetField(tab, "CurrentDealer", UI.userData.CurrentDealer);
      Press(tab, "btnAddSubdealer_Click");
      Field<Dealer>(tab, "savingDealer").Name = "North";
      // Saves the form's dealer; this handler takes no arguments.
      Press(tab, "CommitDealerChanges");

      var north = UI.userData.CurrentDealer.AllSubdealersWithYourself.Single(each => each.Name == "North");
      Assert.Equal(Dealer.AdminId, north.Parent.Id);
    }

    [Fact]
    public void AnAgentWithoutAnAccountIsRenamedInTheAgentsTab()
    {
      SignIn();
      AddAgent("Plain");
      var tab = Shown(new SubdealersManagementTab());
      tab.UpdateTableIfFirstTime();
      SetField(tab, "CurrentDealer", AgentNamed("Plain"));
      Press(tab, "btnEdit_Click");
      // The dealer object the edit form fills and its command saves.
      var edited = Field<Dealer>(tab, "savingDealer");
      edited.Name = "Plain 2";
      // As the form's tariff plan box sets it.
      edited.RewardsProfile = (RewardsProfile)Field<System.Collections.IList>(tab, "rewards")[0];
      // As the agent form does with "use account" unticked.
      edited.Account = null;
      // The command the form's submit runs; run here directly, since a failure there waits in a message box.
      CommandsManager.Default.ExecuteCommand(Field<BusinessLogic.ICommand>(tab, "currentCommand"));

      // AgentNamed reloads, so a non-null result means the new name reached the server.
      Assert.NotNull(AgentNamed("Plain 2"));
    }

    [Fact]
    public void AnAddedAgentGetsItsOwnCopyOfEachOfItsParentsTemplates()
    {
      SignIn();
      AddAgent("West");
      Dealer west = AgentNamed("West");
      // Under another agent, the basic profiles are generated instead of the main ones.
      AddAgent("WestKid", west.Id);
      Dealer kid = AgentNamed("WestKid");

      foreach (Dealer agent in new[] { west, kid })
      {
        // As the terminal form's "Групповая настройка" loads the agent's templates.
        var templates = CommandsManager.Default.ModelManager.GetAspect(agent, DealerAspects.PointProfiles);
        // The load command fills agent.PointProfilesSet. Single then demands exactly one template,
        // carrying this agent's own id rather than the parent's.
        CommandsManager.Default.ExecuteCommand(CommandsManager.Default.ListLoadCommandFor(templates, DealerAspects.PointProfiles));

        PointProfile copy = Assert.Single(agent.PointProfilesSet);
        Assert.Equal("Основной", copy.Name);
        Assert.Equal(agent.Id, copy.DealerId);
      }
    }

    [Fact]
    public void TransferMovesMoneyFromTheAgentToTheChosenOne()
    {
      SignIn();
      AddAgent("Target");
      // Worked numbers: the source starts at 1000 and sends 250.5, leaving 749.5, while Target
      // ends at 250.5. The amount is typed with a comma, and the asserts expect it read as 250.5.
      LiveServer.Execute("update Subdealers set Balance = 1000 where SubdealerID = 5");
      // The tab is never shown; it only supplies its table container as the form's views factory.
      var tab = new SubdealersManagementTab();
      var form = new AccountTransferForm
      {
        SourceSubdealer = AgentNamed("admin"), ViewsFactory = Field<NMagritte.Views.IViewContainer>(tab, "tableContainer")
      };
      form.UpdateData();
      var targets = Field<ComboBox>(form, "targetComboBox");
      targets.SelectedItem = targets.Items.Cast<Dealer>().Single(each => each.Name == "Target");
      Field<TextBox>(form, "amountTextBox").Text = "250,5";
      Press(form, "okButton_Click");

      Assert.Equal(DialogResult.OK, form.DialogResult);
      Assert.Equal(250.5, AgentNamed("Target").Account.Balance);
      Assert.Equal(749.5, AgentNamed("admin").Account.Balance);
    }

    [Fact]
    public void BlockAndUnblockInTheAgentsTabReachTheAgent()
    {
      SignIn();
      AddAgent("Blocked");
      var tab = new SubdealersManagementTab();
      // Disposing the form at the end closes the tab's window.
      using (var form = new Form())
      {
        form.Controls.Add(tab);
        form.Show();
        tab.UpdateTableIfFirstTime();
        SetField(tab, "CurrentDealer", AgentNamed("Blocked"));
        Press(tab, "blockButton_Click");
        // The block is checked in the database, not in the client's copy.
        Assert.True(IsBlocked("Blocked"));
        // The agent stays selected: its unblock is offered now.
        Assert.True(Field<Control>(tab, "unblockButton").Visible);
        Assert.False(Field<Control>(tab, "blockButton").Visible);

        Press(tab, "unblockButton_Click");
        Assert.False(IsBlocked("Blocked"));
      }
    }

    [Fact]
    public void AfterBlockingAnAccountItsTabOffersUnblock()
    {
      SignIn();
      LiveServer.Execute("insert into Accounts (Name, Login, SubdealerId, Permissions, RestrictedEntry, IsActivated, IsBlocked, UserGroupId) values ('Held', 'held', 5, 0, false, true, false, 1)");
      var tab = new AccountsManagementTab();
      using (var form = new Form())
      {
        form.Controls.Add(tab);
        form.Show();
        tab.RunUpdate();
        // Choosing the account and running SelectionChanged sets the buttons for it before
        // blocking.
        SetField(tab, "selected", UI.userData.Users.Single(each => each.Login == "held"));
        Press(tab, "SelectionChanged");
        // Agrees to the confirmation as the user does.
        var timer = new Timer { Interval = 200 };
        timer.Tick += delegate
        {
          // ToList copies the open forms first, since clicking OK closes one and changes
          // Application.OpenForms during the loop.
          foreach (Form each in Application.OpenForms.Cast<Form>().Where(each => each.GetType().Name == "MessageBoxForm").ToList())
            each.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick();
        };
        timer.Start();
        Press(tab, "blockButton_Click");
        timer.Stop();

        Assert.True(Field<Control>(tab, "unblockButton").Enabled);
        Assert.False(Field<Control>(tab, "blockButton").Enabled);
      }
    }

    [Fact]
    public void AnAgentsUsersCommandListsThatAgentsUsersAfterThePersonsTabWasOpened()
    {
      SignIn();
      AddAgent("Staffed");
      var agent = AgentNamed("Staffed");
      LiveServer.Execute("insert into Accounts (Name, Login, SubdealerId, Permissions, RestrictedEntry, IsActivated, IsBlocked, UserGroupId) "
        + "values ('Top', 'top', 5, 0, false, true, false, 1), ('Staff', 'staff', @p0, 0, false, true, false, 1)", agent.Id);
      // MainForm needs the program's static AppSettings set before it is built; it is set by
      // reflection.
      typeof(MainForm).Assembly.GetType("Normeno.PriroNia.MonitoringClientReds.Program").GetField("AppSettings").SetValue(null, new Settings());
      using (var form = new MainForm())
      {
        // Shown, as the program shows it: its tabs' tables then get their windows on this thread.
        form.Show();
        // Checking the button opens the persons tab, which lists every account, so "top" is
        // present.
        Field<ComponentFactory.Krypton.Toolkit.KryptonCheckButton>(form, "manageAccountsButton").Checked = true;
        Assert.Contains(UI.userData.Users, each => each.Login == "top");

        var agents = Field<SubdealersManagementTab>(form, "subdealersManagementTab");
        SetField(agents, "CurrentDealer", agent);
        Press(agents, "btnShowAccounts_Click");
        // The reload runs on a worker of its own.
        for (int i = 0; i < 100 && UI.userData.Users.Any(each => each.Login == "top"); i++)
        {
          Application.DoEvents();
          System.Threading.Thread.Sleep(50);
        }
        // Only the agent's own account is left.
        Assert.Equal(new[] { "staff" }, UI.userData.Users.Select(each => each.Login));
      }
    }

    [Fact]
    public void TheAccountFormKeepsOKDisabledUntilNameLoginAndPasswordAreFilled()
    {
      SignIn();
      var tab = Shown(new AccountsManagementTab());
      Press(tab, "addAccountButton_Click");
      var editor = Field<AccountEditControl>(tab, "accountEditControl");
      var ok = Field<Control>(editor, "okButton");
      // Nothing filled yet; name and login alone still leave OK off.
      Assert.False(ok.Enabled);
      editor.AccountName = "Petr";
      editor.AccountLogin = "petr";
      Assert.False(ok.Enabled);
      editor.AccountPassword = "first";
      Assert.True(ok.Enabled);

      // An edit keeps the stored password, so its empty box does not hold OK back.
      Press(editor, "okButton_Click");
      tab.RunUpdate();
      SetField(tab, "selected", UI.userData.Users.Single(each => each.Login == "petr"));
      // Opens the edit of the saved account with its password box empty.
      Press(tab, "editAccountButton_Click");
      Assert.True(ok.Enabled);
    }
  }
}
