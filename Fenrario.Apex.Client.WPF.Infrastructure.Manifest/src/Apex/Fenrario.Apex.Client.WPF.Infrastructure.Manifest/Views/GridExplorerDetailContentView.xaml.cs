/*
 * Code-behind for a BaseView whose content is defined in its XAML; the constructor only loads that
 * markup through InitializeComponent.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for GridExplorerDetailContentView.xaml
    /// </summary>
    public partial class GridExplorerDetailContentView : BaseView
    {
        public GridExplorerDetailContentView()
        {
            InitializeComponent();
        }
    }
}
