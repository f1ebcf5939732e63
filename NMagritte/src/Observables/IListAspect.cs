/*
 * An observable collection aspect, such as the ListAspect a to-many relation creates: items are
 * added, removed, set as a whole or cleared, and the ItemAdded and ItemRemoved events report
 * single items.
 */
using System;
using System.Collections;
using NMagritte.Descriptions;
using NMagritte.Validation;

namespace NMagritte.Observables
{
	public interface IListAspect : IModelAspect {
	  event Action<object> ItemAdded;
	  event Action<object> ItemRemoved;
	
	    void AddItem (object item);
	    void RemoveItem (object item);
	    void SetItems (IEnumerable items);
	
	    void Clear ();
	}
}
