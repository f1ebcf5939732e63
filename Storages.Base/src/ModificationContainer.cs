using System;
using System.Collections.Generic;

namespace Storages.Base {
	/// <summary>
	/// A change set sent to storage in one piece: objects to create, to update and to remove.
	/// </summary>
	[Serializable()]
	public class ModificationContainer {
		public ModificationContainer() {
			CreatedItems = new HashSet<object>();
			UpdatedItems = new HashSet<object>();
			RemovedItems = new HashSet<object>();
		}

		public ISet<object> CreatedItems { get; set; }
		public ISet<object> UpdatedItems { get; set; }
		public ISet<object> RemovedItems { get; set; }

		public List<T> GetCreated<T>() {
			return Of<T>(CreatedItems);
		}

		/// <summary>
		/// Objects already in storage that are to be updated.
		/// </summary>
		public List<T> GetExisted<T>() {
			return Of<T>(UpdatedItems);
		}

		public List<T> GetRemoved<T>() {
			return Of<T>(RemovedItems);
		}

		private static List<T> Of<T>(IEnumerable<object> items) {
			List<T> result = new List<T>();

			foreach (Object anObject in items) {
				if (anObject is T) {
					result.Add((T) anObject);
				}
			}

			return result;
		}
	}
}
