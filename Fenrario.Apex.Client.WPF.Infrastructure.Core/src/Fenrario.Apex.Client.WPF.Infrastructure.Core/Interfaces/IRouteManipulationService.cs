using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Service to manipulate a route and its objects
    /// </summary>
    public interface IRouteManipulationService
    {
        #region Move Stops

        /// <summary>
        /// Moves a collection of stops after a given stop.  All stops must be in the same route.
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="precedingStop"></param>
        /// <param name="tempGeocode"></param>
        void MoveStopsAfterStop(List<Stop> stops, Stop precedingStop, bool tempGeocode = false);

        /// <summary>
        /// Moves a collection of stops before a given stop.  All stops must be in the same route.
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="followingStop"></param>
        /// <param name="tempGeocode"></param>
        void MoveStopsBeforeStop(List<Stop> stops, Stop followingStop, bool tempGeocode = false);

        /// <summary>
        /// Combines existing stops to an existing stop
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="stop"></param>
        void CombineStops(List<Stop> stops, Stop stop);

        /// <summary>
        /// Moves a collection of stops to the start of a given route 
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="route"></param>
        /// <param name="tempGeocode"></param>
        void MoveStopsToStartOfRoute(List<Stop> stops, Route route, bool tempGeocode = false);

        /// <summary>
        /// Moves a collection of stops to the end of a given route 
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="route"></param>
        /// <param name="tempGeocode"></param>
        void MoveStopsToEndOfRoute(List<Stop> stops, Route route, bool tempGeocode = false);

        /// <summary>
        /// Moves unassigned orders to start of existing route 
        /// </summary>
        /// <param name="orders"></param> 
        /// <param name="route"></param>
        void MoveOrdersToStartOfRoute(List<Order> orders, Route route);

        /// <summary>
        /// Moves order containers to start of existing route 
        /// </summary>
        /// <param name="orderContainers"></param> 
        /// <param name="route"></param>
        void MoveOrderContainersToStartOfRoute(List<IOrderContainer> orderContainers, Route route);

        /// <summary>
        /// Moves order containers to end of existing route 
        /// </summary>
        /// <param name="orderContainers"></param>
        /// <param name="route"></param>
        void MoveOrderContainersToEndOfRoute(List<IOrderContainer> orderContainers, Route route);

        /// <summary>
        /// Moves order containers to a destination stop
        /// </summary>
        /// <param name="orderContainers"></param>
        /// <param name="destinationStop"></param>
        /// <param name="position"></param>
        void MoveOrderContainersToStop(List<IOrderContainer> orderContainers, Stop destinationStop, OnStopPlacement.Position position);

        /// <summary>
        /// Moves the order containers based goal
        /// </summary>
        /// <param name="orderContainers"></param>
        /// <param name="destinationRoute"></param>
        /// <param name="goal"></param>
        void MoveOrderContainersToRoute(List<IOrderContainer> orderContainers, Route destinationRoute, AutomaticPlacement.AutomaticPlacementGoal goal, bool ignoreAllConstraints = false);

        /// <summary>
        /// Moves unassigned orders to end of existing route 
        /// </summary>
        /// <param name="orders"></param>
        /// <param name="route"></param>
        void MoveOrdersToEndOfRoute(List<Order> orders, Route route);

        /// <summary>
        /// Moves unassigned order groups to start of existing route 
        /// </summary>
        /// <param name="unassignedOrderGroups"></param>
        /// <param name="route"></param>
        /// <param name="tempGeocode"></param>
        void MoveUnassignedOrderGroupsToStartOfRoute(List<UnassignedOrderGroup> unassignedOrderGroups, Route route, bool tempGeocode = false);

        /// <summary>
        /// Moves unassigned order groups to end of existing route 
        /// </summary>
        /// <param name="unassignedOrderGroups"></param>
        /// <param name="route"></param>
        /// <param name="tempGeocode"></param>
        void MoveUnassignedOrderGroupsToEndOfRoute(List<UnassignedOrderGroup> unassignedOrderGroups, Route route, bool tempGeocode = false);

        #endregion

        #region Move Stops: Enhanced

        /// <summary>
        /// Moves the stops based on a destination route and goal
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="destinationRoute"></param>
        /// <param name="goal"></param>
        void MoveStopsToRoute(List<Stop> stops, Route destinationRoute, AutomaticPlacement.AutomaticPlacementGoal goal,
            bool ignoreAllConstraints = false);

        /// <summary>
        /// Moves the stops based on a destination route and placement
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="destinationRoute"></param>
        /// <param name="placement"></param>
        /// <param name="tempGeocode"></param>
        void MoveStops(List<Stop> stops, Route destinationRoute, Placement placement, bool tempGeocode = false);

        /// <summary>
        /// Moves the stops based on the destination route defined by the placement
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="placement"></param>
        void MoveStops(List<Stop> stops, Placement placement);

        /// <summary>
        /// Moves unassigned orders before a given stop.
        /// </summary>
        /// <param name="orders"></param>
        /// <param name="stop"></param>
        void MoveOrdersBeforeStop(List<Order> orders, Stop stop);

        /// <summary>
        /// Moves unassigned order groups before a given stop.
        /// </summary>
        /// <param name="unassignedOrderGroups"></param>
        /// <param name="stop"></param>
        /// <param name="tempGeocode"></param>
        void MoveUnassignedOrderGroupsBeforeStop(List<UnassignedOrderGroup> unassignedOrderGroups, Stop stop, bool tempGeocode = false);

        /// <summary>
        /// Moves unassigned orders after a given stop.
        /// </summary>
        /// <param name="orders"></param>
        /// <param name="stop"></param>
        void MoveOrdersAfterStop(List<Order> orders, Stop stop);

        /// <summary>
        /// Moves unassigned order groups after a given stop.
        /// </summary>
        /// <param name="unassignedOrderGroups"></param>
        /// <param name="stop"></param>
        /// <param name="tempGeocode"></param>
        void MoveUnassignedOrderGroupsAfterStop(List<UnassignedOrderGroup> unassignedOrderGroups, Stop stop, bool tempGeocode = false);

        /// <summary>
        /// Moves unassigned orders to an existing route
        /// </summary>
        /// <param name="orders"></param>
        /// <param name="destinationRoute"></param>
        /// <param name="goal"></param> 
        /// <param name="ignoreAllConstraints"></param> 
        void MoveOrdersToRoute(List<Order> orders, Route destinationRoute, AutomaticPlacement.AutomaticPlacementGoal goal, bool ignoreAllConstraints = false);

        /// <summary>
        /// Moves unassigned order groups to an existing route
        /// </summary>
        /// <param name="unassignedOrderGroups"></param>
        /// <param name="destinationRoute"></param>
        /// <param name="goal"></param> 
        /// <param name="ignoreAllConstraints"></param>
        void MoveUnassignedOrderGroupsToRoute(List<UnassignedOrderGroup> unassignedOrderGroups, Route destinationRoute, AutomaticPlacement.AutomaticPlacementGoal goal, bool ignoreAllConstraints = false);

        /// <summary>
        /// Moves unassigned order groups based on given placement
        /// </summary>
        /// <param name="unassignedOrderGroups"></param>
        /// <param name="destinationRoute"></param>
        /// <param name="placement"></param>
        /// <param name="tempGeocode"></param>
        void MoveUnassignedOrderGroups(List<UnassignedOrderGroup> unassignedOrderGroups, Route destinationRoute, Placement placement, bool tempGeocode = false);

        /// <summary>
        /// Moves orders based on given placement
        /// </summary>
        /// <param name="orders"></param>
        /// <param name="placement"></param>
        /// <param name="destinationRoute"></param>
        void MoveOrders(List<Order> orders, Placement placement, Route destinationRoute);

        /// <summary>
        /// Combines multiple routes to one existing route.
        /// </summary>
        /// <param name="destinationRoute"></param>
        /// <param name="sourceRoutes"></param>
        void CombineRoutes(Route destinationRoute, List<Route> sourceRoutes);

        /// <summary>
        /// Unassigns existing stop orders
        /// </summary>
        /// <param name="stopOrders"></param>
        /// <param name="quantitiesOnVehicle">True if quantities should be deducted from the route.</param>
        void UnassignOrders(List<StopOrder> stopOrders, bool quantitiesOnVehicle = false);

        /// <summary>
        /// Removes existing stops
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="unassignOrders">True if orders are to be unassigned from the stops being removed.</param>
        /// <param name="quantitiesOnVehicle">True if order quantities should be deducted from the route.</param>
        void RemoveStops(List<Stop> stops, bool unassignOrders = false, bool quantitiesOnVehicle = false);

        #endregion

        #region Route Operations

        /// <summary>
        /// Automatically sequences existing routes by a goal
        /// </summary>
        /// <param name="routes"></param>
        /// <param name="goal"></param>
        /// <param name="forceSequence"></param>
        /// <param name="sequenceByTrip"></param>
        void SequenceRoutes(List<Route> routes, SequencingGoal goal, bool forceSequence = false, bool sequenceByTrip = false);

        /// <summary>
        /// Reverses the sequence of existing routes
        /// </summary>
        /// <param name="routes"></param>
        void FlipRoutes(List<Route> routes);

        /// <summary>
        /// Automatically sequences stops in between two stops
        /// </summary>
        /// <param name="startingStop"></param>
        /// <param name="endingStop"></param>
        /// <param name="goal"></param>
        /// <param name="forceSequence"></param>
        void SequenceStops(Stop startingStop, Stop endingStop, SequencingGoal goal, bool forceSequence = false);

        /// <summary>
        /// Automatically optimizes existing routes by a goal
        /// </summary>
        /// <param name="routes"></param>
        /// <param name="goal"></param>
        void OptimizeRoutes(List<Route> routes, OptimizingGoal goal);

        /// <summary>
        /// Deletes existing routes
        /// </summary>
        /// <param name="routes"></param>
        void DeleteRoutes(List<Route> routes);

        /// <summary>
        /// <para>Adds a break (rest) to a given existing route and stop.</para>
        /// <para>Breaks specify times during the route when a driver/service provider is neither traveling nor
        /// servicing stops. These times are set aside for such things as lunch, unforeseen absence etc. and 
        /// they are used during route sequencing to schedule the driver/service provider's day. 
        /// </para>
        /// </summary>
        /// <param name="associatedStop">The stop before which the break will be inserted.</param>
        /// <param name="coordinate">Explicitly define a coordinate (Latitude/Longitude) for the break location.</param>
        /// <param name="timeZone">Explicitly define a specific time zone for the break location.</param>
        /// <param name="duration">How long the driver/service provider will take the break.</param>
        /// <param name="paid">Whether or not the break is paid for by the carrier. This is relevant for payroll calculations.</param>
        /// <param name="position">Position relative to the given associated stop.</param>
        void AddBreak(Stop associatedStop, Coordinate coordinate, WorldTimeZone timeZone, TimeSpan duration, bool paid, 
            OnStopPlacement.Position position = OnStopPlacement.Position.Before);

        /// <summary>
        /// <para>Update an existing break.</para>
        /// </summary>
        /// <param name="stop">The break.</param>
        /// <param name="duration">How long the driver/service provider will take the break.</param>
        /// <param name="paid">Whether or not the break is paid for by the carrier. This is relevant for payroll calculations.</param>
        void UpdateBreak(NonServiceableStop stop, TimeSpan duration , bool paid);

        /// <summary>
        /// Add a pre-configured layover stop to an existing route
        /// </summary>
        /// <param name="associatedStop">Stop before which the layover stop will be inserted. </param>
        /// <param name="layoverStop">Stop clone of type LayoverStop to add</param>
        void AddLayoverStop(Stop associatedStop, LayoverStop layoverStop);

        /// <summary>
        /// Update an existing layover stop to an existing route
        /// </summary>
        /// <param name="stop">Existing LayoverStop to update </param>        
        void UpdateLayoverStop(LayoverStop stop);

        /// <summary>
        /// Inserts a maintenance stop into an existing route
        /// </summary>
        /// <param name="associatedStop">Stop before which the maintenance stop will be inserted.</param>
        /// <param name="maintenanceStop">Stop clone of type MaintenanceStop to add</param>
        void InsertMaintenanceStop(Stop associatedStop, MaintenanceStop maintenanceStop);

        /// <summary>
        /// Update an existing maintenance stop to an existing route
        /// </summary>
        /// <param name="stop">Existing maintenance stop to update</param>
        void UpdateMaintenanceStop(MaintenanceStop stop);

        /// <summary>
        /// Get list of suggested layover stops for a route
        /// </summary>
        /// <param name="layoverDeparture"></param>
        /// <param name="associatedStopEntityKey"></param>
        /// <param name="routeDomainInstance"></param>
        /// <param name="locationsToIncludeWithSuggestions"></param>
        /// <param name="isPaid"></param>
        /// <param name="maxResults"></param>        
        /// <returns></returns>
        SuggestLayoverResult SuggestRouteLayovers(LayoverDeparture layoverDeparture, long associatedStopEntityKey, DomainInstance routeDomainInstance,
            List<LayoverLocation> locationsToIncludeWithSuggestions, bool isPaid, int maxResults = 10);

        /// <summary>
        /// <para>Adds a mid-route-depot to an existing route and stop.</para>
        /// <para>A use case for this scenario would be at the point of reloading while driving a route.</para>
        /// </summary>
        /// <param name="associatedStop">The stop before which the depot will be inserted.</param>
        /// <param name="depot">The depot where the route will stop to get reloaded.</param>
        /// <param name="action">The loading action to be taken at the given depot.</param>
        /// <param name="reloadTimeOverride">The reload time to be applied at the given depot.</param>
        /// <param name="position">Position relative to the given associated stop.</param>
        void AddMidRouteDepotStop(Stop associatedStop, Depot depot, LoadAction action, TimeSpan? reloadTimeOverride, 
            OnStopPlacement.Position position = OnStopPlacement.Position.Before);

        /// <summary>
        /// <para>Updates a mid-route-depot to an existing route and stop.</para>
        /// <para>A use case for this scenario would be at the point of reloading while driving a route.</para>
        /// </summary>
        /// <param name="stop">The mid-route-depot stop.</param>
        /// <param name="depot">The depot where the route will stop to get reloaded.</param>
        /// <param name="action">The loading action to be taken at the given depot.</param>
        /// <param name="reloadTimeOverride">The reload time to be applied at the given depot.</param>
        void UpdateMidRouteDepotStop(MidRouteDepotStop stop, Depot depot, LoadAction action, TimeSpan? reloadTimeOverride);

        /// <summary>
        /// <para>Adjusts service times by a factor of service times that have originated from "Learned" Service Time Profiles while sequencing routes.</para>
        /// <para>This service must be called <b>after</b> routes have first been sequenced.</para>
        /// </summary>
        /// <param name="routes">The route collection to process.</param>
        /// <param name="fixedServiceTimeOptions">Options that describe the service time adjustments that relate to the fixed component of the total service time assigned to stops.</param>
        /// <param name="variableServiceTimeOptions">Options that describe the service time adjustments that relate to the variable component of the total service time assigned to stops.</param>
        void AdjustServiceTimesForRoutes(List<Route> routes, ServiceTimeAdjustmentOptions fixedServiceTimeOptions,
            ServiceTimeAdjustmentOptions variableServiceTimeOptions);

        /// <summary>
        /// <para>Creates Cells (travel patterns) from routes.</para>
        /// </summary>
        /// <param name="routes">The route collection to process.</param>
        /// <param name="createCellsFromRoutesOptions">Options object for creating Cells from routes.</param>
        void CreateCellsFromRoutes(List<Route> routes, CreateCellsFromRoutesOptions createCellsFromRoutesOptions);

        /// <summary>
        /// <para>Updates Cells (travel patterns) using the specified routes as the basis.</para>
        /// </summary>
        /// <param name="routes">The route collection to process.</param>
        /// <param name="updateCellsFromRoutesOptions">Options object for creating Cells from routes.</param>
        void UpdateCellsFromRoutes(List<Route> routes, UpdateCellsFromRoutesOptions updateCellsFromRoutesOptions);

        /// <summary>
        /// Adjusts service times by a factor of service times that have originated from "Learned" Service Time Profiles for the specified serviceable stops.
        /// </summary>
        /// <param name="stops">The serviceable stop collection to process.</param>
        /// <param name="fixedServiceTimeOptions">Options that describe the service time adjustments that relate to the fixed component of the total service time assigned to stops.</param>
        /// <param name="variableServiceTimeOptions">Options that describe the service time adjustments that relate to the variable component of the total service time assigned to stops.</param>
        void AdjustServiceTimesForServiceableStops(List<ServiceableStop> stops, ServiceTimeAdjustmentOptions fixedServiceTimeOptions,
            ServiceTimeAdjustmentOptions variableServiceTimeOptions);

        /// <summary>
        /// Enables the advanced logging for debugging and analytics purposes.
        /// </summary>
        /// <param name="options">The advanced logging options.</param>
        void EnableAdvancedLogging(AdvancedLoggingOptions options);

        /// <summary>
        /// Lock specified stops
        /// </summary>
        /// <param name="stops">List of stop</param>
        void LockOrdersForStops(List<Stop> stops);

        /// <summary>
        /// Unlock specified stops
        /// </summary>
        /// <param name="stops">List of stop</param>
        void UnlockOrdersForStops(List<Stop> stops);

        /// <summary>
        /// Lock specified routes
        /// </summary>
        /// <param name="routes">List of Route</param>
        void LockOrdersForRoutes(List<Route> routes);

        /// <summary>
        /// Unlock specified routes
        /// </summary>
        /// <param name="routes">List of route</param>
        void UnlockOrdersForRoutes(List<Route> routes);

        /// <summary>
        /// Assigns an identifier to each list of routes
        /// </summary>
        /// <param name="routes"></param>
        /// <param name="seed"></param>
        /// <param name="prefix"></param>
        void AssignIdentifiersForRoutes(List<Route> routes, string seed, string prefix);

        /// <summary>
        /// Changes the phase of an active routes.
        /// </summary>
        /// <param name="routes">To change the phase of.</param>
        /// <param name="routePhase">Phase to be applied to routes.</param>
        /// <param name="refresh">Whether to refresh the routes after a successful change phase.</param>
        void ChangePhase(List<Route> routes, RoutePhase routePhase, bool refresh = true);

        /// <summary>
        /// Asynchronously changes the phase of an active routes.
        /// </summary>
        /// <param name="routes">To change the phase of.</param>
        /// <param name="routePhase">Phase to be applied to routes.</param>
        /// <param name="refresh">Whether to refresh the routes after a successful change phase.</param>
        /// <returns>An awaitable task object.</returns>
        Task ChangePhaseAsync(List<Route> routes, RoutePhase routePhase, bool refresh = true);


        /// <summary>
        /// Changes the status of an active routes.
        /// </summary>
        /// <param name="routes">To change the status of.</param>
        /// <param name="routeStatus">Status to be applied to routes.</param>
        /// <param name="refresh">Whether to refresh the routes after a successful change status.</param>
        void ChangeStatus(List<Route> routes, RouteStatus routeStatus, bool refresh = true);

        /// <summary>
        /// Asynchronously changes the status of an active routes.
        /// </summary>
        /// <param name="routes">To change the status of.</param>
        /// <param name="routeStatus">Status to be applied to routes.</param>
        /// <param name="refresh">Whether to refresh the routes after a successful change status.</param>
        /// <returns>An awaitable task object.</returns>
        Task ChangeStatusAsync(List<Route> routes, RouteStatus routeStatus, bool refresh = true);

        /// <summary>
        /// Temporarily geocodes the given stop
        /// </summary>
        /// <param name="geocodedStop">The stop for which the geocode should be temporarily adjusted.</param>
        void GeocodeStop(ServiceableStop geocodedStop);

        /// <summary>
        /// Temporarily geocodes the given stop
        /// </summary>
        /// <param name="geocodedUnassignedOrderGroup">The unassigned order group for which the geocode should be temporarily adjusted.</param>
        void GeocodeUnassignedOrderGroup(UnassignedOrderGroup geocodedUnassignedOrderGroup);

        /// <summary>
        /// Updates the geocode for the given stop to more accurately reflect the location
        /// </summary>
        /// <param name="geocodedStop">The stop for which the geocode should be permanently adjusted.</param>
        void PermanentGeocodeStop(ServiceableStop geocodedStop);

        /// <summary>
        /// Updates the geocode for the given stop to more accurately reflect the location
        /// </summary>
        /// <param name="geocodedUnassignedOrderGroup">The unassigned order group for which the geocode should be permanently adjusted.</param>
        void PermanentGeocodeUnassignedOrderGroup(UnassignedOrderGroup geocodedUnassignedOrderGroup);

        /// <summary>
        /// Publishes a note that will be sent via email or directly to the driver's visibility device.
        /// </summary>
        /// <param name="route">The route that will be the target audience of this note.</param>
        /// <param name="message">The message to be sent to the driver.</param>
        /// <param name="retryIfStale">Whether the message should be delivered if scheduled for a date that is now old.</param>
        void SendMessageToDriver(Route route, string message, bool retryIfStale = true);

        /// <summary>
        /// Acknowledges route notes associated with an array of route note entity keys.
        /// </summary>
        /// <param name="notes">An array of route notes to acknowledge.</param>
        void AcknowledgeRouteNotes(RouteNote[] notes);

        /// <summary>
        /// Acknowledges route notes associated with the specified list of Routes
        /// </summary>
        /// <param name="routes">List of Routes</param>
        void AcknowledgeRouteNotesForRoutes(List<Route> routes);

        /// <summary>
        /// Acknowledges the exceptions on the specified route with the specified exceptions
        /// </summary>
        /// <param name="route">Route containing exceptions</param>
        /// <param name="exceptions">Exceptions to be acknowledged</param>
        void AcknowledgeRouteExceptions(Route route, ResourceException[] exceptions);

        /// <summary>
        /// Acknowledges all unacknowledged route exceptions for the specified routes
        /// </summary>
        /// <param name="routes">List of routes to mark as acknowledged</param>
        void AcknowledgeRouteExceptionsForRoutes(List<Route> routes);

        /// <summary>
        /// Generates the directions between stops for a driver to follow.
        /// </summary>
        /// <param name="route">The route that will be the target audience of the turn-by-turn driving directions.</param>
        /// <returns>A <see cref="TravelPathResult"/> object that contains the generated driver directions.</returns>
        TravelPathResult GenerateRouteDriverDirections(Route route);

        /// <summary>
        /// Calculate route distance and times for a selection of routes
        /// </summary>
        /// <param name="routesExpression">Expression describing a selection of routes to calculate</param>
        /// <param name="sessionEntityKey">Optional session entity key</param>
        /// <returns>Count of routes actually calculated</returns>
        int CalculateRoutes(SimpleExpressionBase routesExpression, long? sessionEntityKey = default(long?));

        /// <summary>
        /// Assign a router to a set of routes
        /// </summary>
        /// <param name="routes">Routes to assign the router to</param>
        /// <param name="router">Router to assign</param>
        void AssignRouter(List<Route> routes, User router);

        /// <summary>
        /// Assign a dispatcher to a set of routes
        /// </summary>
        /// <param name="routes">Routes to assign the dispatcher to</param>
        /// <param name="dispatcher">Dispatcher to assign</param>
        void AssignDispatcher(List<Route> routes, User dispatcher);

        /// <summary>
        /// Reset Routes to plan (Undo Awarding Actuals, Restore Deleted Stops & Non-Service)
        /// </summary>
        /// <param name="routes"></param>
        void ResetRoutesToPlan(List<Route> routes);

        /// <summary>
        /// Auto-complete an active route
        /// </summary>
        /// <param name="route"></param>
        /// <param name="autoCompleteRouteOptions"></param>
        /// <returns></returns>
        bool AutoCompleteRoute(Route route, AutoCompleteRouteOptions autoCompleteRouteOptions);

        /// <summary>
        /// Sets the password for the given worker.
        /// </summary>
        /// <param name="worker">The worker for which this password should be applied.</param>
        /// <param name="password">The text password (will be encrypted on the server).</param>
        void SetWorkerMobilePassword(Worker worker, string password);

        /// <summary>
        /// Sets the odometer for the given route.
        /// </summary>
        /// <param name="route">The route</param>
        /// <param name="routeActuals">RouteActuals containing odometer change information</param>
        void AdjustActuals(Route route, RouteActuals routeActuals);

        /// <summary>
        /// Acknowledge canceled stops
        /// </summary>
        /// <remarks>
        /// This will acknowledge or unacknowledge the specified canceled stops based on the given default value.
        /// </remarks>
        /// <param name="canceledStops"></param>
        /// <param name="unacknowledge"></param>
        void AcknowledgeCanceledStops(List<Stop> canceledStops, bool unacknowledge = false);

        #endregion

        #region Move Strategic Stops

        /// <summary>
        /// Moves the strategic stops based on a destination route and placement
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="placement"></param>
        /// <param name="destinationRoute"></param>
        void MoveStrategicStops(List<Stop> stops, AutomaticPlacement placement, Route destinationRoute,
            bool retryAndIgnoreRouteExceptions = false);

        /// <summary>
        /// Moves the strategic stops based on a destination route and placement
        /// </summary>
        /// <param name="stops"></param>
        /// <param name="placement"></param>
        /// <param name="destinationRoute"></param>
        void MoveStrategicStops(List<Stop> stops, Placement placement, Route destinationRoute);

        #endregion

        #region Stop Operations

        /// <summary>
        /// Cancels or Un-cancels the given set of stop orders.
        /// </summary>
        /// <param name="stopOrders"></param>
        /// <param name="cancel">The value to be applied to the given stop orders.</param>
        void ChangeStopOrderCancellationState(List<StopOrder> stopOrders, bool cancel);

        #endregion
    }
}
