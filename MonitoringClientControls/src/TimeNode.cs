/*
 * Wraps one dictionary from integer keys to double amounts, which is null by default.
 */
using System.Collections.Generic;

namespace Normeno.PriroNia.MonitoringClientControls
{
    internal struct TimeNode
    {
        public Dictionary<int, double> amountMap;
    }
}
