// Stand-in for the maker's remoting-security library (TWProtocol.V4), written from its callers in
// MonitoringClientControls Authorization/UserActivator.cs, on System.Security.Cryptography.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TWProtocol.V4
{
    /// <summary>
    /// The client's RSA key pair. The private key is kept in a file of the user, encrypted with a
    /// key made from the login and password (and the machine's hardware id, when one is given).
    /// </summary>
    public class SecurityProvider
    {
        private const int KeySize = 2048;
        private const int SaltSize = 16;
        private const int Iterations = 10000;
        private const string KeyXmlStart = "<RSAKeyValue>";

        private RSACryptoServiceProvider key;

        public void GenerateClientKeys()
        {
            key = new RSACryptoServiceProvider(KeySize);
        }

        public string ExportPublicKey()
        {
            return key.ToXmlString(false);
        }

        public byte[] Sign(string data)
        {
            return key.SignData(Encoding.UTF8.GetBytes(data), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }

        public void ExportPrivateKeyToUserFile(string login, string password)
        {
            ExportPrivateKeyToUserFile(login, password, new byte[0]);
        }

        /// <summary>
        /// Writes salt, IV and the encrypted private key; an earlier file of the login is replaced.
        /// </summary>
        public void ExportPrivateKeyToUserFile(string login, string password, byte[] hardwareId)
        {
            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }

            using (Aes aes = CreateAes(login, password, hardwareId, salt))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(key.ToXmlString(true));
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);

                string path = UserFilePath(login);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    file.Write(salt, 0, salt.Length);
                    file.Write(aes.IV, 0, aes.IV.Length);
                    file.Write(cipher, 0, cipher.Length);
                }
            }
        }

        public void ImportPrivateKeyFromUserFile(string login, string password)
        {
            ImportPrivateKeyFromUserFile(login, password, new byte[0]);
        }

        /// <summary>
        /// Throws when the file is missing or the login, password or hardware id do not open it.
        /// </summary>
        public void ImportPrivateKeyFromUserFile(string login, string password, byte[] hardwareId)
        {
            byte[] content = File.ReadAllBytes(UserFilePath(login));
            byte[] salt = new byte[SaltSize];
            Array.Copy(content, salt, SaltSize);

            using (Aes aes = CreateAes(login, password, hardwareId, salt))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(content, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;

                int offset = SaltSize + iv.Length;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    string xml = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(content, offset, content.Length - offset));
                    if (!xml.StartsWith(KeyXmlStart, StringComparison.Ordinal))
                        throw new CryptographicException("The key file does not open with this login and password.");

                    RSACryptoServiceProvider imported = new RSACryptoServiceProvider();
                    imported.FromXmlString(xml);
                    key = imported;
                }
            }
        }

        private static Aes CreateAes(string login, string password, byte[] hardwareId, byte[] salt)
        {
            byte[] secret = Encoding.UTF8.GetBytes(login + "\n" + password);
            byte[] material = new byte[secret.Length + hardwareId.Length];
            secret.CopyTo(material, 0);
            hardwareId.CopyTo(material, secret.Length);

            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(material, salt, Iterations))
            {
                aes.Key = derive.GetBytes(32);
            }
            return aes;
        }

        private static string UserFilePath(string login)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TWProtocol");
            return Path.Combine(folder, login + ".key");
        }
    }
}
