/*
 * Dialog window for optimizing territories whose controls bind to the view model through
 * DataContext. The constructor sizes the window to its content, registers it with the application
 * status service and sets minimum bounds, and Close undoes that registration before the base close
 * runs.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Interaction logic for OptimizeTerritoriesView.xaml
    /// </summary>
    public partial class OptimizeTerritoriesView : BaseDialogView
    {
        private readonly IApplicationStatusService _statusService;

        public OptimizeTerritoriesView(OptimizeTerritoriesViewModel viewModel, IApplicationStatusService statusService)
        {
            InitializeComponent();
            ViewModel = viewModel;
            IsResizingAllowed = false;
            SizeToContentMode = SizeToContent.WidthAndHeight;

            _statusService = statusService;
            _statusService.RegisterView(this, true);
            MinWidth = 430;
            MinHeight = 55;
        }

        public OptimizeTerritoriesViewModel ViewModel
        {
            // Returns null when DataContext holds anything other than an
            // OptimizeTerritoriesViewModel, because the cast uses as.
            get { return DataContext as OptimizeTerritoriesViewModel; }
            set { DataContext = value; }
        }

        public override void Close()
        {
            // Pairs with the registration made in the constructor.
            _statusService.UnregisterView(this);
            base.Close();
        }
    }
}
