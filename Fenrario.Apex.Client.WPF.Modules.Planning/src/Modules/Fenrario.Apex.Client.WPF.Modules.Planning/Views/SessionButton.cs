using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Session Button Class
    /// </summary>
    public class SessionButton : ImageButton
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SessionButton" /> class.
        /// </summary>
        public SessionButton()
        {
            // All three values come from the StrategicRoutingSaveSessionAsView resources, the same
            // set CancelJobButton uses; the bitmap resource is converted to a BitmapSource before
            // it is assigned.
            ImageSource = ImageTool.BitmapToBitmapSource(Views.Resources.StrategicRoutingSaveSessionAsView.SessionsIconImage);
            Caption = Views.Resources.StrategicRoutingSaveSessionAsView.SaveSessionCaption;
            ToolTip = Views.Resources.StrategicRoutingSaveSessionAsView.SaveSessionTooltip;
        }
    }
}
