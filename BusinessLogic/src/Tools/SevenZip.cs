/*
 * Runs the 7z.exe program in a hidden window and waits for it to finish. The command lines are
 * built by stripping double quotes from each path and wrapping it in quotes. Every public method
 * ends in one of two doZip overloads, one of which also sets the working directory. Both throw if
 * Process.Start returned null, poll once a second up to 300 times, and kill the process and throw
 * if it is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Reflection;

namespace BusinessLogic.Tools {
	public class SevenZip {
		public static void Unzip(string archive, string dir) {
		// The 7z command e extracts files without their stored folders, and -y answers yes to
		// prompts. The -o switch sets the output folder and is left out when dir is empty.
		doZip(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "7z.exe") 
				, "e -y \"" 
				+ archive.Replace("\"", "") + "\"" 
				+ (dir.Length > 0 ? (" -o\"" + dir.Replace("\"", "") + "\"") : "")
				, 300);
		}
		
		public static void Zip(string dir, string filename, string zipFilename) {
			string dirpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		// Resolves to the five-argument overload. 7z runs with dir under the assembly folder as
		// its working directory, so a relative zipFilename lands there, and it adds filename taken
		// from the assembly folder.
		Zip(Path.Combine(dirpath, "7z.exe"), Path.Combine(dirpath, dir), "a -y", zipFilename, Path.Combine(dirpath, filename));
		}
		
		public static void Zip(string zipPath, string _params, string archive, string dir) {
		doZip(zipPath,
				_params + " \"" + archive.Replace("\"", "") + "\"" 
				+ (dir.Length > 0 ? (" \"" + dir.Replace("\"", "").Trim(' ') + "\"") : "")
				, 300);
		}

		public static void Zip(string zipPath, string _params, string archive, string f1, string f2, string f3) {
			// An empty name adds nothing; any other name is unquoted, trimmed of spaces and quoted
			// again.
			string dir1 = (f1 == "" ? ("" ) : (" \"" + f1.Replace("\"", "").Trim(' ') + "\""));
			string dir2 = (f2 == "" ? ("") : (" \"" + f2.Replace("\"", "").Trim(' ') + "\""));
			string dir3 = (f3 == "" ? ("") : (" \"" + f3.Replace("\"", "").Trim(' ') + "\""));

			doZip(zipPath, _params + " \"" + archive.Replace("\"", "") + "\"" + dir1 + dir2 + dir3, 300);
		}
		
		private static void doZip(string zipPath, string args, int timeOut) {
		
		Process proc = Process.Start(new ProcessStartInfo() {
			FileName = zipPath,
			Arguments = args,
			WindowStyle = ProcessWindowStyle.Hidden
		});

		if (proc == null) {
			throw new Exception("Error executing Process7z!");
		}

		int k = 0;
		// Example: a run lasting 2.5 s leaves the loop at k = 3, while one still running after 300
		// sleeps is killed and reported as 300 sec.
		while ((k < timeOut))
		{
			if (proc.HasExited) break;
			Thread.Sleep(1000);
			k++;
		}

		if ((!proc.HasExited)) {
			proc.Kill();
			throw new Exception("Process7z is aborted due to timeout " + k + " sec.");
		}
		}

		public static void Zip(string zipPath, string workingDir, string _params, string archive, string dir) {
			doZip(zipPath, workingDir,
				_params + " \"" + archive.Replace("\"", "") + "\"" 
				+ (dir.Length > 0 ? (" \"" + dir.Replace("\"", "").Trim(' ') + "\"") : "")
				, 300);
		}

		private static void doZip(string zipPath, string workingDir, string args, int timeOut) {
		
			Process proc = Process.Start(new ProcessStartInfo() {
				FileName = zipPath,
				Arguments = args,
				WindowStyle = ProcessWindowStyle.Hidden,
				WorkingDirectory = workingDir
			});

		if (proc == null) {
			throw new Exception("Error executing Process7z!");
		}

		int k = 0;
		while ((k < timeOut))
		{
			if (proc.HasExited) break;
			Thread.Sleep(1000);
			k++;
		}

		if ((!proc.HasExited)) {
			proc.Kill();
			throw new Exception("Process7z is aborted due to timeout " + k + " sec.");
		}
		}

	}
}
