/*
 * Numbers the columns, from checkbox at zero to duration at four.
 */
using System;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public enum AdColumnType
    {
        Checkbox = 0,
        Id = 1,
        Name = 2,
        Type = 3,
        Duration = 4
    }
}
