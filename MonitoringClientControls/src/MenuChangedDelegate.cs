/*
 * Parameterless callback signature with no return value, used for menu change notifications.
 */
namespace Normeno.PriroNia.MonitoringClientControls
{
    public delegate void MenuChangedDelegate();
}
