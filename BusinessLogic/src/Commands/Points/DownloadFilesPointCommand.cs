/*
 * Copies a file from a point's folder under cfgs, next to the running assembly, into the matching
 * local folder. ExecuteBy resolves FilePath inside that point's folder and returns the bytes as a
 * FileContent. It returns an empty Response when the path leaves the folder or the file does not
 * exist. ProceedResult rebuilds the same relative folder from the results, writes each file, tries
 * to unpack it as 7z and opens the folder. The factories choose the relative path: config.7z, a
 * name under logs, or a name used as given.
 */
using System;
using Domain;
using NMagritte.Observables;
using BusinessLogic.Tools;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using NMagritte.Descriptions;

namespace BusinessLogic.Commands.Points
{
    public class DownloadFilesPointCommand : Core.Command {
        public static DownloadFilesPointCommand ForConfig(int pointId) {
            return new DownloadFilesPointCommand { PointId = pointId, FilePath = "config.7z" };
        }

        public static DownloadFilesPointCommand ForLogs(int pointId, string logName) {
            return new DownloadFilesPointCommand { PointId = pointId, FilePath = Path.Combine("logs", logName) };
        }

        public static DownloadFilesPointCommand ForLogs2(int pointId, string logName) {
            return new DownloadFilesPointCommand { PointId = pointId, FilePath = logName };
        }

        public int PointId { get; set; }

        public string FilePath { get; set; }

        public override Response ExecuteBy(IStorageManager manager) {
            // Both paths are made absolute so that ".." segments are resolved before the
            // containment check. For example, point 5 with FilePath "logs\a.txt" resolves to
            // <assembly dir>\cfgs\5\logs\a.txt.
            string pointDir = Path.GetFullPath(Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "cfgs"), this.PointId.ToString()));
            string cfgDir = Path.GetFullPath(Path.Combine(pointDir, this.FilePath));
            Response response = new Response();
            if(!IsWithin(pointDir, cfgDir) || !File.Exists(cfgDir)) {
                return response;
            }
            byte[] bytes = File.ReadAllBytes(cfgDir);
            FileContent fileContent = new FileContent { Name = Path.GetFileName(this.FilePath), Bytes = bytes };
            response.Add(fileContent);
            return response;
        }

        public override void ProceedResult(IModelManager entityManager, System.Collections.ArrayList result) {
            string dir = Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "cfgs"), this.PointId.ToString());
            if(!Directory.Exists(dir)) {
                Directory.CreateDirectory(dir);
            }
            string workdir = Path.GetDirectoryName(Path.Combine(dir, this.FilePath));
            if(!Directory.Exists(workdir)) {
                Directory.CreateDirectory(workdir);
            }
            foreach(FileContent file in result) {
                string fullFilepath = Path.Combine(workdir, file.Name);
                File.WriteAllBytes(fullFilepath, file.Bytes);
                try {
                    // Unpacking errors are swallowed, so a file that is not an archive is simply
                    // left as written.
                    SevenZip.Unzip(fullFilepath, workdir);
                }
                catch { }
            }
            try {
                Process.Start(workdir);
            }
            catch { }
        }

        public override TransferObject AsTransferObject() {
            TransferObject transfer = new TransferObject { Clazz = this.GetType() };
            transfer.Add("PointId", this.PointId);
            transfer.Add("FilePath", this.FilePath);
            return transfer;
        }

        public override bool IsFor(IDescription description) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The trailing separator stops cfgs\5 from also accepting cfgs\50\x, and case is ignored.
        /// A path equal to the base folder itself fails, because it lacks the trailing separator.
        /// </summary>
        private static bool IsWithin(string baseDir, string fullPath) {
            string prefix = baseDir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        }
    }
}
