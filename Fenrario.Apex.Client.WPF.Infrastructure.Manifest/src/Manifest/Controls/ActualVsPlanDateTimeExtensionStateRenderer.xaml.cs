/*
 * Code-behind for a WPF user control that fills the IActualVsPlanDateTimeExtensionStateRenderer
 * contract; its constructor does nothing except load the control's XAML-defined content through
 * InitializeComponent.
 */
#region imports
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using System.Windows.Controls;
#endregion imports

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// Interaction logic for ActualVsPlanDateTimeExtensionStateRenderer.xaml
    /// </summary>
    public partial class ActualVsPlanDateTimeExtensionStateRenderer : UserControl, IActualVsPlanDateTimeExtensionStateRenderer
    {
        public ActualVsPlanDateTimeExtensionStateRenderer()
        {
            InitializeComponent();
        }
    }
}
