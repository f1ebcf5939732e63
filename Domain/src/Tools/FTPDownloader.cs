/*
 * Downloads one file over FTP with the given credentials into a local directory, creating the
 * directory if needed. The local name is the last path segment of the address, and an existing
 * file with that name is overwritten.
 */
using System;
using System.IO;
using System.Net;

namespace Domain.Tools
{
    [Serializable]
    public class FTPDownloader : IFileDownloader
    {
        public FTPDownloader()
        { }

        #region IFileDownloader Members

        public void Get(string address, string login, string password, string destinationDir)
        {
            FtpWebRequest _ftpReq = (FtpWebRequest)FtpWebRequest.Create(address);
            string _filename = Path.GetFileName(address);            
            _ftpReq.Credentials = new NetworkCredential(login, password);
            // KeepAlive false closes the control connection after this single transfer.
            _ftpReq.KeepAlive = false;
            _ftpReq.Method = WebRequestMethods.Ftp.DownloadFile;

            using (FtpWebResponse _response = (FtpWebResponse)_ftpReq.GetResponse())
            {
                using (Stream _stream = _response.GetResponseStream())
                {                    
                    WriteFileFrom(_stream, _filename, destinationDir);                                        
                }
            }
        }        

        #endregion

        private void WriteFileFrom(Stream stream, string filename, string destinationDir)
        {
            if (!Directory.Exists(destinationDir))
            {
                Directory.CreateDirectory(destinationDir);
            }

            byte[] _buffer = new byte[1024];
            // Starting with a positive count makes the loop run at least once. It ends when Read
            // returns 0 at the end of the stream; the final zero-length Write is harmless.
            int _read = _buffer.Length;

            using (FileStream _file = new FileStream(Path.Combine(destinationDir, filename), FileMode.Create))
            {
                while (_read > 0)
                {
                    _read = stream.Read(_buffer, 0, 1024);
                    _file.Write(_buffer, 0, _read);
                }
            }
        }
    }
}
