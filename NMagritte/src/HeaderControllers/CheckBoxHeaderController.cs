/*
 * A header controller whose view is the container's check box view.
 */
using NMagritte.Views;

namespace NMagritte.HeaderControllers
{
    public class CheckBoxHeaderController : HeaderController<ICheckBoxView>
    {
        public override ICheckBoxView CreateView()
        {
            return ViewContainer.CheckBoxView();
        }
    }
}
