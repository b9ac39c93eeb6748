/*
 * Gives depots a fixed map marker by converting the bundled depot bitmap into a WPF BitmapSource
 * once, when the style is constructed.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class DepotStyle : StaticImageStyle
    {
        public DepotStyle()
        {
            BitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.DepotImage);
        }
    }
}
