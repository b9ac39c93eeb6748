/*
 * Builds the context menus shown for Route entities: one item list for a single selected route and
 * one for several selected routes. Each ContextMenuItem pairs an execute handler with a
 * can-execute check, and many item instances are added to both lists, so a property set on one
 * (StartsNewGroup, IsHidden) shows up in both menus. Items that depend on a role or purchase are
 * added only when UserPermissions allows them. Items are also recorded in category lists
 * (_nonStrategicPlanningMenuItems, _dispatchOnlyMenuItems, _dispatchAndArchiveOnlyMenuItems,
 * _strategicPlanningOnlyMenuItems), and several commands are published through properties such as
 * SequenceByCost and OptimizeByCost.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using System.Collections.Generic;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// RouteContextMenuActions
    /// </summary>
    public partial class RouteContextMenuActions : ManifestContextMenuActions<Route>
    {
        #region Fields
        /// <summary>
        /// Hold the cost and time-window items built in InitializeContextMenuItems for the route
        /// Sequence submenu and the Sequence By Trip submenu; each instance sits in a child list
        /// that both menus share.
        /// </summary>
        private ContextMenuItem SequenceByCostContextMenuItem;
        private ContextMenuItem SequenceByTimeWindowContextMenuItem;
        private ContextMenuItem SequenceTripsByCostContextMenuItem;
        private ContextMenuItem SequenceTripsByTimeWindowContextMenuItem;
        /// <summary>
        /// Hold the force-sequence cost and time-window items; unlike the trip items, they use the
        /// same SequenceCanExecute check as the plain Sequence items.
        /// </summary>
        private ContextMenuItem ForceSequenceByCostContextMenuItem;
        private ContextMenuItem ForceSequenceByTimeWindowContextMenuItem;
        #endregion

        #region Private Methods
        /// <summary>
        /// Initialize the MenuItems
        /// </summary>
        private void InitializeContextMenuItems()
        {
            // The single-entity list is replaced with a new list on each call, but the category
            // lists are only appended to here, so they must already exist or the first Add on them
            // throws a NullReferenceException.
            MenuItemsForSingleEntity = new List<IContextMenuItem>();

            // This instance is also the first entry of the multiple-entity list, so any state set
            // on it applies in both menus.
            var editRoutesContextMenuItem = new ContextMenuItem("EditRoutes", ProjectResources.EditRouteTemplatesCaption, ProjectResources.EditRoutesTooltip, EditRoutesExecute, RouteCommandCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(editRoutesContextMenuItem);

            var createRouteTemplatesSubMenuItems = new List<IContextMenuItem>();

            createRouteTemplatesSubMenuItems.Add(new ContextMenuItem("CreateRouteTemplateByReplace", ProjectResources.CreateRouteTemplatesByReplaceCaption, ProjectResources.CreateRouteTemplatesByReplaceTooltip, CreateRouteTemplatesFromRoutesByReplaceExecute, NonStrategicPlannedOriginRoutesCanExecute, _customLogger, true));
            createRouteTemplatesSubMenuItems.Add(new ContextMenuItem("CreateRouteTemplateByMerge", ProjectResources.CreateRouteTemplatesByMergeCaption, ProjectResources.CreateRouteTemplatesByMergeTooltip, CreateRouteTemplatesFromRoutesByMergeExecute, NonStrategicPlannedOriginRoutesCanExecute, _customLogger, true));
            // The single-entity wrapper gets the Identifier "CreateRouteTemplate" and a caption
            // from CreateRouteTemplateSubmenuCaption; the multiple-entity wrapper built later is a
            // separate object with its own name and the CreateRouteTemplatesSubmenuCaption
            // caption, and no Identifier is set on it here.
            var createRouteTemplateContextMenuItem = new ContextMenuItem("RouteTemplates", ProjectResources.CreateRouteTemplateSubmenuCaption, createRouteTemplatesSubMenuItems);
            createRouteTemplateContextMenuItem.Identifier = "CreateRouteTemplate";
            MenuItemsForSingleEntity.Add(createRouteTemplateContextMenuItem);

            // Create Cells and Update Cells carry the PurchasableFeaturesEx.Distribution value and
            // differ in their can-execute checks (NonStrategicRoutesCanExecute versus
            // UpdateCellsFromRoutesCanExecute); both instances are reused in the multiple-entity
            // list.
            var createCellsFromRoutesContextMenuItem = new ContextMenuItem("CreateCellsFromRoutes", ProjectResources.CreateCellsFromRoutesCaption, ProjectResources.CreateCellsFromRoutesTooltip, CreateCellsFromRoutesExecute, NonStrategicRoutesCanExecute, _customLogger, false, PurchasableFeaturesEx.Distribution);
            MenuItemsForSingleEntity.Add(createCellsFromRoutesContextMenuItem);

            var updateCellsFromRoutesContextMenuItem = new ContextMenuItem("UpdateCellsFromRoutes", ProjectResources.UpdateCellsFromRoutesCaption, ProjectResources.UpdateCellsFromRoutesTooltip, UpdateCellsFromRoutesExecute, UpdateCellsFromRoutesCanExecute, _customLogger, false, PurchasableFeaturesEx.Distribution);
            MenuItemsForSingleEntity.Add(updateCellsFromRoutesContextMenuItem);

            var sequenceRoutesSubMenuItems = new List<IContextMenuItem>();

            SequenceByCostContextMenuItem = new ContextMenuItem("SequenceByCost", ProjectResources.ByCostCaption, ProjectResources.SequenceByCostTooltip, SequenceByCostExecute, SequenceCanExecute, _customLogger, true, PurchasableFeaturesEx.Solvers, PurchasableModules.Route);
            sequenceRoutesSubMenuItems.Add(SequenceByCostContextMenuItem);
            // Publishing the item's Command means code that reads SequenceByCost gets the very
            // command object this menu item holds; the same pattern is repeated for each published
            // command below.
            SequenceByCost = SequenceByCostContextMenuItem.Command;

            SequenceByTimeWindowContextMenuItem = new ContextMenuItem("SequenceByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.SequenceByTimeWindowTooltip, SequenceByTimeWindowExecute, SequenceCanExecute, _customLogger, true, PurchasableFeaturesEx.Solvers, PurchasableModules.Route);
            sequenceRoutesSubMenuItems.Add(SequenceByTimeWindowContextMenuItem);
            // The time-window item is published under the name SequenceByServiceWindow.
            SequenceByServiceWindow = SequenceByTimeWindowContextMenuItem.Command;

            var sequenceByPassContextMenuItem = new ContextMenuItem("SequenceUsingPass", ProjectResources.UsingPassCaption, ProjectResources.SequenceUsingPassTooltip, SequenceUsingPassExecute, SequenceCanExecute, _customLogger, true);
            sequenceRoutesSubMenuItems.Add(sequenceByPassContextMenuItem);
            SequenceByPass = sequenceByPassContextMenuItem.Command;

            // StartsNewGroup on this wrapper opens a new group in the single-entity menu; the
            // multiple-entity list gets its own wrapper with the same setting.
            var sequenceRoutesSubMenu = new ContextMenuItem("SequenceMenu", ProjectResources.SequenceCaption, sequenceRoutesSubMenuItems) { StartsNewGroup = true };

            MenuItemsForSingleEntity.Add(sequenceRoutesSubMenu);

            //Sequence Trip
            var tripSequenceMenuItems = new List<IContextMenuItem>();
            // The trip sequencing items all use SequenceTripsCanExecute, so their enabled state
            // follows a different check than the route Sequence items, even though they reuse the
            // same captions and tooltips.
            SequenceTripsByCostContextMenuItem = new ContextMenuItem("SequenceTripsByCost", ProjectResources.ByCostCaption, ProjectResources.SequenceByCostTooltip, SequenceTripsByCostExecute, SequenceTripsCanExecute, _customLogger, true, PurchasableFeaturesEx.Solvers, PurchasableModules.Route);
            tripSequenceMenuItems.Add(SequenceTripsByCostContextMenuItem);
            SequenceTripsByCost = SequenceTripsByCostContextMenuItem.Command;

            SequenceTripsByTimeWindowContextMenuItem = new ContextMenuItem("SequenceTripsByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.SequenceByTimeWindowTooltip, SequenceTripsByTimeWindowExecute, SequenceTripsCanExecute, _customLogger, true, PurchasableFeaturesEx.Solvers, PurchasableModules.Route);
            tripSequenceMenuItems.Add(SequenceTripsByTimeWindowContextMenuItem);
            SequenceTripsByServiceWindow = SequenceTripsByTimeWindowContextMenuItem.Command;

            var sequenceTripsByPassContextMenuItem = new ContextMenuItem("SequenceTripsUsingPass", ProjectResources.UsingPassCaption, ProjectResources.SequenceUsingPassTooltip, SequenceTripsUsingPassExecute, SequenceTripsCanExecute, _customLogger, true);
            tripSequenceMenuItems.Add(sequenceTripsByPassContextMenuItem);
            SequenceTripsByPass = sequenceTripsByPassContextMenuItem.Command;

            var sequenceTripsCommand = new DelegateCommandEx(SequenceTripsExecute, SequenceTripsCanExecute, true);
            MenuItemsForSingleEntity.Add(new ContextMenuItem("SequenceByTripMenu", ProjectResources.SequenceByTripCaption, tripSequenceMenuItems, sequenceTripsCommand));

            //Force Sequence Trip
            var forceSequenceMenuItems = new List<IContextMenuItem>();
            // Force-sequence items use SequenceCanExecute, so they are enabled under exactly the
            // same conditions as the plain Sequence items; only the execute handlers differ.
            ForceSequenceByCostContextMenuItem = new ContextMenuItem("ForceSequenceByCost", ProjectResources.ByCostCaption, ProjectResources.SequenceByCostTooltip, ForceSequenceByCostExecute, SequenceCanExecute, _customLogger, true, PurchasableFeaturesEx.Solvers, PurchasableModules.Route);
            forceSequenceMenuItems.Add(ForceSequenceByCostContextMenuItem);
            ForceSequenceByCost = ForceSequenceByCostContextMenuItem.Command;

            ForceSequenceByTimeWindowContextMenuItem = new ContextMenuItem("ForceSequenceByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.SequenceByTimeWindowTooltip, ForceSequenceByTimeWindowExecute, SequenceCanExecute, _customLogger, true, PurchasableFeaturesEx.Solvers, PurchasableModules.Route);
            forceSequenceMenuItems.Add(ForceSequenceByTimeWindowContextMenuItem);
            ForceSequenceByServiceWindow = ForceSequenceByTimeWindowContextMenuItem.Command;

            var forceSequenceByPassContextMenuItem = new ContextMenuItem("ForceSequenceUsingPass", ProjectResources.UsingPassCaption, ProjectResources.SequenceUsingPassTooltip, ForceSequenceUsingPassExecute, SequenceCanExecute, _customLogger, true);
            forceSequenceMenuItems.Add(forceSequenceByPassContextMenuItem);
            ForceSequenceByPass = forceSequenceByPassContextMenuItem.Command;

            // Unlike the Sequence By Trip wrapper, this submenu wrapper is built without a command
            // of its own.
            MenuItemsForSingleEntity.Add(new ContextMenuItem("ForceSequenceMenu", ProjectResources.ForceSequenceCaption, forceSequenceMenuItems));

            // Flip opens a new group and is shared with the multiple-entity list, where it sits
            // after Compute Toll Cost instead of before it.
            var flipRoutesContextMenuItem = new ContextMenuItem("FlipRoutes", ProjectResources.FlipRoutesCaption, ProjectResources.FlipRoutesTooltip, FlipExecute, FlipCanExecute, _customLogger, true) { StartsNewGroup = true };
            MenuItemsForSingleEntity.Add(flipRoutesContextMenuItem);

            // Adjust Service Time goes into both menus and is also recorded in
            // _nonStrategicPlanningMenuItems.
            var adjustServiceTimeContextMenuItem = new ContextMenuItem("AdjustServiceTime", ProjectResources.AdjustServiceTimeCaption, ProjectResources.AdjustServiceTimeRoutesTooltip, AdjustServiceTimeExecute, AdjustServiceTimeCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(adjustServiceTimeContextMenuItem);
            _nonStrategicPlanningMenuItems.Add(adjustServiceTimeContextMenuItem);

            ContextMenuItem calculateOptimalContextMenuItem = null;
            if (UserPermissions.HasOptimalRouteMetrics)
            {
                calculateOptimalContextMenuItem = new ContextMenuItem("CalculateOptimal", ProjectResources.CalculateOptimalCaption, ProjectResources.CalculateOptimalTooltip, CalculateOptimalExecute, CalculateOptimalCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(calculateOptimalContextMenuItem);
                _nonStrategicPlanningMenuItems.Add(calculateOptimalContextMenuItem);
            }

            // Compute Toll Cost has no group setting of its own and is reused as-is in the
            // multiple-entity list.
            var computeTollCostsContextMenuItem = new ContextMenuItem("ComputeTollCost", ProjectResources.CalculateTollCostCaption, ProjectResources.CalculateTollCostToolTip, ComputeTollCostsExecute, ComputeTollCostCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(computeTollCostsContextMenuItem);

            var assignIdsRoutesContextMenuItem = new ContextMenuItem("AssignIDs", ProjectResources.AssignIdentifiersForRoutesCaption, ProjectResources.AssignIdentifiersForRoutesTooltip, AssignSequentialIDsExecute, AssignSequentialIDsCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(assignIdsRoutesContextMenuItem);
            // The same command instance is published as AssignSequentialRouteId.
            AssignSequentialRouteId = assignIdsRoutesContextMenuItem.Command;

            // Delete Routes opens a new group and is shared with the multiple-entity list.
            var deleteRoutesContextMenuItem = new ContextMenuItem("DeleteRoutes", ProjectResources.DeleteRoutesCaption, ProjectResources.DeleteRoutesTooltip, DeleteRoutesExecute, DeleteRoutesCanExecute, _customLogger) { StartsNewGroup = true };
            MenuItemsForSingleEntity.Add(deleteRoutesContextMenuItem);

            var changeRoutePhaseSubMenuItems = new List<IContextMenuItem>();

            // Each phase caption fills the MoveSelectedRoutesToPhase format string with a phase
            // name, and the result is used as both caption and tooltip of the item.
            var moveToPlanActiveContextMenuItemCaption = string.Format(ProjectResources.MoveSelectedRoutesToPhase, ProjectResources.PlanActivePhase);
            changeRoutePhaseSubMenuItems.Add(new ContextMenuItem("MoveToPlanActive", moveToPlanActiveContextMenuItemCaption, moveToPlanActiveContextMenuItemCaption, MoveToPlanActiveExecute, MoveToPlanActiveCanExecute, _customLogger));

            var moveToPlanBuiltContextMenuItemCaption = string.Format(ProjectResources.MoveSelectedRoutesToPhase, ProjectResources.PlanBuiltPhase);
            changeRoutePhaseSubMenuItems.Add(new ContextMenuItem("MoveToPlanBuilt", moveToPlanBuiltContextMenuItemCaption, moveToPlanBuiltContextMenuItemCaption, MoveToPlanBuiltExecute, MoveToPlanBuiltCanExecute, _customLogger));

            // The Move To Dispatch item appears if either HasDispatch or HasTripLens is set, and
            // its caption is chosen below.
            if (UserPermissions.HasDispatch || UserPermissions.HasTripLens)
            {
                // HasDispatch takes precedence: with HasDispatch false and HasTripLens true, the
                // caption is built from TripLensPhase; with HasDispatch true it uses DispatchPhase
                // whatever HasTripLens is. Both cases run MoveToDispatchExecute.
                var moveToDispatchContextMenuItemCaption = string.Format(ProjectResources.MoveSelectedRoutesToPhase, UserPermissions.HasDispatch ? ProjectResources.DispatchPhase : ProjectResources.TripLensPhase);
                changeRoutePhaseSubMenuItems.Add(new ContextMenuItem("MoveToDispatch", moveToDispatchContextMenuItemCaption, moveToDispatchContextMenuItemCaption, MoveToDispatchExecute, MoveToDispatchCanExecute, _customLogger));
            }

            var moveToArchiveContextMenuItemCaption = string.Format(ProjectResources.MoveSelectedRoutesToPhase, ProjectResources.ArchivePhase);
            // Archive is the last child of the phase submenu and is handled by
            // ArchiveRoutesExecute and ArchiveRoutesCanExecute.
            changeRoutePhaseSubMenuItems.Add(new ContextMenuItem("MoveToArchive", moveToArchiveContextMenuItemCaption, moveToArchiveContextMenuItemCaption, ArchiveRoutesExecute, ArchiveRoutesCanExecute, _customLogger));

            var changeRoutePhaseCommand = new ContextMenuItem("ChangePhase", ProjectResources.ChangeRoutePhaseSubmenuCaption, changeRoutePhaseSubMenuItems);
            MenuItemsForSingleEntity.Add(changeRoutePhaseCommand);
            _nonStrategicPlanningMenuItems.Add(changeRoutePhaseCommand);

            var lockStopsContextMenuItem = new ContextMenuItem("LockStop", ProjectResources.LockRouteCaption, ProjectResources.LockRouteTooltip, LockStopsExecute, LockStopsCanExecute, _customLogger, true, PurchasableFeaturesEx.Routing);

            MenuItemsForSingleEntity.Add(lockStopsContextMenuItem);
            // The last element is the lock item just added, so this sets StartsNewGroup on
            // lockStopsContextMenuItem.
            MenuItemsForSingleEntity[MenuItemsForSingleEntity.Count - 1].StartsNewGroup = true;

            _nonStrategicPlanningMenuItems.Add(lockStopsContextMenuItem);

            var unlockStopsContextMenuItem = new ContextMenuItem("UnlockStop", ProjectResources.UnlockRouteCaption, ProjectResources.UnlockRouteTooltip, UnlockStopsExecute, UnlockStopsCanExecute, _customLogger, true, PurchasableFeaturesEx.Routing);
            MenuItemsForSingleEntity.Add(unlockStopsContextMenuItem);
            _nonStrategicPlanningMenuItems.Add(unlockStopsContextMenuItem);

            ContextMenuItem acknowledgeRouteExceptionsContextMenuItem = null;
            ContextMenuItem acknowledgeRouteNotesContextMenuItem = null;

            // Everything in this block exists only for users with HasDispatch.
            if (UserPermissions.HasDispatch)
            {
                // The acknowledge items go into _dispatchAndArchiveOnlyMenuItems rather than the
                // dispatch-only list, and the exceptions item opens a new group.
                acknowledgeRouteExceptionsContextMenuItem = new ContextMenuItem("AcknowledgeRouteExceptionsForRoutes", ProjectResources.AcknowledgeRouteExceptionsTitle, ProjectResources.AcknowledgesRouteExceptionsTooltip, AcknowledgeRouteExceptionsExecute, AcknowledgeRouteExceptionsCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(acknowledgeRouteExceptionsContextMenuItem);
                _dispatchAndArchiveOnlyMenuItems.Add(acknowledgeRouteExceptionsContextMenuItem);
                acknowledgeRouteExceptionsContextMenuItem.StartsNewGroup = true;

                acknowledgeRouteNotesContextMenuItem = new ContextMenuItem("AcknowledgeRouteNotesForRoutes", ProjectResources.AcknowledgeRouteNotesTitle, ProjectResources.AcknowledgesRouteNotesTooltip, AcknowledgeRouteNotesExecute, AcknowledgeRouteNotesCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(acknowledgeRouteNotesContextMenuItem);
                _dispatchAndArchiveOnlyMenuItems.Add(acknowledgeRouteNotesContextMenuItem);

                // Send Message, Cease Dispatch and Reset Route go into _dispatchOnlyMenuItems,
                // while Playback Route joins the acknowledge items in
                // _dispatchAndArchiveOnlyMenuItems. None of these four are added to the
                // multiple-entity list.
                var sendMessageToDriverContextMenuItem = new ContextMenuItem("SendMessageToDriver", ProjectResources.SendTextMessageToDriverCaption, ProjectResources.SendTextMessageToDriverTooltip, SendMessageToDriverExecute, SendMessageToDriverCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(sendMessageToDriverContextMenuItem);
                _dispatchOnlyMenuItems.Add(sendMessageToDriverContextMenuItem);

                var playbackRouteContextMenuItem = new ContextMenuItem("PlaybackRoute", ProjectResources.PlaybackRouteCaption, ProjectResources.PlaybackRouteTooltip, PlaybackRouteExecute, PlaybackRouteCanExecute, _customLogger, true);
                MenuItemsForSingleEntity.Add(playbackRouteContextMenuItem);
                _dispatchAndArchiveOnlyMenuItems.Add(playbackRouteContextMenuItem);

                var ceaseDispatchOnMobileDevice = new ContextMenuItem("CeaseDispatchOnMobileDevice", ProjectResources.CeaseDispatchOnMobileDeviceCaption, ProjectResources.CeaseDispatchOnMobileDeviceTooltip, CeaseDispatchOnMobileDeviceExecute, CeaseDispatchOnMobileDeviceCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(ceaseDispatchOnMobileDevice);
                _dispatchOnlyMenuItems.Add(ceaseDispatchOnMobileDevice);

                var resetRouteContextMenuItem = new ContextMenuItem("ResetRoute", ProjectResources.ResetRouteCaption, ProjectResources.ResetRouteTooltip, ResetRouteExecute, ResetRouteCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(resetRouteContextMenuItem);
                _dispatchOnlyMenuItems.Add(resetRouteContextMenuItem);
            }

            // Driver Directions appears only in the single-entity menu.
            var generateDriverDirectionsContextMenuItem = new ContextMenuItem("DriverDirections", ProjectResources.DriverDirectionsCaption, ProjectResources.DriverDirectionsTooltip, GenerateDriverDirectionsExecute, GenerateDriverDirectionsCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(generateDriverDirectionsContextMenuItem);
            // The last element is the Driver Directions item just added, so it is the one that
            // starts the new group.
            MenuItemsForSingleEntity[MenuItemsForSingleEntity.Count - 1].StartsNewGroup = true;

            // Assign Router and Assign Dispatcher share AssignRouterDispatcherCanExecute, and both
            // are reused in the multiple-entity list.
            var assignRouterContextMenuItem = new ContextMenuItem("AssignRouter", ProjectResources.AssignRouterCaption, ProjectResources.AssignRouterTooltip, AssignRouterExecute, AssignRouterDispatcherCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(assignRouterContextMenuItem);
            assignRouterContextMenuItem.StartsNewGroup = true;
            ContextMenuItem assignDispatcherContextMenuItem = null;

            if (UserPermissions.HasDispatch)
            {
                assignDispatcherContextMenuItem = new ContextMenuItem("AssignDispatcher", ProjectResources.AssignDispatcherCaption, ProjectResources.AssignDispatcherTooltip, AssignDispatcherExecute, AssignRouterDispatcherCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(assignDispatcherContextMenuItem);

                // Adjust Actuals is dispatch-only, belongs to _nonStrategicPlanningMenuItems, and
                // appears only in the single-entity menu.
                var adjustActualsContextMenuItem = new ContextMenuItem("AdjustActuals", ProjectResources.AdjustActualsCaption, ProjectResources.AdjustActualsToolTip, AdjustActualsExecute, AdjustActualsCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(adjustActualsContextMenuItem);
                _nonStrategicPlanningMenuItems.Add(adjustActualsContextMenuItem);
            }

            // The Yes and No children use a constructor overload that takes no logger. Both share
            // the TreatRoutesAsTemplateOverride handler and differ only in the final boolean, true
            // for the Yes item and false for the No item.
            var treatRoutesAsTemplateOverrideEnabledContextMenuItem = new ContextMenuItem("EnableTreatRoutesAsTemplateOverridesMenuItem", ProjectResources.YesCaption, ProjectResources.TreatRoutesAsTemplateOverrideTooltip, TreatRoutesAsTemplateOverride, false, true);
            var treatRoutesAsTemplateOverrideDisabledContextMenuItem = new ContextMenuItem("DisableTreatRoutesAsTemplateOverridesMenuItem", ProjectResources.NoCaption, ProjectResources.TreatRoutesAsTemplateOverrideTooltip, TreatRoutesAsTemplateOverride, false, false);
            // The parent is shared with the multiple-entity list and recorded in
            // _nonStrategicPlanningMenuItems.
            var treatRoutesAsTemplateOverrideContextMenuItem = new ContextMenuItem("TreatRoutesAsTemplateOverride", ProjectResources.TreatRoutesAsTemplateOverrideCaption, new List<IContextMenuItem>() { treatRoutesAsTemplateOverrideEnabledContextMenuItem, treatRoutesAsTemplateOverrideDisabledContextMenuItem });
            treatRoutesAsTemplateOverrideContextMenuItem.StartsNewGroup = true;
            MenuItemsForSingleEntity.Add(treatRoutesAsTemplateOverrideContextMenuItem);
            _nonStrategicPlanningMenuItems.Add(treatRoutesAsTemplateOverrideContextMenuItem);

            var assignRouteTimesContextMenuItem = new ContextMenuItem("AssignRouteTimes", ProjectResources.AssignRouteTimesCaption, ProjectResources.AssignRouteTimesTooltip, AssignRouteTimesExecute, AssignRouteTimesCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(assignRouteTimesContextMenuItem);

            var assignLoadPriorityContextMenuItem = new ContextMenuItem("AssignLoadPriority", ProjectResources.AssignLoadPriorityCaption, ProjectResources.AssignLoadPriorityTooltip, AssignLoadPriorityExecute, AssignLoadPriorityCanExecute, _customLogger);
            MenuItemsForSingleEntity.Add(assignLoadPriorityContextMenuItem);

            // Update Preferred Route IDs carries PurchasableFeaturesEx.RouteFolding and opens a
            // new group.
            var updatePreferredRouteIdsContextMenuItem = new ContextMenuItem("UpdatePreferredRouteIds", ProjectResources.UpdatePreferredRouteIdsCaption, ProjectResources.UpdatePreferredRouteIdsTooltip, UpdatePreferredRouteIdsExecute, UpdatePreferredRouteIdsCanExecute, _customLogger, false, PurchasableFeaturesEx.RouteFolding) { StartsNewGroup = true };
            MenuItemsForSingleEntity.Add(updatePreferredRouteIdsContextMenuItem);

            if (UserPermissions.HasPlanning)
            {
                var shiftDaysContextMenuItem = new ContextMenuItem("ShiftDays", ProjectResources.ShiftDaysTitle, ProjectResources.ShiftDaysTooltip, ShiftDaysExecute, ShiftDaysCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(shiftDaysContextMenuItem);
                _strategicPlanningOnlyMenuItems.Add(shiftDaysContextMenuItem);

                var updateDailyRoutesContextMenuItem = new ContextMenuItem("UpdateDailyRoutes", ProjectResources.UpdateDailyRoutesTitle, ProjectResources.UpdateDailyRoutesTooltip, UpdateDailyRoutesExecute, UpdateDailyRoutesCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(updateDailyRoutesContextMenuItem);
                _strategicPlanningOnlyMenuItems.Add(updateDailyRoutesContextMenuItem);

                var updateDeliveryDaysContextMenuItem = new ContextMenuItem("UpdateDeliveryDays", ProjectResources.UpdateDeliveryDaysTitle, ProjectResources.UpdateDeliveryDaysTooltip, UpdateDeliveryDaysExecute, UpdateDeliveryDaysCanExecute, _customLogger);
                MenuItemsForSingleEntity.Add(updateDeliveryDaysContextMenuItem);
                _strategicPlanningOnlyMenuItems.Add(updateDeliveryDaysContextMenuItem);
            }

            // Show Selected In Subset View is the last item of both menus, and this one instance
            // is used in both.
            var showSelectedInSubsetViewContextMenuItem = new ContextMenuItem("ShowSelectedInSubsetView", ProjectResources.ShowSelectedInSubsetViewCaption, ProjectResources.ShowSelectedInSubsetViewTooltip, ShowSelectedInSubsetViewExecute, ShowSelectedInSubsetViewCanExecute, _customLogger) { StartsNewGroup = true };
            MenuItemsForSingleEntity.Add(showSelectedInSubsetViewContextMenuItem);

            // The multiple-entity list mostly reuses the instances built above, so group and
            // visibility changes made on them affect both menus, and it adds the Optimize and
            // Combine items that the single-entity menu lacks.
            MenuItemsForMultipleEntities = new List<IContextMenuItem>();
            MenuItemsForMultipleEntities.Add(editRoutesContextMenuItem);
            // A new wrapper over the shared template child list, with its own name and caption.
            MenuItemsForMultipleEntities.Add(new ContextMenuItem("RouteTemplatesMenu", ProjectResources.CreateRouteTemplatesSubmenuCaption, createRouteTemplatesSubMenuItems));
            MenuItemsForMultipleEntities.Add(createCellsFromRoutesContextMenuItem);
            MenuItemsForMultipleEntities.Add(updateCellsFromRoutesContextMenuItem);
            // A separate Sequence wrapper over the shared child list; StartsNewGroup is set here
            // again because this is a different object from the single-entity wrapper.
            MenuItemsForMultipleEntities.Add(new ContextMenuItem("SequenceMenu", ProjectResources.SequenceCaption, sequenceRoutesSubMenuItems) { StartsNewGroup = true });
            // Reuses sequenceTripsCommand, so both Sequence By Trip wrappers run the same command
            // object.
            MenuItemsForMultipleEntities.Add(new ContextMenuItem("SequenceByTripMenu", ProjectResources.SequenceByTripCaption, tripSequenceMenuItems, sequenceTripsCommand));
            MenuItemsForMultipleEntities.Add(new ContextMenuItem("ForceSequenceMenu", ProjectResources.ForceSequenceCaption, forceSequenceMenuItems));
            MenuItemsForMultipleEntities.Add(computeTollCostsContextMenuItem);
            MenuItemsForMultipleEntities.Add(flipRoutesContextMenuItem);
            MenuItemsForMultipleEntities.Add(adjustServiceTimeContextMenuItem);
            // calculateOptimalContextMenuItem is null when HasOptimalRouteMetrics was false, and
            // this check keeps a null entry out of the list.
            if (calculateOptimalContextMenuItem != null)
            {
                MenuItemsForMultipleEntities.Add(calculateOptimalContextMenuItem);
            }
            MenuItemsForMultipleEntities.Add(assignIdsRoutesContextMenuItem);
            MenuItemsForMultipleEntities.Add(deleteRoutesContextMenuItem);

            // The Optimize items all carry PurchasableFeaturesEx.Optimization and share
            // OptimizeCanExecute; each command is published through its own property.
            var optimizeRoutesSubMenuItems = new List<IContextMenuItem>();

            var optimizeByCostContextMenuItem = new ContextMenuItem("OptimizeByCost", ProjectResources.ByCostCaption, ProjectResources.OptimizeByCostTooltip, OptimizeByCostExecute, OptimizeCanExecute, _customLogger, true, PurchasableFeaturesEx.Optimization);
            optimizeRoutesSubMenuItems.Add(optimizeByCostContextMenuItem);
            OptimizeByCost = optimizeByCostContextMenuItem.Command;

            var optimizeByTimeWindowContextMenuItem = new ContextMenuItem("OptimizeByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.OptimizeByTimeWindowTooltip, OptimizeByTimeWindowExecute, OptimizeCanExecute, _customLogger, true, PurchasableFeaturesEx.Optimization);
            optimizeRoutesSubMenuItems.Add(optimizeByTimeWindowContextMenuItem);
            OptimizeByServiceWindow = optimizeByTimeWindowContextMenuItem.Command;

            var optimizeByLoadBalanceContextMenuItem = new ContextMenuItem("OptimizeByLoadBalance", ProjectResources.OptimizeByLoadBalanceCaption, ProjectResources.OptimizeByLoadBalanceTooltip, OptimizeByLoadBalanceExecute, OptimizeCanExecute, _customLogger, true, PurchasableFeaturesEx.Optimization);
            optimizeRoutesSubMenuItems.Add(optimizeByLoadBalanceContextMenuItem);
            OptimizeByLoad = optimizeByLoadBalanceContextMenuItem.Command;

            var optimizeByPercentCapacityContextMenuItem = new ContextMenuItem("OptimizeByPercentCapacity", ProjectResources.OptimizeByPercentCapacityCaption, ProjectResources.OptimizeByPercentCapacityTooltip, OptimizeByPercentCapacityExecute, OptimizeCanExecute, _customLogger, true, PurchasableFeaturesEx.Optimization);
            optimizeRoutesSubMenuItems.Add(optimizeByPercentCapacityContextMenuItem);
            OptimizeByPercentCapacity = optimizeByPercentCapacityContextMenuItem.Command;

            var optimizeByRuntimeBalanceContextMenuItem = new ContextMenuItem("OptimizeByRuntimeBalance", ProjectResources.OptimizeByRuntimeBalanceCaption, ProjectResources.OptimizeByRuntimeBalanceTooltip, OptimizeByRuntimeBalanceExecute, OptimizeCanExecute, _customLogger, true, PurchasableFeaturesEx.Optimization);
            optimizeRoutesSubMenuItems.Add(optimizeByRuntimeBalanceContextMenuItem);
            // The runtime-balance command is published under the name OptimizeByTime.
            OptimizeByTime = optimizeByRuntimeBalanceContextMenuItem.Command;

            var optimizeUsingPassContextMenuItem = new ContextMenuItem("OptimizeUsingPass", ProjectResources.UsingPassCaption, ProjectResources.OptimizeUsingPassTooltip, OptimizeUsingPassExecute, OptimizeCanExecute, _customLogger, true, PurchasableFeaturesEx.Optimization);
            optimizeRoutesSubMenuItems.Add(optimizeUsingPassContextMenuItem);
            OptimizeByPass = optimizeUsingPassContextMenuItem.Command;

            // The Optimize submenu exists only in the multiple-entity menu and is recorded in
            // _nonStrategicPlanningMenuItems.
            var optimizeRoutesSubMenu = new ContextMenuItem("OptimizeMenu", ProjectResources.OptimizeRoutesSubMenuCaption, optimizeRoutesSubMenuItems);
            optimizeRoutesSubMenu.StartsNewGroup = true;
            MenuItemsForMultipleEntities.Add(optimizeRoutesSubMenu);
            _nonStrategicPlanningMenuItems.Add(optimizeRoutesSubMenu);
            // The submenu is hidden only when both conditions hold. With Optimization not
            // purchased and ShowPurchasableFeatures false, IsHidden becomes true; if either the
            // feature is purchased or ShowPurchasableFeatures is true, IsHidden is left unchanged.
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Optimization) && !PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                optimizeRoutesSubMenu.IsHidden = true;
            }

            // Combine Routes runs CombineRoutesWithWarningExecute, is published as CombineRoutes,
            // and appears only in the multiple-entity menu.
            var combineRoutesContextMenuItem = new ContextMenuItem("CombineRoutes", ProjectResources.CombineRoutesCaption, ProjectResources.CombineRoutesTooltip, CombineRoutesWithWarningExecute, CombineRoutesCanExecute, _customLogger, true);
            MenuItemsForMultipleEntities.Add(combineRoutesContextMenuItem);
            _nonStrategicPlanningMenuItems.Add(combineRoutesContextMenuItem);
            CombineRoutes = combineRoutesContextMenuItem.Command;

            MenuItemsForMultipleEntities.Add(changeRoutePhaseCommand);
            // This instance also sits in the single-entity list, so setting StartsNewGroup here
            // changes that menu as well.
            changeRoutePhaseCommand.StartsNewGroup = true;

            // New lock and unlock instances rather than the single-entity ones, with the same
            // handlers and checks; both are also added to _nonStrategicPlanningMenuItems.
            var lockStopsMultipleContextMenuItem = new ContextMenuItem("LockStop", ProjectResources.LockRouteCaption, ProjectResources.LockRouteTooltip, LockStopsExecute, LockStopsCanExecute, _customLogger, true, PurchasableFeaturesEx.Routing);
            MenuItemsForMultipleEntities.Add(lockStopsMultipleContextMenuItem);
            _nonStrategicPlanningMenuItems.Add(lockStopsMultipleContextMenuItem);
            // The last element is lockStopsMultipleContextMenuItem, so it is the item that starts
            // the new group.
            MenuItemsForMultipleEntities[MenuItemsForMultipleEntities.Count - 1].StartsNewGroup = true;

            var unlockStopsMultipleContextMenuItem = new ContextMenuItem("UnlockStop", ProjectResources.UnlockRouteCaption, ProjectResources.UnlockRouteTooltip, UnlockStopsExecute, UnlockStopsCanExecute, _customLogger, true, PurchasableFeaturesEx.Routing);
            MenuItemsForMultipleEntities.Add(unlockStopsMultipleContextMenuItem);
            _nonStrategicPlanningMenuItems.Add(unlockStopsMultipleContextMenuItem);

            // The acknowledge items were created only under HasDispatch, so this matching guard
            // keeps null entries out of the list.
            if (UserPermissions.HasDispatch)
            {
                MenuItemsForMultipleEntities.Add(acknowledgeRouteExceptionsContextMenuItem);
                MenuItemsForMultipleEntities.Add(acknowledgeRouteNotesContextMenuItem);
            }

            MenuItemsForMultipleEntities.Add(assignRouterContextMenuItem);
            // assignDispatcherContextMenuItem is non-null only when HasDispatch is true, so it is
            // added under the same check.
            if (UserPermissions.HasDispatch)
            {
                MenuItemsForMultipleEntities.Add(assignDispatcherContextMenuItem);
            }

            MenuItemsForMultipleEntities.Add(treatRoutesAsTemplateOverrideContextMenuItem);
            MenuItemsForMultipleEntities.Add(assignRouteTimesContextMenuItem);
            MenuItemsForMultipleEntities.Add(assignLoadPriorityContextMenuItem);
            MenuItemsForMultipleEntities.Add(updatePreferredRouteIdsContextMenuItem);

            // New instances are created for the multiple-entity menu and each is also recorded in
            // _strategicPlanningOnlyMenuItems, so with HasPlanning that list holds two items for
            // each of these three actions.
            if (UserPermissions.HasPlanning)
            {
                var shiftDaysMultipleContextMenuItem = new ContextMenuItem("ShiftDays", ProjectResources.ShiftDaysTitle, ProjectResources.ShiftDaysTooltip, ShiftDaysExecute, ShiftDaysCanExecute, _customLogger);
                MenuItemsForMultipleEntities.Add(shiftDaysMultipleContextMenuItem);
                _strategicPlanningOnlyMenuItems.Add(shiftDaysMultipleContextMenuItem);

                var updateDailyRoutesMultipleContextMenuItem = new ContextMenuItem("UpdateDailyRoutes", ProjectResources.UpdateDailyRoutesTitle, ProjectResources.UpdateDailyRoutesTooltip, UpdateDailyRoutesExecute, UpdateDailyRoutesCanExecute, _customLogger);
                MenuItemsForMultipleEntities.Add(updateDailyRoutesMultipleContextMenuItem);
                _strategicPlanningOnlyMenuItems.Add(updateDailyRoutesMultipleContextMenuItem);

                var updateDeliveryDaysMultipleContextMenuItem = new ContextMenuItem("UpdateDeliveryDays", ProjectResources.UpdateDeliveryDaysTitle, ProjectResources.UpdateDeliveryDaysTooltip, UpdateDeliveryDaysExecute, UpdateDeliveryDaysCanExecute, _customLogger);
                MenuItemsForMultipleEntities.Add(updateDeliveryDaysMultipleContextMenuItem);
                _strategicPlanningOnlyMenuItems.Add(updateDeliveryDaysMultipleContextMenuItem);
            }

            // The shared subset-view item closes the multiple-entity menu, as it does the
            // single-entity one.
            MenuItemsForMultipleEntities.Add(showSelectedInSubsetViewContextMenuItem);
        }
        #endregion //Private Methods
    }
}
