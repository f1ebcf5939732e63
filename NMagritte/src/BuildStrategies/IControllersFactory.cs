/*
 * Creates the view controllers for an aspect's header and for its input.
 */
using NMagritte.InputControllers;

namespace NMagritte.BuildStrategies
{
	public interface IControllersFactory
	{
		IViewController CreateHeaderController();
	    IViewController CreateInputController();
	}
}
