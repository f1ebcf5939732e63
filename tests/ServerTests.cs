using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Security.Cryptography;
using BusinessLogic.Commands.Points;
using BusinessLogic.Commands.Users;
using BusinessLogic.LicenseSupport;
using Domain;
using Domain.Profiles;
using Normeno.PriroNia.MonitoringClientRemoting;
using Normeno.Remoting;
using Npgsql;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The monitoring server stand-in, started in this process on a free loopback port over a new
  /// database (MONITORING_SERVER_TEST_DB, default below), reached the way the client's
  /// RemoteServiceProvider reaches it: binary formatter and the secure sink over an HTTP channel.
  /// </summary>
  public class ServerTests
  {
    const string Login = "admin";
    const string Password = "secret";

    static readonly string ConnectionString = Environment.GetEnvironmentVariable("MONITORING_SERVER_TEST_DB")
      ?? "Server=127.0.0.1;Port=5432;Database=monitoring_server_test;User Id=postgres;Password=postgres";

    static readonly Lazy<IRemoteServiceProvider> Bridge = new Lazy<IRemoteServiceProvider>(StartServer);

    static IRemoteServiceProvider StartServer()
    {
      var builder = new NpgsqlConnectionStringBuilder(ConnectionString);
      string database = builder.Database;
      builder.Database = "postgres";
      using (var connection = new NpgsqlConnection(builder.ConnectionString))
      using (var command = new NpgsqlCommand("drop database if exists \"" + database + "\" with (force)", connection))
      {
        connection.Open();
        command.ExecuteNonQuery();
      }

      var listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      int port = ((IPEndPoint)listener.LocalEndpoint).Port;
      listener.Stop();
      MonitoringServer.Server.Start(port, 1, ConnectionString, Login, Password);

      IClientChannelSinkProvider sinkProvider = new BinaryClientFormatterSinkProvider();
      sinkProvider.Next = new SecureClientChannelSinkProvider(new RSACryptoServiceProvider());
      ChannelServices.RegisterChannel(new HttpClientChannel(string.Empty, sinkProvider), false);
      return (IRemoteServiceProvider)Activator.GetObject(typeof(IRemoteServiceProvider),
        string.Format("http://127.0.0.1:{0}/NormenoRemotingHost", port));
    }

    static RemoteClientId SignIn(string password, out int permissions, out int dealerId)
    {
      bool strongKeys;
      return RemoteClientId.FromString(Bridge.Value.AuthorizeUser(Guid.NewGuid().ToString(), "127.0.0.1",
        Login, password, out permissions, out dealerId, out strongKeys));
    }

    [Fact]
    public void TheConfiguredAccountSignsInWithEveryPermissionAndAWrongPasswordIsRefused()
    {
      int permissions, dealerId;
      RemoteClientId client = SignIn(Password, out permissions, out dealerId);
      Assert.NotEqual(-1, client.counter);
      Assert.Equal(Login, client.Login);
      Assert.Equal((int)ClientPermissions.CanChangeTerminalParameters,
        permissions & (int)ClientPermissions.CanChangeTerminalParameters);
      Assert.Equal((int)ClientPermissions.AdminGroup, permissions & (int)ClientPermissions.AdminGroup);

      Assert.Equal(-1, SignIn("wrong", out permissions, out dealerId).counter);
    }

    [Fact]
    public void ACommandComesBackWithTheRowsOfTheDatabase()
    {
      int permissions, dealerId;
      RemoteClientId client = SignIn(Password, out permissions, out dealerId);
      client.GenerateSign();

      var response = Bridge.Value.ExecuteCommand(client.sign,
        new LoadUserDataCommand { UserLogin = Login }.AsTransferObject());

      var user = response.GetOne<User>();
      Assert.Equal(Login, user.Login);
      Assert.Equal(Dealer.AdminId, dealerId);
      Assert.Equal(dealerId, user.Dealer.Id);
      Assert.Equal(Login, user.Dealer.Name);
    }

    [Fact]
    public void TheLicenceRefusesANewTerminalAndAnUnknownSessionIsNotSignedIn()
    {
      int permissions, dealerId;
      RemoteClientId client = SignIn(Password, out permissions, out dealerId);
      client.GenerateSign();
      var addPoint = new AddPointCommand
      {
        PointName = "new", PointDealer = new Dealer(), PointProfileType = new CustomProfileType()
      };

      Assert.Throws<LicenseFailed>(() => Bridge.Value.ExecuteCommand(client.sign, addPoint.AsTransferObject()));
      Assert.Throws<NotLoggedInException>(() => Bridge.Value.GetAccountTerminals("0|unknown|" + Login, Login));
    }
  }
}
