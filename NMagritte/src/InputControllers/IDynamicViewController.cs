/*
 * A view controller that also exposes a dynamic container for its view.
 */
using NMagritte.Views;

namespace NMagritte.InputControllers
{
	public interface IDynamicViewController : IViewController
	{
		IViewContainer DynamicContainer { get; }
	}
}
