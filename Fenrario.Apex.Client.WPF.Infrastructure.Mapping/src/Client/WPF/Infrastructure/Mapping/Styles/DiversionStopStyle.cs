/*
 * Shows diversion stops as a fixed image: the DiversionStopImage resource, converted to a WPF
 * BitmapSource once per style instance.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class DiversionStopStyle : StaticImageStyle
    {
        public DiversionStopStyle()
        {
            BitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.DiversionStopImage);
        }
    }
}
