// Stand-in for the maker's remoting-security library (Normeno.Remoting), written from its callers
// in MonitoringClientControls RemoteServiceProvider.cs and Authorization/UserActivator.cs.
namespace Normeno.Remoting
{
    /// <summary>
    /// Signs the text of a request on the client.
    /// </summary>
    public interface IClientSigner
    {
        string Sign(string data);
    }

    /// <summary>
    /// The signer of an account that has no keys: it gives no signature.
    /// </summary>
    public class NoneClientSigner : IClientSigner
    {
        public string Sign(string data)
        {
            return "";
        }
    }
}
