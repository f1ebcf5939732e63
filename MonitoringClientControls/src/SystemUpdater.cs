/*
 * Checks an FTP location for a newer client build, downloads its installer and starts it.
 * CheckAndLoadUpdate drives the flow: LoadUpdateData reads publicinfo.xml into updateVersion and
 * updateFileName, then CheckNewVersion compares that version with CurrentVersion. After the user
 * confirms, LoadUpdate saves the named file into an "install" folder under the startup directory,
 * and RunUpdate launches it and sets NeedRestarting. LoadUpdate and RunUpdate both use
 * updateFileName, so LoadUpdateData must have succeeded before either is called.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using NMagritte.Views;
using MultilingualSupport;
using System.Globalization;
using System.Net.Cache;
using Normeno.PriroNia.MonitoringClientRemoting;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public class SystemUpdater
    {
        private string updateFileName;
        /// <summary>
        /// Set only by CheckNewVersion, so it stays false until the update data has been loaded.
        /// </summary>
        private bool newVersionExisted;
        private string updateVersion;
        public static readonly string CurrentVersion = SystemInfo.Version;
        private string ftpUrl;

        public static string PrintCurrentVersionString()
        {
            return SystemInfo.PrintCurrentVersionString();
        }


        public SystemUpdater(string aFtpUrl)
        {
            NeedRestarting = false;
            ftpUrl = aFtpUrl;
        }

        public bool IsNewVersionExisted
        {
            get { return newVersionExisted; }
        }

        public bool IsVersionDataExists()
        {
            return updateVersion != null;
        }

        public bool NeedRestarting { get; set; }


        public void CheckAndLoadUpdate()
        {
            LoadUpdateDataByUser();
            // No second message is needed here, because LoadUpdateDataByUser has already warned
            // the user.
            if (!IsVersionDataExists()) return;

            // Short-circuit order matters: the download starts only after the user presses OK, and
            // the installer runs only if the download reported success.
            if (IsNewVersionExisted 
                && MultilingualManager.ShowMessage("Внимание! Появилась новая версия клиента. Крайне рекомендуется произвести обновление, т.к. текущая версия может быть не совместима с новой версией сервера. Вы хотите ее установить?", "Обновление программы", MessageBoxButtons.OKCancel) == DialogResult.OK
                && LoadUpdateFileByUser())
            {
                RunUpdate();
            }
   
        }

        private bool LoadUpdateFileByUser()
        {
            if (!UI.DoInProgress(LoadUpdate, "Выполняется загрузка обновлений. Пожалуйста, подождите"))
            {
                MultilingualManager.ShowMessage("Не удалось загрузить обновление. Приложение может работать некорректно", "Внимание!");
                return false;
            }
            return true;
        }

        private void LoadUpdateDataByUser()
        {
            // The warning is skipped whenever updateVersion is set, even if this attempt failed.
            // That happens when the Version node was read before a later step threw, or when an
            // earlier call had already succeeded.
            if (!UI.DoInProgress(LoadUpdateData, "Выполняется проверка обновлений. Пожалуйста, подождите")
                && !IsVersionDataExists())
            {
                MultilingualManager.ShowMessage("Информация об обновлении не доступна. Приложение может работать некорректно", "Внимание!");
            }
        }

        public void LoadUpdateData()
        {
            LoadUpdateFileInfo();
            CheckNewVersion();
        }

        public void RunUpdate()
        {
            string FilePath = GetFullUpdateFileName(updateFileName);

            ProcessStartInfo psi = new ProcessStartInfo
                                       {
                                           WorkingDirectory = Application.StartupPath,
                                           FileName = FilePath,
                                           WindowStyle = ProcessWindowStyle.Normal
                                       };
            Process.Start(psi);
            
            // Set after Process.Start returns, so callers can tell that an installer has been
            // launched.
            NeedRestarting = true;
        }

        private void CheckNewVersion()
        {
            // A null version (data never loaded) rules out an update before any parsing.
            newVersionExisted = updateVersion != null;

            // The fixed "." separator keeps parsing independent of the current culture. Version
            // strings are compared as decimals, so "1.25" beats "1.2", but "1.10" parses as 1.1
            // and loses to "1.9".
            NumberFormatInfo provider = new NumberFormatInfo { NumberDecimalSeparator = "." };
            decimal upVersion = 0;
            newVersionExisted &= decimal.TryParse(updateVersion, NumberStyles.Float, provider, out upVersion);
            decimal curVersion = -1;
            // If parsing fails, TryParse overwrites curVersion with 0, not -1, so any positive
            // published version counts as newer.
            decimal.TryParse(CurrentVersion, NumberStyles.Float, provider, out curVersion);

            newVersionExisted &= (upVersion > curVersion);
        }

        public void LoadUpdate()
        {
            // The file name comes from LoadUpdateFileInfo. If it is null, the request targets the
            // folder URL itself.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpUrl + "/" + updateFileName);

            request.KeepAlive = false;
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            Stream responseStream = null;
            try
            {
                responseStream = response.GetResponseStream();
                WriteFileFrom(responseStream);
            } finally
            {
                if (responseStream != null)
                {
                    responseStream.Close();
                }
                response.Close();
            }
        }

        private void WriteFileFrom(Stream stream)
        {
            int bytesToRead = 1024;
            byte[] transferBuffer = new byte[bytesToRead];
            // This starting value only lets the loop run the first time. The loop ends when Read
            // returns 0, and the final zero-length Write does nothing.
            int readBytesCount = 1000000;
            // FileMode.Create overwrites any earlier download with the same name.
            FileStream fs = new FileStream(GetFullUpdateFileName(updateFileName), FileMode.Create);
            try
            {
                while (readBytesCount > 0)
                {
                    readBytesCount = stream.Read(transferBuffer, 0, 1024);
                    fs.Write(transferBuffer, 0, readBytesCount);
                }
            }
            finally
            {
                fs.Close();
            }
        }

        private void LoadUpdateFileInfo()
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpUrl + "/publicinfo.xml");

            request.KeepAlive = false;
            // Revalidate makes the request check with the server, so a stale cached copy of
            // publicinfo.xml is not reused.
            request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.Revalidate);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            StreamReader readStream = null;
            try
            {
                readStream = new StreamReader(response.GetResponseStream());
                string Publicinfo = readStream.ReadToEnd();
                XmlDocument doc = new XmlDocument();
                // With no resolver, the parser does not fetch any external resources the XML
                // refers to.
                doc.XmlResolver = null;
                doc.LoadXml(Publicinfo);
                // The document is expected to have the shape root/Update/Version and
                // root/Update/Filename. A missing node makes SelectSingleNode return null and
                // .Value throw. Because Version is assigned first, it can remain set while
                // Filename does not.
                updateVersion = doc.SelectSingleNode("root/Update/Version/text()").Value;
                updateFileName = doc.SelectSingleNode("root/Update/Filename/text()").Value;
            }
            finally
            {
                if (readStream != null)
                {
                    readStream.Close();
                }
                response.Close();
            }
        }

        private string GetFullUpdateFileName(string FileName)
        {
            string update = Path.Combine(Application.StartupPath, "install");
            // Both the download and RunUpdate go through this method, so the folder exists before
            // writing and the two paths match.
            if (!Directory.Exists(update)) Directory.CreateDirectory(update);
            return Path.Combine(update, FileName);
        }
    }
}
