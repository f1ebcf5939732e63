/*
 * A header controller showing a date view. It applies the description's PrintFormat when one is
 * set and otherwise keeps the view's own format.
 */
using NMagritte.Views;

namespace NMagritte.HeaderControllers
{
    public class DateHeaderController : HeaderController<IDateView>
    {
        public override IDateView CreateView()
        {
            return ViewContainer.DateView();
        }

        public override void SetUpView(IDateView view)
        {
            base.SetUpView(view);
            if (Description.PrintFormat != null)
            {
                view.Format = Description.PrintFormat;
            }
        }
    }
}
