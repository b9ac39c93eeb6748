/*
 * A dialog view that uses the supplied view model as its DataContext. It registers itself with the
 * application status service when built and unregisters when closed.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    /// <summary>
    /// Interaction logic for DeleteDailyRoutingSessionView.xaml
    /// </summary>
    public partial class DeleteDailyRoutingSessionView : BaseDialogView
    {
        readonly IApplicationStatusService _statusService;

        public DeleteDailyRoutingSessionView(DeleteDailyRoutingSessionViewModel viewModel, IApplicationStatusService statusService)
        {
            InitializeComponent();
            _statusService = statusService;
            _statusService.RegisterView(this, true);
            ViewModel = viewModel;
        }

        /// <summary>
        /// Returns null if DataContext holds anything other than this view model type.
        /// </summary>
        public DeleteDailyRoutingSessionViewModel ViewModel
        {
            get { return DataContext as DeleteDailyRoutingSessionViewModel; }
            set { DataContext = value; }
        }

        public override void Close()
        {
            // Unregistering after the base close pairs with the registration made in the
            // constructor, so each constructed view leaves the status service once closed.
            base.Close();
            _statusService.UnregisterView(this);
        }
    }
}
