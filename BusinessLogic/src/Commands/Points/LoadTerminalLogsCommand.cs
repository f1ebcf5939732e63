/*
 * Builds the log-file list of one payment point, identified by Identity. It combines .7z archives
 * already on the server with logs that pending commands have requested. Server files come from
 * cfgs/<Identity>/logs and from cfgs/<Identity> itself, skipping names that start with "config".
 * Requested logs come from the point's log-request commands, named like the files they will
 * produce, and only those not already on disk are added. ProceedResult then marks the files that
 * are present in the logs folder as downloaded to the client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using BusinessLogic.Commands.Core;
using BusinessLogic.Descriptions.Points;

using Domain;

using NHibernate;
using NHibernate.Criterion;

using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Points
{
    [Serializable]
    public class LoadTerminalLogsCommand : LoadListAspectCommand
    {
        public override Response ExecuteBy(IStorageManager manager)
        {
            Response result = new Response();
            List<TerminalLogFile> allRequestedLogs = GetRequestedLogs(manager);

            List<TerminalLogFile> loadedLogs = new List<TerminalLogFile>();
            // Paths are resolved against the executing assembly's directory, not the process
            // working directory.
            string location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string dirPath = Path.Combine(location, "cfgs", Identity.ToString(), "logs");
            if (Directory.Exists(dirPath))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(dirPath);
                foreach (FileInfo info in directoryInfo.GetFiles())
                {
                    // EndsWith here is case-sensitive, so an archive named with ".7Z" is not
                    // listed.
                    if (info.Name.EndsWith(".7z"))
                    {
                        TerminalLogFile item = new TerminalLogFile();
                        item.Name = Path.GetFileName(info.Name);
                        item.Size = (int)info.Length;
                        item.Status = TerminalLogFile.ServerDownloadedStatus;
                        item.UpdateTime = info.CreationTime;
                        loadedLogs.Add(item);
                    }
                }
            }

            // The point's own folder is scanned as well. A .7z name that exists both here and in
            // the logs subfolder appears twice in the response.
            dirPath = Path.Combine(location, "cfgs", Identity.ToString());
            if (Directory.Exists(dirPath))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(dirPath);
                foreach (FileInfo info in directoryInfo.GetFiles())
                {
                    if (info.Name.EndsWith(".7z") && info.Name.StartsWith("config") == false)
                    {
                        TerminalLogFile item = new TerminalLogFile();
                        item.Name = Path.GetFileName(info.Name);
                        item.Size = (int)info.Length;
                        item.Status = TerminalLogFile.ServerDownloadedStatus;
                        item.UpdateTime = info.CreationTime;
                        loadedLogs.Add(item);
                    }
                }
                // Files from both folders are added only if the point folder exists, which always
                // holds when its logs subfolder does.
                result.AddAll(loadedLogs);
            }

            // Keeps only requested logs with no server file of the same name; for example, with
            // A.7z and B.7z requested and only A.7z on disk, A.7z is listed from disk with
            // ServerDownloadedStatus and B.7z is appended from the request list.
            List<TerminalLogFile> remoteLogs = allRequestedLogs.FindAll(delegate(TerminalLogFile each)
            {
                return loadedLogs.Exists(delegate(TerminalLogFile eachLoaded)
                {
                    return eachLoaded.Name.Equals(each.Name);
                }) == false;
            });
            result.AddAll(remoteLogs);

            return result;
        }

        /// <summary>
        /// For each log-request command in the point's active set, the file name is built by
        /// stripping the "log:" prefix from Data and adding ".7z". This mirrors
        /// RequestLogsPointCommand, so requested and stored names can match exactly.
        /// </summary>
        private List<TerminalLogFile> GetRequestedLogs(IStorageManager manager)
        {
            List<TerminalLogFile> logs = new List<TerminalLogFile>();
            manager.WithPaymentsStorageDoRead(
                delegate(ISession session)
                {
                    PaymentPoint point = session.Load<PaymentPoint>(Identity);
                    foreach (TerminalCommand command in point.ActiveCommandsSet)
                    {
                        if (command.IsLogsRequest())
                        {
                            TerminalLogFile logFile = new TerminalLogFile();
                            logFile.Name = command.Data.Substring("log:".Length) + ".7z";
                            logs.Add(logFile);
                        }
                    }
                });
            return logs;
        }

        /// <summary>
        /// Only the logs subfolder is checked, so files found only in the point's root folder keep
        /// their server status. The status is set through the model aspect, not on the object
        /// directly.
        /// </summary>
        public override void ProceedResult(IModelManager manager, ArrayList result)
        {
            base.ProceedResult(manager, result);
            string location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string dirPath = Path.Combine(location, "cfgs", Identity.ToString(), "logs");
            foreach (TerminalLogFile info in result)
            {
                if (File.Exists(Path.Combine(dirPath, info.Name)))
                {
                    IModel statusAspect = manager.GetAspect(info, TerminalLogFileAspects.Status);
                    statusAspect.Value = TerminalLogFile.ClientDownloadedStatus;
                }
            }
        }

        public override bool IsFor(IDescription description)
        {
            return description.IsSameAs(PaymentPointAspects.Logs);
        }
    }
}
