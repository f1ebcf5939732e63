/*
 * Keeps an untyped, serializable list of objects filled by Add or AddAll, and reads them back by
 * type: either every item assignable to T in insertion order, or only the first one.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Storages.Base {
	[Serializable()]
	public class Container {
		private ArrayList items;

		public Container() {
			items = new ArrayList();
		}

		public Container(ICollection aCollection) {
			items = new ArrayList(aCollection);
		}

		public void Add(Object anObject) {
			items.Add(anObject);
		}

		public void AddAll(ICollection aCollection) {
			items.AddRange(aCollection);
		}

		public List<T> GetAll<T>() {
			List<T> anArrayList = new List<T>();

			foreach (Object anObject in items) {
				// The "is" test never matches a null entry, so stored nulls are skipped, while
				// subtypes of T do match.
				if (anObject is T) {
					anArrayList.Add((T) anObject);
				}
			}

			return anArrayList;
		}

		public T GetOne<T>() {
			foreach (Object anObject in items) {
				if (anObject is T) {
					return (T)anObject;
				}
			}

			// No match yields null or zero, so a stored zero value and no match look the same.
			return default(T);
		}
	}
}
