/*
 * Lets the recurring-order list act as a drop target but never as a drag source. Dropped recurring
 * orders or stops are removed by running the matching item from the context-menu actions built for
 * that selection. CanDrop validates a drop and shows or clears the box indicator, HandleDrop
 * executes the found item and clears the indicator, and DragExit clears it when the pointer
 * leaves. Drops are refused when the view model is a recurring-order list view model whose view
 * type is anything other than All; other view models skip that check.
 */
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    public class RecurringOrderListView : EntityListView<RecurringOrder>, IDragDropView
    {
        /// <summary>
        /// Builds the menu items for dropped recurring orders; the item with
        /// Territory.RemoveAllMenuItemIdentifier is the one a drop runs.
        /// </summary>
        private RecurringOrderContextMenuActions _recurringOrderContextMenuActions;
        /// <summary>
        /// Builds the menu items for dropped stops; the item identified by "Remove" is the one a
        /// drop runs.
        /// </summary>
        private StopContextMenuActions _stopContextMenuActions;

        public RecurringOrderListView(IEntityListViewModel<RecurringOrder> viewModel, EntityGridControl<RecurringOrder> gridControl, IApplicationStatusService statusService, IUnityContainer container, IEntityListViewExporter<RecurringOrder> exporter, RecurringOrderContextMenuActions recurringOrderContextMenuActions, StopContextMenuActions stopContextMenuActions) : base(viewModel, gridControl, statusService, container, exporter)
        {
            _recurringOrderContextMenuActions = recurringOrderContextMenuActions;
            _stopContextMenuActions = stopContextMenuActions;
        }

        #region IDragDropView Members

        /// <summary>
        /// Always false, so nothing can be dragged out of this list; GetDragItem correspondingly
        /// returns null.
        /// </summary>
        public bool CanDrag(Point dragPoint)
        {
            return false;
        }

        public DropObject GetDragItem(Point dragPoint)
        {
            return null;
        }

        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            //allow drops only on all territory
            if (ViewModel is IRecurringOrderListViewModel)
            {
                if (((IRecurringOrderListViewModel)ViewModel).ViewType != ViewModels.Planning.RecurringOrdersViewModel.RecurringOrdersViewType.All)
                {
                    return false;
                }
            }

            var recurringOrders = dropObject.DropData as System.Collections.Generic.IEnumerable<RecurringOrder>;
            if (recurringOrders != null)
            {
                // Reuses the context-menu rules: the drop is accepted only if the remove-all item
                // exists and can execute for exactly this set of orders, with null passed as the
                // second argument.
                var item = _recurringOrderContextMenuActions.GetContextMenuItems(recurringOrders.ToList(), null).FindMenuItem(Territory.RemoveAllMenuItemIdentifier);
                if (item != null && item.CanExecute())
                {
                    DropIndicatorTool.ShowBoxDropIndicator(this);
                    return true;
                }
            }

            // Reached when the data is not recurring orders or their remove item cannot execute;
            // for example, dragging stops while the view type is All finds the "Remove" item and
            // accepts the drop if it can execute.
            var stops = dropObject.DropData as System.Collections.Generic.IEnumerable<Stop>;
            if (stops != null)
            {
                var item = _stopContextMenuActions.GetContextMenuItems(stops.ToList(), null).FindMenuItem("Remove");
                if (item != null && item.CanExecute())
                {
                    DropIndicatorTool.ShowBoxDropIndicator(this);
                    return true;
                }
            }
            DropIndicatorTool.ClearDragDropIndicator();
            return false;
        }

        public void DragExit()
        {
            DropIndicatorTool.ClearDragDropIndicator();
        }

        /// <summary>
        /// Runs both branches independently and executes whatever item is found without rechecking
        /// CanExecute or the view type; those checks happen only in CanDrop.
        /// </summary>
        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            var recurringOrders = dropObject.DropData as System.Collections.Generic.IEnumerable<RecurringOrder>;
            if (recurringOrders != null)
            {
                var item = _recurringOrderContextMenuActions.GetContextMenuItems(recurringOrders.ToList(), null).FindMenuItem(Territory.RemoveAllMenuItemIdentifier);
                item?.Execute();
            }

            var stops = dropObject.DropData as System.Collections.Generic.IEnumerable<Stop>;
            if (stops != null)
            {
                var item = _stopContextMenuActions.GetContextMenuItems(stops.ToList(), null).FindMenuItem("Remove");
                item?.Execute();
            }

            DropIndicatorTool.ClearDragDropIndicator();
        }

        /// <summary>
        /// Does nothing; the indicator is shown and cleared by CanDrop, HandleDrop and DragExit
        /// instead.
        /// </summary>
        public void DragHover(Point dropPoint, DropObject dropObject)
        {
        }

        #endregion
    }
}
