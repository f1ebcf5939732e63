/*
 * Numbers six columns, from operator id at zero to additional fee percent at five.
 */
namespace Normeno.PriroNia.MonitoringClientControls
{
    public enum ColumnType
    {
        OperatorId = 0,
        OperatorName = 1,
        GatewayName = 2,
        Percent = 3,
        AdditionalFeeAmount = 4,
        AdditionalFeePercent = 5
    }
}
