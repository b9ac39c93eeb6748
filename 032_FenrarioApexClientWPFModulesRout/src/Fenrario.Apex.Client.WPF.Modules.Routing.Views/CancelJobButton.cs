using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public class CancelJobButton: ImageButton
    {
        public CancelJobButton()
        {
            ImageSource = ImageTool.BitmapToBitmapSource(SaveSessionAsView.CancelButtonImage);
            Caption = SaveSessionAsView.CancelJobCaption;
            ToolTip = SaveSessionAsView.CancelJobTooltip;
        }
    }
}
