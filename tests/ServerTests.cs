using BusinessLogic.Commands;
using BusinessLogic.Commands.Points;
using BusinessLogic.LicenseSupport;
using Domain;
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

      Assert.Throws<LicenseFailed>(() => CommandsManager.Default.ExecuteCommand(addPoint));
    }
  }
}
