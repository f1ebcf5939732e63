/*
 * Uploads one local file over FTP in binary mode under the given name, reading the whole file into
 * memory and writing it in one go.
 */
using System;
using System.IO;
using System.Net;

namespace Domain.Tools
{
    [Serializable]
    public class FTPUploader : IFileUploader
    {
        public FTPUploader()
        { }

        #region IFileUploader Members

        public void Send(string fullFilename, string address, string login, string password, string name)
        {
            string _filename = Path.GetFileName(fullFilename);
            // Trailing slashes are trimmed before one is added, so an address ending in "in//"
            // with the name a.cfg targets "in/a.cfg".
            FtpWebRequest _ftpReq = (FtpWebRequest)FtpWebRequest.Create(address.TrimEnd('/') + "/" + name);
            _ftpReq.Credentials = new NetworkCredential(login, password);
            _ftpReq.KeepAlive = false;
            _ftpReq.UseBinary = true;
            WebRequest.GetSystemWebProxy().Credentials = CredentialCache.DefaultCredentials;
            // A null proxy makes the request connect directly rather than through any configured
            // proxy.
            _ftpReq.Proxy = null;
            _ftpReq.Method = WebRequestMethods.Ftp.UploadFile;

            Byte[] _fileContents = File.ReadAllBytes(fullFilename);
            using (Stream _stream = _ftpReq.GetRequestStream())
            {
                _stream.Write(_fileContents, 0, _fileContents.Length);
            }
        }

        #endregion
    }
}
