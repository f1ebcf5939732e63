/*
 * A read-only header for references, shown as an image view or a text view depending on the name
 * description of the referenced class.
 */
using NMagritte.Descriptions;
using NMagritte.Views;

namespace NMagritte.HeaderControllers
{
    public class SimplePreviewHeaderController : HeaderController<ITextView>
    {
        private IDescription modelName;

        public IDescriptionsManager DescriptionsManager
        {
            get
            {
                return Builder.DescriptionsManager;
            }
        }

        public IDescription ModelName
        {
            get
            {
                // Looked up once from the descriptions manager for Description.AspectClass and
                // then cached. A value assigned through the setter replaces the cached one.
                // Assigning null makes the next read look it up again.
                if (modelName == null)
                {
                    modelName = DescriptionsManager.GetNameDescriptionOf(Description.AspectClass);
                }
                return modelName;
            }
            set
            {
                modelName = value;
            }
        }

        public override ITextView CreateView()
        {
            if (ModelName.IsModelHasImage())
            {
                return ViewContainer.ImageView();
            }
            return ViewContainer.TextView();
        }

        public override void SetUpView(ITextView view)
        {
            base.SetUpView(view);
            // Forced read-only after the base setup, regardless of the description.
            view.IsReadOnly = true;
        }
    }
}
