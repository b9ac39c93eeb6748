/*
 * Builds the choices for the default drag-and-drop actions in the options dialog and writes the
 * user's picks back into the drag-drop settings. Populate asks each entity actions service which
 * context menu items it offers when newly created objects are dropped onto a target: a stop onto a
 * planning route, a stop template or service location onto a route template, and a recurring order
 * onto a territory. It turns each answer into a bound list and preselects the item whose
 * identifier matches the stored default. Save copies the identifiers of the selected items into
 * the DragDropSettings taken from CorePersistableSettings, so it reads selections that only
 * Populate can set. The recurring-order options are filled and saved only when the user has
 * planning permission.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Options.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources;
using Fenrario.Apex.Client.WPF.Modules.Options.Resources;
using System.Linq;
using ResourcesProject = Fenrario.Apex.Client.WPF.Modules.Options.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels
{
    public class DragDropActionsOptionsViewModel : EditableViewModel, IOptionsChildViewModel
    {
        private readonly IEntityActionsService<Route> _routeActionsService;
        private readonly IEntityActionsService<RouteTemplate> _routeTemplateActionsService;
        private readonly IEntityActionsService<Territory> _territoryActionsService;
        /// <summary>
        /// Save writes the chosen identifiers into this object and does not persist it itself. The
        /// owning dialog publishes the persistence request after its children have saved.
        /// </summary>
        private DragDropSettings _dragDropSettings;

        #region Property-bound Fields

        /// <summary>
        /// Each option below is a pair of fields: a list of offered menu items, and the item
        /// selected from that list. Populate fills both fields, and Save reads only the selected
        /// item's Identifier.
        /// </summary>
        private IContextMenuItem _stopOrderToRouteMenuItem;
        private List<IContextMenuItem> _stopOrderToRouteMenuItems;

        private IContextMenuItem _stopTemplateToRouteTemplateMenuItem;
        private List<IContextMenuItem> _stopTemplateToRouteTemplateMenuItems;

        private IContextMenuItem _locationToRouteTemplateMenuItem;
        private List<IContextMenuItem> _locationToRouteTemplateMenuItems;

        /// <summary>
        /// Together with the placement pair below, these are assigned only inside Populate's
        /// planning-permission branch, so without that permission they stay null.
        /// </summary>
        private IContextMenuItem _stopRecurringOrderRouteInsertMenuItem;
        private List<IContextMenuItem> _stopRecurringOrderRouteInsertMenuItems;

        private IContextMenuItem _recurringOrderPlacementOption;
        private List<IContextMenuItem> _recurringOrderPlacementOptions;
        #endregion

        #region Constructor
        public DragDropActionsOptionsViewModel(
            IEntityActionsService<Route> routeActionsService,
            IEntityActionsService<RouteTemplate> routeTemplateActionsService,
            IEntityActionsService<Territory> territoryActionsService,
            CorePersistableSettings coreSettings)
        {
            _routeActionsService = routeActionsService;
            _routeTemplateActionsService = routeTemplateActionsService;
            _territoryActionsService = territoryActionsService;
            _dragDropSettings = coreSettings.DragDropSettings;
        }
        #endregion

        #region Public

        #region Property-bound Fields

        /// <summary>
        /// Each setter raises PropertyChanged only when the new reference differs from the stored
        /// one. Assigning the same item or list again does nothing.
        /// </summary>
        public IContextMenuItem StopOrderToRouteMenuItem
        {
            get { return _stopOrderToRouteMenuItem; }
            set
            {
                if (_stopOrderToRouteMenuItem != value)
                {
                    _stopOrderToRouteMenuItem = value;
                    OnPropertyChanged("StopOrderToRouteMenuItem");
                }
            }
        }

        public List<IContextMenuItem> StopOrderToRouteMenuItems
        {
            get { return _stopOrderToRouteMenuItems; }
            set
            {
                if (_stopOrderToRouteMenuItems != value)
                {
                    _stopOrderToRouteMenuItems = value;
                    OnPropertyChanged("StopOrderToRouteMenuItems");
                }
            }
        }

        public IContextMenuItem StopTemplateToRouteTemplateMenuItem
        {
            get { return _stopTemplateToRouteTemplateMenuItem; }
            set
            {
                if (_stopTemplateToRouteTemplateMenuItem != value)
                {
                    _stopTemplateToRouteTemplateMenuItem = value;
                    OnPropertyChanged("StopTemplateToRouteTemplateMenuItem");
                }
            }
        }

        public List<IContextMenuItem> StopTemplateToRouteTemplateMenuItems
        {
            get { return _stopTemplateToRouteTemplateMenuItems; }
            set
            {
                if (_stopTemplateToRouteTemplateMenuItems != value)
                {
                    _stopTemplateToRouteTemplateMenuItems = value;
                    OnPropertyChanged("StopTemplateToRouteTemplateMenuItems");
                }
            }
        }

        public IContextMenuItem LocationToRouteTemplateMenuItem
        {
            get { return _locationToRouteTemplateMenuItem; }
            set
            {
                if (_locationToRouteTemplateMenuItem != value)
                {
                    _locationToRouteTemplateMenuItem = value;
                    OnPropertyChanged("LocationToRouteTemplateMenuItem");
                }
            }
        }

        public List<IContextMenuItem> LocationToRouteTemplateMenuItems
        {
            get { return _locationToRouteTemplateMenuItems; }
            set
            {
                if (_locationToRouteTemplateMenuItems != value)
                {
                    _locationToRouteTemplateMenuItems = value;
                    OnPropertyChanged("LocationToRouteTemplateMenuItems");
                }
            }
        }

        /// <summary>
        /// Holds one of the recurring-order placement items: a checkable territory item or the
        /// add-unrouted item, as split out in Populate.
        /// </summary>
        public IContextMenuItem RecurringOrderPlacementOption
        {
            get { return _recurringOrderPlacementOption; }
            set
            {
                if(_recurringOrderPlacementOption != value)
                {
                    _recurringOrderPlacementOption = value;
                    OnPropertyChanged("RecurringOrderPlacementOption");
                }
            }
        }

        public List<IContextMenuItem> RecurringOrderPlacementOptions
        {
            get { return _recurringOrderPlacementOptions; }
            set
            {
                if (_recurringOrderPlacementOptions != value)
                {
                    _recurringOrderPlacementOptions = value;
                    OnPropertyChanged("RecurringOrderPlacementOptions");
                }
            }
        }

        public IContextMenuItem StopRecurringOrderRouteInsertMenuItem
        {
            get { return _stopRecurringOrderRouteInsertMenuItem; }
            set
            {
                if (_stopRecurringOrderRouteInsertMenuItem != value)
                {
                    _stopRecurringOrderRouteInsertMenuItem = value;
                    OnPropertyChanged("StopRecurringOrderRouteInsertMenuItem");
                }
            }
        }

        public List<IContextMenuItem> StopRecurringOrderRouteInsertMenuItems
        {
            get { return _stopRecurringOrderRouteInsertMenuItems; }
            set
            {
                if (_stopRecurringOrderRouteInsertMenuItems != value)
                {
                    _stopRecurringOrderRouteInsertMenuItems = value;
                    OnPropertyChanged("StopRecurringOrderRouteInsertMenuItems");
                }
            }
        }

        #endregion

        /// <summary>
        /// Always false, so changing these defaults never makes the parent options dialog show its
        /// restart message.
        /// </summary>
        public bool RequiresLogout { get { return false; } }
        #endregion

        #region Interface Implementation
        public void Populate()
        {
            DragDropActions dragDropActions;

            // Populate Stop Order to Route context menu items & the selected option

            // SMELL: We're working around the lack of stop and route (templates). If this becomes a problem, a stop/route generator service should be created
            var route = new Route
            {
                Phase = RoutePhase.Planning,
                Status = RouteStatus.None
            };
            // The target is a new route in the Planning phase with status None. The dragged item
            // is a new ServiceableStop that refers to that same route object. The drop position is
            // OnTarget.
            dragDropActions = _routeActionsService.GetDragDropActions(
                new List<Route> { route },
                new List<Stop>
                {
                    new ServiceableStop
                    {
                        Route = route
                    }
                },
                DropPosition.OnTarget);

            // The list must be assigned before the lookup on the next line, because FindMenuItem
            // searches the property that was just set.
            StopOrderToRouteMenuItems = dragDropActions.ContextMenuItems.ToMenuItemsList();
            StopOrderToRouteMenuItem = StopOrderToRouteMenuItems.FindMenuItem(_dragDropSettings.StopOrderToRouteDefaultActionId);

            // Populate Stop Template to Route Template context menu items & the selected option
            dragDropActions = _routeTemplateActionsService.GetDragDropActions(
                new List<RouteTemplate>(), 
                new List<ServiceableStopTemplate> { new ServiceableStopTemplate() }, 
                DropPosition.OnTarget);

            // Both route-template requests pass an empty target list and differ only in the type
            // of the dragged item, so the same service can return different menus for stop
            // templates and for locations.
            StopTemplateToRouteTemplateMenuItems = dragDropActions.ContextMenuItems.ToMenuItemsList();
            StopTemplateToRouteTemplateMenuItem = StopTemplateToRouteTemplateMenuItems.FindMenuItem(_dragDropSettings.StopTemplateToRouteTemplateDefaultActionId);
            

            // Populate Location to Route Template context menu items & the selected option
            dragDropActions = _routeTemplateActionsService.GetDragDropActions(
                new List<RouteTemplate>(), 
                new List<ServiceLocation> { new ServiceLocation() }, 
                DropPosition.OnTarget);

            LocationToRouteTemplateMenuItems = dragDropActions.ContextMenuItems.ToMenuItemsList();
            LocationToRouteTemplateMenuItem = LocationToRouteTemplateMenuItems.FindMenuItem(_dragDropSettings.LocationToRouteTemplateDefaultActionId);


            // Populate Recurring Order to Territory context menu items & the selected option
            if (UserPermissions.HasPlanning)
            {
                // Returns the actions for a new RecurringOrder dropped onto territories. A single
                // result list is split below into placement options and route-insert actions.
                dragDropActions = _territoryActionsService.GetDragDropActions(
                    new List<Territory>(),
                    new List<RecurringOrder> { new RecurringOrder() },
                    DropPosition.OnTarget);

                // The placement options are collected before the RemoveAll calls, because those
                // calls change the same ContextMenuItems list. First requires an item with the
                // add-unrouted identifier and throws if there is none. Example: for items [A
                // checkable, B checkable, AddUnrouted, C, D], the placements are [A, B,
                // AddUnrouted].
                var recurringOrderMenuItems = dragDropActions.ContextMenuItems.Where(i => i.IsCheckable).ToList();
                recurringOrderMenuItems.Add(
                    dragDropActions.ContextMenuItems.First(
                        i => i.Identifier == Territory.AddUnroutedMenuItemIdentifier));
                
                // Removes the placement items in place, so the remaining items become the
                // route-insert actions. In the example above only [C, D] remain.
                dragDropActions.ContextMenuItems.RemoveAll(i => i.IsCheckable);
                dragDropActions.ContextMenuItems.RemoveAll(i => i.Identifier == Territory.AddUnroutedMenuItemIdentifier);
                
                RecurringOrderPlacementOptions = recurringOrderMenuItems.ToMenuItemsList();
                RecurringOrderPlacementOption = RecurringOrderPlacementOptions.FindMenuItem(_dragDropSettings.RecurringOrderPlacementDefaultId);

                StopRecurringOrderRouteInsertMenuItems = dragDropActions.ContextMenuItems.ToMenuItemsList();
                StopRecurringOrderRouteInsertMenuItem = StopRecurringOrderRouteInsertMenuItems.FindMenuItem(_dragDropSettings.StopRecurringOrderDefaultRouteInsertActionId);
            }

            // Cleared last, after every bound property has been set, so loading the current values
            // does not by itself mark this view model as edited.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Expects each selected item read here to be non-null, because its Identifier is
        /// dereferenced. Populate sets the selections from the stored defaults.
        /// </summary>
        public void Save()
        {
            _dragDropSettings.StopOrderToRouteDefaultActionId = StopOrderToRouteMenuItem.Identifier;
            _dragDropSettings.StopTemplateToRouteTemplateDefaultActionId = StopTemplateToRouteTemplateMenuItem.Identifier;
            _dragDropSettings.LocationToRouteTemplateDefaultActionId = LocationToRouteTemplateMenuItem.Identifier;
            // Uses the same permission check as Populate, so the recurring-order selections are
            // read only when Populate filled them.
            if (UserPermissions.HasPlanning)
            {
                _dragDropSettings.RecurringOrderPlacementDefaultId = RecurringOrderPlacementOption.Identifier;
                _dragDropSettings.StopRecurringOrderDefaultRouteInsertActionId =
                    StopRecurringOrderRouteInsertMenuItem.Identifier;
            }
        }

        #endregion
    }
}
