/*
 * Supplies the route context menu, where each action is an Execute/CanExecute pair over
 * TargetEntities, the selected routes. Some actions resolve a view from the Unity container and
 * show it through RegionTool. The cease dispatch and reset actions then read the view model's
 * IsCanceled, call the route manipulation service and reload the first route. Phase and status
 * changes go through ChangePhaseExecute or ChangeStatusExecute, which validate the selection, ask
 * the user to confirm, and then await the service under an ApplicationWaitService. The
 * _isPhaseOrStatusChangeInFlight flag is shared by those two paths and by most CanExecute
 * predicates, so one change blocks the others until it finishes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.DocumentViewer;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public partial class RouteContextMenuActions : ManifestContextMenuActions<Route>
    {
        /// <summary>
        /// Only the first selected route is handed to the message view; any other selected routes
        /// play no part.
        /// </summary>
        private void SendMessageToDriverExecute()
        {
            var sendMessageToDriverView = _container.Resolve<SendMessageToDriverView>();
            sendMessageToDriverView.ViewModel.Route = TargetEntities[0];
            RegionTool.AddView(sendMessageToDriverView);
        }

        /// <summary>
        /// This is async void, so the catch is where exceptions from the awaited phase change end
        /// up; without it they would escape to the WPF dispatcher. A failed validation or a No
        /// answer returns quietly and logs nothing.
        /// </summary>
        protected async void ArchiveRoutesExecute()
        {
            try
            {
                await ChangePhaseExecute(TargetEntities, RoutePhase.Archive);
            }
            catch (Exception ex)
            {
                _customLogger.LogError("Exception while archiving route(s).", ex);
            }
        }

        /// <summary>
        /// Works the same way as archiving, but the target is the Dispatch phase, which also brings
        /// in the worker and equipment warnings in ChangePhaseExecute.
        /// </summary>
        protected async void MoveToDispatchExecute()
        {
            try
            {
                await ChangePhaseExecute(TargetEntities, RoutePhase.Dispatch);
            }
            catch (Exception ex)
            {
                _customLogger.LogError("Exception while moving route(s) to dispatch.", ex);
            }
        }

        /// <summary>
        /// The test uses Any, so a mixed selection enables the command. For example, one Plan route
        /// and one Dispatch route: the menu item is enabled, then ValidateRoutePhaseTransition
        /// reports SelectedRoutesAlreadyDispatched and nothing changes.
        /// </summary>
        protected bool MoveToDispatchCanExecute() => !_isPhaseOrStatusChangeInFlight && RouteCommandCanExecute() &&
                                                     TargetEntities.Any(r => r.Phase != RoutePhase.Dispatch && r.Phase != RoutePhase.Archive &&
                                                                            r.Phase != RoutePhase.Manual && r.RoutingSessionMode == SessionMode.None);

        /// <summary>
        /// Goes through ChangeStatusExecute, which can first move the routes into the Plan phase
        /// before it sets the status.
        /// </summary>
        protected async void MoveToPlanActiveExecute()
        {
            try

            {
                await ChangeStatusExecute(TargetEntities, RouteStatus.PlanActive);
            }
            catch (Exception ex)
            {
                _customLogger.LogError("Exception while moving route(s) to Plan Active.", ex);
            }
        }

        /// <summary>
        /// A route counts as needing the change unless it is already PlanActive and in Plan. For
        /// example, a PlanActive route in Dispatch still enables this, because ChangeStatusExecute
        /// moves it back to Plan first. Manual routes and routes loaded to a device disable it.
        /// </summary>
        protected bool MoveToPlanActiveCanExecute() => !_isPhaseOrStatusChangeInFlight && RouteCommandCanExecute() &&
                                                       TargetEntities.Any(r => r.Status != RouteStatus.PlanActive || r.Phase != RoutePhase.Plan) &&
                                                       TargetEntities.All(r => r.Phase != RoutePhase.Manual) && TargetEntities.All(r => !r.IsLoadedToDevice);

        protected async void MoveToPlanBuiltExecute()
        {
            try
            {
                await ChangeStatusExecute(TargetEntities, RouteStatus.PlanBuilt);
            }
            catch (Exception ex)
            {
                _customLogger.LogError("Exception while moving route(s) to Plan Built.", ex);
            }
        }

        /// <summary>
        /// Same rule as Plan Active, but it tests for PlanBuilt.
        /// </summary>
        protected bool MoveToPlanBuiltCanExecute() => !_isPhaseOrStatusChangeInFlight && RouteCommandCanExecute() &&
                                                      TargetEntities.Any(r => r.Status != RouteStatus.PlanBuilt || r.Phase != RoutePhase.Plan) &&
                                                      TargetEntities.All(r => r.Phase != RoutePhase.Manual) && TargetEntities.All(r => !r.IsLoadedToDevice);

        #region Cease Dispatch on Mobile Device

        /// <summary>
        /// Needs exactly one route that is in Dispatch and not Completed. Unlike the phase
        /// commands, it does not check the in-flight flag.
        /// </summary>
        private bool CeaseDispatchOnMobileDeviceCanExecute() => RouteCommandCanExecute() && (TargetEntities.Count == 1 && TargetEntities.Single().State != RouteState.Completed && TargetEntities.Single().Phase == RoutePhase.Dispatch);

        /// <summary>
        /// The options come from the stop choices made in the view, and ForceCompletionOnError is
        /// always true. The route is reloaded only when AutoCompleteRoute returns true, so later
        /// CanExecute checks see its new state.
        /// </summary>
        private void CeaseDispatchOnMobileDeviceExecute()
        {
            var ceaseDispatchView = _container.Resolve<CeaseDispatchView>();
            ceaseDispatchView.ViewModel.Populate( TargetEntities[0]);
            RegionTool.AddView(ceaseDispatchView);
            
            if (!ceaseDispatchView.ViewModel.IsCanceled)
            {
                var autoCompleteRouteOptions = new AutoCompleteRouteOptions {StopOptions = ceaseDispatchView.ViewModel.StopOptions, RemoveStopOptions = ceaseDispatchView.ViewModel.RemoveStopOptions, ForceCompletionOnError = true};
                if (_routeManipulationService.AutoCompleteRoute(TargetEntities[0], autoCompleteRouteOptions))
                {
                    // Refresh the route in case it changed.
                    TargetEntities[0] = _routeDataService.RetrieveEntityByKey(TargetEntities[0].EntityKey);
                }
            }
        }

        #endregion

        #region Reset Route

        /// <summary>
        /// Example: a Pending route with no MobileDeviceIdentifier is disabled, while a Pending
        /// route assigned to a device is enabled. Routes generated from device data are always
        /// excluded.
        /// </summary>
        private bool ResetRouteCanExecute() => RouteCommandCanExecute() && (TargetEntities.Count == 1 && (TargetEntities.Single().State != RouteState.Pending ||
                                                                                                          TargetEntities.Single().MobileDeviceIdentifier != null) && !TargetEntities.Single().WasGeneratedByDeviceData);

        /// <summary>
        /// Single() throws unless exactly one route is selected; ResetRouteCanExecute guarantees
        /// that.
        /// </summary>
        private void ResetRouteExecute()
        {
            var selectedRoute = TargetEntities.Single();
            var resetRouteView = _container.Resolve<ResetRouteView>();
            resetRouteView.ViewModel.Populate(selectedRoute);
            RegionTool.AddView(resetRouteView);

            if (!resetRouteView.ViewModel.IsCanceled)
            {
                // The whole list goes to the service, and because of the single-route rule it
                // holds just that route.
                _routeManipulationService.ResetRoutesToPlan(TargetEntities);
                // Unlike cease dispatch, the reload here does not depend on a service result.
                TargetEntities[0] = _routeDataService.RetrieveEntityByKey(TargetEntities[0].EntityKey);
            }
        }
        #endregion

        /// <summary>
        /// Checks that all routes share one phase, and if they are outside Plan asks the user and
        /// moves them to Plan first; only then changes the status. Because every route shares a
        /// phase, any route outside Plan means none are in Plan, so the Plan check in
        /// ValidateRoutePhaseTransition does not reject them as already there. Example: two
        /// Dispatch routes, one PlanActive and one PlanBuilt, with target PlanActive: both move to
        /// Plan, then only the PlanBuilt one gets a status change.
        /// </summary>
        private async System.Threading.Tasks.Task ChangeStatusExecute(List<Route> routes, RouteStatus routeStatus)
        {
            // Returning here lets a second click during an await do nothing instead of starting an
            // overlapping change.
            if (_isPhaseOrStatusChangeInFlight)
                return;

            if (!ValidateRouteStatusTransition(routes, routeStatus))
                return;

            // if the routes/trip is not in planActive phase then changing the status to planActive will 
            // bring it to planActive phase
            string message = string.Empty;
            if (routeStatus == RouteStatus.PlanActive)
            {
                message = ProjectResources.PlanActivePhase;
            }
            // if the routes/trip is not in plan phase then changing the status to plan will take it to the plan phase
            else if (routeStatus == RouteStatus.PlanBuilt)
            {
                message = ProjectResources.PlanBuiltPhase;
            }
            // Computed once and reused after the confirmation, so the phase step runs only if the
            // user was asked.
            bool changePhase = routes.Any(r => r.Phase != RoutePhase.Plan);
            if (changePhase)
            {
                // Only an explicit No cancels; any other result goes on.
                if (_userMessageService.AskQuestion(string.Format(ProjectResources.ChangePhaseQuestion, message)) == MessageBoxResult.No)
                    return;

                // check if the change can be done to the required phase
                if (!ValidateRoutePhaseTransition(routes, RoutePhase.Plan))
                    return;
            }

            // The flag is set before the first await so re-entry is blocked for the whole
            // operation. The finally clears it even when the service throws, and the exception
            // still reaches the caller's catch.
            SetPhaseOrStatusChangeInFlight(inFlight: true);
            try
            {
                using (new ApplicationWaitService())
                {
                    if (changePhase)
                        await _routeManipulationService.ChangePhaseAsync(routes, RoutePhase.Plan);

                    // Copied into a new list after the phase step; if every route already has the
                    // target status, the status call is skipped.
                    var changeStatus = new List<Route>(routes.Where(r => r.Status != routeStatus));
                    if (changeStatus.Count > 0)
                        await _routeManipulationService.ChangeStatusAsync(changeStatus, routeStatus);
                }
            }
            finally
            {
                SetPhaseOrStatusChangeInFlight(inFlight: false);
            }
        }

        /// <summary>
        /// Validates every route, builds the confirmation text (with dispatch warnings when region
        /// settings ask for them), and after a Yes awaits a single phase change for the whole list.
        /// </summary>
        private async System.Threading.Tasks.Task ChangePhaseExecute(List<Route> routes, RoutePhase routePhase)
        {
            if (_isPhaseOrStatusChangeInFlight)
                return;

            if (!ValidateRoutePhaseTransition(routes, routePhase))
                return;

            string message = string.Empty;
            if (routePhase == RoutePhase.Archive)
            {
                message = ProjectResources.ArchivePhase;
            }
            else if (routePhase == RoutePhase.Plan)
            {
                message = ProjectResources.PlanActivePhase;
            }
            else if (routePhase == RoutePhase.Dispatch)
            {
                // The Dispatch phase is named differently depending on whether the user has the
                // HasDispatch permission.
                message = UserPermissions.HasDispatch ? ProjectResources.DispatchPhase : ProjectResources.TripLensPhase;
            }

            var messageBoxImage = MessageBoxImage.Question;
            var question = string.Format(ProjectResources.ChangePhaseQuestion, message);

            if (routePhase == RoutePhase.Dispatch)
            {
                // Each warning applies only when its region setting is on. Equipment counts only
                // if it is a RouteEquipment, so a route with other equipment types still triggers
                // the warning.
                bool checkForNoWorkers = SingleRegionContext.Current.Region.WarnBeforeDispatchingRouteWithNoWorker && routes.Any(r => r.Workers.Length == 0);
                bool checkForNoEquipment = SingleRegionContext.Current.Region.WarnBeforeDispatchingRouteWithNoEquipment && routes.Any(r => !r.Equipment.Any(e => e is RouteEquipment));

                if (checkForNoWorkers || checkForNoEquipment)
                {
                    // Warn of no workers/equipment and ask if the user wants to dispatch route
                    messageBoxImage = MessageBoxImage.Warning;
                    var friendlyMessage = ProjectResources.UnassignedWorkerOrEquipmentWarning + Environment.NewLine;
                    if (checkForNoWorkers)
                    {
                        friendlyMessage += Environment.NewLine + "\t" + ProjectResources.WorkerCaption;
                    }

                    if (checkForNoEquipment)
                    {
                        friendlyMessage += Environment.NewLine + "\t" + ProjectResources.EquipmentCaption;
                    }

                    // Example with both checks: warning line, blank line, tabbed worker caption,
                    // tabbed equipment caption, blank line, then the phase question.
                    question = friendlyMessage + Environment.NewLine + Environment.NewLine + question;
                }
            }
            // When warnings were added the icon is Warning; otherwise it stays Question.
            if (_userMessageService.AskQuestion(question, "", MessageBoxButton.YesNo,
                null, null, messageBoxImage) == MessageBoxResult.No)
                return;

            SetPhaseOrStatusChangeInFlight(inFlight: true);
            try
            {
                using (new ApplicationWaitService())
                {
                    await _routeManipulationService.ChangePhaseAsync(routes, routePhase);
                }
            }
            finally
            {
                SetPhaseOrStatusChangeInFlight(inFlight: false);
            }
        }

        /// <summary>
        /// InvalidateRequerySuggested makes WPF re-run the CanExecute predicates, so menu items
        /// reflect the flag at once instead of waiting for the next input event.
        /// </summary>
        private void SetPhaseOrStatusChangeInFlight(bool inFlight)
        {
            _isPhaseOrStatusChangeInFlight = inFlight;

            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Stops at the first route that breaks a rule, shows one message and returns false. An
        /// empty list, or a target phase other than Archive, Dispatch or Plan, passes.
        /// </summary>
        private bool ValidateRoutePhaseTransition(List<Route> routes, RoutePhase targetPhase)
        {
            if (routes.Count > 0)
            {
                foreach (var route in routes)
                {
                    var sourcePhase = route.Phase;
                    if (targetPhase == RoutePhase.Archive)
                    {
                        if (sourcePhase == RoutePhase.Archive)
                        {
                            _userMessageService.ShowMessage(ProjectResources.SelectedRoutesAlreadyArchived,
                                ProjectResources.InvalidPhaseChange);
                            return false;
                        }
                        // A dispatched route can be archived once it is Completed or if it was
                        // never loaded to a device.
                        if (sourcePhase == RoutePhase.Dispatch && route.State != RouteState.Completed && route.IsLoadedToDevice)
                        {
                            _userMessageService.ShowMessage(ProjectResources.SelectedRoutesNotCompleted,ProjectResources.InvalidPhaseChange);
                            return false;
                        }
                    }

                    else if (targetPhase == RoutePhase.Dispatch)
                    {
                        if (sourcePhase == RoutePhase.Dispatch)
                        {
                            _userMessageService.ShowMessage(ProjectResources.SelectedRoutesAlreadyDispatched,ProjectResources.InvalidPhaseChange);
                            return false;
                        }
                        if (sourcePhase == RoutePhase.Archive)
                        {
                            _userMessageService.ShowMessage(ProjectResources.SelectedRoutesAlreadyArchived,ProjectResources.InvalidPhaseChange);
                            return false;
                        }
                        if (route.IsLoadedToDevice)
                        {
                            _userMessageService.ShowMessage(ProjectResources.SelectedRoutesAlreadyLoadedToDevice,
                                ProjectResources.InvalidPhaseChange);
                            return false;
                        }
                    }
                    else if (targetPhase == RoutePhase.Plan)
                    {
                        if (sourcePhase == RoutePhase.Plan)
                        {
                            _userMessageService.ShowMessage(ProjectResources.SelectedRoutesAlreadyInPlanActivePhase,ProjectResources.InvalidPhaseChange);
                            return false;
                        }
                        if (route.IsLoadedToDevice)
                        {
                            _userMessageService.ShowMessage(ProjectResources.SelectedRoutesAlreadyLoadedToDevice,ProjectResources.InvalidPhaseChange);
                            return false;
                        }
                        if (route.State == RouteState.Completed)
                        {
                            _userMessageService.ShowMessage(ProjectResources.SelectedRoutesAlreadyCompleted,ProjectResources.InvalidPhaseChange);
                            return false;
                        }
                        // An archived route can go back to Plan only if it has not departed.
                        if (route.Phase == RoutePhase.Archive)
                        {
                            if (route.IsLoadedToDevice || route.HasDeparted)
                            {
                                _userMessageService.ShowMessage(ProjectResources.SelectedRoutesAlreadyArchived,ProjectResources.InvalidPhaseChange);
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The only rule is that every route shares the first route's phase, which
        /// ChangeStatusExecute relies on. An empty list passes.
        /// </summary>
        private bool ValidateRouteStatusTransition(List<Route> routes, RouteStatus targetStatus)
        {
            if (routes.Count > 0)
            {
                var phase = routes.First().Phase;
                if (!routes.All(r => r.Phase == phase))
                {
                    _userMessageService.ShowErrorMessage(ProjectResources.SelectedRoutesNotInSamePhaseError,ProjectResources.InvalidPhaseChange);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads routes[0], so the list must not be empty. Every route must share that route's
        /// routing session and be PlanActive in either the Plan or Manual phase.
        /// </summary>
        private bool ValidateRoutesCanBeAutoSequenced(List<Route> routes)
        {
            var routingSessionKey = routes[0].RoutingSessionEntityKey;
            foreach (var route in routes)
            {
                if (route.RoutingSessionEntityKey != routingSessionKey)
                {
                    _userMessageService.ShowMessage(ProjectResources.SelectedRoutesMustBelongToSameRoutingSession,
                       ProjectResources.SelectedRoutesCouldNotBeAutoSequencedCaption );
                    return false;
                }

                if ((route.Phase != RoutePhase.Plan && route.Phase != RoutePhase.Manual) || route.Status != RouteStatus.PlanActive)
                {
                    _userMessageService.ShowMessage(ProjectResources.SelectedRoutesAreNotPlanActive,
                         ProjectResources.SelectedRoutesCouldNotBeAutoSequencedCaption);
                    return false;
                }
            }

            return true;
        }

        #region Adjust Actuals

        /// <summary>
        /// With All, an empty selection passes these two checks, so only RouteCommandCanExecute
        /// stands in the way. The execute method uses just the first route.
        /// </summary>
        private bool AdjustActualsCanExecute()
            => RouteCommandCanExecute()
                && TargetEntities.All(t => t.State == RouteState.Completed)
                && TargetEntities.All(t => !t.IsLoadedToDevice);

        private void AdjustActualsExecute()
        {
            var adjustActualsView = _container.Resolve<AdjustRouteActualsView>();
            adjustActualsView.ViewModel.Populate(TargetEntities[0]);
            RegionTool.AddView(adjustActualsView);
        }

        #endregion

        #region Generate Driver Directions

        /// <summary>
        /// This skips RouteCommandCanExecute and only makes sure TargetEntities[0] exists for the
        /// execute method.
        /// </summary>
        private bool GenerateDriverDirectionsCanExecute() => TargetEntities != null && TargetEntities.Count > 0;

        private void GenerateDriverDirectionsExecute()
        {
            var view = _container.Resolve<RouteDirectionsView>();
            view.ViewModel.Populate(TargetEntities[0]);
            RegionTool.AddView(view);
        }
        #endregion

        #region Treat Routes as Template Override

        /// <summary>
        /// Sets the flag on every selected route in memory, including routes that already had that
        /// value, then saves them all in one Update call.
        /// </summary>
        private void TreatRoutesAsTemplateOverrideExecute(bool treatAsOverride)
        {
            foreach (var route in TargetEntities)
            {
                route.ShouldTreatAsTemplateOverride = treatAsOverride;
            }

            _routeDataService.Update(TargetEntities);
        }

        /// <summary>
        /// Uses Any, so a selection holding one overridden and one plain route enables both the set
        /// and the clear variants.
        /// </summary>
        private bool TreatRoutesAsTemplateOverrideCanExecute(bool treatAsOverride)
        {
            if (!RoutePlanActiveAndDispatchCanExecute())
                return false;

            if (TargetEntities.Any(r => r.Phase == RoutePhase.Manual))
                return false;

            return treatAsOverride
                ? TargetEntities.Any(r => !r.ShouldTreatAsTemplateOverride)
                : TargetEntities.Any(r => r.ShouldTreatAsTemplateOverride);
        }

        #endregion
    }
}
