/*
 * Supplies the context menu offered when unassigned order groups are dropped onto route stops.
 * GetDragDropActions wraps the targets, sources and drop position in one DropCommandParameter,
 * which both menu items receive. The two items differ only in whether Insert asks for a temporary
 * geocode. Both share UnassignedOrderGroupCommandCanExecute, which rejects read-only routes, stops
 * in the wrong state, and drops before a departure depot or after an arrival depot. Insert then
 * picks the route manipulation service call from the kind of the first target stop and the drop
 * position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public class UnassignedOrderGroupToStopDragDropActions : IEntityDragDropActions<Stop>
    {
        #region Private Members

        /// <summary>
        /// The <see cref="IRouteManipulationService" />.
        /// </summary>
        private IRouteManipulationService _routeManipulationService;

        /// <summary>
        /// The <see cref="ICustomLogger" />.
        /// </summary>
        private ICustomLogger _customLogger;

        #endregion

        #region Constructor

        public UnassignedOrderGroupToStopDragDropActions(
            IRouteManipulationService routeManipulationService,
            ICustomLogger customLogger)
        {
            this._routeManipulationService = routeManipulationService;
            this._customLogger = customLogger;
            // Names the logger after the runtime type, so a derived class logs under its own name.
            this._customLogger.SetLoggerName(GetType());
        }

        #endregion

        #region Private Command Methods

        /// <summary>
        /// Builds the two entries in a fixed order. Index 0 is plain Insert, which
        /// GetDragDropActions also uses as the default item, and index 1 inserts with a temporary
        /// geocode.
        /// </summary>
        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            List<IContextMenuItem> menuItems = new List<IContextMenuItem>();

            menuItems.Add(new ContextMenuItem(
                "Insert",
                ProjectResources.InsertCaption,
                ProjectResources.InsertTooltip,
                new Action<object>(InsertExecute),
                new Func<object, bool>(UnassignedOrderGroupCommandCanExecute),
                commandParameter,
                this._customLogger));

            menuItems.Add(new ContextMenuItem(
                "MoveUnassignsToStopAndTemporaryGeocode",
                ProjectResources.InsertAndTemporaryGeocodeCaption,
                ProjectResources.InsertAndTemporaryGeocodeTooltip,
                new Action<object>(InsertTempGeocodeExecute),
                new Func<object, bool>(UnassignedOrderGroupCommandCanExecute),
                commandParameter,
                this._customLogger));
            // Flags the Insert entry, the first of the pair, as starting a new menu group.
            menuItems[0].StartsNewGroup = true;

            return menuItems;
        }

        /// <summary>
        /// Accepts only a non-empty target list in which every stop passes all tests. A stop passes
        /// on state when it is Pending, or when it is in any other state except TemporaryPlan and
        /// the drop is After or BelowTarget. For example, a non-pending, non-temporary stop accepts
        /// a drop below it but not above it, and a TemporaryPlan stop is rejected for every
        /// position. The stop must also not be cancelled. Its route must be in Planning with
        /// Generated status or in Dispatch, must not be Canceled or Merged, and must not be
        /// generated by device data.
        /// </summary>
        private bool ValidTargetStops(List<Stop> targetStops, DropPosition dropPosition)
        {
            return targetStops != null &&
                   targetStops.Count > 0 &&
                   targetStops.All(s =>
                       (s.State == StopState.Pending || (s.State != StopState.TemporaryPlan && (dropPosition == DropPosition.After || dropPosition == DropPosition.BelowTarget))) &&
                       !s.IsCancelled &&
                       ((s.Route.Phase == RoutePhase.Planning && s.Route.Status == RouteStatus.Generated) ||
                        s.Route.Phase == RoutePhase.Dispatch) && s.Route.State != RouteState.Canceled && s.Route.State != RouteState.Merged && !s.Route.WasGeneratedByDeviceData);
        }

        /// <summary>
        /// Shared can-execute test for both menu items. It returns true only when the sources are a
        /// non-empty List of UnassignedOrderGroup and every check below passes.
        /// </summary>
        private bool UnassignedOrderGroupCommandCanExecute(object commandParameter)
        {
            DropCommandParameter<Stop> dropCommandParameter = commandParameter as DropCommandParameter<Stop>;

            if (dropCommandParameter == null)
            {
                return false;
            }

            // The as cast yields null when the sources are any other collection type, such as an
            // array, which makes hasSourceEntities false and disables both commands.
            var sourceList = dropCommandParameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetEntities = dropCommandParameter.TargetEntities;

            //Check to see if the Target Routes are ReadOnly
            if (!targetEntities.All(s => s.Route.CanModifyRoute()))
            {
                return false;
            }

            bool hasSourceEntities = sourceList != null && sourceList.Count > 0;
            bool hasTargetEntities = targetEntities != null && targetEntities.Count > 0;

            // ValidTargetStops covers every target, while the checks after this one look only at
            // the first target stop together with the drop position.
            if (!hasTargetEntities || !hasSourceEntities || !ValidTargetStops(targetEntities, dropCommandParameter.Position))
            {
                return false;
            }

            if (targetEntities[0] is DepartureDepotStop && (dropCommandParameter.Position == DropPosition.Before || dropCommandParameter.Position == DropPosition.AboveTarget))
            {
                //Dropping an order on the Depot Stop should only be allowed when the stop is placed AFTER the departure.
                return false;
            }

            if (targetEntities[0] is ArrivalDepotStop && (dropCommandParameter.Position == DropPosition.After || dropCommandParameter.Position == DropPosition.BelowTarget))
            {
                //Dropping an order on the Depot Stop should only be allowed when the stop is placed BEFORE the arrival.
                return false;
            }

            if (targetEntities[0].State != StopState.Pending && (dropCommandParameter.Position == DropPosition.Before || dropCommandParameter.Position == DropPosition.AboveTarget))
            {
                //Do not allow the order to be inserted above the first stop if it is not a planned stop.
                return false;
            }

            if (targetEntities[0].State == StopState.TemporaryPlan && (dropCommandParameter.Position == DropPosition.After || dropCommandParameter.Position == DropPosition.BelowTarget))
            {
                //Do not allow the order to be appended below the last stop if it is a temporary stop.
                return false;
            }

            if (targetEntities[0].Route.LastStopIsDestination &&
                targetEntities[0].Route.Stops.LastOrDefault() == targetEntities[0] &&
                targetEntities[0].State == StopState.TemporaryPlan)
            {
                //Do not allow the order to be appended below the destination stop if it temporary
                return false;
            }

            if (targetEntities[0].Route.WasGeneratedByDeviceData) { return false; }
            
            //return bool Order and DropPosition valid
            return hasSourceEntities && hasTargetEntities && ValidTargetStops(targetEntities, dropCommandParameter.Position);
        }

        private void InsertExecute(object commandParameter)
        {
            Insert(commandParameter);
        }        

        /// <summary>
        /// Same as InsertExecute, except that tempGeocode is passed as true to whichever service
        /// call Insert makes.
        /// </summary>
        private void InsertTempGeocodeExecute(object commandParameter)
        {
            Insert(commandParameter, true);
        }

        /// <summary>
        /// Chooses the service call from the first target stop only. The depot types are tested
        /// before the position, so a drop on the arrival depot goes to the end of the route and a
        /// drop on the departure depot goes to its start, whichever side was chosen. Other stops
        /// treat Before and AboveTarget as before the stop, and every other position, Unknown
        /// included, as after it.
        /// </summary>
        private void Insert(object commandParameter,bool tempGeocode = false)
        {
            DropCommandParameter<Stop> dropCommandParameter = commandParameter as DropCommandParameter<Stop>;

            if (dropCommandParameter == null)
            {
                return;
            }

            var sourceList = dropCommandParameter.SourceEntities as List<UnassignedOrderGroup>;
            var targetStop = dropCommandParameter.TargetEntities[0];

            if (targetStop is ArrivalDepotStop)
            {
                this._routeManipulationService.MoveUnassignedOrderGroupsToEndOfRoute(sourceList, targetStop.Route, tempGeocode);
            }
            else if (targetStop is DepartureDepotStop)
            {

                this._routeManipulationService.MoveUnassignedOrderGroupsToStartOfRoute(sourceList, targetStop.Route, tempGeocode);

            }
            else if (dropCommandParameter.Position == DropPosition.Before || dropCommandParameter.Position == DropPosition.AboveTarget)
            {
                //Move the UnassignedOrders Before
                this._routeManipulationService.MoveUnassignedOrderGroupsBeforeStop(sourceList, targetStop, tempGeocode);
            }
            else
            {
                //Move the UnassignedOrders After
                this._routeManipulationService.MoveUnassignedOrderGroupsAfterStop(sourceList, targetStop, tempGeocode);
            }

        }
        #endregion

        #region IEntityDragDropActions Methods

        /// <summary>
        /// Based on the <paramref name="targetEntities"/> and <paramref name="sourceEntities"/>, prepare the DragDropActions Object.
        /// </summary>
        /// <param name="targetEntities"></param>
        /// <param name="sourceEntities"></param>
        /// <param name="position"></param>
        /// <returns>DragDropActions Object</returns>
        public DragDropActions GetDragDropActions(List<Stop> targetEntities, IList sourceEntities, DropPosition position = DropPosition.Unknown)
        {
            // Tests the list's runtime type, so a List<UnassignedOrderGroup> passes and a
            // non-generic list holding groups does not. Returning null means this class offers no
            // actions for the drop.
            if (!(sourceEntities is IEnumerable<UnassignedOrderGroup>))
            {
                //not for us
                return null;
            }

            DropCommandParameter<Stop> commandParameter = new DropCommandParameter<Stop>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position,
            };

            List<IContextMenuItem> menuItems = CreateContextMenuItems(commandParameter);

            // PlacementAllowed is set true without evaluating the can-execute rules. Whether each
            // menu item can run is left to its own predicate, which receives the shared parameter.
            DragDropActions dragDropActions = new DragDropActions
            {
                PlacementAllowed = true,
                ContextMenuItems = menuItems,
                DefaultMenuItem = menuItems[0],
            };
            return dragDropActions;
        }

        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.UnassignedOrderGroupToStop;

        #endregion

    }
}
