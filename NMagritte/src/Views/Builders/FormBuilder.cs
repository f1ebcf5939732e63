/*
 * Class holding only a private model manager property and no other members.
 */
using NMagritte.Observables;
using NMagritte.InputControllers;
using NMagritte.Views;

namespace NMagritte.Views.Builders
{
    public class FormBuilder
    {
        private IModelManager ModelManager { get; set; }

    }
}
