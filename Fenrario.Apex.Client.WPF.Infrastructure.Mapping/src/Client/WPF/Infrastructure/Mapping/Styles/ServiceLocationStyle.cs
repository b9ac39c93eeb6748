/*
 * Gives service locations an image marker that switches to a separate selected image when picked.
 * Both bitmaps are converted to WPF BitmapSources once, when the style is constructed.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class ServiceLocationStyle : InteractiveItemStyle
    {
        public ServiceLocationStyle()
        {
            DefaultStyle = new StaticImageStyle
            {
                BitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.ServiceLocationImage)
            };

            SelectedStyle = new StaticImageStyle
            {
                BitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.ServiceLocationSelectedImage)
            };
        }
    }
}
