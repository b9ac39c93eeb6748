/*
 * Supplies a ready-made cancel button whose image, caption and tooltip all come from the
 * delete-routes view's resources, so no setup is needed in markup.
 */
using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class CancelJobButton : ImageButton
    {
        public CancelJobButton()
        {
            // The resource image is converted to a WPF image source because the ImageSource
            // property needs one.
            ImageSource = ImageTool.BitmapToBitmapSource(Views.Resources.DeleteRoutesView.CancelImage);
            Caption = Views.Resources.DeleteRoutesView.CancelJobCaption;
            ToolTip = Views.Resources.DeleteRoutesView.CancelJobTooltip;
        }
    }
}
