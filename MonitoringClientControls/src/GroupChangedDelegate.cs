/*
 * Callback signature that takes a group identifier and returns nothing.
 */
namespace Normeno.PriroNia.MonitoringClientControls
{
    public delegate void GroupChangedDelegate(int groupId);
}
