/*
 * Nine commission columns, numbered implicitly from zero through eight in declaration order.
 */
namespace Normeno.PriroNia.MonitoringClientControls
{
    enum ComissionsColumnType
    {
        Number,
        StartDay,
        EndDay,
        StartTime,
        EndTime,
        MinAmount,
        MaxAmount,
        Comission,
        ComissionType
    }
}
