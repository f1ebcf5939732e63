/*
 * Base for report sources kept in the file Path.Combine(Location, Name), with appending, reading,
 * opening and closing left to subclasses. OpenOnNewFile runs three steps in order: it moves any
 * existing file aside as a backup, writes a new empty file (creating Location if needed), and then
 * opens it through the subclass's OpenOnExistedFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public abstract class DataSource : IDataSource
    {
        public string Location { get; set; }
        public string Name { get; set; }

        public abstract void Append(Payment payment);
        public abstract List<Invoice> GetData();
        public abstract void OpenOnExistedFile();
        public abstract void Close();

        protected string FullFilename
        {
            get { return Path.Combine(Location, Name); }
        }

        public virtual void OpenOnNewFile()
        {
            BackupExistedFile();
            CreateFile();
            OpenOnExistedFile();
        }

        public virtual void CreateFile()
        {
            if(!Directory.Exists(Location))
            {
                Directory.CreateDirectory(Location);
            }
            // Writing an empty byte array leaves a zero-length file, replacing any content.
            File.WriteAllBytes(FullFilename, new byte[0]);
        }

        public void Delete()
        {
            File.Delete(FullFilename);
        }

        public virtual void BackupExistedFile()
        {            
            if (!File.Exists(FullFilename))
            {
                return;
            }
            string backupFilename = FullFilename + ".old";
            int backupsOldCount = 0;

            // The number of files whose names begin with "name.old" picks the suffix: with none
            // the backup is "name.old", with one it is "name.old2", and with two it is
            // "name.old3".
            backupsOldCount = Directory.GetFiles(Path.GetDirectoryName(backupFilename), Path.GetFileName(backupFilename) + "*").Count();
            if (backupsOldCount > 0)
            {
                backupFilename += (backupsOldCount + 1);
            }
            // File.Copy does not overwrite, so it throws if the chosen backup name already exists.
            // The original is deleted only after the copy succeeds.
            File.Copy(FullFilename, backupFilename);
            File.Delete(FullFilename);
        }
    }
}
