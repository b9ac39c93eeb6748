/*
 * Image point style that shows the project's marker bitmap, converted to a WPF bitmap source, with
 * a vertical offset of -16 pixels.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Mapping.Styles;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class MarkerStyle : StaticImageStyle
    {
        public MarkerStyle()
        {
            BitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.MarkerImage);
            YOffsetInPixels = -16;
        }
    }
}
