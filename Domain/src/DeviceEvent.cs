/*
 * Records one state reported by a numbered device, with time and message.
 */
using System;

using Domain.Core;

namespace Domain
{
    [Serializable]
    public class DeviceEvent : PersistableEntity
    {
        public virtual DeviceState State { get; set; }
        public virtual DateTime DateTime { get; set; }
        public virtual Device Device { get; set; }
        public virtual int DeviceNumber { get; set; }
        public virtual string Message { get; set; }

        /// <summary>
        /// Critical when the state's Weight is above zero; State must be set.
        /// </summary>
        public virtual bool IsCritical()
        {
            return State.Weight > 0;
        }

        /// <summary>
        /// Empty when there is no Device; otherwise, e.g., "printer №2: Error (jam)". State must
        /// then be set.
        /// </summary>
        public virtual string PrintDescription()
        {
            if (Device == null) return "";

            return Device.Name + " №" + DeviceNumber + ": " + State.Name + " (" + Message + ")";
        } 

    }
}
