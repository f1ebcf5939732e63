/*
 * Activates a user on the server and supplies that user's request signer. UserActivator holds
 * Login, Password and a settable static Current instance, and it has two variants. The key-based
 * variant generates a key pair on activation. It stores the private key in a user file, optionally
 * bound to hardware id bytes, and sends the public key to the server. It later signs data by
 * reloading that private key. The password-only variant sends an empty public key and returns a
 * NoneClientSigner.
 */
using System;
using Normeno.Remoting;
using TWProtocol.V4;
using Normeno.PriroNia.MonitoringClientRemoting;

namespace Normeno.PriroNia.MonitoringClientControls.Authorization
{
    public class UserWithKeysActivator : UserActivator, IClientSigner
    {
        #region IClientSigner Members

        /// <summary>
        /// Reads the key file with the Password property, so that property must hold the password
        /// the file was written with. It tries the plain file first, then the hardware-bound form.
        /// If both imports throw, it returns an empty string instead of a signature.
        /// </summary>
        public string Sign(string data)
        {
            SecurityProvider provider = new SecurityProvider();
            try
            {
                provider.ImportPrivateKeyFromUserFile(this.Login, this.Password);
            }
            catch (Exception)
            {
                try
                {
                    provider.ImportPrivateKeyFromUserFile(this.Login, this.Password, CryptLib.GetHWIdBytes());
                }
                catch (Exception)
                {
                    return "";
                }
            }
            return Convert.ToBase64String(provider.Sign(data));
        }

        #endregion

        /// <summary>
        /// Returns this instance, so signing goes through Sign with its own Login and Password.
        /// </summary>
        public override IClientSigner ClientSigner
        {
            get { return this; }
        }

        /// <summary>
        /// Generates a fresh key pair on each call and writes the private key under Login,
        /// protected by newPassword. Only the public key goes to the server.
        /// </summary>
        public override void ActivateUserWithNewPassword(IRemoteServiceProvider remoteBridge, string newPassword, bool strongKeys)
        {
            SecurityProvider provider = new SecurityProvider();
            provider.GenerateClientKeys();

            string clientPublicKey = provider.ExportPublicKey();

            // With strongKeys, the key file is also tied to the hardware id bytes, so Sign can
            // only read it through its second, fallback import.
            if (strongKeys)
            {
                provider.ExportPrivateKeyToUserFile(Login, newPassword, CryptLib.GetHWIdBytes());
            }
            else
            {
                provider.ExportPrivateKeyToUserFile(Login, newPassword);
            }

            remoteBridge.ActivateUserWithPassword(RemoteServiceProvider.ClientId, newPassword, clientPublicKey);
        }
    }
    public abstract class UserActivator
    {
        /// <summary>
        /// Shared instance that stays null until some code assigns it.
        /// </summary>
        public static UserActivator Current = null;
        public abstract IClientSigner ClientSigner { get; }
        public string Login
        {
            get;
            set;
        }
        public string Password
        {
            get;
            set;
        }
        public abstract void ActivateUserWithNewPassword(IRemoteServiceProvider remoteBridge, string newPassword, bool strongKeys);
    }

    public class UserWithOnlyPasswordActivator : UserActivator
    {
        /// <summary>
        /// Creates a new NoneClientSigner on each read.
        /// </summary>
        public override IClientSigner ClientSigner
        {
            get { return new NoneClientSigner(); }
        }

        public override void ActivateUserWithNewPassword(IRemoteServiceProvider remoteBridge, string newPassword, bool strongKeys)
        {
            // Sends an empty string in place of a public key, and strongKeys is ignored.
            remoteBridge.ActivateUserWithPassword(RemoteServiceProvider.ClientId, newPassword, "");
        }
    }
}
