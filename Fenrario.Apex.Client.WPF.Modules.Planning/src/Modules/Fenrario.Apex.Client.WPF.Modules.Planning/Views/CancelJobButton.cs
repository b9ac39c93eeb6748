using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Cancel Job Button
    /// </summary>
    public class CancelJobButton : ImageButton
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CancelJobButton" /> class.
        /// </summary>
        public CancelJobButton()
        {
            // All three values come from the StrategicRoutingSaveSessionAsView resources, the same
            // set SessionButton uses; the bitmap resource is converted to a BitmapSource before it
            // is assigned.
            ImageSource = ImageTool.BitmapToBitmapSource(Views.Resources.StrategicRoutingSaveSessionAsView.CancelButtonImage);
            Caption = Views.Resources.StrategicRoutingSaveSessionAsView.CancelJobCaption;
            ToolTip = Views.Resources.StrategicRoutingSaveSessionAsView.CancelJobTooltip;
        }
    }
}
