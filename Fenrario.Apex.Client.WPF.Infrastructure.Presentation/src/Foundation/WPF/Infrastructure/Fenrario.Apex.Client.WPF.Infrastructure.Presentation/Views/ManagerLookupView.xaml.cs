/*
 * Lookup dialog for User entities that adds status-service handling to the base lookup view.
 * Registration happens only when a caller invokes RegisterWithStatusService. Close unregisters the
 * view and disposes its view model after the base close.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Interaction logic for ManagerLookupView.xaml
    /// </summary>
    public partial class ManagerLookupView : EntityLookupView<User>
    {
        private IApplicationStatusService _statusService;

        public ManagerLookupView(IEntityLookupViewModel<User> viewModel, IEntityLookupContentView lookupContentView,
            EntityGridControl<User> gridControl, IApplicationStatusService statusService,
            PresentationPersistableSettings presentationPresistableSettings, IUnityContainer container)
            : base(viewModel, lookupContentView, gridControl, statusService, presentationPresistableSettings, container)
        {
            _statusService = statusService;
            ViewModel = viewModel;
        }

        /// <summary>
        /// The second argument is passed as true, the same as in the depot lookup.
        /// </summary>
        public void RegisterWithStatusService()
        {
            _statusService.RegisterView(this, true);
        }

        public override void Close()
        {
            // The base close runs first. Only after it does the view leave the status service and
            // dispose its view model.
            base.Close();
            _statusService.UnregisterView(this);
			ViewModel.Dispose();
		}
	}
}
