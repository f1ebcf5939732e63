/*
 * Callback signature that passes a menu item and an image file path string.
 */
using Domain.Menus;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls
{
    public delegate void MenuImageChangedDelegate(MenuItem menuItem, string imageFilepath);
}
