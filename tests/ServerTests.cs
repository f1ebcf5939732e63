/*
 * Exercises sign-in, user data loading, the licence check and first-run data through
 * RemoteServiceProvider and the shared CommandsManager. Every test signs in itself, and those that
 * need user data load it themselves. As a result, no test depends on another running first.
 */
using System.Linq;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Points;
using BusinessLogic.Commands.Profiles;
using BusinessLogic.LicenseSupport;
using Domain;
using Domain.Advertisement;
using Domain.Core;
using Domain.Profiles;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientRemoting;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The client's RemoteServiceProvider and command executor against the stand-in monitoring server.
  /// </summary>
  public class ServerTests
  {
    [Fact]
    public void TheConfiguredAccountSignsInAndAWrongPasswordIsRefused()
    {
      // AuthorizationFailedException is internal to the client.
      var refused = Record.Exception(() => LiveServer.SignIn(LiveServer.Login, "wrong"));
      Assert.Equal("AuthorizationFailedException", refused.GetType().Name);

      // A successful sign-in sets the static permission and dealer values read next.
      LiveServer.SignIn();
      Assert.True(RemoteServiceProvider.AllowChangeTerminalParameters);
      Assert.Equal(Dealer.AdminId, RemoteServiceProvider.SubdealerID);
    }

    [Fact]
    public void TheExecutorBringsBackTheUserFromTheDatabase()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();

      Assert.Equal(LiveServer.Login, RemoteServiceProvider.User.Login);
      // The current dealer is expected to carry the configured login as its name.
      Assert.Equal(LiveServer.Login, UI.userData.CurrentDealer.Name);
      Assert.True(RemoteServiceProvider.IsMainSubdealer);
    }

    [Fact]
    public void TheLicenceRefusesANewTerminal()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
      var addPoint = new AddPointCommand
      {
        PointName = "new", PointDealer = new Dealer(), PointProfileType = new CustomProfileType()
      };

      // LicenseFailed must come from ExecuteCommand itself, here with a blank dealer and a custom
      // profile type.
      Assert.Throws<LicenseFailed>(() => CommandsManager.Default.ExecuteCommand(addPoint));
    }

    [Fact]
    public void AFreshDatabaseHoldsTheFirstProfilesThatNoScreenCreates()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
      int dealer = UI.userData.CurrentDealer.Id;

      // What each preferences view's UpdateProfilesList loads; ad types come with an ad template, and
      // bank requisites formats fill the requisites' format choice.
      Assert.NotEmpty(CommandsManager.Default.ExecuteCommand(UI.LoadProfilesCommand));
      // These loads go to the Executor directly, are filtered by the signed-in dealer's Id, and
      // are read as typed results with GetAll.
      Assert.NotEmpty(CommandsManager.Default.Executor.Execute(new LoadAllComissionProfilesCommand { EntityClass = typeof(ComissionProfile), DealerId = dealer }).GetAll<ComissionProfile>());
      Assert.NotEmpty(CommandsManager.Default.Executor.Execute(new LoadAllRewardProfilesCommand { EntityClass = typeof(RewardsProfile), DealerId = dealer }).GetAll<RewardsProfile>());
      Assert.NotEmpty(CommandsManager.Default.Executor.Execute(new LoadAllGateProfilesCommand { EntityClass = typeof(GateProfile), DealerId = dealer }).GetAll<GateProfile>());
      var ads = CommandsManager.Default.ExecuteCommand(UI.LoadAdSettingsCommand).Cast<AdSettings>().First();
      // Ad types are read for the first ad settings record, through the bridge with the client's
      // Id.
      Assert.NotEmpty(RemoteServiceProvider.Bridge.GetAdSettings(RemoteServiceProvider.ClientId, ads.Id).GetAll<AdType>());
      Assert.NotEmpty(CommandsManager.Default.ExecuteCommand(new LoadAllEntitiesCommand { EntityClass = typeof(ParamsFormat) }));
    }

    [Fact]
    public void ATerminalOfTheAdministratorsDealerIsEditedOnAFreshDatabase()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
      // Terminals come from the terminals themselves; the one edited has no settings of its own yet.
      LiveServer.Execute("insert into Terminals(Name, IsActive, SubdealerID, TypeId) values ('Fresh', true, @p0, 0)", Dealer.AdminId);
      // NamePattern narrows the load to the inserted terminal, so Single below picks it.
      UI.LoadPointsCommand.NamePattern = "Fresh";
      CommandsManager.Default.ExecuteCommand(UI.LoadPointsCommand);

      // What "Редактировать точку" sends once the new name is typed and OK pressed.
      var edit = new EditPointCommand { Point = UI.userData.Points.Single() };
      edit.PointName = "Renamed";
      // A new CustomProfileType is sent because the terminal has no settings of its own.
      edit.PointProfileType = new CustomProfileType();
      CommandsManager.Default.ExecuteCommand(edit);

      UI.LoadPointsCommand.NamePattern = "Renamed";
      // Reloading by the new name must find exactly one terminal.
      CommandsManager.Default.ExecuteCommand(UI.LoadPointsCommand);
      Assert.Single(UI.userData.Points);
    }
  }
}
