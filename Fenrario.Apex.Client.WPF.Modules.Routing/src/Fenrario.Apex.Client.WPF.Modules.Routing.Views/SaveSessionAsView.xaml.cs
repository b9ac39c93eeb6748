/*
 * SaveSessionAsView is a dialog view for saving a session under a new name. It follows the same
 * lifecycle as the other dialogs: register with the status service, attach the view model through
 * DataContext, then dispose and unregister on Close. It also asks the view model to restore saved
 * settings as soon as the view model is attached.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
    /// <summary>
    ///   Interaction logic for SaveSessionAsView.xaml
    /// </summary>
    public partial class SaveSessionAsView : BaseDialogView
    {
        #region - construction -

        public SaveSessionAsView(SaveSessionAsViewModel viewModel, IApplicationStatusService statusService, IEventAggregator eventAggregator)
        {
            InitializeComponent();

            _eventAggregator = eventAggregator;
            _statusService = statusService;
            // The view is registered before it has a view model, and Close removes that
            // registration.
            _statusService.RegisterView(this, true);

            ViewModel = viewModel;
            // This call must follow the assignment, because ViewModel reads DataContext and would
            // otherwise return no SaveSessionAsViewModel.
            ViewModel.RestoreSettings();
        }

        #endregion

        #region - properties -

        public SaveSessionAsViewModel ViewModel
        {
            get { return DataContext as SaveSessionAsViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region - base override -

        public override void Close()
        {
            base.Close();

            // The view model is disposed only after base.Close has run. Unregistering comes last,
            // so the view stays registered until the dialog is closed.
            ViewModel.Dispose();
            _statusService.UnregisterView(this);
        }

        #endregion

        #region = Privae Members =

		private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationStatusService _statusService;

        #endregion
    }
}
