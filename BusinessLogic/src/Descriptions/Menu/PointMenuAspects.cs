/*
 * Exposes PointMenu's Id, Name and Body as NMagritte descriptions. Each one is built by Aspect.Of
 * from a key and a lambda that sets its display name, its flags, and a getter and setter bound to
 * the property.
 */
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain.Menus;

namespace BusinessLogic.Descriptions.Menu
{
    public static class PointMenuAspects
    {
        /// <summary>
        /// Calling this runs the static field initializers, because the explicit static constructor
        /// defers them until the type is first used.
        /// </summary>
        public static void Initialize()
        {
        }

        static PointMenuAspects()
        {
        }

        public static IntDescription<PointMenu> Id = Aspect.Of<IntDescription<PointMenu>>("Id", d =>
        {
            d.DisplayName = "Код";
            d.IsIdentity = true;
            d.Getter = o => o.Id;
            d.Setter = (o, v) => o.Id = v;
        });

        public static TextDescription<PointMenu> Name = Aspect.Of<TextDescription<PointMenu>>("Name", d =>
        {
            d.DisplayName = "Имя";
            d.BeName();
            d.Getter = o => o.Name;
            d.Setter = (o, v) => o.Name = v;
        });

        public static TextDescription<PointMenu> Body = Aspect.Of<TextDescription<PointMenu>>("Body", d =>
        {
            d.DisplayName = "Xml";
            d.Getter = o => o.Body;
            d.Setter = (o, v) => o.Body = v;
        });
    }
}
