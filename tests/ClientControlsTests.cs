/*
 * Two checks of client-side pieces that write real files and delete them afterwards. A key
 * activator signs a request with a private key kept in a per-user file under the application-data
 * folder, and the signature is verified with the exported public key. The settings class loads an
 * appSettings file, falls back to defaults for absent keys, and saves it back.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientControls.Authorization;
using TWProtocol.V4;
using Xunit;

namespace Tests
{
  public class ClientControlsTests
  {
    [Fact]
    public void KeysActivatorSignsWithTheUserKeyFileAndRefusesAWrongPassword()
    {
      // A random login keeps the key file apart from other runs and real users.
      var login = "test" + Guid.NewGuid().ToString("N");
      var maker = new SecurityProvider();
      maker.GenerateClientKeys();
      maker.ExportPrivateKeyToUserFile(login, "secret");
      // Where the test expects the exported key file; it is used only to delete it.
      var keyFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TWProtocol", login + ".key");
      try
      {
        var activator = new UserWithKeysActivator { Login = login, Password = "secret" };
        var signature = activator.Sign("request 1");

        var publicKey = new RSACryptoServiceProvider();
        publicKey.FromXmlString(maker.ExportPublicKey());
        // The signature must be RSA over the UTF-8 bytes with SHA-256 and PKCS#1 padding.
        Assert.True(publicKey.VerifyData(Encoding.UTF8.GetBytes("request 1"), Convert.FromBase64String(signature), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));

        activator.Password = "wrong";
        // A wrong password gives an empty string instead of an exception.
        Assert.Equal("", activator.Sign("request 1"));
      }
      finally
      {
        File.Delete(keyFile);
      }
    }

    [Fact]
    public void SettingsLoadTheExeConfigAndSaveItBack()
    {
      var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
      // "serverPort2" is a key the program does not know, used to check that Save leaves it out.
      File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
        + "<add key=\"serverAddress\" value=\"monitoring.local\" /><add key=\"serverPort\" value=\"10100\" />"
        + "<add key=\"channelType\" value=\"2\" /><add key=\"lastUser\" value=\"oper\" /><add key=\"serverPort2\" value=\"x\" />"
        + "</appSettings></configuration>");
      try
      {
        var settings = new Settings();
        // Replaces the private configuration with the temp file, so Load and Save touch it and not
        // the test's own config.
        typeof(Settings).GetField("config", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(settings, Open(file));

        settings.Load();
        Assert.Equal("monitoring.local", settings.ServerAddress);
        Assert.Equal(10100, settings.ServerPort);
        Assert.Equal(2, settings.ChannelType);
        Assert.Equal("oper", settings.LastUser);
        // Keys the file lacks take the program's defaults.
        Assert.True(settings.proxyUseDefaults);
        Assert.Equal("ftp://127.0.0.1", settings.FtpUpdateUrl);

        settings.ServerPort = 10200;
        settings.LastUser = "admin";
        settings.FirstUsage = false;
        settings.Save();

        var saved = Open(file).AppSettings.Settings;
        Assert.Equal("10200", saved["serverPort"].Value);
        Assert.Equal("admin", saved["lastUser"].Value);
        Assert.Equal("monitoring.local", saved["serverAddress"].Value);
        Assert.Equal("True", saved["proxyUseDefaults"].Value);
        // Save writes back only the keys the program knows, under the names Load reads.
        Assert.Null(saved["serverPort2"]);
        // Reloading shows that FirstUsage was written as false.
        settings.Load();
        Assert.False(settings.FirstUsage);
      }
      finally
      {
        File.Delete(file);
      }
    }

    static Configuration Open(string file)
    {
      return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = file }, ConfigurationUserLevel.None);
    }
  }
}
