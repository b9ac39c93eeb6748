/*
 * PrepareForNextDayButton is an ImageButton whose constructor sets its content. It takes its
 * picture from the shared ProjectResources and its caption and tooltip from the
 * PrepareForNextDayView resource set.
 */
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Modules.Routing.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    public class PrepareForNextDayButton: ImageButton
    {
        public PrepareForNextDayButton()
        {
            ImageSource = ImageTool.BitmapToBitmapSource(ProjectResources.PrepareForNextDay);
            // The caption and tooltip names are fully qualified so that they bind to the resource
            // class and not to the PrepareForNextDayView dialog class in this namespace.
            Caption = Views.Resources.PrepareForNextDayView.PrepareForNextDayCaption;
            ToolTip = Views.Resources.PrepareForNextDayView.PrepareForNextDayTooltip;
        }
    }
}
