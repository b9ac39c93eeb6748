/*
 * Whether a timeline's date labels sit above or below its tick marks.
 */
namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
    public enum DateLabelPosition
    {
        AboveTickMarks,
        BelowTickMarks
    }
}
