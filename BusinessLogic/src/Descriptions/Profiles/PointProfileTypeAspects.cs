/*
 * Gives PointProfileType a single read-only text description, Name, marked with BeName.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain.Profiles;

namespace BusinessLogic.Descriptions.Profiles
{
    public static class PointProfileTypeAspects
    {
        public static void Initialize() 
        {
        }

        static PointProfileTypeAspects()
        {
        }

        public static TextDescription<PointProfileType> Name = Aspect.Of<TextDescription<PointProfileType>>(
           "Name",
            d =>
            {
                d.DisplayName = "Имя типа";
                d.BeName();
                d.IsReadOnly = true;
                // Name is called as a method here, not read as a property, and no setter is
                // supplied.
                d.Getter = o => o.Name();
            });
    }
}
