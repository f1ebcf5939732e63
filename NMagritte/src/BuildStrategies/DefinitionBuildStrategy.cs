/*
 * Builds an aspect's view into DefinitionContainer, a container set beforehand, rather than the
 * one the caller passes.
 */
using NMagritte.Descriptions;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.BuildStrategies;

namespace NMagritte.BuildStrategies
{
	public class DefinitionBuildStrategy : BuildStrategy
	{
		public override void BuildViewBy(IViewBuilder builder, IViewContainer container)
		{
			builder.CreateChildForAspect(Description).BuildViewOn(DefinitionContainer);
		}
		
		/// <summary>
		/// Must be set before BuildViewBy runs, since BuildViewBy passes it on as is.
		/// </summary>
		public IViewContainer DefinitionContainer
		{
			get;
			set;
		}
	}
}
