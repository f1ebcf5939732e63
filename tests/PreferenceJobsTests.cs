using System.Collections;
using System.Linq;
using System.Collections.Generic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Profiles;
using BusinessLogic.Descriptions;
using BusinessLogic.Commands.Processings;
using BusinessLogic.Commands.Tasks;
using Domain;
using Domain.Menus;
using Domain.Profiles;
using Domain.Providers;
using Domain.Tasks;
using Normeno.PriroNia.MonitoringClientControls;
using Storages.Base;
using Normeno.PriroNia.MonitoringClientControls.PreferencesControls;
using Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The preferences jobs of the "Установки" menu against the stand-in server, through the commands
  /// their views send.
  /// </summary>
  public class PreferenceJobsTests
  {
    /// <summary>
    /// xUnit builds a new instance for each test, so every test signs in again before GetUserData
    /// runs. The test bodies then read UI.userData and its CurrentDealer.
    /// </summary>
    public PreferenceJobsTests()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
    }

    /// <summary>
    /// Gateways left by other tests share the database, so callers pick theirs out of this list by
    /// name.
    /// </summary>
    static System.Collections.Generic.List<Processing> Processings()
    {
      // As ProcessingsPreferences loads its list: the entity manager keeps the described fields.
      var load = new LoadProcessingsCommand
      {
        Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Processings),
        Description = UserDataAspects.Processings
      };
      return CommandsManager.Default.ExecuteCommand(load).Cast<Processing>().ToList();
    }

    /// <summary>
    /// Opens the gateway editor on the entity without showing it, as the dialog does before saving.
    /// The tests call it before changing ParamsFormat or calling BuildFormatString, matching the
    /// order the view follows. The editor requires the bank formats to load.
    /// </summary>
    static void OpenEditor(Processing processing)
    {
      var view = new ProcessingView();
      Assert.True(view.LoadAvailableBankFormats());
      view.Model = new MVP.Observables.ValueHolder<Processing>(processing);
    }

    [Fact]
    public void AGatewayIsCreatedAndEditedAsTheProcessingsViewDoes()
    {
      // What createProcessingButton_Click sends once the dialog is confirmed.
      var data = new Processing { Name = "Gate", ClassName = "fs.Gate", currency = "RUB" };
      OpenEditor(data);
      data.BuildFormatString();
      // Adding sends UI.userData along with the entity; the edit command further down sends only
      // the entity.
      CommandsManager.Default.ExecuteCommand(new AddProcessingCommand { UserData = UI.userData, Entity = data });

      var stored = Processings().Single(each => each.Name == "Gate");
      Assert.Equal("fs.Gate", stored.ClassName);

      // What OpenProcessingEditor loads before the dialog and sends after it.
      stored.BankRequisities = (Domain.Providers.ProviderBankRequisities)((ArrayList)CommandsManager.Default.ExecuteCommand(
        new LoadEntityCommand
        {
          EntityClass = typeof(Domain.Providers.ProviderBankRequisities), Identity = stored.BankRequisitiesId
        }))[0];
      // The reloaded processing carries the bank requisites fetched by its BankRequisitiesId (the
      // first item of the returned ArrayList). The final check requires the edit to keep that same
      // id.
      OpenEditor(stored);
      stored.Name = "Gate edited";
      stored.BuildFormatString();
      CommandsManager.Default.ExecuteCommand(new EditProcessingCommand { Entity = stored });
      Assert.Contains(Processings(), each => each.Name == "Gate edited" && each.BankRequisitiesId == stored.BankRequisitiesId);
    }

    /// <summary>
    /// The dealer's schemes are matched by name prefix, and Single throws unless exactly one
    /// matches. The copy test therefore renames "Scheme copy" to "Night" before looking up by
    /// another prefix. A second command fills the scheme's Comissions, as the view does for the
    /// chosen scheme.
    /// </summary>
    static ComissionProfile ComissionScheme(string name)
    {
      var load = new LoadAllComissionProfilesCommand { EntityClass = typeof(ComissionProfile), DealerId = UI.userData.CurrentDealer.Id };
      // Executor.Execute returns a result read through GetAll/GetOne, unlike ExecuteCommand, whose
      // result is enumerated directly.
      var profile = CommandsManager.Default.Executor.Execute(load).GetAll<ComissionProfile>().Single(each => each.Name.StartsWith(name));
      // ComissionPreferencesView.UpdateProfileData loads the comissions of the chosen scheme.
      var comissions = new LoadComissionProfileCommand { UserData = UI.userData, Profile = profile };
      profile.Comissions = CommandsManager.Default.Executor.Execute(comissions).GetOne<ComissionProfile>().Comissions;
      return profile;
    }

    [Fact]
    public void ACommissionSchemeIsCopiedAndSavedAsTheCommissionsViewDoes()
    {
      // No screen makes the first scheme: the view only copies one.
      LiveServer.Execute("insert into ComissionProfiles (Name, AccessType, SubdealerId) values ('Scheme', 0, @p0)",
        UI.userData.CurrentDealer.Id);
      // The copy takes the name from the command. Its source carries the comissions that
      // ComissionScheme loaded.
      var copy = new CopyComissionProfileCommand { UserData = UI.userData, Name = "Scheme copy", Profile = ComissionScheme("Scheme") };
      CommandsManager.Default.Executor.Execute(copy);

      // What PrepareSavingProfile and SaveProfile send.
      var profile = ComissionScheme("Scheme copy");
      profile.Name = "Night";
      // The whole set is replaced, so the saved scheme holds exactly this one step, which the
      // Single checks below rely on.
      profile.Comissions = new HashSet<Comission> { new Comission { Dow = 1, Amount = 500, PrimitiveValue = 3, TimeMinutes = 60 } };
      CommandsManager.Default.Executor.Execute(new EditEntityCommand { Entity = profile });

      var saved = ComissionScheme("Night");
      Assert.Equal(500, saved.Comissions.Single().Amount);
      Assert.Equal(3, saved.Comissions.Single().PrimitiveValue);
    }

    [Fact]
    public void EveryStepOfASavedCommissionSchemeShowsWithItsUpperBoundInTheCommissionsViewAndItsCheckFindsIt()
    {
      LiveServer.Execute("insert into ComissionProfiles (Name, AccessType, SubdealerId) values ('Steps', 0, @p0)", UI.userData.CurrentDealer.Id);
      var profile = ComissionScheme("Steps");
      // Two steps on day 1 start at 0 and 1000, and one step on day 6 starts at 0. The view shows
      // each step ending one below the next step of the same day, or at 100000000 for the last.
      // That gives "0-999: 5", "1000-100000000: 2" and "0-100000000: 7".
      profile.Comissions = new HashSet<Comission>
      {
        new Comission { Dow = 1, TimeMinutes = 60, Amount = 0, PrimitiveValue = 5 },
        new Comission { Dow = 1, TimeMinutes = 60, Amount = 1000, PrimitiveValue = 2 },
        new Comission { Dow = 6, TimeMinutes = 60, Amount = 0, PrimitiveValue = 7 }
      };
      CommandsManager.Default.Executor.Execute(new EditEntityCommand { Entity = profile });

      // With the painter the program sets at its start, as the view loads its list and the scheme chosen in it.
      InterfaceSettings.Default = new Normeno.PriroNia.MonitoringClientReds.InterfaceSettingsImpl();
      var view = new ComissionPreferencesView();
      view.Initialize();
      // The list is filled before the selection is set and the scheme is loaded, the same order
      // the view uses.
      Call(view, "UpdateProfilesList");
      // selectedProfileID is private to the base PreferencesView. Type.GetField on the runtime
      // type does not return a base class's private fields, so the helper Field would not find it,
      // and the lookup goes through typeof(PreferencesView) instead.
      typeof(PreferencesView).GetField("selectedProfileID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(view, profile.Id);
      Call(view, "UpdateProfileData");
      Call(view, "UpdateProfileDataControl");
      // Cells 5, 6 and 7 hold a step's lower bound, upper bound and value, joined as "from-to:
      // value".
      var steps = Field<XPTable.Models.Table>(view, "comissionTable").TableModel.Rows.Cast<XPTable.Models.Row>()
        .Select(row => row.Cells[5].Text + "-" + row.Cells[6].Text + ": " + row.Cells[7].Text).ToList();
      Assert.Contains("0-999: 5", steps);
      Assert.Contains("1000-100000000: 2", steps);
      Assert.Contains("0-100000000: 7", steps);

      // The check under the table finds the step and day that a sample amount falls in.
      foreach (var sample in new[] { new[] { "1500", "Понедельник", "2 ден.ед." }, new[] { "500", "Суббота", "7 ден.ед." } })
      {
        // Amount 1500 on the first day name falls in the step from 1000 and must give 2. Amount
        // 500 on the second day name must give 7, the value of the day-6 step.
        Field<TextBox>(view, "comissionCheckAmountTextBox").Text = sample[0];
        Field<TextBox>(view, "comissionCheckTimeTextBox").Text = "12:00";
        Field<ComboBox>(view, "comissionCheckDayComboBox").Text = sample[1];
        Call(view, "comissionCheck");
        Assert.Equal(sample[2], Field<TextBox>(view, "comissionCheckResultTextBox").Text);
      }
    }
  
    [Fact]
    public void ATerminalTemplateOpensAndIsSavedAsTheTemplatesViewDoes()
    {
      // A template is edited over the gateways of the providers and the commission schemes.
      LiveServer.Execute("insert into Gateways (Name) values ('Template gate')");
      // Provider 77 is tied to the newest gateway, the one just inserted, so the template has a
      // provider whose gateway exists.
      LiveServer.Execute("insert into Operators (OperatorID, Name) values (77, 'Template provider')");
      LiveServer.Execute("insert into ProviderData (ProviderId, ProcessingId) select 77, max(Id) from Gateways");
      LiveServer.Execute("insert into ComissionProfiles (Name, AccessType, SubdealerId) values ('Template scheme', 0, @p0)",
        UI.userData.CurrentDealer.Id);
      // No screen makes the first template: a menu copied from the groups menu, the template, its config.
      LiveServer.Execute("insert into PointMenus (Name, SkinName, Body, AccessType) select 'Own', 'skin', Body, 0 from PointMenus where Id = 0");
      // The template points at the newest menu, the copy of menu 0. Its config below points at the
      // newest template.
      LiveServer.Execute("insert into PointProfiles (AccessType, Processors, Name, SubdealerId, MenuId, IsCustom, version) "
        + "select 0, '', 'Template', @p0, max(Id), false, 1 from PointMenus", UI.userData.CurrentDealer.Id);
      LiveServer.Execute("insert into PointConfigs (TechnicalAddress1, ShowTitleScreen, ShowAdvSecondScreen, SkinName, ProfileId, PayAddresses) "
        + "select 'addr', true, false, 'skin', max(Id), '' from PointProfiles");
      // Only the profile's id is needed here; the full template is then fetched through the
      // bridge, as the view does.
      var id = CommandsManager.Default.ExecuteCommand(UI.LoadProfilesCommand).Cast<PointProfile>().Single(each => each.Name == "Template").Id;

      // What PointPreferencesView.UpdateProfileData and UpdateProfileDataControl do.
      var result = RemoteServiceProvider.Bridge.GetSmartPointProfile(RemoteServiceProvider.ClientId, id);
      var view = new PointProfileView();
      var profile = result.GetOne<PointProfile>();
      // The setters feed the view the profile, config, providers, provider profiles and schemes
      // from one bridge result, and RefreshView runs after all of them. menus[0] is taken as the
      // template's own menu and menus[1] as the groups menu, both parsed before use.
      view.SetPointProfile(profile);
      view.SetPointConfig(result.GetOne<PointConfig>());
      view.SetProviders(result.GetAll<ProviderData>());
      view.SetProviderProfiles(result.GetAll<ProviderProfile>());
      view.SetComissions(result.GetAll<ComissionProfile>());
      var menus = result.GetAll<PointMenu>();
      menus.ForEach(each => each.Parse());
      view.SetProfileMenu(menus[0]);
      view.SetGroupsMenu(menus[1]);
      view.RefreshView();

      // What SaveProfile sends.
      profile.Name = "Template saved";
      // Changes sorts what the view holds into existing, created and removed entities, which fill
      // the save command below.
      var changes = view.Changes();
      // The body XML is rebuilt before MainGroup is cleared, in the order SaveProfile uses.
      menus[0].BuildBodyXml();
      menus[0].MainGroup = null;
      var save = new SavePointProfileCommand
      {
        Profile = profile, Menu = menus[0], PointConfig = changes.GetExisted<PointConfig>()[0],
        CreatedProviders = changes.GetCreated<ProviderProfile>(), UpdatedProviders = changes.GetExisted<ProviderProfile>(),
        RemovedProviders = changes.GetRemoved<ProviderProfile>()
      };
      CommandsManager.Default.Executor.Execute(save);
      // The reload must show the new name, proving the profile itself was saved.
      Assert.Contains(CommandsManager.Default.ExecuteCommand(UI.LoadProfilesCommand).Cast<PointProfile>(), each => each.Name == "Template saved");
    }
  
    [Fact]
    public void AGatewayProfileKeepsTheKeysEnteredAsTheGatewayProfilesViewSavesThem()
    {
      var gate = new Processing { Name = "Keyed gate", ClassName = "fs.Keyed" };
      OpenEditor(gate);
      // One parameter named login, so the profile's entry for this gateway has exactly one key.
      gate.ParamsFormat.Contents.Add(new Domain.Core.ParameterDescription { Name = "login" });
      gate.BuildFormatString();
      CommandsManager.Default.ExecuteCommand(new AddProcessingCommand { UserData = UI.userData, Entity = gate });
      // No screen makes a gateway profile.
      LiveServer.Execute("insert into GateProfiles (Name, SubdealerId, AccessType) values ('Gates', @p0, 0)", UI.userData.CurrentDealer.Id);
      // The cross join with max picks the newest profile and this gateway's id. The empty Content
      // leaves the key blank until it is typed.
      LiveServer.Execute("insert into GateProfileData (ProfileId, ProcessingId, Content) select max(p.Id), max(g.Id), '' "
        + "from GateProfiles p, Gateways g where g.Name = 'Keyed gate'");
      var load = new LoadAllGateProfilesCommand { EntityClass = typeof(GateProfile), DealerId = UI.userData.CurrentDealer.Id };
      var id = CommandsManager.Default.Executor.Execute(load).GetAll<GateProfile>().Single(each => each.Name == "Gates").Id;

      // What GatewayPreferencesView.UpdateProfileData shows and SaveProfile sends; an edited cell sets its key.
      var view = new GateProfileDataView();
      view.SetData(RemoteServiceProvider.Bridge.GetGateProfileData(RemoteServiceProvider.ClientId, id));
      // The key's Content is set on an entry from GetData, and GetData's entries are then sent
      // with the new profile name.
      view.GetData().Single(each => each.Processing.Name == "Keyed gate").Keys.Single(each => each.Description.Name == "login").Content = "agent1";
      RemoteServiceProvider.Bridge.SaveGateProfileData(RemoteServiceProvider.ClientId, id, "Gates saved", view.GetData());

      var saved = RemoteServiceProvider.Bridge.GetGateProfileData(RemoteServiceProvider.ClientId, id).Single(each => each.Processing.Name == "Keyed gate");
      Assert.Equal("Gates saved", saved.Profile.Name);
      Assert.Equal("agent1", saved.Keys.Single(each => each.Description.Name == "login").Content);
      // An empty string from CheckGateProfile is what a profile with its key filled returns.
      Assert.Equal("", RemoteServiceProvider.Bridge.CheckGateProfile(RemoteServiceProvider.ClientId, id));
    }

    [Fact]
    public void ASecretKeyWhoseCellIsLeftUntypedInTheGatewayProfilesViewKeepsItsContent()
    {
      var gate = new Processing { Name = "Secret gate", ClassName = "fs.Secret" };
      OpenEditor(gate);
      // IsSecrete makes the key a secret one, whose cell shows "****" instead of the content.
      gate.ParamsFormat.Contents.Add(new Domain.Core.ParameterDescription { Name = "password", IsSecrete = true });
      gate.BuildFormatString();
      CommandsManager.Default.ExecuteCommand(new AddProcessingCommand { UserData = UI.userData, Entity = gate });
      // No screen makes a gateway profile; its key as SaveGateProfileData stores it.
      LiveServer.Execute("insert into GateProfiles (Name, SubdealerId, AccessType) values ('Secret gates', @p0, 0)", UI.userData.CurrentDealer.Id);
      // The key is stored as XML under params, so its content starts as "s3cret".
      LiveServer.Execute("insert into GateProfileData (ProfileId, ProcessingId, Content) select max(p.Id), max(g.Id), '<params><password>s3cret</password></params>' "
        + "from GateProfiles p, Gateways g where g.Name = 'Secret gate'");
      var load = new LoadAllGateProfilesCommand { EntityClass = typeof(GateProfile), DealerId = UI.userData.CurrentDealer.Id };
      var id = CommandsManager.Default.Executor.Execute(load).GetAll<GateProfile>().Single(each => each.Name == "Secret gates").Id;

      // As a user opens the editor of the key's "****" cell and leaves it without typing.
      var view = new GateProfileDataView();
      view.SetData(RemoteServiceProvider.Bridge.GetGateProfileData(RemoteServiceProvider.ClientId, id));
      var key = view.GetData().Single(each => each.Processing.Name == "Secret gate").Keys.Single();
      var table = Field<XPTable.Models.Table>(view, "dataTable");
      // The row is found by its Tag, the key object, and column 1 is edited. Call looks the
      // methods up on typeof(Table), the declared type. StopEditing without typing must leave the
      // stored content in place.
      Call(table, "StartEditing", table.TableModel.Rows.Cast<XPTable.Models.Row>().Single(row => row.Tag == key).Index, 1);
      Call(table, "StopEditing");
      Assert.Equal("s3cret", key.Content);
    }
  
    [Fact]
    public void EachGatewayCreatedShowsInAGatewayProfileAndKeepsTheKeyTypedForIt()
    {
      var names = new[] { "First gate", "Second gate" };
      foreach (var name in names)
      {
        var gate = new Processing { Name = name, ClassName = "fs.Gate" };
        OpenEditor(gate);
        gate.ParamsFormat.Contents.Add(new Domain.Core.ParameterDescription { Name = "key" });
        gate.BuildFormatString();
        CommandsManager.Default.ExecuteCommand(new AddProcessingCommand { UserData = UI.userData, Entity = gate });
      }
      // No GateProfileData rows are inserted for this profile. The test relies on
      // GetGateProfileData still listing each gateway, each with its single key.
      LiveServer.Execute("insert into GateProfiles (Name, SubdealerId, AccessType) values ('Two gates', @p0, 0)", UI.userData.CurrentDealer.Id);
      var load = new LoadAllGateProfilesCommand { EntityClass = typeof(GateProfile), DealerId = UI.userData.CurrentDealer.Id };
      var id = CommandsManager.Default.Executor.Execute(load).GetAll<GateProfile>().Single(each => each.Name == "Two gates").Id;

      // What GatewayPreferencesView.UpdateProfileData shows and SaveProfile sends, a key typed for each gateway.
      var data = RemoteServiceProvider.Bridge.GetGateProfileData(RemoteServiceProvider.ClientId, id);
      foreach (var name in names)
        data.Single(each => each.Processing.Name == name).Keys.Single().Content = name + " key";
      RemoteServiceProvider.Bridge.SaveGateProfileData(RemoteServiceProvider.ClientId, id, "Two gates", data);

      var saved = RemoteServiceProvider.Bridge.GetGateProfileData(RemoteServiceProvider.ClientId, id);
      foreach (var name in names)
        Assert.Equal(name + " key", saved.Single(each => each.Processing.Name == name).Keys.Single().Content);
    }

    [Fact]
    public void ARewardsProfileGetsItsAbsentProvidersAndSavesTheirPercentsAsTheRewardsViewDoes()
    {
      LiveServer.Execute("insert into Gateways (Name) values ('Reward gate')");
      LiveServer.Execute("insert into Operators (OperatorID, Name) values (78, 'Reward provider')");
      LiveServer.Execute("insert into ProviderData (ProviderId, ProcessingId) select 78, max(Id) from Gateways");
      // No screen makes a rewards profile.
      LiveServer.Execute("insert into RewardsProfiles (Name, SubdealerId, AccessType) values ('Rewards', @p0, 0)", UI.userData.CurrentDealer.Id);
      var profile = CommandsManager.Default.ExecuteCommand(new LoadAllRewardProfilesCommand
      {
        EntityClass = typeof(RewardsProfile), DealerId = UI.userData.CurrentDealer.Id,
        Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.RewardProfiles), Description = UserDataAspects.RewardProfiles
      })
        .Cast<RewardsProfile>().Single(each => each.Name == "Rewards");
      // Adds to the profile a reward row for each provider it lacks, so provider 78 gets one for
      // the load below to find.
      CommandsManager.Default.ExecuteCommand(new AddAbsentRewardsCommand { ProfileId = profile.Id });

      // What UpdateProfileData loads and UpdateProfileDataControl shows, then what SaveProfile sends for an edited row.
      var load = new LoadProcessingRewardsCommand { UserData = UI.userData, Profile = profile };
      var reward = CommandsManager.Default.Executor.Execute(load).GetAll<ProcessingReward>().Single(each => each.ProviderData.Provider.Name == "Reward provider");
      // A new profile object carrying only Id, Name and DealerId is sent. Each reward refers to
      // its provider data by Id alone.
      var save = new SaveRewardsProfileCommand { Profile = new RewardsProfile { Id = profile.Id, Name = "Rewards saved", DealerId = profile.DealerId } };
      save.Rewards = new List<ProcessingReward>
      {
        new ProcessingReward { Profile = save.Profile, ProviderData = new ProviderData { Id = reward.ProviderData.Id }, Percent = 0.015 }
      };
      CommandsManager.Default.ExecuteCommand(save);

      // Percent is a double, so it is compared to six decimal places.
      Assert.Equal(0.015, CommandsManager.Default.Executor.Execute(load).GetAll<ProcessingReward>()
        .Single(each => each.ProviderData.Id == reward.ProviderData.Id).Percent, 6);
    }

    /// <summary>
    /// Finds a private instance field declared on the owner's runtime type. Base-class private
    /// fields are not found; GetField then returns null and GetValue throws.
    /// </summary>
    static T Field<T>(object owner, string name)
    {
      return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
    }

    /// <summary>
    /// Looks up on the compile-time type T, not the runtime type, so T must declare the private
    /// method. A missing name leaves null and throws; an overloaded name makes GetMethod throw
    /// AmbiguousMatchException.
    /// </summary>
    static void Call<T>(T owner, string name, params object[] args)
    {
      typeof(T).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(owner, args);
    }

    /// <summary>
    /// Moving the current cell to column 1 commits the edit, as leaving the cell does. The grid
    /// must be on a shown form for EditingControl to exist. Typing into the grid's new last row
    /// lets the next row index be filled in turn.
    /// </summary>
    static void TypeIn(DataGridView grid, int row, string text)
    {
      // As a user clicks a cell of the row, types, and leaves it with Tab.
      grid.CurrentCell = grid[0, row];
      grid.BeginEdit(true);
      grid.EditingControl.Text = text;
      grid.CurrentCell = grid[1, row];
    }

    [Fact]
    public void GatewayParametersAddedEditedAndRemovedInTheGatewayEditorAreStored()
    {
      var gate = new Processing { Name = "Grid gate", ClassName = "fs.Grid" };
      var view = new ProcessingView();
      Assert.True(view.LoadAvailableBankFormats());
      view.Model = new MVP.Observables.ValueHolder<Processing>(gate);
      using (var form = new Form { Width = view.Width + 20, Height = view.Height + 50 })
      {
        form.Controls.Add(view);
        view.Dock = DockStyle.Fill;
        form.Show();
        var grid = Field<DataGridView>(view, "paramsGrid");
        // login, password and tmp fill rows 0 to 2. Row 0 is then renamed to user and row 2 is
        // deleted, so user and password are expected, in that order.
        TypeIn(grid, 0, "login");
        TypeIn(grid, 1, "password");
        TypeIn(grid, 2, "tmp");
        TypeIn(grid, 0, "user");
        grid.Rows[2].Selected = true;
        // ProcessDeleteKey is protected. It is invoked as if Delete were pressed with row 2
        // selected.
        typeof(DataGridView).GetMethod("ProcessDeleteKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
          .Invoke(grid, new object[] { Keys.Delete });
        typeof(ProcessingView).GetMethod("okButton_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
          .Invoke(view, new object[] { null, System.EventArgs.Empty });
      }
      // The format string is built after the dialog is confirmed and before the gateway is added.
      gate.BuildFormatString();
      CommandsManager.Default.ExecuteCommand(new AddProcessingCommand { UserData = UI.userData, Entity = gate });
      Assert.Equal(new[] { "user", "password" }, Processings().Single(each => each.Name == "Grid gate").ParamsFormat.Contents.Select(each => each.Name));
    }

    static TransportType LoadTransportType(string name)
    {
      // As TaskPreferences loads the transport types for the task type editor.
      return CommandsManager.Default.ExecuteCommand(new LoadAllEntitiesCommand { EntityClass = typeof(TransportType) })
        .Cast<TransportType>().Single(each => each.Name == name);
    }

    [Fact]
    public void ATransportTypeKeepsItsParametersAsTheTaskTypeViewSavesIt()
    {
      // What TaskTypeView.OpenEditorOn sends for a new type once its editor is confirmed.
      var transport = new TransportType { Name = "Kept ftp", ClassName = "fs.Ftp" };
      transport.ParamsFormat.Contents.Add(new Domain.Core.ParameterDescription { Name = "host" });
      transport.ParamsFormat.Contents.Add(new Domain.Core.ParameterDescription { Name = "port", DefaultValue = "21" });
      // Contents are turned into the stored text before the entity is added. Loading it back must
      // list host and port in that order.
      transport.ParamsFormat.BuildContentsString();
      CommandsManager.Default.ExecuteCommand(new AddEntityCommand { Entity = transport });

      Assert.Equal(new[] { "host", "port" }, LoadTransportType("Kept ftp").ParamsFormat.Contents.Select(each => each.Name));
    }

    [Fact]
    public void ATaskTypeForOneProviderComesBackForOneProvider()
    {
      LiveServer.Execute("insert into TransportTypes (Name, IsFileTransport) values ('One provider ftp', true)");
      // What TaskPreferences saves once the format editor has set one provider.
      var taskType = new TaskType { Name = "One provider", TransportType = LoadTransportType("One provider ftp"), PeriodMinutes = 60 };
      taskType.SetInternalExporter();
      taskType.IsSingleProvider = true;
      // Single-provider mode with provider 77's filter, then BuildStrings writes these settings
      // into the fields that are stored.
      taskType.SetSingleProviderFilter(77);
      taskType.BuildStrings();
      CommandsManager.Default.ExecuteCommand(new AddEntityCommand { Entity = taskType });

      var load = new LoadTaskTypesCommand
      {
        Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.TaskTypes), Description = UserDataAspects.TaskTypes
      };
      // The command puts its list in load.Aspect.Value rather than returning it, so the check
      // reads the aspect.
      CommandsManager.Default.ExecuteCommand(load);
      Assert.True(((IEnumerable)load.Aspect.Value).Cast<TaskType>().Single(each => each.Name == "One provider").IsSingleProvider);
    }

    [Fact]
    public void AStoredTaskTypeComesWithItsWholeTransport()
    {
      // Stored before the client's start: no transport type has reached the client yet.
      LiveServer.Execute("insert into TransportTypes (Name, IsFileTransport, ClassName, ParamsFormat) values ('Stored ftp', true, 'fs.Ftp', @p0)",
        "<params><param name=\"host\" /><param name=\"port\" /></params>");
      // Stored straight in the database, so the load must bring the transport's ClassName and
      // parse its XML ParamsFormat into one TransportParams entry per param, in stored order.
      LiveServer.Execute("insert into TaskTypes (Name, ClassName, IsSingleProvider, Mode, TransportTypeId) select 'Stored export', 'fs.Export', false, 0, Id from TransportTypes where Name = 'Stored ftp'");

      var load = new LoadTaskTypesCommand
      {
        Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.TaskTypes), Description = UserDataAspects.TaskTypes
      };
      CommandsManager.Default.ExecuteCommand(load);
      var taskType = ((IEnumerable)load.Aspect.Value).Cast<TaskType>().Single(each => each.Name == "Stored export");
      Assert.Equal("fs.Ftp", taskType.TransportType.ClassName);
      Assert.Equal(new[] { "host", "port" }, taskType.TransportParams.Select(each => each.Description.Name));
    }

    static IEnumerable<Control> AllControls(Control owner)
    {
      // Depth first: each control comes before its own descendants, followed by its next sibling.
      return owner.Controls.Cast<Control>().SelectMany(each => new[] { each }.Concat(AllControls(each)));
    }

    [Fact]
    public void TheTransportTypeEditorHasOneOkThatKeepsANamelessTypeOpenAndStoresTheParameters()
    {
      // The lists the task type editor offers, as the gateways and providers tabs load them.
      Processings();
      CommandsManager.Default.ExecuteCommand(new BusinessLogic.Commands.Providers.LoadProvidersCommand
      {
        Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Providers), Description = UserDataAspects.Providers
      });
      var view = new TaskTypeView();
      view.SetTransportTypes(new ArrayList());
      view.Model = new MVP.Observables.ValueHolder<TaskType>(new TaskType());
      var transport = new TransportType();
      int step = 0, okButtons = 0;
      bool warned = false;
      // OpenEditorOn shows a modal dialog and returns only once it closes. A Forms timer on the
      // same thread still ticks inside the modal message loop, and its ticks drive the dialog.
      var timer = new Timer { Interval = 200 };
      timer.Tick += delegate
      {
        // As a user fills the grid and presses OK, is told the name is missing, enters it and presses OK again.
        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(each => each.GetType().Name == "MessageBoxForm");
        // A message box is dismissed first and the tick ends there, so the editor steps wait until
        // the box is gone.
        if (box != null)
        {
          warned = true;
          box.Controls.OfType<Button>().First(button => button.Text == "OK").PerformClick();
          return;
        }
        Form editor = Application.OpenForms.Cast<Form>().FirstOrDefault(each => each.Text == "Редактор типа транспорта");
        // After step 2 both OK presses are done and later ticks do nothing. Before that, each tick
        // counts the editor's OK buttons, which must be exactly one.
        if (editor == null || step == 2) return;
        var controls = AllControls(editor).ToList();
        okButtons = controls.OfType<Button>().Count(each => each.Text == "OK");
        // Step 0 fills only the grid and leaves the name empty, so that OK press raises the
        // missing-name message. Step 1 types the name and class into the first child of each
        // input.
        if (step++ == 0)
        {
          var grid = controls.OfType<DataGridView>().Single();
          TypeIn(grid, 0, "host");
          TypeIn(grid, 1, "port");
        }
        else
        {
          controls.Single(each => each.Name == "nameInput").Controls[0].Text = "Editor ftp";
          controls.Single(each => each.Name == "classNameInput").Controls[0].Text = "fs.Ftp";
        }
        // Pressed after this tick, so that the message it may raise meets the next one.
        editor.BeginInvoke(new MethodInvoker(controls.OfType<Button>().First(each => each.Text == "OK").PerformClick));
      };
      timer.Start();
      // True once the editor is confirmed with a name; the transport is then stored with the
      // grid's parameters.
      Assert.True(view.OpenEditorOn(transport));
      timer.Stop();

      Assert.Equal(1, okButtons);
      Assert.True(warned);
      Assert.Equal(new[] { "host", "port" }, LoadTransportType("Editor ftp").ParamsFormat.Contents.Select(each => each.Name));
    }

    [Fact]
    public void TheSampleReportOfAnExportFormatWritesTheTextGivenForThePaymentsStatus()
    {
      // As the format editor's sample report button builds it, with a status column mapped to texts.
      var format = new Domain.Providers.Reports.TextDataSourceFormat();
      // The status field's Format maps status codes to texts. The sample report is expected to
      // write the text mapped to 7.
      format.Fields.Add(new Domain.Providers.Reports.DataFieldWrapper
      {
        Field = new Domain.Providers.Reports.StatusPaymentField { Format = "0=Waiting;7=Paid" }
      });
      string folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName())).FullName;
      // BuildTestReport writes into ReportsLocation. The new empty folder makes Single find
      // exactly that one file.
      new Domain.Providers.Reports.DataExporter { Format = format, ReportsLocation = folder }.BuildTestReport();
      Assert.Equal("Paid", System.IO.File.ReadAllText(System.IO.Directory.GetFiles(folder).Single()).Trim());
    }

    [Fact]
    public void TheExportFormatSettingsLieUnderTheDataSourceInTheFormatEditor()
    {
      // As TaskTypeView.OpenExportFormatEditorOn opens it for a new format.
      var view = new ExportSettingsView();
      using (var form = new Form { Size = new System.Drawing.Size(view.Width + 20, view.Height + 100) })
      {
        form.Controls.Add(view);
        view.Dock = DockStyle.Fill;
        view.Model = new MVP.Observables.ValueHolder<Domain.Providers.Reports.TextDataSourceFormat>(new Domain.Providers.Reports.TextDataSourceFormat());
        // Shown so that the layout runs before positions are read.
        form.Show();
        Control preview = Field<Control>(view, "dataSourcePreview");
        // The preview lines up with the data source panel on the left. Its right edge, converted
        // to the view's coordinates, must lie within the view's client width.
        Assert.Equal(Field<Control>(view, "dataSourceSelectionPanel").Left, preview.Left);
        Assert.True(view.RectangleToClient(preview.RectangleToScreen(preview.ClientRectangle)).Right <= view.ClientSize.Width);
      }
    }
  }
}
