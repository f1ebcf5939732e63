using System;

namespace BusinessLogic.LicenseSupport {
	/// <summary>
	/// The licence read from the licence file. No file format or key is known here, so Load
	/// finds no valid licence: the licence it returns grants no points and refuses every check.
	/// </summary>
	[Serializable]
	public class SimpleFileLicense : License {
		public static License Load() {
			return new SimpleFileLicense();
		}

		public override void TotalCheck(IStorageManager storage) {
			throw new LicenseFailed(PrintInfo());
		}

		public override void RequestMorePoints(IStorageManager storage) {
			throw new LicenseFailed(PrintInfo());
		}

		public override string PrintInfo() {
			return "There is no license";
		}

		public override License LoadUpdated() {
			return Load();
		}
	}
}
