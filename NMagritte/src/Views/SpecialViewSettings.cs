/*
 * View settings that apply a typed set-up delegate to a controller for one target description.
 * IsFor compares through IsSameAs, and SetUp casts the model to TEntity, throwing if the model has
 * another type.
 */
using NMagritte.Descriptions;
using NMagritte.InputControllers;

namespace NMagritte.Views
{
    public class SpecialViewSettings<TEntity> : IViewSettings
    {
        public IDescription TargetAspect;

        #region IViewSetUp Members
        public ViewSetUpDelegate<TEntity> ViewSetUp { get; set; }

        public void SetUp(IViewController controller, object model)
        {
            ViewSetUp(controller, (TEntity)model);
        }

        public bool IsFor(IDescription description)
        {
            return TargetAspect.IsSameAs(description);
        }
        #endregion
    }
}
