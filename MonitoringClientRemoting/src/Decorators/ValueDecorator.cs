/*
 * Declares a delegate type that maps one string to another.
 */
namespace Normeno.PriroNia.MonitoringClientRemoting.Reports.Decorators
{
    public delegate string ValueDelegate(string text);
}
