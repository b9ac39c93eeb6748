/*
 * Builds the Speed Assign context-menu entries for routes and supplies the can-execute predicates
 * and execute handlers behind the route commands. Every handler reads the base class's
 * TargetEntities, and some also read FocusedEntity. The work is passed to
 * _routeManipulationService, _routeTemplateManipulationService or _routeRefreshService, or done in
 * a view resolved from _container and shown through RegionTool.AddView. Most predicates start from
 * RouteCommandCanExecute (non-empty selection, every route modifiable) and add phase, status or
 * device-load conditions. ActiveSubsetSourceDataStore is shared state: it must be set before the
 * show-in-subset command can run, and running that command clears it.
 */
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using System.Windows;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Provides menu items and commands that can be performed on <see cref="Route"/>s.
    /// </summary>
    public partial class RouteContextMenuActions :
        ManifestContextMenuActions<Route>
    {
        #region Sequencing, Optimizing, and Manipulating Methods

        #region Menu Items

        /// <summary>
        /// Add a SpeedAssign menu item to the provided list of menu items
        /// based on the given collection of <see cref="Route"/>s.
        /// </summary>
        /// <param name="items">An existing list of <see cref="IContextMenuItem"/>s.</param>
        /// <param name="routes">Any number of <see cref="Route"/>s.</param>
        /// <returns>A list of all <see cref="IContextMenuItem"/>s that have been generated.</returns>
        private List<IContextMenuItem> AddSpeedAssignMenuItem(
            List<IContextMenuItem> items,
            List<Route> routes)
        {
            // True when the current user's purchased features include the GPS interface flag;
            // together with ShowPurchasableFeatures it decides whether Speed Assign is offered at
            // all.
            bool mutliUserDeploymentWithFeature = PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.GPSInterface);

            // A null route list returns the caller's own list object unchanged, not a copy.
            if (routes == null)
            {
                return items;
            }

            // The menu is skipped only when the feature is not purchased and purchasable features
            // are also hidden; either condition alone is enough to show it.
            if (!mutliUserDeploymentWithFeature && !PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                return items;
            }
            // New items go on a copy, so the caller's list is not changed;
            // _nonStrategicPlanningMenuItems is still changed below.
            var localItems = new List<IContextMenuItem>(items.ToArray());

            //Now organize our routes by RoutingSession
            var sessionToRouteMapping = new Dictionary<RoutingSession, List<Route>>();
            var speedAssignMenuItems = new List<IContextMenuItem>();

            // Groups routes by session by comparing RoutingSessionEntityKey against the keys
            // already stored, so routes whose session objects differ but share a key end up in one
            // group. The stored key is the RoutingSession of the first route seen with that key.
            // Example: routes A(s1), B(s2), C(s1) give {s1: [A, C], s2: [B]}.
            foreach (var route in routes)
            {
                bool found = false;
                RoutingSession matchingSession = null;

                //Try to find the matching EntityKey
                foreach (var sessionKey in sessionToRouteMapping.Keys)
                {
                    if (sessionKey.EntityKey == route.RoutingSessionEntityKey)
                    {
                        found = true;
                        matchingSession = sessionKey;
                        break;
                    }
                }

                // found is false only for the first route of each session key; later routes with
                // that key join the existing list.
                if (!found)
                {
                    //We didn't find it so add it as a new RoutingSession
                    sessionToRouteMapping.Add(route.RoutingSession, new List<Route>{route});
                }
                else
                {
                    //We already do have it so just append for later
                    sessionToRouteMapping[matchingSession].Add(route);
                }
            }

            // One command instance serves every Speed Assign item; the items differ only in the
            // command parameter they pass.
            var speedAssignExecuter = new DelegateCommandEx<List<Route>>(
                SpeedAssignExecute,
                SpeedAssignExecuteCanExecute);

            //If we found more than 1 Routing Session, we must add them as submenus
            foreach (var session in sessionToRouteMapping.Keys)
            {
                // Caption and tooltip both come from the session's ToString(), which also makes up
                // the item name below.
                var caption = string.Format(ProjectResources.SpeedAssignRoutingSessionFormat, session.ToString());
                var tooltip = string.Format(ProjectResources.SpeedAssignRoutingSessionTooltipFormat, session.ToString());

                // Each session item passes only that session's routes as the parameter, so running
                // it assigns within a single session.
                var sessionMenuItem = new ContextMenuItem(
                    "SpeedAssign" + session.ToString(),
                    caption,
                    tooltip,
                    speedAssignExecuter,
                    commandParameter: sessionToRouteMapping[session]);

                speedAssignMenuItems.Add(sessionMenuItem);
            }

            // With two or more sessions the per-session items become submenus under one parent.
            // Otherwise a single flat item is added whose parameter is the whole TargetEntities,
            // not the grouped list. An empty routes list also lands in this flat branch.
            if (speedAssignMenuItems.Count > 1)
            {
                var speedAssignMenu = new ContextMenuItem(
                    "SpeedAssign",
                    ProjectResources.SpeedAssignCaption,
                    speedAssignMenuItems)
                {
                    StartsNewGroup = true
                };

                localItems.Add(speedAssignMenu);
                // Both shapes of the Speed Assign item are also recorded in
                // _nonStrategicPlanningMenuItems, the same as the item added to localItems.
                _nonStrategicPlanningMenuItems.Add(speedAssignMenu);
            }
            else
            {
                var speedAssignMenu = new ContextMenuItem(
                    "SpeedAssign",
                    ProjectResources.SpeedAssignCaption,
                    ProjectResources.SpeedAssignTooltip,
                    speedAssignExecuter,
                    commandParameter : TargetEntities);

                localItems.Add(speedAssignMenu);
                _nonStrategicPlanningMenuItems.Add(speedAssignMenu);
                // The item just added is speedAssignMenu, so this puts the flat item at the start
                // of a new group, like the initializer in the submenu branch.
                localItems[localItems.Count - 1].StartsNewGroup = true;
            }

            return localItems;
        }

        #endregion

        #region Private Command Can Executes

        /// <summary>
        /// Base predicate for most route commands: the selection exists, is non-empty, and every
        /// route reports CanModifyRoute.
        /// </summary>
        private bool RouteCommandCanExecute()
        {
            return TargetEntities != null
                   && TargetEntities.Count > 0
                   && TargetEntities.All(r => r.CanModifyRoute());
        }

        /// <summary>
        /// The store is read into a local first because the finally block clears the property
        /// before the event subscribers could read it.
        /// </summary>
        private void ShowSelectedInSubsetViewExecute()
        {
            var sourceDataStore = ActiveSubsetSourceDataStore;

            try
            {
                // ReSharper disable AccessToModifiedClosure (We captured the active subset source data store into a local variable.)
                _container.Resolve<IEventAggregator>().GetEvent<ShowRoutesInSubsetViewEvent>().Publish(new ShowRoutesInSubsetViewPayload
                {
                    Routes = TargetEntities.ToList(),
                    SourceDataStore = sourceDataStore
                });
                // ReSharper restore AccessToModifiedClosure
            }
            finally
            {
                // Cleared even if publishing throws, so each store that is set serves one
                // execution, and the command's can-execute turns false until the store is set
                // again.
                ActiveSubsetSourceDataStore = null;
            }
        }

        /// <summary>
        /// Does not use RouteCommandCanExecute, so routes need not be modifiable; each must be in
        /// Plan, Dispatch, Edit or Update phase, and a source store must be set.
        /// </summary>
        private bool ShowSelectedInSubsetViewCanExecute()
        {
            return TargetEntities != null
                   && TargetEntities.Count > 0
                   && ActiveSubsetSourceDataStore != null
                   && TargetEntities.All(r => r.Phase == RoutePhase.Plan || r.Phase == RoutePhase.Dispatch || r.Phase == RoutePhase.Edit || r.Phase == RoutePhase.Update);
        }

        /// <summary>
        /// Accepts a route in Plan phase only if it is Active; Dispatch and Edit routes pass
        /// whatever their status.
        /// </summary>
        private bool RoutePlanActiveAndDispatchCanExecute()
        {
            return RouteCommandCanExecute() && TargetEntities.All(
                r => (r.Phase == RoutePhase.Plan && r.Status == RouteStatus.Active) || r.Phase == RoutePhase.Dispatch || r.Phase == RoutePhase.Edit);
        }

        /// <summary>
        /// Returns false only when some route starts at its origin, every route has stops, and some
        /// route's last stop is neither an arrival depot nor a linehaul depot transfer. A null
        /// Stops on any route short-circuits to true before Last() is reached.
        /// </summary>
        private bool ValidStopsToFlipCanExecute()
        {
            if (TargetEntities.Any(route => route.Stops == null))
            {
                return true;
            }

            if (TargetEntities.Any(route => route.FirstStopIsOrigin))
            {
                // If any route has an empty stop list, this check is skipped and the method
                // returns true.
                if (TargetEntities.All(route => route.Stops.Any()))
                {
                    return TargetEntities.All(route => route.Stops.Last().Type == ClientStopType.ArrivalDepotStop ||
                                                       route.Stops.Last().Type == ClientStopType.LinehaulDepotTransfer);
                }
            }

            return true;
        }

        /// <summary>
        /// Needs just one selected route whose cell allows at most one route; the other routes may
        /// have no cell.
        /// </summary>
        private bool UpdateCellsFromRoutesCanExecute()
        {
            return RouteCommandCanExecute() && TargetEntities.Any(r => r.Cell != null && r.Cell.MaxRoutes == 1);
        }

        private bool NonStrategicRoutesCanExecute()
        {
            // Same as the base predicate but rejects the selection if any route is in Edit phase.
            return RouteCommandCanExecute() && TargetEntities.All(r => r.Phase != RoutePhase.Edit); 
        }

        private bool NonStrategicPlannedOriginRoutesCanExecute()
        {
            // Every route must not start at its origin, on top of the non-Edit rule.
            return TargetEntities.All(route => !route.FirstStopIsOrigin)
                   && NonStrategicRoutesCanExecute();
        }

        private bool CombineRoutesCanExecute()
        {
            // Each route must be Plan and Active, or in Dispatch phase; Edit routes are excluded
            // here, unlike RoutePlanActiveAndDispatchCanExecute. Routes loaded to a device or in
            // LoadedInDiff state block combining.
            return RouteCommandCanExecute()
                && TargetEntities.All(
                    r => ((r.Phase == RoutePhase.Plan && r.Status == RouteStatus.Active) || r.Phase == RoutePhase.Dispatch)
                    && !r.IsLoadedToDevice
                    && r.State != RouteState.LoadedInDiff);
        }

        private bool RouteCloneCommandCanExecute()
        {
            // Constant result: the clone command is never enabled.
            return false;
        }

        private bool NewRouteCommandCanExecute()
        {
            // Constant result: the new-route command is always enabled, even with no selection.
            return true;
        }

        private bool SequenceCanExecute()
        {
            // Adds to the phase rule that no route is in LoadedInDiff state or was generated by
            // device data.
            if (!RoutePlanActiveAndDispatchCanExecute())
            {
                return false;
            }

            return TargetEntities.All(r => r.State != RouteState.LoadedInDiff && !r.WasGeneratedByDeviceData);
        }

        private Boolean ComputeTollCostCanExecute()
        {
            // Needs only a non-empty selection; unlike most predicates, routes need not be
            // modifiable.
            var targetList = TargetEntities;

            if (null == targetList)
            {
                return false;
            }

            return targetList.Any();
        }

        #endregion

        #region Private Command Executes

        private void SequenceByCostExecute()
        {
            // The three plain sequence handlers differ only in the SequencingGoal passed for the
            // whole selection.
            _routeManipulationService.SequenceRoutes(TargetEntities, SequencingGoal.Cost);
        }

        private void SequenceByTimeWindowExecute()
        {
            _routeManipulationService.SequenceRoutes(TargetEntities, SequencingGoal.TimeWindow);
        }

        private void SequenceUsingPassExecute()
        {
            _routeManipulationService.SequenceRoutes(TargetEntities, SequencingGoal.Pass);
        }

        #endregion Private Command Executes

        #region Sequence Trips

        private bool SequenceTripsCanExecute()
        {
            // The result is true only when the base predicate holds and every route is Plan,
            // Active and has at least one mid-route depot stop.
            if (!RouteCommandCanExecute()
                || !TargetEntities.All(r => r.Phase == RoutePhase.Plan && r.Status == RouteStatus.Active && r.NumberOfMidRouteDepotStops > 0))
            {
                return false;
            }

            return TargetEntities.All(r => r.Phase == RoutePhase.Plan && r.Status == RouteStatus.Active && r.NumberOfMidRouteDepotStops > 0);
        }

        private void SequenceTripsExecute()
        {
        }

        private void SequenceTripsByCostExecute()
        {
            // The trip variants pass two extra arguments, false and true, beyond the plain
            // sequence calls.
            _routeManipulationService.SequenceRoutes(TargetEntities, SequencingGoal.Cost, false, true);
        }

        private void SequenceTripsByTimeWindowExecute()
        {
            _routeManipulationService.SequenceRoutes(TargetEntities, SequencingGoal.TimeWindow, false, true);
        }

        private void SequenceTripsUsingPassExecute()
        {
            _routeManipulationService.SequenceRoutes(TargetEntities, SequencingGoal.Pass, false, true);
        }

        #endregion

        private void ForceSequenceByCostExecute()
        {
            // The force variants pass true as the third argument, which the plain sequence
            // handlers leave out.
            _routeManipulationService.SequenceRoutes(TargetEntities, SequencingGoal.Cost, true);
        }

        /// <summary>
        /// Builds an OR of EntityKey equality tests, one per selected route; three routes give an
        /// OrExpression with three EqualToExpression entries. ComputeTollCostCanExecute guarantees
        /// at least one.
        /// </summary>
        private void ComputeTollCostsExecute()
        {
            // Create filter to grab all selected routes
            var equalExpressions = new List<SimpleExpressionBase>();

            foreach (var route in TargetEntities)
            {
                equalExpressions.Add(new EqualToExpression
                {
                    PropertyName = "EntityKey",
                    Value = route.EntityKey
                });
            }

            var filter = new OrExpression
            {
                Expressions = equalExpressions.ToArray()
            };

            // Now launch compute tolls task
            var totalRoutes = TargetEntities.Count;
            // The view model gets the route count and the filter, not the routes, and the view is
            // then shown through the region tool.
            var payload = _container.Resolve<ComputeTollCostsView>();
            payload.ViewModel.Populate(totalRoutes, filter);
            RegionTool.AddView(payload);

            // HasUpdatedTollCosts is read right after the view is added; only when it is set then
            // are the selected routes refreshed by key.
            if (payload.ViewModel.HasUpdatedTollCosts)
            {
                _routeRefreshService.Refresh(TargetEntities.Select(r => r.EntityKey).ToList());
            }
        }

        private void ForceSequenceByTimeWindowExecute()
        {
            _routeManipulationService.SequenceRoutes(TargetEntities, SequencingGoal.TimeWindow, true);
        }

        private void ForceSequenceUsingPassExecute()
        {
            _routeManipulationService.SequenceRoutes(TargetEntities, SequencingGoal.Pass, true);
        }

        private bool FlipCanExecute()
        {
            // Flip needs the plan/dispatch phase rule, a valid last stop for origin-first routes,
            // and no route loaded to a device or in LoadedInDiff state.
            if (!RoutePlanActiveAndDispatchCanExecute())
            {
                return false;
            }

            if (!ValidStopsToFlipCanExecute())
            {
                return false;
            }

            return TargetEntities.All(r => !r.IsLoadedToDevice && r.State != RouteState.LoadedInDiff);
        }

        private void FlipExecute()
        {
            _routeManipulationService.FlipRoutes(TargetEntities);
        }

        private bool OptimizeCanExecute()
        {
            // Stricter than sequencing: every route must be Plan and Active, so Dispatch and Edit
            // routes cannot be optimized.
            return RouteCommandCanExecute() 
                && TargetEntities.All(r => r.Phase == RoutePhase.Plan && r.Status == RouteStatus.Active);
        }

        private void OptimizeByCostExecute()
        {
            // The optimize handlers differ only in the OptimizingGoal passed for the whole
            // selection.
            _routeManipulationService.OptimizeRoutes(TargetEntities, OptimizingGoal.Cost);
        }

        private void OptimizeByTimeWindowExecute()
        {
            _routeManipulationService.OptimizeRoutes(TargetEntities, OptimizingGoal.TimeWindow);
        }
        
        private void OptimizeByLoadBalanceExecute()
        {
            _routeManipulationService.OptimizeRoutes(TargetEntities, OptimizingGoal.LoadBalance);
        }

        private void OptimizeByPercentCapacityExecute()
        {
            _routeManipulationService.OptimizeRoutes(TargetEntities, OptimizingGoal.LoadPercentCapacityBalance);
        }

        private void OptimizeByRuntimeBalanceExecute()
        {
            _routeManipulationService.OptimizeRoutes(TargetEntities, OptimizingGoal.RuntimeBalance);
        }

        private void OptimizeUsingPassExecute()
        {
            _routeManipulationService.OptimizeRoutes(TargetEntities, OptimizingGoal.Pass);
        }
        #endregion Sequencing, Optimizing, and Manipulating Methods

        #region Combine

        private void CombineRoutesExecute()
        {
            // The focused route, or the first selected one when none is focused, is the target;
            // the rest are combined into it. Example: selection [A, B, C] with B focused calls
            // CombineRoutes(B, [A, C]).
            var route1 = FocusedEntity ?? TargetEntities[0];

            var otherRoutes = new List<Route>(TargetEntities);
            // Remove takes out the first matching entry only, so the target is dropped from the
            // list once.
            otherRoutes.Remove(route1);

            _routeManipulationService.CombineRoutes(route1, otherRoutes);
        }

        private void CombineRoutesWithWarningExecute()
        {
            // Same combine as CombineRoutesExecute, run only when the user answers Yes; No leaves
            // the routes unchanged.
            var doCombine = _userMessageService.AskQuestion(
                        ProjectResources.CombineRoutesWarningMessage,
                        ProjectResources.CombineRoutesMessageTitle, MessageBoxButton.YesNo) ==
                    MessageBoxResult.Yes;

            if (doCombine)
            {
                var route1 = FocusedEntity ?? TargetEntities[0];

                var otherRoutes = new List<Route>(TargetEntities);
                otherRoutes.Remove(route1);

                _routeManipulationService.CombineRoutes(route1, otherRoutes);
            }
        }

        #endregion

        #region Delete 

        private bool DeleteRoutesCanExecute()
        {
            // Beyond the base predicate, no route may be loaded to a device, no Plan route may be
            // loaded for haul sort, and the user needs delete permission on Route.
            if (!RouteCommandCanExecute())
            {
                return false;
            }

            var anyLoadedToDevice = TargetEntities.Any(r => r.IsLoadedToDevice);
            var anyLoadedForHaulSort = TargetEntities.Any(r => r.Phase == RoutePhase.Plan && r.Status == RouteStatus.LoadedForHaulSort);
            return !anyLoadedToDevice && !anyLoadedForHaulSort && UserPermissions.Current.CanDelete(typeof(Route));
        }

        private void DeleteRoutesExecute()
        {
            var result = _userMessageService.AskQuestion(
                        ProjectResources.DeleteRoutesWarningMessage,
                        ProjectResources.DeleteRoutesMessageTitle, MessageBoxButton.YesNo);

            if (result == MessageBoxResult.Yes)
            {
                // Two or more routes go through the delete-job view; exactly one is deleted
                // directly while the wait service is active.
                if (TargetEntities.Count > 1)
                {
                    var view = _container.Resolve<DeleteRoutesView>();
                    view.ViewModel.Populate(TargetEntities);

                    // The job is started with the view as its parameter only if the command allows
                    // it, but the view is added to the region either way.
                    if (view.ViewModel.StartDeleteRoutesJob.CanExecute(view))
                    {
                        view.ViewModel.StartDeleteRoutesJob.Execute(view);
                    }

                    RegionTool.AddView(view);
                }
                else
                {
                    using (new ApplicationWaitService())
                    {
                        _routeManipulationService.DeleteRoutes(TargetEntities);
                    }
                }
            }
        }

        #endregion

        #region Create Route Template

        private void CreateRouteTemplatesFromRoutesByReplaceExecute()
        {
            // Both template handlers pass the whole selection and the same second argument, -1;
            // they differ only in replace versus merge.
            _routeTemplateManipulationService.CreateRouteTemplatesFromRoutesByReplace(TargetEntities, -1);
        }

        private void CreateRouteTemplatesFromRoutesByMergeExecute()
        {
            _routeTemplateManipulationService.CreateRouteTemplatesFromRoutesByMerge(TargetEntities, -1);
        }

        #endregion Create Route Template

        #region Adjust Service Time

        private void AdjustServiceTimeExecute()
        {
            var view = _container.Resolve<AdjustServiceTimeView>();

            // Routes with no serviceable stops are left out, so the view may receive an empty list
            // when none of the selected routes has any.
            view.ViewModel.Populate(TargetEntities.Where(c=>c.NumberOfServiceableStops > 0).ToList());

            RegionTool.AddView(view);
        }

        #endregion
    }
}
