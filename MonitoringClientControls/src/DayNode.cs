/*
 * Wraps one dictionary from integer keys to TimeNode values, which is null by default.
 */
using System.Collections.Generic;

namespace Normeno.PriroNia.MonitoringClientControls
{
    internal struct DayNode
    {
        public Dictionary<int, TimeNode> timeMap;
    }
}
