/*
 * XAML-backed user control exposed as IPriorityOverrideRenderer; this code-behind only loads its
 * markup through InitializeComponent and adds no logic.
 */
using UserControl = System.Windows.Controls.UserControl;
using IPriorityOverrideRenderer = Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls.IPriorityOverrideRenderer;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Interaction logic for PriorityOverrideRenderer.xaml
    /// </summary>
    public partial class PriorityOverrideRenderer : UserControl, IPriorityOverrideRenderer
    {
        public PriorityOverrideRenderer()
        {
            InitializeComponent();
        }
    }
}
