/*
 * Collects files in a private temporary folder and packs that folder into an archive in an
 * outbound folder beside the assembly. The folder is created on first use of FullPath, with a
 * random name under the system temp path, and every later path is combined with it.
 * OutboundContent walks the folder recursively. It adds each subfolder as a directory entry and
 * each file under its relative path, then commits all of them in one update.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;using Domain;
using Domain.Providers;

namespace BusinessLogic.Tools  {
	public class WorkingFolder {
		
		private string fullPath = null;
		public string GetFilePath(string filename) {
			return Path.Combine(FullPath, filename);
		}

		public string FullPath {
			get {
				if (fullPath == null) {
					fullPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
					if (Directory.Exists(fullPath)) {
						// Directory.Delete without recursion succeeds only on an empty folder.
						Directory.Delete(fullPath);
					}
					Directory.CreateDirectory(fullPath);
				}
				return fullPath;
			}
		}
		
		public void Put(string filename, string content) {
			string filepath = GetFilePath(filename);
			string dirpath = Path.GetDirectoryName(filepath);
			if (!Directory.Exists(dirpath)) {
				Directory.CreateDirectory(dirpath);
			}
			// Any missing subfolders named in filename are created first, and the text is written
			// in Windows code page 1251.
			File.WriteAllText(filepath, content, Encoding.GetEncoding(1251));
		}

		public void PutFile(string sourceFilepath, string relativePath) {
			string sourceFilename = Path.GetFileName(sourceFilepath);
			PutFile(sourceFilepath, relativePath, sourceFilename);
		}

		public void PutFile(string sourceFilepath, string relativePath, string targetFilename) {
			string dirpath = Path.Combine(FullPath, relativePath);
			if (!Directory.Exists(dirpath)) {
				Directory.CreateDirectory(dirpath);
			}
			string targetFilepath = Path.Combine(dirpath, targetFilename);
			// An existing file with the same name is overwritten.
			File.Copy(sourceFilepath, targetFilepath, true);
		}

		public void OutboundContent(string zipFilename) {
			// создаем выходную директорию
			string dirPath = OutboundDir;
			if (!Directory.Exists(dirPath)) {
				Directory.CreateDirectory(dirPath);
			}
			ZipFile zip = ZipFile.Create(Path.Combine(dirPath, zipFilename));
			zip.BeginUpdate();
			// The empty archive path puts the folder's contents at the archive root, not inside a
			// folder named after it.
			PutDirectoryEntitiesToZip(zip, FullPath, "");
			zip.CommitUpdate();
			zip.Close();
		}
		
		private void PutDirectoryToZip(ZipFile zip, string dirPath, string zipPath) {
			string dirName = Path.GetFileName(dirPath);
			string dirZipPath = Path.Combine(zipPath, dirName);
			zip.AddDirectory(dirZipPath);
			PutDirectoryEntitiesToZip(zip, dirPath, dirZipPath);
		}

		private void PutDirectoryEntitiesToZip(ZipFile zip, string dirPath, string dirZipPath) {
			string[] entries = Directory.GetFileSystemEntries(dirPath);
			foreach (string entry in entries) {
				if ((File.GetAttributes(entry)&FileAttributes.Directory) == FileAttributes.Directory) {
					PutDirectoryToZip(zip, entry, dirZipPath);
				} else {
					PutFileToZip(zip, entry, dirZipPath);
				}
			}
		}

		private void PutFileToZip(ZipFile zip, string fullpath, string zipPath) {
    	zip.Add(fullpath, Path.Combine(zipPath, Path.GetFileName(fullpath)));
    	}
		
		public string OutboundContent() {
			// Example: a call at 14:05:09 gives a name that ends in 140509.7z after the year,
			// month and day digits.
			string filename = DateTime.Now.ToString("yyyyMMddHHmmss") + ".7z";
			OutboundContent(filename);
			return Path.Combine(OutboundDir, filename);
		}

		public string OutboundDir {
			get {
				return Path.Combine(
					Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
					"outbound"
					);
			}
		}

	
	}
}
