/*
 * Ways a timeline's visible time range can be chosen; None is the default value.
 */
namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
    public enum TimeRangeSelectionMode
    {
        None,
        CenteredOnCurrentTime,
        CenteredOnSpecifiedTime,
        FullRange,
        CustomRange,
        LastScrollRange,
    }
}
