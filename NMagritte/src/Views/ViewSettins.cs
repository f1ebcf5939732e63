/*
 * Settings that apply to some descriptions and set up a controller for a model; AddSettingsFor
 * receives a setup in the typed delegate form.
 */
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using NMagritte.Observables;

namespace NMagritte.Views
{
    public interface IViewSettings
    {
        void SetUp(IViewController controller, object model);
        bool IsFor(IDescription description);
	}
	
	public delegate void ViewSetUpDelegate<TEntity>(IViewController view, TEntity model);
}
