/*
 * A named aspect value of a model object, with a loaded flag, an optional image and an event for
 * validation failures. It subscribes dependent aspects along a description path starting at
 * pathStart, and it can raise ValueChanged on demand.
 */
using System;
using System.Drawing;
using NMagritte.Descriptions;
using NMagritte.Validation;

namespace NMagritte.Observables
{
	public interface IModelAspect : IModel {
		event Action<ValidationFailure> BadValueExists;
		
		string Name { get; }
		
		object Model { get; set; }
		
		bool IsLoaded { get; set; }
		
		Image Image { get; }
		
		bool HasImage();
		
		void SubscribeDependentForEvents(IModelAspect dependentAspect, IModelManager manager, IDescription[] path, int pathStart);
		
		void TriggerValueChanged();
		
		void SubscribeForDependenciesEvents(object model, IModelManager manager, IDescription[] path, int pathStart);
	}
}
