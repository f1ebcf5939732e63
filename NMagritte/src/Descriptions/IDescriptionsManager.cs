/*
 * Holds the registered descriptions and mutators and answers lookups by entity type: an entity's
 * descriptions, its identity and name descriptions, and whether it has any at all.
 * ForEachDescriptionOf runs an action on the descriptions of a type that a filter accepts. The
 * Mutate overloads run an action on one description, or on an entity type's descriptions given
 * generically or as a Type.
 */
using System;
using System.Collections.Generic;

using NMagritte.Visitors;

namespace NMagritte.Descriptions
{
	public interface IDescriptionsManager
	{
		#region Accessing
		
		List<IDescription> Descriptions { get; set; }
		
		List<IDescriptionMutator> Mutators { get; set; }
		
		IDescription GetNameDescriptionOf(System.Type entityClass);
		
		void FilterDescriptionsBy(List<IDescription> descriptionsList);
		
		// Mutator
		void Mutate(IDescription aDescription, Action<IDescription> aMutatorAction);
		
		void Mutate<TEntity>(Action<IDescription> aMutatorAction);
		
		IDescription GetIdentityOf(System.Type entityClass);
		
		bool IsEntityHasAspects(System.Type entityClass);
		
		void ForEachDescriptionOf(System.Type entityClass, IDescriptionsFilter filter, Action<IDescription> action);
		
		List<IDescription> GetDescriptionsOf(System.Type entityClass);
		
		#endregion

	    void Mutate(Type entityClass, Action<IDescription> aMutatorAction);
	}
}
