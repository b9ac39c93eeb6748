/*
 * Code-behind for the optimal-route-metrics dialog. Besides the usual setup (XAML load, data
 * context, fixed content size), it registers itself with the application status service on
 * construction. Its Close override unregisters it before the base close runs, so registration and
 * unregistration are paired across the dialog's lifetime.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for CalculateOptimalRouteMetricsView.xaml
    /// </summary>
    public partial class CalculateOptimalRouteMetricsView : BaseDialogView
    {
        /// <summary>
        /// Kept so that Close can unregister the same view that the constructor registered.
        /// </summary>
        private readonly IApplicationStatusService _statusService;

        public CalculateOptimalRouteMetricsView(CalculateOptimalRouteMetricsViewModel viewModel, IApplicationStatusService statusService)
        {
            InitializeComponent();
            this.ViewModel = viewModel;
            this.IsResizingAllowed = false;
            this.SizeToContentMode = SizeToContent.WidthAndHeight;
            this._statusService = statusService;
            // Registration happens last, after the view and its data context are fully set up.
            _statusService.RegisterView(this, true);
        }

        public CalculateOptimalRouteMetricsViewModel ViewModel
        {
            get { return DataContext as CalculateOptimalRouteMetricsViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Unregisters before calling the base close, which undoes the constructor's registration.
        /// </summary>
        public override void Close()
        {
    	    _statusService.UnregisterView(this);
 	        base.Close();
        }
    }
}
