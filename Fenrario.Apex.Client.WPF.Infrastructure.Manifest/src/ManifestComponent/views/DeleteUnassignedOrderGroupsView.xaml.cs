/*
 * Code-behind for a dialog that deletes unassigned order groups. While open, the view stays
 * registered with the application status service. On Close, the base dialog closes first. Then the
 * view model is disposed, and finally the view unregisters.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;





namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class DeleteUnassignedOrderGroupsView : BaseDialogView
    {
        private readonly IApplicationStatusService _statusService;

        public DeleteUnassignedOrderGroupsView(DeleteUnassignedOrderGroupsViewModel viewModel,
            IApplicationStatusService statusService)
        {
            InitializeComponent();
            _statusService = statusService;
            // The view registers itself before the DataContext is assigned.
            _statusService.RegisterView(this, true);
            ViewModel = viewModel;
        }

        public DeleteUnassignedOrderGroupsViewModel ViewModel
        {
            // A DataContext of any other type makes this return null.
            get { return DataContext as DeleteUnassignedOrderGroupsViewModel; }
            set { DataContext = value; }
        }

        public override void Close()
        {
            base.Close();
            ViewModel.Dispose();
            // Unregistering is the last step, so it undoes the constructor's registration only
            // after disposal.
            _statusService.UnregisterView(this);
        }
    }
}
