/*
 * A dialog whose only logic is to take a ResetRouteViewModel as its DataContext.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for ResetRouteView.xaml
    /// </summary>
    public partial class ResetRouteView : BaseDialogView
    {
        public ResetRouteView(ResetRouteViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }

        public ResetRouteViewModel ViewModel
        {
            get { return DataContext as ResetRouteViewModel; }
            // The getter returns null if DataContext holds another type.
            set { DataContext = value; }
        }
    }
}
