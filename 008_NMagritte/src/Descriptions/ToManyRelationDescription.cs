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
}
