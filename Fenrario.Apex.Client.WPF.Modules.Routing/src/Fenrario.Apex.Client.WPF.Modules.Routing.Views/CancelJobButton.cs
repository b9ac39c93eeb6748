/*
 * CancelJobButton is an ImageButton whose constructor fills in its image, caption and tooltip from
 * the SaveSessionAsView resource set. It adds no behaviour of its own.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public class CancelJobButton: ImageButton
    {
        public CancelJobButton()
        {
            // The Views.Resources prefix is required because, inside this namespace, a bare
            // SaveSessionAsView resolves to the dialog view class rather than the resource class.
            ImageSource = ImageTool.BitmapToBitmapSource(Views.Resources.SaveSessionAsView.CancelButtonImage);
            Caption = Views.Resources.SaveSessionAsView.CancelJobCaption;
            ToolTip = Views.Resources.SaveSessionAsView.CancelJobTooltip;
        }
    }
}
