/*
 * Code-behind for the toll-cost computation dialog. It loads the XAML, sets the view model, and
 * fixes the window to its content size. It then registers with the application status service.
 * Close undoes that registration before handing off to the base close.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class ComputeTollCostsView : BaseDialogView
    {
        /// <summary>
        /// Held so that Close can unregister this view from the same service instance.
        /// </summary>
        private readonly IApplicationStatusService _statusService;

        public ComputeTollCostsView(ComputeTollCostsViewModel viewModel, IApplicationStatusService statusService)
        {
            InitializeComponent();
            ViewModel = viewModel;
            IsResizingAllowed = false;
            SizeToContentMode = SizeToContent.WidthAndHeight;
            _statusService = statusService;
            // Called after all other setup, so the service receives a fully initialised view.
            _statusService.RegisterView(this, true);
        }

        public ComputeTollCostsViewModel ViewModel
        {
            get { return DataContext as ComputeTollCostsViewModel; }
            set { DataContext = value; }
        }

        public override void Close()
        {
            // Unregisters first, matching the registration made in the constructor.
            _statusService.UnregisterView(this);
            base.Close();
        }
    }
}
