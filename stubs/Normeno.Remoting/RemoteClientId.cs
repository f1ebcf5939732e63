// Stand-in for the maker's remoting-security library (Normeno.Remoting), written from its callers
// in MonitoringClientControls RemoteServiceProvider.cs and Authorization/UserActivator.cs.
using System;
using System.Globalization;

namespace Normeno.Remoting
{
    /// <summary>
    /// The client's sign-in with the server. AuthorizeUser answers with the string
    /// "counter|session|login" (a counter of -1 when the sign-in is refused); every request sends
    /// sign, the same string with the current counter.
    /// </summary>
    [Serializable]
    public class RemoteClientId
    {
        private const char Separator = '|';

        public int counter = -1;
        public string session = "";
        public string sign = "";

        public string Login { get; set; }

        public static RemoteClientId NotConnected()
        {
            return new RemoteClientId();
        }

        /// <summary>
        /// Reads the string issued by AuthorizeUser; anything else gives a client that is not
        /// connected.
        /// </summary>
        public static RemoteClientId FromString(object value)
        {
            RemoteClientId result = NotConnected();
            string text = value as string;
            if (text == null) return result;

            string[] parts = text.Split(new char[] { Separator }, 3);
            int counter;
            if (parts.Length < 2 || !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out counter))
                return result;

            result.counter = counter;
            result.session = parts[1];
            result.Login = parts.Length > 2 ? parts[2] : "";
            result.sign = text;
            return result;
        }

        public void GenerateSign()
        {
            sign = counter.ToString(CultureInfo.InvariantCulture) + Separator + session + Separator + Login;
        }
    }
}
