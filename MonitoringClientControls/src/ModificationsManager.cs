/*
 * Tracks a set of known objects plus pending creations, updates and removals, so a client can list
 * its current state and later commit or discard the edits. Created, Updated and Removed sort each
 * call by whether the object is already known. CheckChanges then raises ModificationHappen while
 * any pending set is non-empty, and ModificationsReset otherwise. Commit or CommitWith folds the
 * pending sets into the known set and clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Storages.Base;
using System.Collections;
using Normeno.PriroNia.MonitoringClientRemoting;

namespace Normeno.PriroNia.MonitoringClientControls
{
	public class ModificationsManager
	{
		#region Events

		public event MonitoringClientRemoting.Action ModificationHappen;
		private void InvokeModificationHappen()
		{
			// The delegate is copied to a local first, so a handler unsubscribing between the null
			// check and the call cannot turn the call into a null invocation.
			var modificationHappenActionAggregate = this.ModificationHappen;
			if (modificationHappenActionAggregate != null)
			{
				modificationHappenActionAggregate();
			}
		}

		public event MonitoringClientRemoting.Action ModificationsReset;
		private void InvokeModificationsReset()
		{
			MonitoringClientRemoting.Action modificationsResetAggregate = this.ModificationsReset;
			if (modificationsResetAggregate != null)
			{
				modificationsResetAggregate();
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// Exist objects within storage
		/// </summary>
		private readonly ISet<object> items;

		/// <summary>
		/// Added objects pending inclusion into storage
		/// </summary>
		private readonly ISet<object> createdItems;

		/// <summary>
		/// Updated objects pending updation in storage
		/// </summary>
		private readonly ISet<object> updatedItems;

		/// <summary>
		/// Removed objects pending removal from storage
		/// </summary>
		private readonly ISet<object> removedItems;

		#endregion

		#region ModificationsManager Members

		public ModificationsManager()
		{
			this.items = new HashSet<object>();
			this.createdItems = new HashSet<object>();
			this.updatedItems = new HashSet<object>();
			this.removedItems = new HashSet<object>();
		}

		public void Add(object anObject) { this.items.Add(anObject); }
		/// <summary>
		/// Registers known objects without marking them as changed and without raising any event.
		/// </summary>
		public void AddAll(ICollection aCollection) { this.items.UnionWith(aCollection.Cast<object>()); }

		/// <summary>
		/// For a known object, creating it again only cancels a pending removal, so Removed(x) then
		/// Created(x) leaves removedItems empty; an unknown object is queued as new.
		/// </summary>
		public void Created(object anObject)
		{
			if (this.items.Contains(anObject))
			{
				this.removedItems.Remove(anObject);
				this.CheckChanges();				
			}
			else
			{
				this.createdItems.Add(anObject);
				this.CheckChanges();
			}
		}

		/// <summary>
		/// Updates are tracked only for known objects, so an update to an object that is only
		/// pending creation adds nothing; CheckChanges still runs either way.
		/// </summary>
		public void Updated(object anObject)
		{
			if (this.items.Contains(anObject))
			{
				this.updatedItems.Add(anObject);
			}
			this.CheckChanges();
		}

		/// <summary>
		/// Removing a known object queues it for removal, while removing an unknown one only
		/// cancels its pending creation, so a create followed by a remove leaves no trace.
		/// </summary>
		public void Removed(object anObject)
		{
			if (this.items.Contains(anObject))
			{
				this.removedItems.Add(anObject);
				this.CheckChanges();
			}
			else
			{
				this.createdItems.Remove(anObject);
				this.CheckChanges();
			}
		}

		/// <summary>
		/// Return container holding all modifications on manager
		/// </summary>
		public ModificationContainer Container
		{
			get
			{
				// Objects updated and later removed are left out of UpdatedItems, although
				// updatedItems itself still holds them until a commit.
				ISet<object> modifiedItems = new HashSet<object>(this.updatedItems);
				modifiedItems.ExceptWith(this.removedItems);

				ModificationContainer container = new ModificationContainer
				{
					CreatedItems = this.createdItems,
					UpdatedItems = modifiedItems,
					RemovedItems = this.removedItems,
				};
				return container;
			}
		}

		/// <summary>
		/// Returns known objects of type T minus pending removals, followed by pending creations of
		/// T; the capacity is only an upper bound.
		/// </summary>
		public List<T> CurrentStateOf<T>() 
		{
			List<T> state = new List<T>(this.items.Count + this.createdItems.Count);

			foreach (object itm in this.items)
				if (itm is T && !this.removedItems.Contains(itm))
					state.Add((T)itm);

			foreach (object itm in this.createdItems)
				if (itm is T)
					state.Add((T)itm);	

			return state;
		}

		/// <summary>
		/// Returns all items of given type which was added
		/// </summary>
		public List<T> GetCreated<T>()
		{
			List<T> created = new List<T>(this.createdItems.Count);

			foreach (object itm in this.createdItems)
				if (itm is T)
					created.Add((T)itm);

			return created;
		}

		public List<T> GetRemoved<T>()
		{
			List<T> removed = new List<T>(this.removedItems.Count);

			foreach (Object itm in this.removedItems)
				if (itm is T)
					removed.Add((T)itm);

			return removed;
		}

		/// <summary>
		/// Unlike Commit, the known set receives the passed collection instead of createdItems, and
		/// the local pending creations are dropped.
		/// </summary>
		public void CommitWith(ICollection commitedCreatedItems)
		{
			this.items.ExceptWith(this.removedItems);
			this.items.UnionWith(commitedCreatedItems.Cast<object>());

			this.createdItems.Clear();
			this.updatedItems.Clear();
			this.removedItems.Clear();

			// All pending sets are empty here, so CheckChanges always raises ModificationsReset.
			this.CheckChanges();
		}

		public void Commit()
		{
			this.items.ExceptWith(this.removedItems);
			this.items.UnionWith(this.createdItems);

			this.createdItems.Clear();
			this.updatedItems.Clear();
			this.removedItems.Clear();

			this.CheckChanges();
		}

		/// <summary>
		/// Also forgets the known objects, so Add or AddAll must be called again before Created,
		/// Updated and Removed can sort objects correctly.
		/// </summary>
		public void Reset()
		{
			this.items.Clear();

			this.createdItems.Clear();
			this.updatedItems.Clear();
			this.removedItems.Clear();

			this.CheckChanges();
		}

		public bool ExistsNewOrRemoved<T>()
		{
			return ExistsNew<T>() || ExistsRemoved<T>();
		}

		/// <summary>
		/// Uses an is check, so objects of subtypes of T also count.
		/// </summary>
		public bool ExistsNew<T>()
		{
			foreach (object item in this.createdItems)
			{
				if (item is T)
				{
					return true;
				}
			}
			return false;
		}

		public bool ExistsRemoved<T>()
		{
			foreach (object item in this.removedItems)
			{
				if (item is T)
				{
					return true;
				}
			}
			return false;
		}

		public bool ExistsChanges()
		{
			return this.createdItems.Count > 0 || this.updatedItems.Count > 0 || this.removedItems.Count > 0;
		}

		private void CheckChanges()
		{
			if (this.ExistsChanges())
				this.InvokeModificationHappen();
			else
				this.InvokeModificationsReset();
		}

		#endregion

		/// <summary>
		/// Reports only pending updates, not creations or removals.
		/// </summary>
		public bool IsChanged(object anObject)
		{
			return this.updatedItems.Contains(anObject);
		}
	}
}
