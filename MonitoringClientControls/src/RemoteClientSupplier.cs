/*
 * Each GetClient call returns a newly generated sign from RemoteServiceProvider.ClientId,
 * incrementing its counter.
 */
using Normeno.PriroNia.MonitoringClientRemoting;

namespace Normeno.PriroNia.MonitoringClientControls
{
	class RemoteClientSupplier : IRemoteClientSupplier
	{
		public object GetClient() {
			return RemoteServiceProvider.ClientId;
		}
	}
}
