/*
 * Builds a described aspect's view into a container; IsFor tells which descriptions a strategy
 * serves.
 */
using NMagritte.Descriptions;
using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.BuildStrategies
{
	public interface IBuildStrategy
	{
		bool IsFor(IDescription aDescription);
		void BuildViewBy(IViewBuilder builder, IViewContainer container);
	}
}
