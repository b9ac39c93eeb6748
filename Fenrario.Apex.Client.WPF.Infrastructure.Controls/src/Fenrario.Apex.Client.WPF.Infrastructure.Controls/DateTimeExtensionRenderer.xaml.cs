/*
 * Renderer control that satisfies IDateTimeExtensionRenderer; its constructor only loads the
 * XAML-defined layout and adds no code-behind logic or members.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Interaction logic for DateTimeExtensionRenderer.xaml
    /// </summary>
    public partial class DateTimeExtensionRenderer : System.Windows.Controls.UserControl, Core.Interfaces.IDateTimeExtensionRenderer
    {
        public DateTimeExtensionRenderer()
        {
            InitializeComponent();
        }
    }
}
