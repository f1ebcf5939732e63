/*
 * Describes DeviceState's Id, Name and Weight properties in the same pattern. Each static field is
 * an Aspect.Of result whose configuration lambda supplies a label, required and read-only flags,
 * and delegates that read and write the matching property. Id is the identity, and Name is
 * additionally passed through BeName.
 */
using System.Linq.Expressions;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;
using NMagritte;
using Domain;

namespace BusinessLogic.Descriptions.Points
{
    public static class DeviceStateAspects
    {
        public static void Initialize()
        {
        }

        /// <summary>
        /// Although empty, this constructor stops the runtime from initializing the fields early.
        /// They are built when a member of the class is first touched, for example through
        /// Initialize.
        /// </summary>
        static DeviceStateAspects()
        {
        }

        public static IntDescription<DeviceState>
            Id =
                Aspect.Of<IntDescription<DeviceState>>(
                    "Id", d =>
                    {
                        d.DisplayName = "Код";
                        d.IsRequired = true;
                        d.IsIdentity = true;
                        d.IsReadOnly = true;
                        d.Getter = o => o.Id;
                        d.Setter = (o, v) => o.Id = v;
                    });

        public static TextDescription<DeviceState>
            Name =
                Aspect.Of<TextDescription<DeviceState>>(
                    "Name", d =>
                    {
                        d.DisplayName = "Имя";
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        d.BeName();
                        d.Getter = o => o.Name;
                        d.Setter = (o, v) => o.Name = v;
                    });

        /// <summary>
        /// Like Id and Name, Weight is required and read-only. Its integer is only read and written
        /// through these delegates.
        /// </summary>
        public static IntDescription<DeviceState>
            Weight =
                Aspect.Of<IntDescription<DeviceState>>(
                    "Weight", d =>
                    {
                        d.DisplayName = "Вес";
                        d.IsRequired = true;
                        d.IsReadOnly = true;
                        d.Getter = o => o.Weight;
                        d.Setter = (o, v) => o.Weight = v;
                    });
    }
}
