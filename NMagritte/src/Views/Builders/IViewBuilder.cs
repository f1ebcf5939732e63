/*
 * Builds views for a model context. Child builders are made for an aspect or for an entity, and a
 * build strategy typically creates a child for its description and builds it onto a container. A
 * builder fills a container either at once or in the background, sets up forms, shows details, and
 * creates controllers through a controllers factory. It carries the model and descriptions
 * managers and can narrow the descriptions it uses.
 */
using System.Collections.Generic;
using NMagritte.BuildStrategies;
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using NMagritte.Observables;

namespace NMagritte.Views.Builders
{
	public interface IViewBuilder
	{
		void FilterDescriptionsBy(List<IDescription> descriptions);
		
		IModelContext Context { get; set; }
		
		IModelManager ModelManager { get; set; }
		
		IDescriptionsManager DescriptionsManager { get; set; }
		
		ICommandsContext CommandsContext { get; }
		
		IViewBuilder CreateChildForAspect(IDescription description);
		
		IViewBuilder CreateChildForEntity(object entity);
		
		bool IsFor(object entity);
		
		void BuildViewOn(IViewContainer container);
		
		void SetUpForm(IForm form, IDescription description);
		
		bool ShowDetailesFormOf(IDescription description, IViewContainer container);
		
		void BuildViewInBackgroundOn(IViewContainer container);
		
		IViewController CreateControllerOf(IDescription description, IControllersFactory factory);
		
		IViewBuilder CreateHeaderBuilderFor(IDescription description);
	}
}
