/*
 * Code-behind for a dialog that confirms deleting a strategic routing session. The view registers
 * itself with the application status service when it is built. It unregisters when closed, and its
 * DataContext carries the injected view model. Unlike the sibling delete dialogs, Close here does
 * not dispose the view model.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;





namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class DeleteStrategicRoutingSessionView : BaseDialogView
    {
        private readonly IApplicationStatusService _statusService;

        public DeleteStrategicRoutingSessionView(DeleteStrategicRoutingSessionViewModel viewModel,
            IApplicationStatusService statusService)
        {
            InitializeComponent();
            _statusService = statusService;
            // Registration happens before the view model is assigned, so the service knows the
            // view even while its bindings are still empty.
            _statusService.RegisterView(this, true);
            ViewModel = viewModel;
        }

        public DeleteStrategicRoutingSessionViewModel ViewModel
        {
            // This getter gives null if the DataContext has been replaced by some other type.
            get { return DataContext as DeleteStrategicRoutingSessionViewModel; }
            set { DataContext = value; }
        }

        public override void Close()
        {
            base.Close();
            // Unregistering comes after the base close, which keeps the registration paired with
            // the constructor's call.
            _statusService.UnregisterView(this);
        }
    }
}
