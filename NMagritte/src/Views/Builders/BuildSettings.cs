/*
 * Holds the lookup tables a view builder consults: build strategies for views, strategies for
 * detail forms, and view settings per description. Each lookup scans its list in insertion order,
 * and the first entry that claims the description wins. Strategy lookups fall back to what the
 * description itself prefers, while view settings have no fallback.
 */
using System.Collections.Generic;
using NMagritte.Descriptions;
using NMagritte.BuildStrategies;
using NMagritte.InputControllers;
using NMagritte.Views;

namespace NMagritte.Views.Builders
{
    public class BuildSettings : IBuildSettings
    {
        public BuildSettings()
        {
            Strategies = new List<IBuildStrategy>();
            DetailStrategies = new List<IBuildStrategy>();
            ViewSettings = new List<IViewSettings>();
        }

        public List<IBuildStrategy> Strategies { get; set; }
        public List<IBuildStrategy> DetailStrategies { get; set; }
        public List<IViewSettings> ViewSettings { get; set; }

        #region IBuildConfiguration Members
        public void AddStrategy(IBuildStrategy aStrategy)
        {
            Strategies.Add(aStrategy);
        }

        public void AddDetailStrategy(IBuildStrategy strategy)
        {
            DetailStrategies.Add(strategy);
        }
		
		public void AddSettingsFor<TEntity>(IDescription description, ViewSetUpDelegate<TEntity> setUp)
		{
			ViewSettings.Add(new SpecialViewSettings<TEntity> { TargetAspect = description, ViewSetUp = setUp });
		}

        public IBuildStrategy StrategyFor(IDescription description, IViewContainer container)
        {
            IBuildStrategy result = Strategies.Find((each) => each.IsFor(description));
            if (result != null)
            {
                return result;
            }
            // Reached only when no registered strategy claims the description, so registered
            // strategies override the description's own preference.
            return description.PreferredBuildStrategyOn(container);
        }

        public IBuildStrategy StrategyForDetailesOf(IDescription description)
        {
            IBuildStrategy result = DetailStrategies.Find((each) => each.IsFor(description));
            if (result != null)
            {
                return result;
            }
            return description.PreferredDetailsBuildStrategy();
        }

        public IViewSettings ViewSettingsFor(IDescription description)
        {
            // Returns null when nothing matches; callers pass that null on as the controller's
            // settings.
            return ViewSettings.Find((each) => each.IsFor(description));
        }

        /// <summary>
        /// Only the two strategy lists are emptied; view settings added through AddSettingsFor stay
        /// in place.
        /// </summary>
        public void Reset()
        {
            Strategies.Clear();
            DetailStrategies.Clear();
        }
		#endregion
    }
}
