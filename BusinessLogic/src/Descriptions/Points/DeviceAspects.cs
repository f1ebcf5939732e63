/*
 * Describes the Id and Name properties of Device as static description objects. Each is built by
 * Aspect.Of from a property key and a lambda that sets a display label, flags, and getter and
 * setter delegates. Both are required and read-only, and only Id is marked as identity.
 */
using System.Linq.Expressions;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;
using NMagritte;
using Domain;

namespace BusinessLogic.Descriptions.Points
{
    public static class DeviceAspects
    {
        /// <summary>
        /// Empty. Calling it forces the static fields below to be built, because the explicit
        /// static constructor delays their initialization until the class is first used.
        /// </summary>
        public static void Initialize()
        {
        }

        static DeviceAspects()
        {
        }

        public static IntDescription<Device>
            Id =
                Aspect.Of<IntDescription<Device>>(
                    "Id", d =>
                    {
                        d.DisplayName = "Код";
                        d.IsRequired = true;
                        d.IsIdentity = true;
                        d.IsReadOnly = true;
                        d.Getter = o => o.Id;
                        d.Setter = (o, v) => o.Id = v;
                    });

        public static TextDescription<Device>
            Name =
                Aspect.Of<TextDescription<Device>>(
                    "Name", d =>
                    {
                        d.DisplayName = "Имя";
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        d.BeName();
                        d.Getter = o => o.Name;
                        d.Setter = (o, v) => o.Name = v;
                    });
    }
}
