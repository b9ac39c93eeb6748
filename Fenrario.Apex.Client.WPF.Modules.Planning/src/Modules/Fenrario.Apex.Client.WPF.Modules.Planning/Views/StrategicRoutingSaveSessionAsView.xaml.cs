/*
 * Backs a dialog whose data context is a StrategicRoutingSaveSessionAsViewModel and which is
 * registered with the application status service while it is open. The constructor registers the
 * view and then assigns the view model; Close first closes the base dialog, then disposes the view
 * model and unregisters the view.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for StrategicRoutingSaveSessionAsView.xaml
    /// </summary>
    public partial class StrategicRoutingSaveSessionAsView : BaseDialogView
    {
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Kept so Close can unregister the same view the constructor registered.
        /// </summary>
        private readonly IApplicationStatusService _statusService;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="StrategicRoutingSaveSessionAsView" /> class.
        /// </summary>
        public StrategicRoutingSaveSessionAsView(StrategicRoutingSaveSessionAsViewModel viewModel, IApplicationStatusService statusService, IEventAggregator eventAggregator)
        {
            this.InitializeComponent();

            _eventAggregator = eventAggregator;
            _statusService = statusService;
            _statusService.RegisterView(this, true);
            this.ViewModel = viewModel;
        }

        /// <summary>
        /// Gets or sets the view model for this view.
        /// </summary>
        public StrategicRoutingSaveSessionAsViewModel ViewModel
        {
            get
            {
                // Returns null whenever DataContext holds some other type, so callers depend on
                // the setter having been used.
                return this.DataContext as StrategicRoutingSaveSessionAsViewModel;
            }

            set
            {
                this.DataContext = value;
            }
        }

        /// <see cref="BaseDialogView.Close" />
        public override void Close()
        {
            base.Close();
            // DataContext must still hold the view model here, since the getter yields null
            // otherwise.
            this.ViewModel.Dispose();
            _statusService.UnregisterView(this);
        }
    }
}
