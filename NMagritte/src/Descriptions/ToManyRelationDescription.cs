using System.Collections;
using System.Collections.Generic;
using NMagritte.Observables;
using NMagritte.BuildStrategies;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;
using NMagritte.Validation;

namespace NMagritte.Descriptions
{
	/// <summary>
	/// Action applied to an entity and one of its related items.
	/// </summary>
	public delegate void ItemsAction<TEntity,TAspect>(TEntity entity, TAspect aspect);
	
	/// <summary>
	/// Description of a collection relation; items are changed through these methods on the owning
	/// entity.
	/// </summary>
	public interface IToManyRelationDescription : IReferenceDescription {
		void AddItem(object entity, object item);
		
		void RemoveItem(object entity, object item);

		void ClearItems(object entity);
	}

	/// <summary>
	/// Describes a collection of TAspect items held by the entity; AspectClass is the item type.
	/// </summary>
	public class ToManyRelationDescription<TEntity,TAspect> : ReferenceDescription<TEntity,ICollection<TAspect>>, IToManyRelationDescription
	{
		public override System.Type AspectClass
		{
			get { return typeof(TAspect); }
		}

		public override AspectDescription<TEntity,ICollection<TAspect>> CreateNewInstance()
		{
			return new ToManyRelationDescription<TEntity,TAspect>();
		}

		public void AddItem(object entity, object item)
		{
			Getter((TEntity)entity).Add((TAspect)item);
		}

		public void RemoveItem(object entity, object item)
		{
			Getter((TEntity)entity).Remove((TAspect)item);
		}

		public void ClearItems(object entity)
		{
			Getter((TEntity)entity).Clear();
		}

		/// <summary>
		/// Sets are not non-generic ICollections, which list users cast the value to, so they are
		/// handed out through a view of the same items. The view reads the set only when it is used,
		/// so a set that came without its items (not loaded) is left for the loader to see.
		/// </summary>
		public override object ValueOf(object model)
		{
			var items = (ICollection<TAspect>)base.ValueOf(model);
			if (items == null || items is ICollection)
			{
				return items;
			}
			return new ItemsView<TAspect>(items);
		}

		public override IModelAspect CreateAspectOf(object model, IModelManager manager)
		{
			return WithDependencies(new ListAspect(model, this), model, manager);
		}

		public override void Accept(IAspectVisitor visitor)
		{
			visitor.Visit(this);
		}

		public override void Accept(IReferenceAspectVisitor visitor)
		{
			visitor.Visit(this);
		}

		/// <summary>
		/// A list is previewed in place, wherever it is shown; its table is kept for the details.
		/// </summary>
		public override IBuildStrategy PreferredBuildStrategyOn(IViewContainer container)
		{
			return DefaultBuildStrategy();
		}

		public override IBuildStrategy DefaultBuildStrategy()
		{
			return new ListPreviewBuildStrategy { Description = this };
		}

		public override IBuildStrategy PreferredDetailsBuildStrategy()
		{
			return new TableBuildStrategy { Description = this };
		}

		/// <summary>
		/// A list counts as loaded once it has been filled, either with its entity or by its own
		/// load.
		/// </summary>
		public override bool CheckAspectLoadedBy(IModelLoader loader, IModelAspect aspect)
		{
			return aspect.IsLoaded;
		}

		public override void LoadAspectBy(IModelLoader loader, IModelAspect aspect)
		{
			loader.LoadListAspect(aspect, this);
		}
	}

	/// <summary>
	/// A generic collection seen as a non-generic one; Source is the collection itself.
	/// </summary>
	public interface IItemsView
	{
		object Source { get; }
	}

	public class ItemsView<T> : IItemsView, ICollection
	{
		private readonly ICollection<T> items;

		public ItemsView(ICollection<T> items)
		{
			this.items = items;
		}

		public object Source { get { return items; } }

		public int Count { get { return items.Count; } }

		public object SyncRoot { get { return this; } }

		public bool IsSynchronized { get { return false; } }

		public void CopyTo(System.Array array, int index)
		{
			foreach (T each in items)
				array.SetValue(each, index++);
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
