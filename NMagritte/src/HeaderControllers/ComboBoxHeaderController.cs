/*
 * A header controller whose view is the container's combo box view.
 */
using NMagritte.Views;

namespace NMagritte.HeaderControllers
{
    public class ComboBoxHeaderController : HeaderController<IComboBoxView>
    {
        public override IComboBoxView CreateView()
        {
            return ViewContainer.ComboBoxView();
        }
    }
}
