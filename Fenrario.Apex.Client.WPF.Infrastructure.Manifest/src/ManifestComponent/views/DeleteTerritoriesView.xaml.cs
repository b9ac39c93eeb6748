/*
 * Code-behind for a territory-deletion dialog. It stores the injected view model as its
 * DataContext and disposes it on Close. It never uses the application status service.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;





namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// DeleteTerritoriesView.xaml 的交互逻辑
    /// </summary>
    public partial class DeleteTerritoriesView : BaseDialogView
    {
        public DeleteTerritoriesView(DeleteTerritoriesViewModel viewModel)
        {
            InitializeComponent();
            // Setting the DataContext after InitializeComponent lets the markup bindings resolve
            // against this view model.
            ViewModel = viewModel;
        }

        public override void Close()
        {
            base.Close();
            // Dispose is called through the getter, so it would fail if the DataContext no longer
            // held this view model type.
            ViewModel.Dispose();
        }

        public DeleteTerritoriesViewModel ViewModel
        {
            get { return DataContext as DeleteTerritoriesViewModel; }
            set { DataContext = value; }
        }

    }
}
