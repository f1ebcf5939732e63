using NMagritte.Descriptions;
using NMagritte.Helpers;

namespace BusinessLogic.Descriptions
{
    /// <summary>
    /// Field descriptions for BusinessModel: the user data that the tabs start their paths from.
    /// </summary>
    public static class BusinessModelAspects
    {
        /// <summary>
        /// Empty; a call only runs the static initializers below.
        /// </summary>
        public static void Initialize()
        {
        }

        static BusinessModelAspects()
        {
        }

        public static SingleOptionDescription<BusinessModel, UserData> UserData = Aspect.Of<SingleOptionDescription<BusinessModel, UserData>>("UserData", d =>
        {
            d.DisplayName = "Данные пользователя";
            d.IsReadOnly = true;
            d.Getter = o => o.UserData;
            d.Setter = (o, v) => o.UserData = v;
        });
    }
}
