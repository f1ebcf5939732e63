/*
 * Resolves entities against those the model manager already holds, matching them by the identity
 * value that the descriptions manager gives for their class. It also tracks placeholder instances
 * that are not yet loaded. CreateSameEntity builds such a placeholder, copies the identity onto it
 * and adds it to UnloadEntities; IsLoaded then reports false for it until Loaded removes it.
 * Loading of reference and list aspects goes to the commands manager, which builds a command and
 * runs it at once. DescriptionsManager, ModelManager and CommandsManager must be set before any
 * method that uses them is called.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NMagritte.Descriptions;
using NMagritte.Observables;
using Domain.Core;

namespace BusinessLogic 
{
	/// <summary>
	/// Summary description for EntityLoader.
	/// </summary>
	public class EntityLoader : IModelLoader
	{
		private IEntityManager entityManager;

		public EntityLoader() {
			UnloadEntities = new List<object>();
		}
		
		public IEntityManager EntityManager {
			get {
				return entityManager;
			}
			set {
				entityManager = value;
			}
		}
		
		public BusinessLogic.Commands.ICommandsManager CommandsManager { get; set; }
		public IDescriptionsManager DescriptionsManager { get; set; }
		public IModelManager ModelManager { get; set; }

		#region IModelLoader Members

		/// <summary>
		/// A load command for the aspect's value is built and run at once.
		/// </summary>
		public void LoadReferenceAspect(IModelAspect aspect, IReferenceDescription description) {
			ICommand command = CommandsManager.CreateLoadCommandFor(aspect.Value); 
			CommandsManager.ExecuteCommand(command);
		}

		public void LoadListAspect(IModelAspect aspect, IToManyRelationDescription description) {
			ICommand command = CommandsManager.ListLoadCommandFor(aspect, description);
			CommandsManager.ExecuteCommand(command);
		}

		#endregion
		
		public List<object> UnloadEntities { get; set; }

		public bool IsLoaded(object entity)
		{
			// Membership uses the entity's Equals, so any object never added here counts as
			// loaded.
			return !(UnloadEntities.Contains(entity));
		}

		public void Loaded(object entity)
		{
			UnloadEntities.Remove(entity);
		}

		public virtual object GetEntity(Type entityClass, object identity)
		{
			IDescription idDescription = DescriptionsManager.GetIdentityOf(entityClass); 
			
			System.Collections.ICollection entities = ModelManager.GetEntitiesOf(entityClass);
			foreach (object entity in entities)
			{ 
				// Linear scan over every entity of the class; the first whose identity value
				// equals the requested one is returned, and null if none matches.
				if (idDescription.ValueOf(entity).Equals(identity))
					return entity;
			} 
			return null; 
		}

		public virtual object CreateNewEntity(Type entityClass)
		{
			// Requires a public parameterless constructor, because GetConstructor returns null
			// without one and the Invoke then fails.
			return entityClass.GetConstructor(new Type[0]).Invoke(new object[0]);
		}

		public bool IsEntitiesSame(object entity1, object entity2)
		{
			IDescription idDescription =
				DescriptionsManager.GetIdentityOf(entity1.GetType());
			// A class with no identity description treats any two entities as the same.
			if (idDescription == null) return true;
			
			object id1 = idDescription.ValueOf(entity1);
			object id2 = idDescription.ValueOf(entity2);
			
			return id1.Equals(id2);
		}

		public object GetSameEntity(object entity, Type[] guessTypes)
		{
			IDescription idDescription = DescriptionsManager.GetIdentityOf(entity.GetType());
			// An initialized entity is looked up under its real class, which
			// NHibernateUtil.GetClass resolves through a proxy. An uninitialized one is tried
			// against each guess type in order, and the first match wins.
			if (IsEntityHasValues(entity))
			{
				if (idDescription == null) return entity;
				
				object id = idDescription.ValueOf(entity);
				return GetEntity(GetTypeOf(entity), id);
			}
			else 
			{
				if (idDescription == null) return null;
				
				foreach (Type entType in guessTypes)
				{
					object id = idDescription.ValueOf(entity);
					object result = GetEntity(entType, id);
					if (result != null) return result;
				}

				return null;
			}
		}

		private Type GetTypeOf(object entity) {
			return NHibernateUtil.GetClass(entity);
		}

		public virtual bool IsEntityHasValues(object entity) {
			// A set is seen through NMagritte's view of it; whether it was loaded is the set's own.
			if (entity is NMagritte.Descriptions.IItemsView)
				entity = ((NMagritte.Descriptions.IItemsView)entity).Source;
			// NHibernate reports false for a proxy or collection that has not been fetched yet.
			return NHibernateUtil.IsInitialized(entity);
		}

		public object CreateSameEntity(object entity, Type type)
		{
			object result = CreateNewEntity(type);
			// Stays marked as not loaded until Loaded is called for it.
			UnloadEntities.Add(result);
			
			IDescription idDescription = DescriptionsManager.GetIdentityOf(entity.GetType());
			if (idDescription == null) return result;
			
			object id = idDescription.ValueOf(entity);
			idDescription.SetValueOf(result, id);
			
			return result;
		}
	}
}
