/*
 * A modal form with a title and a base panel, plus the builder, the build strategy and the
 * write-only build action it holds.
 */
using NMagritte.Views.Builders;
using NMagritte.Descriptions;
using NMagritte.BuildStrategies;
using System;

namespace NMagritte.Views
{
	public interface IForm
	{
		bool ShowModal();
		
		IViewContainer BasePanel { get; }
		
		string Title { get; set; }
		
		IViewBuilder Builder { get; set; }
		
		IBuildStrategy BuildStrategy { get; set; }

		Action<IViewContainer> BuildAction { set; }
	}
}
