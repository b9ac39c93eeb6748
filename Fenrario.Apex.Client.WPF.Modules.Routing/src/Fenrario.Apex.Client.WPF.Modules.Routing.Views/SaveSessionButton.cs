/*
 * SessionButton is an ImageButton whose constructor takes its icon, caption and tooltip from the
 * SaveSessionAsView resource set. It adds no behaviour beyond those defaults.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public class SessionButton: ImageButton
    {
        public SessionButton()
        {
            // The qualified name picks the resource class rather than the SaveSessionAsView dialog
            // class in this namespace.
            ImageSource = ImageTool.BitmapToBitmapSource(Views.Resources.SaveSessionAsView.SessionsIconImage);
            Caption = Views.Resources.SaveSessionAsView.SaveSessionCaption;
            ToolTip = Views.Resources.SaveSessionAsView.SaveSessionTooltip;
        }
    }
}
