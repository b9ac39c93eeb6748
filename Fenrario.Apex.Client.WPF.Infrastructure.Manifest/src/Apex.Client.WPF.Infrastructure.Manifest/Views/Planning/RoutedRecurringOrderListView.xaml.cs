/*
 * Specializes the recurring-order list for routed orders. After the base constructor has run, it
 * marks the list view model's view type as Routed and sets the routed title. It also turns on
 * alternating row styling and registers the view with the application status service. The view
 * type is set before UpdateTitle, so anything the view model derives from its type is already in
 * place when the title changes.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    public class RoutedRecurringOrderListView : RecurringOrderListView
    {
        public RoutedRecurringOrderListView(IEntityListViewModel<RecurringOrder> viewModel,
                                     EntityGridControl<RecurringOrder> gridControl,
                                     IApplicationStatusService statusService, IUnityContainer container,
                                     IEntityListViewExporter<RecurringOrder> exporter,
                                     RecurringOrderContextMenuActions recurringOrderContextMenuActions,
                                     StopContextMenuActions stopContextMenuActions)
            : base(viewModel, gridControl, statusService, container, exporter, recurringOrderContextMenuActions, stopContextMenuActions)
        {
            ((IRecurringOrderListViewModel) ViewModel).ViewType = RecurringOrdersViewModel.RecurringOrdersViewType.Routed;
            // Replaces whatever title the base constructor set with the routed recurring-orders
            // resource text.
            ViewModel.UpdateTitle(Planning.Resources.RecurringOrdersListView.RoutedRecurringOrdersTitle);
            // Applies alternating row styling to the grid of this list.
            EnableAlternateRowStyle = true;
            // Registers the view with the status service, passing true as the second argument.
            statusService.RegisterView(this,true);
        }
    }
}
