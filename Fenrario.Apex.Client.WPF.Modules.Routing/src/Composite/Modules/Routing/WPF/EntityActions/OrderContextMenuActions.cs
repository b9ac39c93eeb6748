/*
 * Supplies the context-menu entries for orders in the routing module: a Create Routes entry for
 * one or more orders and, when the current business unit does not use line items, a Split Order
 * entry for a single order. Both item lists are built once in the constructor and reused.
 * GetContextMenuItems records the selection in _targetOrders, and every can-execute and execute
 * method reads that field, so those methods only see a selection after a menu has been requested.
 * Each action opens its view either through a resolved IOpenViewCommand or by adding a resolved
 * view to a region.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Routing.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Routing.EntityActions
{
    public class OrderContextMenuActions : IEntityContextMenuActions<Order>
    {
        #region Fields
        private IUnityContainer _container;
        private ICustomLogger _customLogger;
        /// <summary>
        /// Built once in InitializeContextMenuItems; GetContextMenuItems returns these list
        /// instances themselves rather than copies.
        /// </summary>
        private List<IContextMenuItem> _menuItemsForSingleOrder;
        private List<IContextMenuItem> _menuItemsForMultipleOrders;
        /// <summary>
        /// Selection from the last GetContextMenuItems call; null until then, which makes both
        /// can-execute methods return false.
        /// </summary>
        private List<Order> _targetOrders;
        #endregion

        #region Ctor
        public OrderContextMenuActions(IUnityContainer container, ICustomLogger customLogger)
        {
            // Initialize Fields
            _container = container;
            _customLogger = customLogger;
            // The logger is named for the runtime type before it is passed to the menu items built
            // below.
            _customLogger.SetLoggerName(GetType());

            // Initialize context menu
            InitializeContextMenuItems();
        }
        #endregion

        #region Init
        private void InitializeContextMenuItems()
        {
            // create lists of menu items
            _menuItemsForSingleOrder = new List<IContextMenuItem>();
            _menuItemsForMultipleOrders = new List<IContextMenuItem>();

            var createRoutesItem = new ContextMenuItem(
                identifier: "CreateRoutes",
                title: ProjectResources.CreateRoutesCaption,
                toolTip: ProjectResources.CreateRoutesTooltip,
                executeMethod: CreateRoutesExecute,
                canExecuteMethod: CreateRoutesCanExecute,
                customLogger: _customLogger);

            // add item to relevant context
            _menuItemsForSingleOrder.Add(createRoutesItem);
            // The same item instance sits in both lists; its can-execute reads _targetOrders, so
            // it follows whichever selection was recorded last.
            _menuItemsForMultipleOrders.Add(createRoutesItem);

            // add only for businesses that don't use line items
            if (!SingleRegionContext.Current.BusinessUnit.UseLineItems)
            {
                // The line-items setting is read once here at construction, so a later change to
                // the business unit is not reflected in this instance's menu.
                var splitOrderItem = new ContextMenuItem(
                    identifier: "SplitOrder",
                    title: ProjectResources.SplitOrderCaption,
                    toolTip: ProjectResources.SplitOrderTooltip,
                    executeMethod: SplitOrderExecute,
                    canExecuteMethod: SplitOrderCanExecute,
                    customLogger: _customLogger);

                // add item to relevant context
                _menuItemsForSingleOrder.Add(splitOrderItem);
            }
        }
        #endregion
        #region Command Methods

        // Create Routes
        private bool CreateRoutesCanExecute()
        {
            // Example: of three selected orders, two with route keys and one without, Any finds
            // the unassigned one and the command is enabled; with all three assigned it is
            // disabled.
            if (_targetOrders != null && _targetOrders.Count > 0)
            {
                // at least one order should be not assigned, otherwise command is not available
                return _targetOrders.Any(o => !o.RouteEntityKeys.Any());
            }

            return false;
        }

        private void CreateRoutesExecute()
        {
            // Only unassigned orders are passed on; in the example above the view receives a list
            // of one order.
            var notAssignedOrders = _targetOrders.Where(o => !o.RouteEntityKeys.Any()).ToList();

            var openTargetViewCommand = _container.Resolve<IOpenViewCommand>();
            openTargetViewCommand.TargetRegionName = "WorkspaceRegion";
            openTargetViewCommand.ViewType = typeof(ICreateRoutesView);
            openTargetViewCommand.OpenViewParameter = notAssignedOrders;

            // The open-view command is configured entirely through its properties, so Execute gets
            // null as its parameter.
            openTargetViewCommand.Execute(null);
        }

        // Split Order
        private bool SplitOrderCanExecute()
        {
            // Enabled only for single unassigned order
            return
                _targetOrders != null &&
                _targetOrders.Count == 1 &&
                !_targetOrders[0].RouteEntityKeys.Any();
        }

        /// <summary>
        /// Runs after SplitOrderCanExecute has allowed exactly one unassigned order, so First picks
        /// that order and its entity key seeds the split view model before the view is added.
        /// </summary>
        private void SplitOrderExecute()
        {
            // call Split view and populate
            var splitOrdersView = _container.Resolve<Views.SplitOrdersView>();
            var selectedOrderEntityKey = _targetOrders.First().EntityKey;
            splitOrdersView.ViewModel.Populate(selectedOrderEntityKey);

            // show view
            RegionTool.AddView(splitOrdersView);
        }

        #endregion
        #region Interfaces methods
        public List<IContextMenuItem> GetContextMenuItems(List<Order> targetEntities, Order focusedEntity = null)
        {
            _targetOrders = targetEntities;

            // items list to be loaded in context menu
            List<IContextMenuItem> menuItems;

            // Count 1 selects the single-order list, above 1 the multiple-order list, and 0 gets a
            // fresh empty list; _targetOrders is still updated in the empty case.
            if (targetEntities.Count == 1)
            {
                menuItems = _menuItemsForSingleOrder;
            }
            else if (targetEntities.Count > 1)
            {
                menuItems = _menuItemsForMultipleOrders;
            }
            else
            {
                // no items when there are no target entities
                return new List<IContextMenuItem>();
            }

            return menuItems;
        }
        #endregion Interfaces methods

        #region Properties
        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            // Constant Low value; this provider always reports the same ordering index.
            get { return ContextMenuOrderIndex.Low; }
        }
        #endregion // Properties
    }
}
