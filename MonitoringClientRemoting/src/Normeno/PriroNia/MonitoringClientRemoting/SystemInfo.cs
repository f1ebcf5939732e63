using System;
using System.Reflection;

namespace Normeno.PriroNia.MonitoringClientRemoting
{
    /// <summary>
    /// The client's version, "major.minor" with a point, as the update check compares it with the
    /// version on the update server.
    /// </summary>
    public static class SystemInfo
    {
        public static readonly string Version = typeof(SystemInfo).Assembly.GetName().Version.ToString(2);

        public static string PrintCurrentVersionString()
        {
            return "v" + Version;
        }
    }
}
