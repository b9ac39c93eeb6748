/*
 * List view of recurring orders that reuses the base recurring-order list view and switches its
 * view model to the locations origin summary mode. Every dependency passes unchanged to the base
 * constructor. This class then sets the view type, title and button visibility on the resulting
 * view model and registers itself with the status service.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    public class RecurringOrdersOriginSummaryListView : RecurringOrderListView
    {
        /// <summary>
        /// The view model must implement IRecurringOrderListViewModel, or the as cast below yields
        /// null and setting ViewType throws NullReferenceException.
        /// </summary>
        public RecurringOrdersOriginSummaryListView(
            IEntityListViewModel<RecurringOrder> viewModel,
            EntityGridControl<RecurringOrder> gridControl,
            IApplicationStatusService statusService, 
            IUnityContainer container, 
            IEntityListViewExporter<Common.Core.Models.RecurringOrder> exporter,
            RecurringOrderContextMenuActions recurringOrderContextMenuActions, 
            StopContextMenuActions stopContextMenuActions)
            : base(viewModel, gridControl, statusService, container, exporter, recurringOrderContextMenuActions, stopContextMenuActions)
        {
            (ViewModel as IRecurringOrderListViewModel).ViewType = RecurringOrdersViewModel.RecurringOrdersViewType.LocationsOriginSummary;

            // Replaces the title with the origin summary title and hides the entity action buttons
            // for this summary mode.
            ViewModel.UpdateTitle(RecurringOrdersListView.RecurringOrdersOriginSummaryTitle);
            (ViewModel).ShowEntityActionButtons = false;

            statusService.RegisterView(this, true);
        }
    }
}
