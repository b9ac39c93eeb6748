/*
 * Defines a UserControl whose content comes from its companion XAML and that can stand in wherever
 * an IMissedTimeWindowRenderer is expected.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls {

    /// <summary>
    ///     Interaction logic for MissedTimeWindowRenderer.xaml.
    /// </summary>
    public partial class MissedTimeWindowRenderer : UserControl, IMissedTimeWindowRenderer {
        /// <summary>
        ///     Initialize the MissedTimeWindowRenderer.
        /// </summary>
        public MissedTimeWindowRenderer() {
            // Builds the visual tree declared in the XAML and connects its named elements and
            // handlers.
            InitializeComponent();
        }
    }
}
