using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Provides the user interface for dispatcher calculate routes and run sequence processes.
    /// </summary>
    public partial class CalculateRoutesView : BaseDialogView
    {
        private readonly IApplicationStatusService _statusService;

        public CalculateRoutesView(CalculateRoutesViewModel viewModel, IApplicationStatusService statusService)
        {
            InitializeComponent();

            ViewModel = viewModel;
            // The dialog has a fixed size and takes its width and height from its content.
            IsResizingAllowed = false;
            SizeToContentMode = SizeToContent.WidthAndHeight;

            // Register the view to allow the busy indicator to show up and cover the entire dialog
            _statusService = statusService;
            _statusService.RegisterView(this, true);
        }
        
        public CalculateRoutesViewModel ViewModel
        {
            get { return DataContext as CalculateRoutesViewModel; }
            set { DataContext = value; }
        }

        public override void Close()
        {
            // Pairs with RegisterView in the constructor and runs before base.Close, so the status
            // service stops covering this dialog.
            _statusService.UnregisterView(this);
            base.Close();
        }
    }
}
