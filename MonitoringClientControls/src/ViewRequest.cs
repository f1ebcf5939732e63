/*
 * Callback signature that carries terminal ids, a terminal name and a date range.
 */
using System;

namespace Normeno.PriroNia.MonitoringClientControls
{
    public delegate void ViewRequestDelegate(int[] terminals, string terminalName, DateTime dateFrom, DateTime dateTo);
}
