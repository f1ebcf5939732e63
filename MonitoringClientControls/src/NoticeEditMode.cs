/*
 * Three modes, add, edit and notice, valued zero to two.
 */
namespace Normeno.PriroNia.MonitoringClientControls
{
    public enum NoticeEditMode
    {
        Add,
        Edit,
        Notice
    }
}
