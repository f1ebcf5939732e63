/*
 * Builds a metadata description for each DeviceEvent property, one static field per property, each
 * made by Aspect.Of from a key string and a lambda that sets its display name, flags and
 * accessors. The fields are assigned in declaration order on first use of the class. Initialize is
 * empty: calling it only forces that setup, because the explicit static constructor makes field
 * initializers run on first access to any member. DeviceName is the one computed entry.
 */
using System;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using Domain;

namespace BusinessLogic.Descriptions.Points
{
    public static class DeviceEventAspects
    {
        public static void Initialize() { }
        static DeviceEventAspects() { }

        public static IntDescription<DeviceEvent> Id = Aspect.Of<IntDescription<DeviceEvent>>("Id", d =>
        {
            d.DisplayName = "Код";
            d.IsRequired = true;
            d.IsIdentity = true;
            d.IsReadOnly = true;

            d.Getter = o => o.Id;
            d.Setter = (o, v) => o.Id = v;
        });

        public static SingleOptionDescription<DeviceEvent, DeviceState> State = Aspect.Of<SingleOptionDescription<DeviceEvent, DeviceState>>("State", d =>
        {
            d.DisplayName = "Состояние";
            d.IsRequired = true;
            d.IsReadOnly = true;

            d.Getter = o => o.State;
            d.Setter = (o, v) => o.State = v;
        });

        public static TextDescription<DeviceEvent> DeviceName = Aspect.Of<TextDescription<DeviceEvent>>("DeviceName", d =>
        {
            d.DisplayName = "Описание";
            d.IsRequired = true;
            d.IsReadOnly = true;
            // Virtual and given no setter, so its value comes only from PrintDescription and is
            // never written back to the event.
            d.IsVirtual = true;
            d.BeName();
            d.Getter = o => o.PrintDescription();
            // Looks the image up in the devices set by the event's device Id, e.g. Id 7 gives
            // 7.png, so Device must be set before this is read.
            d.ImageGetter = o => NMagritte.Images.Get("devices", o.Device.Id + ".png");

            // State is declared above this field, so it is already assigned when this initializer
            // runs; moved below, it would still be null here.
            d.Dependencies = new [] {new[] {State}};
        });

        public static TextDescription<DeviceEvent> Message = Aspect.Of<TextDescription<DeviceEvent>>("Message", d =>
        {
            d.DisplayName = "Имя";
            d.IsRequired = false;
            d.IsReadOnly = true;
            d.BeName();

            d.Getter = o => o.Message;
            d.Setter = (o, v) => o.Message = v;
        });

        public static DateDescription<DeviceEvent> DateTime = Aspect.Of<DateDescription<DeviceEvent>>("DateTime", d =>
        {
            d.DisplayName = "Время события";
            d.IsRequired = true;

            d.PrintFormat = "RRR HH:mm";

            d.Getter = o => o.DateTime;
            d.Setter = (o, v) => o.DateTime = v;
        });

        public static IntDescription<DeviceEvent> DeviceNumber = Aspect.Of<IntDescription<DeviceEvent>>("DeviceNumber", d =>
        {
            d.DisplayName = "Номер устройства";
            d.IsRequired = true;
                        d.IsReadOnly = true;


            d.Getter = o => o.DeviceNumber;
            d.Setter = (o, v) => o.DeviceNumber = v;
        });

        public static SingleOptionDescription<DeviceEvent, Device> Device = Aspect.Of<SingleOptionDescription<DeviceEvent, Device>>("Device", d =>
        {
            d.DisplayName = "Устройство";
            d.IsRequired = true;
            d.IsReadOnly = true;

            d.Getter = o => o.Device;
            d.Setter = (o, v) => o.Device = v;
        });
    }
}
