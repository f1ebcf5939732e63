/*
 * Device state with a name and a weight; DeviceEvent treats a positive weight as critical.
 */
using System;

using Domain.Core;

namespace Domain
{
    [Serializable]
    public class DeviceState:PersistableEntity
    {
        public static int TerminalBlockedId = 15;
        public static int TerminalShutDownId = 13;

        public virtual string Name { get; set; }
        public virtual  int Weight { get; set; }
    }
}
