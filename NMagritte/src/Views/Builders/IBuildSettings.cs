/*
 * Collects build strategies, both for views and for details, along with view setups for each
 * description. It answers which strategy or view settings apply to a description; AddSettingsFor
 * takes a setup delegate typed to the entity.
 */
using NMagritte.BuildStrategies;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace NMagritte.Views.Builders
{
	public interface IBuildSettings
	{
		void AddStrategy(IBuildStrategy aStrategy);
		
		IBuildStrategy StrategyFor(IDescription description, IViewContainer container);
		
		IBuildStrategy StrategyForDetailesOf(IDescription description);
		
			void Reset();
		 
		 IViewSettings ViewSettingsFor(IDescription description);
		 
		 void AddDetailStrategy(IBuildStrategy strategy);
		 
		 void AddSettingsFor<TEntity>(IDescription description, ViewSetUpDelegate<TEntity> setUp);
	}
}
