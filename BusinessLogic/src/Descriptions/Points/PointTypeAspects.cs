/*
 * Describes PointType's Id and Name through Aspect.Of, each configured with a label, flags, and
 * delegates that read and write the property. Id is required, identity and read-only.
 */
using System.Linq.Expressions;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;
using NMagritte;
using Domain;

namespace BusinessLogic.Descriptions.Points
{
    public static class PointTypeAspects
    {
        public static void Initialize()
        {
        }

        static PointTypeAspects()
        {
        }

        public static IntDescription<PointType>
            Id =
                Aspect.Of<IntDescription<PointType>>(
                    "Id", d =>
                    {
                        d.DisplayName = "Код";
                        d.IsRequired = true;
                        d.IsIdentity = true;
                        d.IsReadOnly = true;
                        d.Getter = o => o.Id;
                        d.Setter = (o, v) => o.Id = v;
                    });

        public static TextDescription<PointType>
            Name =
                Aspect.Of<TextDescription<PointType>>(
                    "Name", d =>
                    {
                        // Unlike the Name descriptions of Device and DeviceState, this one is not
                        // marked read-only. The setter delegate is therefore the path by which a
                        // point type's name can be changed.
                        d.DisplayName = "Имя";
                        d.IsRequired = true;
                        d.BeName();
                        d.Getter = o => o.Name;
                        d.Setter = (o, v) => o.Name = v;
                    });
    }
}
