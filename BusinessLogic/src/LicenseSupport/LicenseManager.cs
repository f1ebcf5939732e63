/*
 * Holds the process-wide license in a static field that starts as a NoneLicense, whose checks do
 * nothing and whose info text is empty. Init swaps in the license read by SimpleFileLicense.Load,
 * and the other static methods forward to whatever Current holds. UpdateLicense replaces Current
 * with the object that LoadUpdated returns, which for NoneLicense is itself.
 */
using System;

namespace BusinessLogic.LicenseSupport {
	[Serializable]
	public abstract class License {
	    public abstract void TotalCheck(IStorageManager storage);
		public abstract void RequestMorePoints(IStorageManager storage);
		public abstract string PrintInfo();
		public abstract License LoadUpdated();
	}
	
	[Serializable]
	public class LicenseManager {
		public static License Current = new NoneLicense(); 
		
		public static void Init() {
			SetNormalMode();
		}
		
		private static void SetNormalMode() {
			Current = SimpleFileLicense.Load();
		}
		
		public static void CheckLicense(IStorageManager storage) {
			Current.TotalCheck(storage);
		}

		public static void RequestMorePoints(IStorageManager storage) {
			Current.RequestMorePoints(storage);
		}
		
		public static string PrintLicenseInfo() {
			return Current.PrintInfo();
		}

		public static void UpdateLicense() {
			Current = Current.LoadUpdated();
		}
	}

	[Serializable]
	public class NoneLicense : License {


		public override void TotalCheck(IStorageManager storage) {
		}

		public override void RequestMorePoints(IStorageManager storage) {
		}
		public override string PrintInfo() {
			return "";
		}
		
		public override License LoadUpdated() {
			return this;
		}
	}
}
