/*
 * Two transaction kinds, getting report data and getting the report.
 */
namespace Normeno.PriroNia.MonitoringClientControls
{
    enum TransactionType
    {
        GettingReportData,
        GettingReport
    }
}
