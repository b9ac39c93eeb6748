/*
 * Horizontal alignment of an image in a timeline style: left, center or right.
 */
namespace Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl
{
    public enum TimelineImageStyleAlignment
    {
        Left,
        Center,
        Right
    }
}
