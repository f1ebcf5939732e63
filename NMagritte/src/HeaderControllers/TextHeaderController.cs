/*
 * A header for text aspects, shown as an image view when the description's model has an image.
 */
using NMagritte.Descriptions;
using NMagritte.Views;

namespace NMagritte.HeaderControllers
{
    public class TextHeaderController : HeaderController<ITextView>
    {
        public TextHeaderController()
        {
            HasText = true;
        }

        public override ITextView CreateView()
        {
            if (Description.IsModelHasImage())
            {
                return ViewContainer.ImageView();
            }
            return ViewContainer.TextView();
        }

        public override void SetUpView(ITextView view)
        {
            base.SetUpView(view);
            // Non-relation headers shrink only when HasText is cleared. HasText starts true, so by
            // default they keep full size.
            if (!(Description is IToManyRelationDescription) && !HasText)
            {
                view.BeSmall();
            }
        }

        public bool HasText { get; set; }
    }
}
