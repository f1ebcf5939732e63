// Stand-in for the monitoring server (a server that commands terminals, not rebuilt here): the console
// program, set up by its App.config.
using System;
using System.Configuration;
using System.Threading;

namespace MonitoringServer
{
    public static class Program
    {
        public static void Main()
        {
            int port = int.Parse(ConfigurationManager.AppSettings["serverPort"]);
            int channelType = int.Parse(ConfigurationManager.AppSettings["channelType"]);
            Server.Start(port, channelType, ConfigurationManager.AppSettings["connectionString"],
                ConfigurationManager.AppSettings["adminLogin"], ConfigurationManager.AppSettings["adminPassword"]);
            Console.WriteLine("Monitoring server stand-in: {0}://127.0.0.1:{1}/{2}", channelType == 1 ? "http" : "tcp", port, Server.ObjectUri);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
