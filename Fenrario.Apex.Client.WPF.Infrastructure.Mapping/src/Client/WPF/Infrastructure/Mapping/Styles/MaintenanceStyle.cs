using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    /// <summary>
    /// Shows the maintenance stop icon, converted once when the style is constructed.
    /// </summary>
    public class MaintenanceStyle : StaticImageStyle
    {
        public MaintenanceStyle()
        {
            BitmapSource = ImageTool.BitmapToBitmapSource(ProjectResources.MaintenanceStopIconImage);
        }
    }
}
