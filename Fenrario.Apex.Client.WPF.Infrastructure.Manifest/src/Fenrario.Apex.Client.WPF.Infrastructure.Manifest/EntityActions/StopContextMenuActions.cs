/*
 * Builds and drives the right-click menu for stops on the manifest: which items appear, when each
 * one is enabled, and what each one does when chosen. The constructor builds the single-selection
 * and multi-selection item lists once. GetContextMenuItems then adjusts them per selection: it
 * returns a Remove-only list when stops span several routes, and shows territory items and Unroute
 * only when a stop is on a Strategic route. InitializeCommands stores the selection, sorted by
 * Index, in TargetEntities, which every CanExecute/Execute pair reads. Most CanExecute methods
 * combine the route phase helpers (IsPlanActive, IsDispatchNotCompleted, IsStrategic) with
 * stop-state checks, while Execute methods either open an editor view through RegionTool or call
 * the route and territory manipulation services.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using CoreResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Stop-specific menu actions built on ManifestContextMenuActions&lt;Stop&gt;; the selection,
    /// the menu lists and DeleteEntitiesCommand used below are members of that base.
    /// </summary>
    public class StopContextMenuActions : ManifestContextMenuActions<Stop>
    {
        /// <summary>
        /// Resolved only when the user has planning permission at construction, so it stays null
        /// otherwise; SpeedEditorCanExecute checks for null before SpeedEditorExecute uses it.
        /// </summary>
        private ITerritoryDataStore _territoryDataStore;
        private readonly IRouteManipulationService _routeManipulationService;
        /// <summary>
        /// Assigned only inside GetContextMenuItems when the selection contains a stop on a
        /// Strategic route; UnrouteExecute depends on that call having happened first, and Unroute
        /// is only added to the menus in that same branch.
        /// </summary>
        private ITerritoryManipulationService _territoryManipulationService;
        private CustomerLicenseInfoService _customerLicenseInfoService;
        private readonly ICustomLogger _customLogger;
        private readonly IUnityContainer _container;
        /// <summary>
        /// Menu returned when a selection spans more than one route; it holds only the multi-entity
        /// Remove item.
        /// </summary>
        private readonly List<IContextMenuItem> _menuItemsForStopsOnMultipleRoutes;
        /// <summary>
        /// The Unroute items are built up front but placed in no list; GetContextMenuItems inserts
        /// them before Remove the first time a Strategic selection of the matching size is seen.
        /// </summary>
        private ContextMenuItem _unrouteContextMenuItemForSingleEntity;
        private ContextMenuItem _unrouteContextMenuItemForMultipleEntities;
        /// <summary>
        /// Kept as fields so GetContextMenuItems can flip IsHidden on them per selection, depending
        /// on whether any selected stop is on a Strategic route.
        /// </summary>
        private ContextMenuItem _createTerritoriesMenuItemForSingleEntity;
        private ContextMenuItem _createTerritoriesMenuItemForMultipleEntities;
        /// <summary>
        /// Toggled together with the territory items: shown only for selections containing a
        /// Strategic-route stop.
        /// </summary>
        private ContextMenuItem _speedEditorMenuItemForSingleEntity;
        private ContextMenuItem _speedEditorMenuItemForMultipleEntities;
        public StopContextMenuActions(IRouteManipulationService routeManipulationService, CustomerLicenseInfoService customerLicenseInfoService, ICustomLogger customLogger, IUnityContainer container)
        {
            _routeManipulationService = routeManipulationService;
            _container = container;
            // The planning store comes from the global service locator rather than from the Unity
            // container passed in, and only for planning users.
            _territoryDataStore = UserPermissions.HasPlanning
                                      ? ServiceLocator.Current.GetInstance<ITerritoryDataStore>()
                                      : null;
            _customLogger = customLogger;
            // Names the logger after the runtime type, so a subclass gets its own logger name.
            _customLogger.SetLoggerName(GetType());
            _menuItemsForStopsOnMultipleRoutes = new List<IContextMenuItem>();
            _customerLicenseInfoService = customerLicenseInfoService;

            // Must run before any menu request, since GetContextMenuItems reads the field items
            // this creates.
            InitializeContextMenuItems();

            // Delete uses the same enable rule and action as the Remove menu item.
            DeleteEntitiesCommand = new DelegateCommandEx(RemoveExecute, RemoveCanExecute, customLogger);
        }
        private void InitializeContextMenuItems()
        {
            // Both lists start empty here; the order of the Add calls below is the order in which
            // items appear in each menu.
            MenuItemsForSingleEntity = new List<IContextMenuItem>();
            MenuItemsForMultipleEntities = new List<IContextMenuItem>();

            // Add Orders is placed only in the single-entity list, and its CanExecute also
            // requires exactly one stop.
            MenuItemsForSingleEntity.Add(new ContextMenuItem("AddOrdersToStop", ProjectResources.AddOrdersToStopCaption, ProjectResources.AddOrdersToStopTooltip, AddOrdersToStopExecute, AddOrdersToStopCanExecute, _customLogger));

            // Each Insert sub-item acts relative to one selected stop, so the Insert menu only
            // goes into the single-entity list.
            List<IContextMenuItem> insertSubmenus = new List<IContextMenuItem>
                {
                    new ContextMenuItem("InsertStop", ProjectResources.InsertStopCaption, ProjectResources.InsertStopTooltip, InsertStopExecute, InsertStopCanExecute, _customLogger),
                    new ContextMenuItem("InsertBreak", ProjectResources.InsertBreakCaption, ProjectResources.InsertBreakTooltip, InsertBreakExecute, InsertBreakCanExecute, _customLogger),
                    new ContextMenuItem("InsertLayover", ProjectResources.LayoverCaption, ProjectResources.InsertLayoverTooltip, InsertLayoverExecute, InsertLayoverCanExecute, _customLogger),
                    new ContextMenuItem("InsertReloadDepot", ProjectResources.InsertReloadDepotCaption, ProjectResources.InsertReloadDepotTooltip, InsertMidRouteDepotExecute, InsertMidRouteDepotCanExecute, _customLogger, false, PurchasableFeaturesEx.CollectOrders),
                    new ContextMenuItem("InsertMaintenanceStop", ProjectResources.InsertMaintenanceStopCaption, ProjectResources.InsertMaintenanceStopTooltip, InsertMaintenanceStopExecute, InsertMaintenanceStopCanExecute, _customLogger),
                };

            MenuItemsForSingleEntity.Add(new ContextMenuItem("InsertMenu", ProjectResources.InsertCaption, insertSubmenus));

            MenuItemsForSingleEntity.Add(new ContextMenuItem("EditStops", ProjectResources.EditCaption, ProjectResources.EditTooltip, EditStopExecute, EditBreakReloadCanExecute, _customLogger));

            // Sequence menus go only into the multi-entity list; the three items map to
            // SequencingGoal DriveTime, TimeWindow and Pass in their Execute methods.
            List<IContextMenuItem> sequenceSubmenus = new List<IContextMenuItem>
                {
                    new ContextMenuItem("SequenceStopsByCost", ProjectResources.ByCostCaption, ProjectResources.SequenceStopsByCostTooltip, SequenceStopsByCostExecute, SequenceStopsCanExecute, _customLogger, true, PurchasableFeaturesEx.CostBasedSequencing, PurchasableModules.OptimizationSequencing),
                    new ContextMenuItem("SequenceStopsByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.SequenceStopsByTimeWindowTooltip, SequenceStopsByTimeWindowExecute, SequenceStopsCanExecute, _customLogger, true, PurchasableFeaturesEx.CostBasedSequencing, PurchasableModules.OptimizationSequencing),
                    new ContextMenuItem("SequenceStopsUsingPass", ProjectResources.UsingPassCaption, ProjectResources.SequenceStopsUsingPassTooltip, SequenceStopsUsingPassExecute, SequenceStopsCanExecute, _customLogger, true)
                };

            MenuItemsForMultipleEntities.Add(new ContextMenuItem("SequenceMenu", ProjectResources.SequenceCaption, sequenceSubmenus));

            // Same three goals as Sequence, but their Execute methods pass true as the extra
            // argument to SequenceStops.
            List<IContextMenuItem> forceSequenceSubmenus = new List<IContextMenuItem>
                {
                    new ContextMenuItem("ForceSequenceStopsByCost", ProjectResources.ByCostCaption, ProjectResources.SequenceStopsByCostTooltip, ForceSequenceStopsByCostExecute, SequenceStopsCanExecute, _customLogger, true, PurchasableFeaturesEx.CostBasedSequencing, PurchasableModules.OptimizationSequencing),
                    new ContextMenuItem("ForceSequenceStopsByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.SequenceStopsByTimeWindowTooltip, ForceSequenceStopsByTimeWindowExecute, SequenceStopsCanExecute, _customLogger, true, PurchasableFeaturesEx.CostBasedSequencing, PurchasableModules.OptimizationSequencing),
                    new ContextMenuItem("ForceSequenceStopsUsingPass", ProjectResources.UsingPassCaption, ProjectResources.SequenceStopsUsingPassTooltip, ForceSequenceStopsUsingPassExecute, SequenceStopsCanExecute, _customLogger, true)
                };

            MenuItemsForMultipleEntities.Add(new ContextMenuItem("ForceSequenceMenu", ProjectResources.ForceSequenceCaption, forceSequenceSubmenus));

            // Two separate instances with identical settings, one per list, so inserting into one
            // list does not affect the other.
            _unrouteContextMenuItemForSingleEntity = new ContextMenuItem("Unroute", ProjectResources.UnrouteCaption,
                                                           ProjectResources.UnrouteTooltip, UnrouteExecute, UnrouteCanExecute,
                                                           _customLogger);
            _unrouteContextMenuItemForMultipleEntities = new ContextMenuItem("Unroute", ProjectResources.UnrouteCaption,
                                                           ProjectResources.UnrouteTooltip, UnrouteExecute, UnrouteCanExecute,
                                                           _customLogger);

            // Separate Remove instances per list; the multi-entity one starts a new group and is
            // shared with the multiple-routes menu, so changes made to it, such as the tooltip set
            // in GetContextMenuItems, show in both.
            var removeContextMenuItem = new ContextMenuItem("Remove", ProjectResources.RemoveCaption, ProjectResources.RemoveTooltip, RemoveExecute, RemoveCanExecute, _customLogger);
            var removeContextMenuItemForMultipleEntities = new ContextMenuItem("Remove", ProjectResources.RemoveCaption, ProjectResources.RemoveTooltip, RemoveExecute, RemoveCanExecute, _customLogger) { StartsNewGroup = true };

            MenuItemsForSingleEntity.Add(removeContextMenuItem);
            MenuItemsForMultipleEntities.Add(removeContextMenuItemForMultipleEntities);
            _menuItemsForStopsOnMultipleRoutes.Add(removeContextMenuItemForMultipleEntities);

            _createTerritoriesMenuItemForSingleEntity = new ContextMenuItem("CreateTerritories", ProjectResources.CreateTerritoriesTitle, ProjectResources.CreateTerritoriesToolTip, CreateTerritoriesExecute, CreateTerritoriesCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(_createTerritoriesMenuItemForSingleEntity);

            _createTerritoriesMenuItemForMultipleEntities = new ContextMenuItem("CreateTerritories", ProjectResources.CreateTerritoriesTitle, ProjectResources.CreateTerritoriesToolTip, CreateTerritoriesExecute, CreateTerritoriesCanExecute, _customLogger);
            MenuItemsForMultipleEntities.Add(_createTerritoriesMenuItemForMultipleEntities);

            _speedEditorMenuItemForSingleEntity = new ContextMenuItem("SpeedEditor", ProjectResources.SpeedEditorTitle, ProjectResources.SpeedEditorTooltip, SpeedEditorExecute, SpeedEditorCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(_speedEditorMenuItemForSingleEntity);

            _speedEditorMenuItemForMultipleEntities = new ContextMenuItem("SpeedEditor", ProjectResources.SpeedEditorTitle, ProjectResources.SpeedEditorTooltip, SpeedEditorExecute, SpeedEditorCanExecute, _customLogger);
            MenuItemsForMultipleEntities.Add(_speedEditorMenuItemForMultipleEntities);

            // The same lock item instance goes into both lists, so the StartsNewGroup set through
            // Last() on each list lands on this one object.
            var lockContextMenuItem = new ContextMenuItem("LockStop", ProjectResources.LockStopCaption, ProjectResources.LockStopTooltip, LockStopExecute, LockStopCanExecute, _customLogger, true, PurchasableFeaturesEx.OptimizedRoutingLockDown);
            MenuItemsForSingleEntity.Add(lockContextMenuItem);
            MenuItemsForMultipleEntities.Add(lockContextMenuItem);
            MenuItemsForSingleEntity.Last().StartsNewGroup = true;
            MenuItemsForMultipleEntities.Last().StartsNewGroup = true;

            var unlockContextMenuItem = new ContextMenuItem("UnlockStop", ProjectResources.UnlockStopCaption, ProjectResources.UnlockStopTooltip, UnlockStopExecute, UnlockStopCanExecute, _customLogger, true, PurchasableFeaturesEx.OptimizedRoutingLockDown);
            MenuItemsForSingleEntity.Add(unlockContextMenuItem);
            MenuItemsForMultipleEntities.Add(unlockContextMenuItem);

            // Suggest Route is also one shared instance; the two Last() calls below mark it as a
            // group start.
            var suggestRouteContextMenuItem = new ContextMenuItem("SuggestRoute", ProjectResources.SuggestRouteCaption, ProjectResources.ServiceableStopSuggestRouteTooltip, SuggestRouteExecute, SuggestRouteCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(suggestRouteContextMenuItem);
            MenuItemsForMultipleEntities.Add(suggestRouteContextMenuItem);
            MenuItemsForSingleEntity.Last().StartsNewGroup = true;
            MenuItemsForMultipleEntities.Last().StartsNewGroup = true;
            // The service time items, like Lock and Suggest Route, are single instances shared by
            // both menus.
            var adjustServiceTimeContextMenuItem = new ContextMenuItem("AdjustServiceTime", ProjectResources.AdjustServiceTimeCaption, ProjectResources.AdjustServiceTimeStopsTooltip, AdjustServiceTimeExecute, AdjustServiceTimeCanExecute, _customLogger);

            MenuItemsForMultipleEntities.Add(adjustServiceTimeContextMenuItem);
            MenuItemsForSingleEntity.Add(adjustServiceTimeContextMenuItem);

            var addStopServiceTimeOverridesContextMenuItem = new ContextMenuItem("AddStopServiceTimeOverrides", ProjectResources.AddStopServiceWindowOverridesCaption, ProjectResources.AddStopServiceWindowOverridesToolTip, AddStopServiceWindowOverridesExecute, AddStopServiceWindowOverridesCanExecute, _customLogger);

            MenuItemsForSingleEntity.Add(addStopServiceTimeOverridesContextMenuItem);
            MenuItemsForMultipleEntities.Add(addStopServiceTimeOverridesContextMenuItem);

            // The preferred route IDs item opens its own group in both menus.
            var updatePreferredRouteIdsContextMenuItem = new ContextMenuItem("UpdatePreferredRouteIds", ProjectResources.UpdatePreferredRouteIdsCaption, ProjectResources.UpdatePreferredRouteIdsTooltip, UpdatePreferredRouteIdsExecute, UpdatePreferredRouteIdsCanExecute, _customLogger, false, PurchasableFeaturesEx.RouteNumberingLink) { StartsNewGroup = true };

            MenuItemsForSingleEntity.Add(updatePreferredRouteIdsContextMenuItem);
            MenuItemsForMultipleEntities.Add(updatePreferredRouteIdsContextMenuItem);
        }

        #region Context Menu Event Logic
        /// <summary>
        /// Enabled only for one pending, uncancelled stop that is a mid-route depot, maintenance
        /// stop, editable break or editable layover, on a modifiable route that is Plan/Active,
        /// dispatched and not completed, or Strategic. Example: a pending break on a completed
        /// dispatch route fails the phase test and returns false.
        /// </summary>
        private bool EditBreakReloadCanExecute()
        {
            if (TargetEntities.Count != 1)
            {
                return false;
            }

            var stop = TargetEntities[0];

            if (!stop.Route.CanModifyRoute())
            {
                return false;
            }

            if (IsMidRouteDepot(stop) || IsMaintenance(stop) || IsEditableBreak(stop) || IsEditableLayover(stop))
            {
                if (IsPlanActive(stop.Route) || IsDispatchNotCompleted(stop.Route) || IsStrategic(stop.Route))
                {
                    return IsPendingNotCancelled(stop);
                }
            }

            return false;
        }
        private void EditStopExecute()
        {
            // LayoverStop is tested before NonServiceableStop because a layover also passes the
            // NonServiceableStop test (see IsBreak) and would otherwise open the break editor.
            if (TargetEntities[0] is LayoverStop)
            {
                var layoverStop = TargetEntities[0] as LayoverStop;
                // The layover editor is given the stop before it: the stop one Index lower, or a
                // new departure depot stop for the route when the layover is at Index 0. Example:
                // a layover at Index 4 is associated with the stop at Index 3.
                if (layoverStop.Index > 0)
                {
                    layoverStop.AssociatedStop = TargetEntities[0].Route.Stops.SingleOrDefault(s => s.Index == layoverStop.Index - 1);
                }
                else
                {
                    layoverStop.AssociatedStop = new DepartureDepotStop(layoverStop.Route);
                }
                // Each branch resolves a fresh editor view from the container, fills it in
                // Existing mode and hands it to RegionTool.
                var view = _container.Resolve<LayoverStopEditView>();
                view.ViewModel.Populate(layoverStop, EntityEditState.Existing);

                RegionTool.AddView(view, null);
            }
            else if (TargetEntities[0] is NonServiceableStop)
            {
                var view = _container.Resolve<NonServiceableStopEditView>();

                view.ViewModel.Populate(TargetEntities[0] as NonServiceableStop, EntityEditState.Existing);

                RegionTool.AddView(view, null);
            }

            else if (TargetEntities[0] is MidRouteDepotStop)
            {
                var view = _container.Resolve<MidRouteDepotStopEditView>();

                view.ViewModel.Populate(TargetEntities[0] as MidRouteDepotStop, EntityEditState.Existing);

                RegionTool.AddView(view, null);
            }
            else if (TargetEntities[0] is MaintenanceStop)
            {
                var view = _container.Resolve<MaintenanceStopEditView>();

                view.ViewModel.Populate(TargetEntities[0] as MaintenanceStop, EntityEditState.Existing);

                RegionTool.AddView(view, null);
            }
        }
        /// <summary>
        /// Enabled when every selected route is modifiable, all stops are on one route, and with
        /// three or more stops their Index values are consecutive; the route must be Plan/Active,
        /// dispatched-not-completed or Strategic, and every stop pending and uncancelled. An empty
        /// selection returns false.
        /// </summary>
        private bool SequenceStopsCanExecute()
        {
            var stops = TargetEntities.ToList();

            if (!TargetEntities.All(r => r.Route.CanModifyRoute()))
            {
                return false;
            }

            var isContiguousSelection = true;

            if (stops.Any())
            {
                var routeEntityKey = stops[0].Route.EntityKey;
                for (int x = 1; x < stops.Count; x++)
                {
                    // The consecutive-Index test applies only when more than two stops are
                    // selected; with two, only the route match counts. Example: indices 3, 4, 6
                    // fail at 6 (expected 5), while indices 3 and 7 on one route pass. The
                    // selection arrives sorted by Index.
                    if ((stops.Count > 2 && stops[x].Index != stops[x - 1].Index + 1) || routeEntityKey != stops[x].Route.EntityKey)
                    {
                        isContiguousSelection = false;
                        break;
                    }
                }

                if (isContiguousSelection)
                {
                    if (IsPlanActive(stops[0].Route) || IsDispatchNotCompleted(stops[0].Route) || IsStrategic(stops[0].Route))
                    {
                        return stops.All(IsPendingNotCancelled);
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// All six sequence commands resolve the same range through GetSequenceRangeStops and
        /// differ only in the goal and the trailing flag passed to SequenceStops.
        /// </summary>
        private void SequenceStopsByCostExecute()
        {
            Stop startStop, endStop;
            if (GetSequenceRangeStops(out startStop, out endStop))
            {
                _routeManipulationService.SequenceStops(startStop, endStop, SequencingGoal.DriveTime);
            }
        }
        private void SequenceStopsByTimeWindowExecute()
        {
            Stop startStop, endStop;
            if (GetSequenceRangeStops(out startStop, out endStop))
            {
                _routeManipulationService.SequenceStops(startStop, endStop, SequencingGoal.TimeWindow);
            }
        }
        private void SequenceStopsUsingPassExecute()
        {
            Stop startStop, endStop;
            if (GetSequenceRangeStops(out startStop, out endStop))
            {
                _routeManipulationService.SequenceStops(startStop, endStop, SequencingGoal.Pass);
            }
        }
        /// <summary>
        /// The force variants add true as the fourth argument and are otherwise the same as the
        /// Sequence variants above.
        /// </summary>
        private void ForceSequenceStopsByCostExecute()
        {
            Stop startStop, endStop;
            if (GetSequenceRangeStops(out startStop, out endStop))
            {
                _routeManipulationService.SequenceStops(startStop, endStop, SequencingGoal.DriveTime, true);
            }
        }
        private void ForceSequenceStopsByTimeWindowExecute()
        {
            Stop startStop, endStop;
            if (GetSequenceRangeStops(out startStop, out endStop))
            {
                _routeManipulationService.SequenceStops(startStop, endStop, SequencingGoal.TimeWindow, true);
            }
        }
        private void ForceSequenceStopsUsingPassExecute()
        {
            Stop startStop, endStop;
            if (GetSequenceRangeStops(out startStop, out endStop))
            {
                _routeManipulationService.SequenceStops(startStop, endStop, SequencingGoal.Pass, true);
            }
        }
        /// <summary>
        /// Only serviceable stops count, since OfType drops other kinds. Returns false if none are
        /// serviceable, if any is not pending and uncancelled on a Plan/Active or
        /// dispatched-not-completed route, or if any route cannot be modified.
        /// </summary>
        private bool SuggestRouteCanExecute()
        {
            var serviceableStops = TargetEntities.OfType<ServiceableStop>();

            if (!serviceableStops.Any() || !serviceableStops.All(s => (IsPlanActive(s.Route) || IsDispatchNotCompleted(s.Route)) && IsPendingNotCancelled(s)))
            {
                return false;
            }

            return serviceableStops.All(s => s.Route.CanModifyRoute());
        }
        private void SuggestRouteExecute()
        {
            // The view model is filled with the serviceable stops before being attached to the
            // view, and the view is then shown.
            var suggestViewModel = _container.Resolve<SuggestRouteViewModel>();
            suggestViewModel.Stops = new ObservableCollection<ServiceableStop>(TargetEntities.OfType<ServiceableStop>());

            var suggestView = _container.Resolve<SuggestRouteView>();
            suggestView.ViewModel = suggestViewModel;

            RegionTool.AddView(suggestView, null);
        }

        /// <summary>
        /// Requires the CanModifyServiceWindow permission first; then every serviceable stop must
        /// be pending and uncancelled, on a route that is Plan/Active, Strategic or
        /// dispatched-not-completed, not loaded to a device, and modifiable. Non-serviceable stops
        /// in the selection are ignored.
        /// </summary>
        private bool AdjustServiceTimeCanExecute()
        {
            var serviceableStops = TargetEntities.OfType<ServiceableStop>();

            if (!UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow))
                return false;
            if (serviceableStops.Any() && serviceableStops.All(s => 
                (IsPlanActive(s.Route) || IsStrategic(s.Route) || IsDispatchNotCompleted(s.Route)) && !s.Route.IsLoadedToDevice && IsPendingNotCancelled(s)))
            {
                return serviceableStops.All(s => s.Route.CanModifyRoute());
            }

            return false;
        }
        /// <summary>
        /// Same checks as AdjustServiceTimeCanExecute, except that there is no permission check and
        /// Strategic routes are not accepted.
        /// </summary>
        private bool AddStopServiceWindowOverridesCanExecute()
        {
            var serviceableStops = TargetEntities.OfType<ServiceableStop>();

            if (serviceableStops.Any() && serviceableStops.All(s => 
                (IsPlanActive(s.Route) || IsDispatchNotCompleted(s.Route)) && !s.Route.IsLoadedToDevice && IsPendingNotCancelled(s)))
            {
                return serviceableStops.All(s => s.Route.CanModifyRoute());
            }

            return false;
        }
        /// <summary>
        /// Passes a materialized list of only the serviceable stops to the view model.
        /// </summary>
        private void AdjustServiceTimeExecute()
        {
            var serviceableStops = TargetEntities.OfType<ServiceableStop>().ToList();
            var view = _container.Resolve<AdjustServiceTimeView>();
            view.ViewModel.Populate(serviceableStops);
            RegionTool.AddView(view, null);
        }
        /// <summary>
        /// True only when the selection is non-empty, every selected stop is serviceable (the two
        /// counts match), and no route was generated by device data. Example: two serviceable stops
        /// plus a depot give counts of 3 and 2, so the result is false.
        /// </summary>
        private bool UpdatePreferredRouteIdsCanExecute()
        {
            var serviceableStops = TargetEntities.OfType<ServiceableStop>();

            if (TargetEntities != null && TargetEntities.Count > 0)
            {
                if (TargetEntities.Count.Equals(serviceableStops.Count()))
                {
                    return TargetEntities.All(r => !r.Route.WasGeneratedByDeviceData);
                }
            }
            return false;
        }
        private void UpdatePreferredRouteIdsExecute()
        {
            var updatePreferredRouteIdsView = _container.Resolve<UpdatePreferredRouteIdsView>();
            updatePreferredRouteIdsView.Populate(TargetEntities.OfType<ServiceableStop>().ToList());
            RegionTool.AddView(updatePreferredRouteIdsView, null);
        }
        private void AddStopServiceWindowOverridesExecute()
        {
            var serviceableStops = TargetEntities.OfType<ServiceableStop>().ToList();
            var view = _container.Resolve<AddStopServiceWindowOverridesView>();
            view.ViewModel.Populate(serviceableStops);
            RegionTool.AddView(view, null);
        }
        /// <summary>
        /// Handles two cases. A departure depot on a route with no stops is allowed when the route
        /// is Plan/Active or dispatched-not-completed. Otherwise the stop must not be an arrival
        /// depot or cancelled, the route must have stops and be in one of those phases, and the
        /// later rules decide.
        /// </summary>
        private bool InsertStopCanExecute()
        {
            if (TargetEntities.Count != 1)
            {
                return false;
            }

            var stop = TargetEntities[0];

            if (!stop.Route.CanModifyRoute())
            {
                return false;
            }

            if (IsDepartureDepot(stop))
            {
                if ((stop.Route.Stops == null || !stop.Route.Stops.Any()) && ((IsPlanActive(stop.Route) || IsDispatchNotCompleted(stop.Route))))
                {
                    return true;
                }
            }

            if ((!IsArrivalDepot(stop))
                && (stop.Route.Stops != null && stop.Route.Stops.Any())
                && (!stop.IsCancelled)
                && (IsPlanActive(stop.Route) || IsDispatchNotCompleted(stop.Route)))
            {
                // A pending stop that is not a departure depot is always a valid insertion point.
                if (stop.State == StopState.Pending && (!IsDepartureDepot(stop)))
                {
                    return true;
                }
                // On a route whose last stop is its destination, a last stop in PendingAfter state
                // blocks insertion.
                if (stop.Route.LastStopIsDestination
                    && stop.Route.Stops.LastOrDefault() == stop
                    && stop.State == StopState.PendingAfter)
                {
                    return false;
                }

                // Otherwise insertion is allowed only at the last stop or when no later stop has
                // left Pending. Example: stops 5 and 6 completed, 7 pending; selecting 6 finds no
                // later non-pending stop, so true, while selecting 5 finds 6, so false.
                var nextNonPendingStop = GetNextNonPendingStop(stop);

                return IsLastStop(stop) || nextNonPendingStop == null;
            }

            return false;
        }
        private void InsertStopExecute()
        {
            // Opens the routed order creation view for the stop's route, with the selected stop
            // set as AssociatedStop.
            var view = _container.Resolve<ICreateRoutedSimpleOrderView>();
            var stop = TargetEntities[0];
            view.ViewModel.Populate(stop.Route, null);
            view.ViewModel.AssociatedStop = stop;
            RegionTool.AddView(view, null);
        }
        /// <summary>
        /// Needs the region's combine-orders setting enabled and exactly one stop on a modifiable
        /// route. Depots, mid-route depots, breaks, layovers, maintenance and diversion stops are
        /// refused; the remaining checks mirror InsertStopCanExecute without its empty-route
        /// departure depot case.
        /// </summary>
        private bool AddOrdersToStopCanExecute()
        {
            if (!SingleRegionContext.Current.Region.CombineOrders.Enabled)
            {
                return false;
            }
            if (TargetEntities.Count != 1)
            {
                return false;
            }

            var stop = TargetEntities[0];

            if (!stop.Route.CanModifyRoute())
            {
                return false;
            }

            if (IsArrivalOrDepartureDepot(stop))
            {
                return false;
            }

            if (IsMidRouteDepot(stop) || IsBreak(stop) || IsLayover(stop))
            {
                return false;
            }

            if (IsMaintenance(stop))
            {
                return false;
            }

            if (IsDiversion(stop))
            {
                return false;
            }

            // Rejects a cancelled stop, a route with no stops, or a route that is neither
            // Plan/Active nor dispatched-not-completed.
            if (IsArrivalDepot(stop)
                || (stop.Route.Stops == null || !stop.Route.Stops.Any())
                || (stop.IsCancelled)
                || !(IsPlanActive(stop.Route) || IsDispatchNotCompleted(stop.Route)))
            {
                return false;
            }

            if (stop.State == StopState.Pending && (!IsDepartureDepot(stop)))
            {
                return true;
            }
            if (stop.Route.LastStopIsDestination
                && stop.Route.Stops.LastOrDefault() == stop
                && stop.State == StopState.PendingAfter)
            {
                return false;
            }

            var nextNonPendingStop = GetNextNonPendingStop(stop);

            return IsLastStop(stop) || nextNonPendingStop == null;
        }
        /// <summary>
        /// Sets the order view into add-orders mode for the existing stop, then reloads the route
        /// through the entity data service with the RoutesWithOrders options so that the stop's
        /// orders are present.
        /// </summary>
        private void AddOrdersToStopExecute()
        {
            var view = _container.Resolve<ICreateRoutedSimpleOrderView>();
            view.ViewModel.Title = CoreResources.AddOrdersToStopTitle;
            var stop = TargetEntities[0];
            view.ViewModel.InsertingOrder = true;
            view.ViewModel.IsNewOrder = false;
            view.ViewModel.AddOrdersMode = true;
            view.ViewModel.AssociatedStop = stop;
            var route = _container.Resolve<IEntityDataService<Route>>()
                                .RetrieveEntityByKey(stop.Route.EntityKey, ManifestPropertyOptionsTool.RoutesWithOrders);

            view.ViewModel.Order = null;
            StopOrder stopOrder = null;
            // Finds the reloaded copy of the selected stop by Equals and takes its first StopOrder
            // as the view's order; if no copy matches, Order stays null.
            foreach (var routeStop in route.Stops)
            {
                if (Equals(stop, routeStop))
                {
                    stopOrder = (routeStop as ServiceableStop).StopOrders.FirstOrDefault();
                    break;
                }
            }
            view.ViewModel.Order = stopOrder;
            // Populate runs after Order and the mode flags are set, and it receives the reloaded
            // route rather than the selected stop's route.
            view.ViewModel.Populate(route, null);

            RegionTool.AddView(view, null);
        }
        /// <summary>
        /// One stop on a modifiable route; not an arrival depot or diversion; a departure depot
        /// only while the route is Pending; route stops not null; stop pending and uncancelled; and
        /// breaks not recalculated by the pass after route creation. The route must then be
        /// Plan/Active, dispatched-not-completed or Strategic.
        /// </summary>
        private bool InsertBreakCanExecute()
        {
            if (TargetEntities.Count != 1)
            {
                return false;
            }

            var stop = TargetEntities[0];

            if (!stop.Route.CanModifyRoute())
            {
                return false;
            }

            if (!(IsArrivalDepot(stop)) && (!(IsDiversion(stop))) && (!IsDepartureDepot(stop) || stop.Route.State == RouteState.Pending) &&
                (stop.Route.Stops != null) && IsPendingNotCancelled(stop) && (!stop.Route.PassRecalculateBreaksAfterRouteCreation))
            {
                return (IsPlanActive(stop.Route) || IsDispatchNotCompleted(stop.Route) || IsStrategic(stop.Route));

            }

            return false;
        }
        private void InsertBreakExecute()
        {
            // A new break (NonServiceableStop) is opened in New mode and tied to the selected stop
            // afterwards.
            var view = _container.Resolve<NonServiceableStopEditView>();

            view.ViewModel.Populate(new NonServiceableStop(), EntityEditState.New);

            view.ViewModel.AssociatedStop = TargetEntities[0];

            RegionTool.AddView(view, null);
        }
        /// <summary>
        /// Same as InsertBreakCanExecute except for the last test, which concerns layovers: allowed
        /// when multi-day routing is off or layovers are not recalculated after route creation.
        /// </summary>
        private bool InsertLayoverCanExecute()
        {
            if (TargetEntities.Count != 1)
            {
                return false;
            }

            var stop = TargetEntities[0];

            if (!stop.Route.CanModifyRoute())
            {
                return false;
            }

            if (!(IsArrivalDepot(stop)) && (!(IsDiversion(stop))) && (!IsDepartureDepot(stop) || stop.Route.State == RouteState.Pending) &&
                (stop.Route.Stops != null) && IsPendingNotCancelled(stop) && (!stop.Route.PassMultiDayRoutingIsEnabled || !stop.Route.PassRecalculateLayoversAfterRouteCreation))
            {
                return (IsPlanActive(stop.Route) || IsDispatchNotCompleted(stop.Route) || IsStrategic(stop.Route));

            }

            return false;
        }
        private void InsertLayoverExecute()
        {
            var selectedStop = TargetEntities[0];
            var view = _container.Resolve<LayoverStopEditView>();

            // Unlike breaks, the layover's AssociatedStop is set on the new stop before Populate
            // runs.
            view.ViewModel.Populate(new LayoverStop { AssociatedStop = selectedStop }, EntityEditState.New);

            RegionTool.AddView(view, null);
        }
        /// <summary>
        /// Accepts one stop that is not an arrival depot or cancelled, on a modifiable route with a
        /// stop list, in a Plan/Active, dispatched-not-completed or Strategic route. Pending stops
        /// pass directly; others follow InsertStopCanExecute's end-of-route rule, with the last
        /// stop matched by EntityKey.
        /// </summary>
        private bool InsertMidRouteDepotCanExecute()
        {
            if (TargetEntities.Count != 1)
            {
                return false;
            }

            var stop = TargetEntities[0];

            if (!stop.Route.CanModifyRoute())
            {
                return false;
            }

            if ((!IsArrivalDepot(stop))
                && (stop.Route.Stops != null)
                && (!stop.IsCancelled))
            {
                if ((IsPlanActive(stop.Route) || IsDispatchNotCompleted(stop.Route) || IsStrategic(stop.Route)))
                {
                    if (stop.State == StopState.Pending)
                    {
                        return true;
                    }
                    var lastStop = stop.Route.Stops.LastOrDefault();

                    if (stop.Route.LastStopIsDestination
                        && lastStop != null
                        && lastStop.EntityKey == stop.EntityKey
                        && stop.State == StopState.PendingAfter)
                    {
                        return false;
                    }

                    var nextNonPendingStop = GetNextNonPendingStop(stop);

                    return IsLastStop(stop) || nextNonPendingStop == null;
                }
            }

            return false;
        }
        private void InsertMidRouteDepotExecute()
        {
            var view = _container.Resolve<MidRouteDepotStopEditView>();

            view.ViewModel.Populate(new MidRouteDepotStop(), EntityEditState.New);

            view.ViewModel.AssociatedStop = TargetEntities[0];

            RegionTool.AddView(view, null);
        }
        /// <summary>
        /// Reads the first selected stop and allows a maintenance insert when it is not an arrival
        /// depot or diversion, is a departure depot only on a Pending route, is pending and
        /// uncancelled, and its route is modifiable and Plan/Active, dispatched-not-completed or
        /// Strategic.
        /// </summary>
        private bool InsertMaintenanceStopCanExecute()
        {
            var stop = TargetEntities[0];
            if (!stop.Route.CanModifyRoute())
            {
                return false;
            }

            if ((!IsArrivalDepot(stop)) && (!IsDiversion(stop)) && (!IsDepartureDepot(stop) || stop.Route.State == RouteState.Pending) && IsPendingNotCancelled(stop))
            {
                return (IsPlanActive(stop.Route) || IsDispatchNotCompleted(stop.Route) || IsStrategic(stop.Route));
            }

            return false;
        }
        private void InsertMaintenanceStopExecute()
        {
            var view = _container.Resolve<MaintenanceStopEditView>();
            var stop = TargetEntities[0];
            view.ViewModel.Populate(new MaintenanceStop(), EntityEditState.New);
            view.ViewModel.AssociatedStop = stop;
            RegionTool.AddView(view, null);
        }
        /// <summary>
        /// True when at least one serviceable stop is unlocked and every serviceable stop is
        /// pending, uncancelled, and on a Plan/Active modifiable route. With no serviceable stops
        /// the result is false, because Any is false.
        /// </summary>
        private bool LockStopCanExecute()
        {
            var serviceableStops = TargetEntities.OfType<ServiceableStop>();

            return serviceableStops.Any(s => !s.OrdersLocked) && serviceableStops.All(s => IsPendingNotCancelled(s) && IsPlanActive(s.Route) && s.Route.CanModifyRoute());
        }
        private void LockStopExecute()
        {
            // Only serviceable stops are passed to the service, widened back to a list of Stop.
            var serviceableStops = TargetEntities.OfType<ServiceableStop>().ToList<Stop>();
            _routeManipulationService.LockOrdersForStops(serviceableStops);
        }
        /// <summary>
        /// Looser than locking: it needs at least one locked stop and at least one pending,
        /// uncancelled stop on a Plan/Active route, plus every route modifiable. Example: one
        /// locked completed stop and one unlocked pending stop on an active plan passes.
        /// </summary>
        private bool UnlockStopCanExecute()
        {
            var serviceableStops = TargetEntities.OfType<ServiceableStop>();

            return serviceableStops.Any(s => s.OrdersLocked) && serviceableStops.Any(s => IsPendingNotCancelled(s) && IsPlanActive(s.Route)) && serviceableStops.All(s => s.Route.CanModifyRoute());
        }
        private void UnlockStopExecute()
        {
            var serviceableStops = TargetEntities.OfType<ServiceableStop>().ToList<Stop>();
            _routeManipulationService.UnlockOrdersForStops(serviceableStops);
        }

        /// <summary>
        /// First guards the origin. When the first selected stop's route starts at its origin and
        /// the selection includes sequence number 1 (a missing number counts as 0), removal is
        /// refused if the first stop left would be a NonServiceableStop. Otherwise one qualifying,
        /// uncancelled stop on a suitable modifiable route enables it.
        /// </summary>
        private bool RemoveCanExecute()
        {
            if (TargetEntities.Count > 0 && TargetEntities.First().Route.FirstStopIsOrigin)
            {
                if (TargetEntities.Any(s => s.StopSequenceNumber.GetValueOrDefault() == 1))
                {
                    // The remaining stops come from the last selected stop's route with the
                    // selected stops removed by Except, so Stop equality decides what is excluded.
                    var remainingStops = TargetEntities.Last().Route.Stops.Except(TargetEntities);
                    if (remainingStops.Any() && remainingStops.First() is NonServiceableStop)
                    {
                        return false;
                    }
                }
            }

            // Uses Any, not All, so a mixed selection is enabled if one stop qualifies;
            // RemoveExecute then works on FilteredTargetEntities, which drops depots.
            return TargetEntities.Any(s => (IsServiceable(s) || IsMidRouteDepot(s) || IsMaintenance(s) || IsEditableLayover(s) || IsEditableBreak(s)) && !s.IsCancelled && (IsPlanActive(s.Route) || IsDispatchNotCompleted(s.Route) || IsStrategic(s.Route)) && s.Route.CanModifyRoute());
        }
        /// <summary>
        /// Takes one of three paths. If a serviceable stop is on a dispatched, not completed route
        /// already loaded to a device, a removal dialog supplies the unassign and on-vehicle
        /// choices, unless it is cancelled. Strategic-route stops are removed on a background
        /// thread. Otherwise RemoveStops runs directly with both flags false.
        /// </summary>
        private void RemoveExecute()
        {
            if (FilteredTargetEntities.OfType<ServiceableStop>().Any(stop => IsDispatchNotCompleted(stop.Route) && stop.Route.IsLoadedToDevice))
            {
                var view = _container.Resolve<RemoveDispatchStopView>();
                // The dialog gets the full selection, depots included, while RemoveStops receives
                // the filtered list.
                view.ViewModel.Populate(TargetEntities);
                RegionTool.AddView(view, null);

                // IsCanceled and the dialog's choices are read as soon as AddView returns.
                if (!view.ViewModel.IsCanceled)
                {
                    _routeManipulationService.RemoveStops(FilteredTargetEntities, view.ViewModel.UnassignOrders, view.ViewModel.QuantitiesOnVehicle);
                }
            }
            else if (FilteredTargetEntities.OfType<ServiceableStop>().Any(stop => IsStrategic(stop.Route)))
            {
                ThreadHelper.RunInBackground(() => _routeManipulationService.RemoveStops(FilteredTargetEntities, false, false));
            }
            else
            {
                _routeManipulationService.RemoveStops(FilteredTargetEntities, false, false);
            }
        }
        /// <summary>
        /// Needs at least one Strategic-route stop, every selected stop of serviceable type, and
        /// every route modifiable.
        /// </summary>
        private bool UnrouteCanExecute()
        {
            return TargetEntities.Any(s => IsStrategic(s.Route)) && TargetEntities.All(s => s.Type == ClientStopType.ServiceableStop) &&
                   TargetEntities.All(s => s.Route.CanModifyRoute());
        }

        private void UnrouteExecute()
        {
            // Collects the distinct territories of the Strategic routes in the selection; Distinct
            // relies on the territory objects' own equality.
            var affectedTerritories = TargetEntities.Where(s => IsStrategic(s.Route))
                .Select(s => s.Route)
                .Select(r => r.Territory)
                .Distinct()
                .ToList();

            if (!affectedTerritories.Any())
                return;

            // In the background, each territory receives the selected stops whose route territory
            // has the same EntityKey, moved with the RemoveFromRoute placement method through
            // _territoryManipulationService, which GetContextMenuItems sets.
            ThreadHelper.RunInBackground(() =>
                {
                    affectedTerritories.ForEach(t =>
                    {
                        var affectedTerritoryStops = TargetEntities.Where(s => s.Route != null && s.Route.Territory.EntityKey == t.EntityKey).ToList();

                        _territoryManipulationService.MoveStopsToBestPositionTerritory(affectedTerritoryStops, t, MoveRecurringOrderOptions.PlacementMethodType.RemoveFromRoute); 
                    });
                });
        }
        /// <summary>
        /// Every selected stop must be serviceable, and the Strategic ones must carry at least one
        /// order in total. Example: two Strategic stops with 0 and 3 orders sum to 3, so true.
        /// </summary>
        private bool CreateTerritoriesCanExecute()
        {
            return TargetEntities.All(s => s is ServiceableStop) && TargetEntities.Where(x => IsStrategic(x.Route)).Sum(x => x.ServiceableStopValue.NumberOfOrders) > 0;
        }

        private void CreateTerritoriesExecute()
        {
            //if session mode planning and not compliant
            if (PlanningSessionContext.GetPlanningSessionMode() == SessionMode.Planning && !_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                // In Planning session mode, a non-compliant license shows the violation message
                // and nothing else happens.
                _customerLicenseInfoService.DisplayPlanningLicenseViolationMessage();
                return;
            }

            // Only the serviceable values of Strategic-route stops are passed on, with null values
            // dropped.
            var stopsToProcess = TargetEntities.Where(x => IsStrategic(x.Route)).Select(x => x.ServiceableStopValue).Where(x => x != null).ToList();

            // The strategic plan view is opened through the generic open-view command in
            // WorkspaceRegion, with the stop list as its parameter.
            var openViewCommand = _container.Resolve<IOpenViewCommand>();
            openViewCommand.TargetRegionName = "WorkspaceRegion";
            openViewCommand.OpenViewParameter = stopsToProcess;
            openViewCommand.ViewType = typeof(ICreateStrategicPlanView);
            openViewCommand.Execute(null);
        }

        /// <summary>
        /// Needs the planning territory store (null for users without planning at construction) and
        /// that store not refreshing, the same serviceable and order-count test as
        /// CreateTerritoriesCanExecute, and at least one action on every selected stop.
        /// </summary>
        private bool SpeedEditorCanExecute()
        {
            if (_territoryDataStore != null && !_territoryDataStore.IsRefreshing)
            {
                if (TargetEntities.All(s => s is ServiceableStop) &&
                    TargetEntities.Where(x => IsStrategic(x.Route)).Sum(x => x.ServiceableStopValue.NumberOfOrders) > 0)
                {
                    return TargetEntities.All(s => s.ServiceableStopValue.Actions != null && s.ServiceableStopValue.Actions.Any());
                }
            }
            return false;
        }
        private void SpeedEditorExecute()
        {
            var stopsToProcess = TargetEntities.Where(x => IsStrategic(x.Route)).Select(x => x.ServiceableStopValue).Where(x => x != null).ToList();
            // Gathers the order keys from every action of the Strategic stops and keeps only the
            // recurring orders in the territory store whose EntityKey is among them.
            var roEntityKeys = stopsToProcess.SelectMany(s => s.Actions).Select(sa => sa.OrderEntityKey).ToList();
            var recurringOrders = _territoryDataStore.GetRecurringOrders().Where(ro => roEntityKeys.Contains(ro.EntityKey)).ToList();
            
            // Resolves the recurring-order detail view, casts its view model to the speed editor
            // interface to load the orders, and adds the view on the UI thread only when it is a
            // dialog view not already present in a region.
            var view = _container.Resolve<IExplorerDetailView<SimpleRecurringOrder>>();
            ((IRecurringOrderSpeedEditorViewModel)view.ViewModel).Populate(recurringOrders);
            var region = view as IDialogView;
            if (region != null && RegionTool.ViewExistsInRegion(region) == null)
            {
                ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Normal, () => RegionTool.AddView(region, null));
            }
        }

        /// <summary>
        /// Turns the sorted selection into a start stop and an end stop for sequencing, replacing a
        /// depot at either end with the first or last stop of its route. Example: selecting the
        /// departure depot and the stop at Index 4 sequences from the route's first stop to stop 4.
        /// Returns false on an empty selection or an empty route.
        /// </summary>
        private bool GetSequenceRangeStops(out Stop startStop, out Stop endStop)
        {
            startStop = TargetEntities.FirstOrDefault();
            endStop = TargetEntities.LastOrDefault();

            if (startStop == null || endStop == null)
            {
                return false;
            }

            if (IsArrivalOrDepartureDepot(startStop))
            {
                startStop = startStop.Route.Stops.FirstOrDefault();
            }

            if (IsArrivalOrDepartureDepot(endStop))
            {
                endStop = endStop.Route.Stops.LastOrDefault();
            }

            return startStop != null && endStop != null;
        }

        private bool IsArrivalOrDepartureDepot(Stop stop)
        {
            return IsArrivalDepot(stop) || IsDepartureDepot(stop);
        }
        private bool IsArrivalDepot(Stop stop)
        {
            return stop is ArrivalDepotStop;
        }
        private bool IsDepartureDepot(Stop stop)
        {
            return stop is DepartureDepotStop;
        }
        /// <summary>
        /// Tested by the stop's Type value rather than its class, unlike the other kind checks.
        /// </summary>
        private bool IsMidRouteDepot(Stop stop)
        {
            return stop.Type == ClientStopType.MidRouteDepotStop;
        }
        /// <summary>
        /// A layover is editable unless multi-day routing is on and the pass recalculates layovers
        /// after route creation.
        /// </summary>
        private bool IsEditableLayover(Stop stop)
        {
            return stop is LayoverStop && (!stop.Route.PassMultiDayRoutingIsEnabled || !stop.Route.PassRecalculateLayoversAfterRouteCreation);
        }
        private bool IsServiceable(Stop stop)
        {
            return stop is ServiceableStop;
        }
        /// <summary>
        /// Breaks are NonServiceableStops that are not layovers.
        /// </summary>
        private bool IsBreak(Stop stop)
        {
            return stop is NonServiceableStop && !(stop is LayoverStop);
        }
        private bool IsLayover(Stop stop)
        {
            return stop is LayoverStop;
        }
        private bool IsDiversion(Stop stop)
        {
            return stop is DiversionStop;
        }
        private bool IsMaintenance(Stop stop)
        {
            return stop is MaintenanceStop;
        }
        /// <summary>
        /// Excludes delay, unknown, restricted, layover and diversion stops, and every break when
        /// the route's pass recalculates breaks after route creation.
        /// </summary>
        private bool IsEditableBreak(Stop stop)
        {
            return stop is NonServiceableStop &&
                   !(stop is RouteDelayStop) &&
                   !(stop is UnknownStop) &&
                   !(stop is RestrictedStop) &&
                   !(stop is LayoverStop) &&
                   !(stop is DiversionStop) &&
                   !stop.Route.PassRecalculateBreaksAfterRouteCreation;
        }
        private bool IsPendingNotCancelled(Stop stop)
        {
            return (stop.State == StopState.Pending) && (!stop.IsCancelled);
        }
        /// <summary>
        /// Compared with Equals against the route's last stop; an empty route gives false.
        /// </summary>
        private bool IsLastStop(Stop stop)
        {
            return stop.Route.Stops.Any() && stop.Route.Stops.Last().Equals(stop);
        }
        /// <summary>
        /// These three phase tests are the route-state gates used by most CanExecute methods above.
        /// </summary>
        private bool IsPlanActive(Route route)
        {
            return route.Phase == RoutePhase.Plan
                   && route.Status == RouteStatus.Active;
        }
        private bool IsStrategic(Route route)
        {
            return route.Phase == RoutePhase.Strategic;
        }
        /// <summary>
        /// The Dispatch phase counts only while the route is neither Completed nor ReturnCompleted.
        /// </summary>
        private bool IsDispatchNotCompleted(Route route)
        {
            return route.Phase == RoutePhase.Dispatch &&
                   route.State != RouteState.Completed &&
                   route.State != RouteState.ReturnCompleted;
        }
        /// <summary>
        /// The selection without arrival and departure depots, built as a new list on each read.
        /// </summary>
        private List<Stop> FilteredTargetEntities
        {
            get { return TargetEntities.Where(s => !(s is ArrivalDepotStop || s is DepartureDepotStop)).ToList(); }
        }
        /// <summary>
        /// For a departure depot whose route's first stop is not Pending, that first stop is
        /// returned. Otherwise the result is the first stop in the route list with a higher Index
        /// that is not Pending, or null when there is none.
        /// </summary>
        public Stop GetNextNonPendingStop(Stop stop)
        {
            var origin = stop.Route.Stops.FirstOrDefault();

            if (IsDepartureDepot(stop) && origin != null && origin.State != StopState.Pending)
            {
                return origin;
            }

            return stop.Route.Stops.FirstOrDefault(s => s.Index > stop.Index && s.State != StopState.Pending);
        }

        /// <summary>
        /// Sorts the caller's list in place by Index before storing it, so TargetEntities[0] and
        /// the last entry are the lowest and highest positions, which SequenceStopsCanExecute and
        /// GetSequenceRangeStops rely on.
        /// </summary>
        public override void InitializeCommands(List<Stop> targetEntities, Stop focusedEntity = null)
        {
            targetEntities.Sort((a, b) => a.Index.CompareTo(b.Index));
            TargetEntities = targetEntities;
            FocusedEntity = focusedEntity;
        }

        /// <summary>
        /// Also sorts the caller's list in place. Returns the Remove-only list when stops span
        /// several routes; otherwise it shows or hides the territory and speed editor items,
        /// depending on whether any stop is on a Strategic route, and hands off to the base with
        /// the lists adjusted.
        /// </summary>
        public override List<IContextMenuItem> GetContextMenuItems(List<Stop> targetEntities, Stop focusedEntity = null)
        {
            if (targetEntities.Count > 0)
            {
                targetEntities.Sort((a, b) => a.Index.CompareTo(b.Index));

                var routeEntityKey = targetEntities[0].Route.EntityKey;

                var stopOnMultipleRoutes = targetEntities.Any(s => s.Route.EntityKey != routeEntityKey);
                if (stopOnMultipleRoutes)
                {
                    // This path sets TargetEntities itself because it returns before the base
                    // call.
                    TargetEntities = targetEntities;
                    return _menuItemsForStopsOnMultipleRoutes;
                }
            }

            // An empty selection also reaches here and takes the hiding branch, since Any is
            // false.
            var canCreateTerritoriesFromStops = targetEntities.Any(s => s.Route.Phase == RoutePhase.Strategic);

            if (canCreateTerritoriesFromStops)
            {
                _createTerritoriesMenuItemForSingleEntity.IsHidden = false;
                _createTerritoriesMenuItemForMultipleEntities.IsHidden = false;

                _speedEditorMenuItemForSingleEntity.IsHidden = false;
                _speedEditorMenuItemForMultipleEntities.IsHidden = false;

                // Resolved here so that UnrouteExecute can use it later.
                _territoryManipulationService = _container.Resolve<ITerritoryManipulationService>();

                // Unroute is inserted just before Remove once per list: the Contains check stops
                // repeats, and nothing here removes it again. The Remove tooltip is switched to
                // the unassign-from-territory text at the same time.
                if (targetEntities.Count == 1 && !MenuItemsForSingleEntity.Contains(_unrouteContextMenuItemForSingleEntity))
                {
                    var removeContextMenuItem = MenuItemsForSingleEntity.FirstOrDefault(mi => string.Compare(mi.Identifier, "Remove", StringComparison.Ordinal) == 0);

                    if (removeContextMenuItem != null)
                    {
                        removeContextMenuItem.ToolTip = ProjectResources.UnassignFromTerritoryTooltip; 
                        MenuItemsForSingleEntity.Insert(MenuItemsForSingleEntity.IndexOf(removeContextMenuItem), _unrouteContextMenuItemForSingleEntity);
                    }
                }
                else if (targetEntities.Count > 1 && !MenuItemsForMultipleEntities.Contains(_unrouteContextMenuItemForMultipleEntities))
                {
                    var removeContextMenuItem = MenuItemsForMultipleEntities.FirstOrDefault(mi => String.Compare(mi.Identifier, "Remove", StringComparison.Ordinal) == 0);

                    if (removeContextMenuItem != null)
                    {
                        removeContextMenuItem.ToolTip = ProjectResources.UnassignFromTerritoryTooltip; 
                        MenuItemsForMultipleEntities.Insert(MenuItemsForMultipleEntities.IndexOf(removeContextMenuItem), _unrouteContextMenuItemForMultipleEntities); 
                    }
                }
            }
            else
            {
                _createTerritoriesMenuItemForSingleEntity.IsHidden = true;
                _createTerritoriesMenuItemForMultipleEntities.IsHidden = true;

                _speedEditorMenuItemForSingleEntity.IsHidden = true;
                _speedEditorMenuItemForMultipleEntities.IsHidden = true;
            }
            return base.GetContextMenuItems(targetEntities, focusedEntity);
        }
        #endregion
    }
}
