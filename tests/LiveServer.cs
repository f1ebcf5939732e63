using System;
using System.Net;
using System.Net.Sockets;
using Normeno.PriroNia.MonitoringClientControls;
using Npgsql;

namespace Tests
{
  /// <summary>
  /// The stand-in monitoring server, started once in this process on a free loopback port over a new
  /// database (MONITORING_SERVER_TEST_DB, default below), and the client's RemoteServiceProvider pointed
  /// at it as the login dialog points it.
  /// </summary>
  public static class LiveServer
  {
    public const string Login = "admin";
    public const string Password = "secret";

    static readonly string ConnectionString = Environment.GetEnvironmentVariable("MONITORING_SERVER_TEST_DB")
      ?? "Server=127.0.0.1;Port=5432;Database=monitoring_server_test;User Id=postgres;Password=postgres";

    static readonly Lazy<int> Port = new Lazy<int>(Start);

    static int Start()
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
      return port;
    }

    /// <summary>
    /// Points the client at the server and signs in with the given account; throws
    /// AuthorizationFailedException when the server refuses it.
    /// </summary>
    public static void SignIn(string login = Login, string password = Password)
    {
      RemoteServiceProvider.Settings = new Settings { proxyBaypass = true };
      RemoteServiceProvider.ServerAddress = "127.0.0.1";
      RemoteServiceProvider.ServerPort = Port.Value;
      RemoteServiceProvider.ChannelType = 1;
      RemoteServiceProvider.UserLogin = login;
      RemoteServiceProvider.Password = password;
      RemoteServiceProvider.VerifyConnection();
    }

    /// <summary>
    /// Runs SQL on the server's database, e.g. to put in rows that no screen creates.
    /// </summary>
    public static void Execute(string sql, params object[] args)
    {
      Port.Value.ToString();
      using (var connection = new NpgsqlConnection(ConnectionString))
      using (var command = new NpgsqlCommand(sql, connection))
      {
        for (int i = 0; i < args.Length; i++)
          command.Parameters.AddWithValue("p" + i, args[i]);
        connection.Open();
        command.ExecuteNonQuery();
      }
    }
  }
}
