/*
 * A header controller for numbers: identity columns get a small view, and a set PrintFormat
 * overrides the view's format after the base setup.
 */
using NMagritte.Views;

namespace NMagritte.HeaderControllers
{
    public class NumberHeaderController : HeaderController<ITextView>
    {
        public override ITextView CreateView()
        {
            return ViewContainer.NumberView();
        }

        public override void SetUpView(ITextView view)
        {
            base.SetUpView(view);
            if (Description.IsIdentity)
            {
                view.BeSmall();
            }
            if (Description.PrintFormat != null)
            {
                view.Format = Description.PrintFormat;
            }
        }
    }
}
