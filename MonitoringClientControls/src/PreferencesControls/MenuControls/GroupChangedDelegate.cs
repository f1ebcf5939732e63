/*
 * Callback signature that passes a menu item together with a group menu item.
 */
using Domain.Menus;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls
{
    public delegate void GroupChangedDelegate(MenuItem item, MenuItem group);
}
