using System.Collections.Generic;
using System.IO;
using System.Linq;
using BusinessLogic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Ads;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Profiles;
using BusinessLogic.Commands.Providers;
using BusinessLogic.Commands.Tasks;
using BusinessLogic.Descriptions;
using Domain.Advertisement;
using Domain.Menus;
using Domain.Profiles;
using Domain.Providers;
using Domain.Providers.Reports;
using Domain.Tasks;
using NMagritte.Observables;
using BusinessLogic.Descriptions.Dealers;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientReds;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The preferences, settings and main-window jobs against the stand-in server, through the
  /// commands and bridge calls the preference views make.
  /// </summary>
  public class SettingsJobsTests
  {
    [Fact]
    public void AProviderIsCreatedInAGroupOfTheServerMenuAndEditedWithAField()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
      // As ProviderPreferences opens its editor: the groups menu and processings from the server.
      var response = RemoteServiceProvider.Bridge.GetProviderGroupsAndProcessings(RemoteServiceProvider.ClientId);
      var groups = response.GetOne<PointMenu>();
      // Parse runs before MainGroup is read. First needs the server menu to hold at least one
      // inner group.
      groups.Parse();
      GroupMenuItem group = groups.MainGroup.MainMenu.AllInnerGroups.First();

      var providers = (ListAspect)UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Providers);
      Provider created = null;
      // The handler captures the provider the command adds to the aspect. If nothing is added,
      // created stays null and the next assertion throws.
      providers.ItemAdded += item => created = (Provider)item;
      CommandsManager.Default.ExecuteCommand(new CreateProviderCommand
      {
        Provider = new Provider { Name = "Water", ImageName = "", Fields = new ProviderFields(), DefaultGroup = group },
        ProvidersAspect = providers
      });
      // Providers created from the client are expected to get ids from 500000 up.
      Assert.True(created.Id >= 500000);

      // A full load from the server, so the default group checked is the one stored.
      Provider loaded = CommandsManager.Default.Executor.Execute(
        new LoadFullProviderCommand { EntityClass = typeof(Provider), Identity = created.Id }).GetOne<Provider>();
      Assert.Equal(group.Id, loaded.DefaultGroup.Id);
      loaded.Name = "Water 2";
      loaded.Fields.Add(new ProviderField { Name = "Phone"});
      // BuildContentString is called after the last change to Fields, so the content string
      // includes the Phone field.
      loaded.Fields.BuildContentString();
      CommandsManager.Default.ExecuteCommand(new EditProviderCommand { Provider = loaded });

      Provider edited = CommandsManager.Default.Executor.Execute(
        new LoadFullProviderCommand { EntityClass = typeof(Provider), Identity = created.Id }).GetOne<Provider>();
      Assert.Equal("Water 2", edited.Name);
      // The provider was created with no fields, so exactly one field is expected after the edit.
      Assert.Equal("Phone", edited.Fields.Contents.Single().Name);
    }

    [Fact]
    public void AnAdTemplateWithoutTerminalsTakesATickedAdAndCommitsIt()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
      LiveServer.Execute("insert into adtypes(name, title) values ('main', 'Main')");
      LiveServer.Execute("insert into ads(name) values ('Spring')");
      // The template belongs to the signed-in dealer, so LoadAdSettingsCommand lists it.
      LiveServer.Execute("insert into adsettings(name, subdealerid) values ('Template', @p0)", RemoteServiceProvider.SubdealerID);
      AdSettings template = CommandsManager.Default.ExecuteCommand(UI.LoadAdSettingsCommand)
        .Cast<AdSettings>().Single(each => each.Name == "Template");

      // As AdProfilePreferencesView loads the template, ticks an ad and saves with no terminal.
      var container = RemoteServiceProvider.Bridge.GetAdSettings(RemoteServiceProvider.ClientId, template.Id);
      var changes = new ModificationsManager();
      // The template goes into the changes unmodified; only the AdProfile is marked created.
      changes.Add(container.GetOne<AdSettings>());
      changes.Created(new AdProfile
      {
        Ad = container.GetAll<Ad>().Single(each => each.Name == "Spring"),
        AdType = container.GetAll<AdType>()[0],
        SettingsId = template.Id
      });
      // An empty PointIds list assigns the template to no terminal. The commit below still stores
      // the ticked ad.
      CommandsManager.Default.ExecuteCommand(new AssignAdSettingsCommand
      {
        UserData = UI.userData, Profile = template, PointIds = new List<int>()
      });
      RemoteServiceProvider.Bridge.CommitChanges(RemoteServiceProvider.ClientId, changes.Container);

      var saved = RemoteServiceProvider.Bridge.GetAdSettings(RemoteServiceProvider.ClientId, template.Id).GetAll<AdProfile>();
      Assert.Equal("Spring", saved.Single().Ad.Name);
    }

    [Fact]
    public void AssigningAnAdTemplateLeavesTheTerminalsOfAnotherTemplateAlone()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
      LiveServer.Execute("insert into adsettings(name, subdealerid) values ('First', @p0), ('Second', @p0)", RemoteServiceProvider.SubdealerID);
      // The terminal is tied to the Second template through a select, so no id has to be known in
      // advance.
      LiveServer.Execute("insert into Terminals(Name, IsActive, SubdealerID, AdSettingsId) select 'Advertised', true, @p0, Id from adsettings where name = 'Second'",
        RemoteServiceProvider.SubdealerID);
      AdSettings first = CommandsManager.Default.ExecuteCommand(UI.LoadAdSettingsCommand)
        .Cast<AdSettings>().Single(each => each.Name == "First");

      // As AdProfilePreferencesView assigns the first template, here to no terminal.
      CommandsManager.Default.ExecuteCommand(new AssignAdSettingsCommand
      {
        UserData = UI.userData, Profile = first, PointIds = new List<int>()
      });

      UI.LoadPointsCommand.NamePattern = "Advertised";
      CommandsManager.Default.ExecuteCommand(UI.LoadPointsCommand);
      // Assigning First with an empty list must leave this terminal on Second. The ?. turns a
      // cleared template into a failed comparison rather than an exception.
      Assert.Equal("Second", UI.userData.Points.Single().AdSettings?.Name);
    }

    [Fact]
    public void ATaskTypeWithTheInternalExporterKeepsItsFormatInTheBackStorage()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
      LiveServer.Execute("insert into transporttypes(name, isfiletransport) values ('File', true)");
      var transport = CommandsManager.Default.ExecuteCommand(new LoadAllEntitiesCommand { EntityClass = typeof(TransportType) })
        .Cast<TransportType>().First();

      // As TaskPreferences saves a new type from its editor.
      var taskType = new TaskType { Name = "Register", TransportType = transport, PeriodMinutes = 60 };
      // The internal exporter is set before the format binding is read.
      taskType.SetInternalExporter();
      var format = new TextDataSourceFormat();
      // The format is saved to the back storage first, so its Id exists before it is written into
      // the binding.
      CommandsManager.Default.ExecuteCommand(new AddBackEntityCommand { Entity = format });
      taskType.GetFormatBinding().Content = format.Id.ToString();
      // BuildStrings runs after the binding is filled, so the stored strings carry the format id.
      taskType.BuildStrings();
      CommandsManager.Default.ExecuteCommand(new AddEntityCommand { Entity = taskType });

      var load = new LoadTaskTypesCommand
      {
        Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.TaskTypes),
        Description = UserDataAspects.TaskTypes
      };
      CommandsManager.Default.ExecuteCommand(load);
      TaskType listed = ((System.Collections.IEnumerable)load.Aspect.Value).Cast<TaskType>().Single(each => each.Name == "Register");
      var loadFormat = new LoadBackEntityCommand
      {
        EntityClass = typeof(TextDataSourceFormat), Identity = int.Parse(listed.GetFormatBinding().Content)
      };
      CommandsManager.Default.ExecuteCommand(loadFormat);
      Assert.Equal(format.Id, ((TextDataSourceFormat)loadFormat.Entity).Id);
    }

    [Fact]
    public void TheCaptionShowsVersionAgentUserAndBalanceAndFollowsTheBalance()
    {
      LiveServer.SignIn();
      // The balance is set before GetUserData, so the loaded account holds 150.
      LiveServer.Execute("update subdealers set balance = 150 where subdealerid = @p0", RemoteServiceProvider.SubdealerID);
      RemoteServiceProvider.GetUserData();
      // As Program.Main sets up before the main window (Program is internal to the exe).
      InterfaceSettings.Default = new InterfaceSettingsImpl();
      // Both settings are in place before MainForm is constructed.
      typeof(MainForm).Assembly.GetType("Normeno.PriroNia.MonitoringClientReds.Program")
        .GetField("AppSettings").SetValue(null, new Settings());
      using (var form = new MainForm())
      {
        form.UpdateCaptionInfo();
        // The first call fills the caption at once. Only after this subscription does it follow
        // balance changes.
        UI.WhenDealerBalanceChanged(form.UpdateCaptionInfo);
        Assert.StartsWith(SystemUpdater.PrintCurrentVersionString() + ": admin - admin (Остаток на счете: 150)", form.Text);

        // Setting the aspect value raises the balance change on the client alone. 90.0 is expected
        // to show as "90".
        UI.ModelManager.GetAspect(UI.userData.CurrentDealer.Account, DealerAccountAspects.Balance).Value = 90.0;
        Assert.Contains("(Остаток на счете: 90)", form.Text);
      }
    }

    [Fact]
    public void ANewAdIsSavedWithItsFileNamedAfterItsIdAndJoinsTheAdsList()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
      var ads = (IListAspect)UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Ads);

      // As the "Новая реклама" form of AdsPreferences runs its command.
      CommandsManager.Default.ExecuteCommand(new CreateAdCommand
      {
        UserData = UI.userData, AdName = "Summer", PreviewContent = new NMagritte.Descriptions.FileContent { Name = "s.jpg", Bytes = new byte[] { 1, 2 } }
      });

      Ad created = ((System.Collections.IEnumerable)ads.Value).Cast<Ad>().Single(each => each.Name == "Summer");
      // The file lands under ads, relative to the working directory, as "<id>.<preview name>",
      // e.g. ads/42.s.jpg for ad 42.
      Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(Path.Combine("ads", created.Id + ".s.jpg")));
    }
  }
}
