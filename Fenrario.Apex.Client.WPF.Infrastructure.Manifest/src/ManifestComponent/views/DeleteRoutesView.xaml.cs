/*
 * Code-behind for a dialog that confirms deleting routes. The constructor registers the dialog
 * with the application status service and binds it to the view model. Close reverses this: it
 * closes the dialog, disposes the view model and unregisters the view.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;





namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// DeleteRoutesView.xaml 的交互逻辑
    /// </summary>
    public partial class DeleteRoutesView : BaseDialogView
    {
        private readonly IApplicationStatusService _statusService;

        public DeleteRoutesView(DeleteRoutesViewModel viewModel, IApplicationStatusService statusService)
        {
            // InitializeComponent runs before the DataContext is set, so the bindings declared in
            // markup pick up the view model once it is assigned.
            InitializeComponent();
            _statusService = statusService;
            _statusService.RegisterView(this, true);
            ViewModel = viewModel;
        }

        public DeleteRoutesViewModel ViewModel
        {
            // Returns null whenever the DataContext holds anything other than this view model
            // type.
            get { return DataContext as DeleteRoutesViewModel; }
            set { DataContext = value; }
        }

        public override void Close()
        {
            base.Close();
            // The view model is disposed only after the base close has finished.
            ViewModel.Dispose();
            _statusService.UnregisterView(this);
        }
    }
}
