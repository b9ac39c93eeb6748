/*
 * Defines a UserControl, built from its companion XAML, that can be supplied wherever an
 * IImageIconRenderer is expected.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    /// <summary>
    /// Interaction logic for ImageIconRenderer.xaml
    /// </summary>
    public partial class ImageIconRenderer : UserControl, IImageIconRenderer
    {
        public ImageIconRenderer()
        {
            InitializeComponent();
        }
    }
}
