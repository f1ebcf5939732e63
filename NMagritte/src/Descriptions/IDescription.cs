/*
 * Contract shared by every aspect description. Its properties carry metadata that shapes display
 * and loading, and its tests match a description to entities and entity types. Its execution
 * members read and write the described value on a model, create the observable aspect for a model
 * and accept visitors. The build-strategy members return the IBuildStrategy a view builder uses
 * for the aspect in a container or in its details, and the behavior members check and carry out an
 * aspect's loading through an IModelLoader.
 */
using System;
using System.Drawing;
using NMagritte.Observables;
using NMagritte.BuildStrategies;
using NMagritte.InputControllers;
using NMagritte.Validation;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;
using Description=NMagritte.Descriptions.IDescription;

namespace NMagritte.Descriptions
{
	public interface IDescription {
		#region Properties
		
		bool IsRequired { get; set; }
		
		string DisplayName { get; set; }
		
		bool IsSecret { get; set; }
		
		bool IsReadOnly { get; set; }
		
		string Name { get; set; }
		
		System.Type EntityClass { get; }
		
		bool IsLong { get; set; }
		
		string EmptyValueName { get; set; }
		
		bool IsVirtual { get; set; }
		
		string PrintFormat { get; set; }
		
		AspectsGroup Group { get; set; }
		
		/// <summary>
		/// For a to-many relation, AspectClass is the item type, not the collection type.
		/// </summary>
		System.Type AspectClass { get; }
		
		System.Type[] AspectGuessTypes { get; set; }
		
		bool IsIdentity { get; set; }
		
		bool SeparateLoading { get; set; }

		#endregion

		#region Testing

		bool IsAbout<TEntity>();
		
		bool IsAbout(object anEntity);
		
		bool IsAbout(System.Type someEntityType);
		
		bool IsSameAs(IDescription aDescription);
		
		bool IsIdentityOf(System.Type entityClass);
		
		bool IsNameOf(System.Type entityClass);
		
		bool IsModelHasImage();
		
		#endregion
		
		#region Execution

		/// <summary>
		/// For a to-many relation, a generic collection that is not also a non-generic ICollection
		/// comes back wrapped in an ItemsView.
		/// </summary>
		object ValueOf(object model);
		
		void SetValueOf(object model, object aValue);
		
		Image ImageFor(object model);
		
		IDescription Copy();
		
		IModelAspect CreateAspectOf(object model, IModelManager manager);
		
		void Accept(IAspectVisitor visitor);
		
		#endregion
		
		#region Build strategies
		
		IBuildStrategy PreferredBuildStrategyOn(IViewContainer container);
		
		IBuildStrategy PreferredDetailsBuildStrategy();
		
		IBuildStrategy ComplexBuildStrategy();
		
		IBuildStrategy ComplexBuildStrategyOn(IViewContainer container);
		
		IBuildStrategy DynamicViewBuildStrategy();

        IBuildStrategy DefinitionBuildStrategyOn(IViewContainer container);

		IBuildStrategy DefaultBuildStrategy();

		#endregion
		
		#region Behavior
		
		bool CheckAspectLoadedBy(IModelLoader loader, IModelAspect aspect);
		
		void LoadAspectBy(IModelLoader loader, IModelAspect aspect);
		
		#endregion
	}
}
