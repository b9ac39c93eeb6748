using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement;
using static Fenrario.Apex.Client.Common.Core.Models.MoveRecurringOrderOptions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    // $CodeMatch off

    /// <summary>
    /// Provides methods related to manipulation of recurring orders, stops, routes, cells, and territories.
    /// </summary>
    public interface ITerritoryManipulationService
    {
        /// <summary>
        /// Moves the specified <see cref="RecurringOrder">recurring orders</see> to a best position on the specified
        /// territory.
        /// 
        /// For Auto Assign Territories: 
        /// If this method is called outside of the Auto Assign Territories context, the requiredTimeUnitNumber
        /// must be passed as null so that it will attempt to manipulate those recurrings orders at the first
        /// possible time.
        /// If being called within the Auto Assign Territories context, then the requiredTimeUnitNumber
        /// must be passed with the intended start time unit number.
        /// 
        /// For Mixed Territories,
        /// Attempts to schedule the recurring orders depending on the service pattern type at the first
        /// possible time slot.  Service pattern types in this range include,
        /// - Daily
        /// - Weekly
        /// - Quarterly
        /// - Annual
        /// - By Month
        /// - Legacy
        /// - N Days of Week
        /// - N Days in Month
        /// 
        /// For Weekly and Daily Territories combining weekly and daily orders,
        /// First schedules the weekly recurring orders and then the daily recurring orders provided
        /// at the first possible time slots.
        /// 
        /// If there is an related scheduling errors, it will suppress the errors and display them at end of
        /// the execution.
        /// 
        /// The manipulations may occur in multiple transaction scopes and if there is a problem while moving,
        /// the affected <see cref="RecurringOrder">recurring orders</see> will not be moved to
        /// the specified Territory, however if any others were moved prior to encountering the problem,
        /// they will move without rolling back the successful manipulations.
        /// </summary>
        /// <param name="recurringOrders">
        /// The <see cref="RecurringOrder">recurring orders</see> to move to the specified territory.
        /// </param>
        /// <param name="territory">
        /// The territory where <see cref="RecurringOrder">recurring orders</see> will be placed.
        /// </param>
        /// <param name="placementType">
        /// The <see cref="PlacementMethodType">placement method type</see> to use.
        /// </param>
        /// <param name="goal">
        /// The <see cref="AutomaticPlacementGoal">automatic placement goal</see> to use.
        /// Defaults to a null value to enable inferring default value.
        /// </param>
        /// <param name="ignoreAllConstraints">
        /// Determines whether or not to ignore all constraints when automatically placing the 
        /// given <see cref="RecurringOrder">recurring orders</see>.
        /// </param>
        /// <param name="requiredTimeUnitNumber">
        /// How many time units into the future the recurring orders should be scheduled.
        /// Defaults to a null value to enable inferring default value.
        /// </param>
        /// <returns>A <see cref="List{RecurringOrder}">list</see> of 
        /// <see cref="RecurringOrder">recurring orders</see> were successfully added
        /// to the specified territory.</returns>
        List<RecurringOrder> MoveRecurringOrdersToBestPositionTerritory(
            List<RecurringOrder> recurringOrders,
            Territory territory,
            PlacementMethodType? placementType,
            AutomaticPlacementGoal? goal = null,
            bool ignoreAllConstraints = false,
            int? requiredTimeUnitNumber = null);

        /// <summary>
        /// Moves the specified <see cref="RecurringOrder">recurring order</see> to the suggested
        /// <see cref="Territory">territory</see>.
        /// 
        /// If there is an related scheduling errors, it throws a <see cref="ApplicationException"></see>
        /// error reporting the manipulation issue.
        /// </summary>
        /// <param name="recurringOrders">
        /// The <see cref="RecurringOrder">recurring orders</see> to move to the specified territory.
        /// </param>
        /// <param name="placement">
        /// The <see cref="OnTerritoryAndRoutesPlacement">position and date(s)</see> the recurring order is to
        /// be placed onto the given Territory.
        /// </param>
        void MoveRecurringOrderToSuggestedTerritory(
            RecurringOrder recurringOrders,
            OnTerritoryAndRoutesPlacement placement);

        /// <summary>
        /// Moves the specified <see cref="RecurringOrder">recurring orders</see> to the specified
        /// <see cref="Territory">territory</see>.
        /// 
        /// For Auto Assign Territories: 
        /// If this method is called outside of the Auto Assign Territories context, the requiredTimeUnitNumber
        /// must be passed as null so that it will attempt to manipulate those recurrings orders at the first
        /// possible time.
        /// If being called within the Auto Assign Territories context, then the requiredTimeUnitNumber
        /// must be passed with the intended start time unit number.
        /// 
        /// For Mixed Territories,
        /// Attempts to schedule the recurring orders depending on the service pattern type at the first
        /// possible time slot.  Service pattern types in this range include,
        /// - Daily
        /// - Weekly
        /// - Quarterly
        /// - Annual
        /// - By Month
        /// - Legacy
        /// - N Days of Week
        /// - N Days in Month
        /// 
        /// For Weekly and Daily Territories combining weekly and daily orders,
        /// First schedules the weekly recurring orders and then the daily recurring orders provided
        /// at the first possible time slots.
        /// 
        /// If there is an related scheduling errors, it throws a <see cref="ApplicationException"></see>
        /// error reporting the manipulation issue.
        /// 
        /// The manipulations may occur in multiple transaction scopes and if there is a problem while moving,
        /// error is throws, the affected <see cref="RecurringOrder">recurring orders</see> will not be moved to
        /// the specified Territory, however if any others were moved prior to encountering the problem,
        /// they will move without rolling back the successful manipulations.
        /// </summary>
        /// <param name="recurringOrders">
        /// The <see cref="RecurringOrder">recurring orders</see> to move to the specified territory.
        /// </param>
        /// <param name="territory">
        /// The territory where <see cref="RecurringOrder">recurring orders</see> will be placed.
        /// </param>
        /// <param name="placementType">
        /// The <see cref="PlacementMethodType">placement method type</see> to use.
        /// </param>
        /// <param name="position">
        /// The exact position where the recurring orders should be placed.
        /// </param>
        /// <param name="requiredTimeUnitNumber">
        /// How many time units into the future the recurring orders should be scheduled.
        /// Defaults to a null value to enable inferring default value.
        /// </param>
        void MoveRecurringOrdersToTerritory(
            List<RecurringOrder> recurringOrders,
            Territory territory,
            PlacementMethodType? placementType,
            OnTerritoryPlacement.Position position,
            int? requiredTimeUnitNumber = null);

        /// <summary>
        /// Removes the specified <see cref="RecurringOrder">recurring orders</see> from all the 
        /// <see cref="Territory">territories</see>.
        /// </summary>
        /// <param name="recurringOrders">
        /// The <see cref="RecurringOrder">recurring orders</see> to remove from the territories.
        /// </param>
        void RemoveRecurringOrdersFromAllTerritories(List<RecurringOrder> recurringOrders);

        /// <summary>
        /// Moves the specified <see cref="Stop">stops</see> to the specified 
        /// <see cref="Territory">territory</see>.
        /// The manipulations may occur in multiple transaction scopes and if there is a problem while moving,
        /// error is throws, the affected <see cref="Stop">stops</see> will not be moved to
        /// the specified Territory, however if any others were moved prior to encountering the problem,
        /// they will move without rolling back the successful manipulations.
        /// </summary>
        /// <param name="stops">The stops to move.</param>
        /// <param name="territory">The territory to move the stops to.</param>
        /// <param name="placementType">
        /// The <see cref="PlacementMethodType">placement method type</see> to use.
        /// </param>
        /// <param name="position">
        /// The exact position where the stops should be placed.
        /// </param>
        /// <param name="requiredTimeUnitNumber">
        /// How many time units into the future the recurring orders should be scheduled.
        /// Defaults to a null value to enable inferring default value.
        /// </param>
        void MoveStopsToTerritory(List<Stop> stops,
            Territory territory,
            PlacementMethodType? placementType,
            OnTerritoryPlacement.Position position,
            int? requiredTimeUnitNumber = null);

        /// <summary>
        /// Moves the specified <see cref="Stop">stops</see> to a best position on the specified territory.
        /// 
        /// For Auto Assign Territories: 
        /// If this method is called outside of the Auto Assign Territories context, the requiredTimeUnitNumber
        /// must be passed as null so that it will attempt to manipulate those recurrings orders at the first
        /// possible time.
        /// If being called within the Auto Assign Territories context, then the requiredTimeUnitNumber
        /// must be passed with the intended start time unit number.
        /// 
        /// For Mixed Territories,
        /// Attempts to schedule the recurring orders depending on the service pattern type at the first
        /// possible time slot.  Service pattern types in this range include,
        /// - Daily
        /// - Weekly
        /// - Quarterly
        /// - Annual
        /// - By Month
        /// - Legacy
        /// - N Days of Week
        /// - N Days in Month
        /// 
        /// For Weekly and Daily Territories combining weekly and daily orders,
        /// First schedules the weekly recurring orders and then the daily recurring orders provided
        /// at the first possible time slots.
        /// 
        /// If there is an related scheduling errors, it will suppress the errors and display them at end of
        /// the execution.
        /// 
        /// The manipulations may occur in multiple transaction scopes and if there is a problem while moving,
        /// the affected <see cref="Stop">stops</see> will not be moved to
        /// the specified Territory, however if any others were moved prior to encountering the problem,
        /// they will move without rolling back the successful manipulations.
        /// </summary>
        /// <param name="stops">
        /// The <see cref="Stop">stops</see> to move.
        /// </param>
        /// <param name="territory">
        /// The territory to move the stops to.
        /// </param>
        /// <param name="placementType">
        /// The <see cref="PlacementMethodType">placement method type</see> to use.
        /// </param>
        /// <param name="goal">
        /// The <see cref="AutomaticPlacementGoal">automatic placement goal</see> to use.
        /// Defaults to a null value to enable inferring default value.
        /// </param>
        /// <param name="ignoreAllConstraints">
        /// Determines whether or not to ignore all constraints when automatically placing the given
        /// <see cref="Stop">stops</see>.
        /// </param>
        /// <param name="requiredTimeUnitNumber">
        /// How many time units into the future the recurring orders should be scheduled.
        /// Defaults to a null value to enable inferring default value.
        /// </param>
        void MoveStopsToBestPositionTerritory(List<Stop> stops,
            Territory territory,
            PlacementMethodType? placementType,
            AutomaticPlacementGoal? goal = null,
            bool ignoreAllConstraints = false,
            int? requiredTimeUnitNumber = null);

        /// <summary>
        /// Moves the recurring orders to the specified route at a given position.
        /// </summary>
        /// <param name="recurringOrders">The recurring order to move.</param>
        /// <param name="route">The route to move the recurring order to.</param>
        /// <param name="position">The position of the recurring order on the specified route.</param>
        void MoveRecurringOrdersToRoute(List<RecurringOrder> recurringOrders, Route route, OnRoutePlacement.Position position);

        /// <summary>
        /// Moves the specified <see cref="RecurringOrder">recurring orders</see> to a best position on the
        /// specified <see cref="Route">route</see>.
        /// 
        /// If there is a scheduling error, it throws a <see cref="ApplicationException"></see>
        /// error reporting the manipulation issue.
        /// </summary>
        /// <param name="recurringOrders">The recurring order to move.</param>
        /// <param name="route">The route to move the recurring order to.</param>
        /// <param name="goal">
        /// The goal which will be followed when placement optimization occurs while scheduling the provided
        /// recurring orders.
        /// Defaults to a null value to enable inferring default value.
        /// </param>
        /// <param name="ignoreAllConstraints">
        /// Determines whether or not to ignore all constraints when automatically placing the given
        /// <see cref="RecurringOrder">recurring orders</see>.
        /// </param>
        void MoveRecurringOrdersToBestPositionRoute(
            List<RecurringOrder> recurringOrders,
            Route route,
            AutomaticPlacementGoal? goal = null,
            bool ignoreAllConstraints = false);

        /// <summary>
        /// Switches the service pattern of a set of Daily recurring orders
        /// to the specified Recurring Order Placement.
        /// 
        /// If there is an related scheduling errors, it suppresses the errors and displays them at end of
        /// the execution, while continuing with unaffected recurring orders.
        /// 
        /// The manipulations may occur in multiple transaction scopes and if there is a problem while moving,
        /// error is throws, the affected <see cref="RecurringOrder">recurring orders</see> will not be moved to
        /// the specified Territory, however if any others were moved prior to encountering the problem,
        /// they will move without rolling back the successful manipulations.
        /// </summary>
        /// <param name="recurringOrders">
        /// The <see cref="RecurringOrder">recurring orders</see> to switch.
        /// </param>
        /// <param name="placement">
        /// The new service pattern to use for scheduling the recurring orders.
        /// </param>
        /// <param name="failedOrders">
        /// Return list of failed orders.
        /// </param>
        /// <param name="showManipulationErrorDialog">
        /// Indicate whether to show the manipulation error dialog
        /// </param>
        /// <returns>A <see cref="List{RecurringOrder}">list</see> of 
        /// <see cref="RecurringOrder">recurring orders</see>.</returns>
        List<RecurringOrder> SwitchRecurringOrderServicePattern(
            List<RecurringOrder> recurringOrders,
            RecurringOrderPlacement placement,
            ref List<RecurringOrder> failedOrders, 
            bool showManipulationErrorDialog = true);

        /// <summary>
        /// Shifts the start day for a Daily Frequency Recurring Order that is of type N Day
        /// based on the skip values relative to the existing start date and the specified new value.
        /// </summary>
        /// <param name="recurringOrder">
        /// <see cref="RecurringOrder">Recurring order</see> to shift the start day.
        /// </param>
        /// <param name="startingDay">
        /// The new start day value to use for this recurring order.
        /// </param>
        /// <returns>
        /// A <see cref="RecurringOrderManipulationResult"/> containing information about the switch of service pattern.
        /// </returns>
        RecurringOrderManipulationResult ShiftDailyFrequencyRecurringOrderStartDay(
            RecurringOrder recurringOrder,
            int startingDay);

        /// <summary>
        /// Geocodes the recurring order that was completely about to be geocoded.
        /// Uses specified vendor to perform geocoding.
        /// </summary>
        /// <param name="geocodedRecurringOrder">Recurring order that was geocoded</param>
        /// <param name="isPermanent">Indicates whether the selected vendor is Web Geocoding Service</param>
        void GeocodeRecurringOrder(RecurringOrder geocodedRecurringOrder, bool isPermanent);

        /// <summary>
        /// Geocodes the depot that was geocoded and uses specified vendor to permanently geocode.
        /// </summary>
        /// <param name="geocodedDepot">Depot that was geocoded</param>
        void PermanentGeocodeDepot(Depot geocodedDepot);

        /// <summary>
        /// Moves the specified <see cref="RecurringOrder">recurring orders</see> to a best position on the territory
        /// weekly view.
        /// 
        /// If there is a scheduling error, it suppresses the errors and displays them at the end of execution.
        /// 
        /// This does not create any routes and the recurring orders which are scheduled in <see cref="Cell"></see>cells
        /// of the territory weekly view will have routes in the future once this territory is published as
        /// is done by publish>actualize into the Router dictionary.
        /// 
        /// The manipulations may occur in multiple transaction scopes and if there is a problem while moving,
        /// the affected <see cref="RecurringOrder">recurring orders</see>will not be placed into cells,
        /// however if any others were moved prior to encountering the problem, they will move without rolling
        /// back the successful manipulations.
        /// </summary>
        /// <param name="recurringOrders">
        /// The <see cref="RecurringOrder">recurring orders</see> to move to the specified territory.
        /// </param>
        /// <param name="dayOfWeek">
        /// The day of week which will be used to restrict the cells for
        /// <see cref="RecurringOrder">recurring orders</see> placement.</param>
        /// <param name="week">
        /// The week which will be used to restrict the cells for
        /// <see cref="RecurringOrder">recurring orders</see> placement.
        /// </param>
        /// <param name="placementMethod">
        /// Determines how the recurring orders should be placed on the territory weekly view.
        /// </param>
        /// <param name="ignoreAllConstraints">
        /// Determines whether or not to ignore all constraints when automatically placing the given
        /// <see cref="RecurringOrder">recurring orders</see>.
        /// </param>
        void MoveRecurringOrdersWithinTerritory(
            List<RecurringOrder> recurringOrders,
            DayOfWeek? dayOfWeek,
            int? week,
            RecurringOrderPlacement.PlacementMethod placementMethod,
            bool ignoreAllConstraints = false);

        /// <summary>
        /// Assigns identifiers based on their index for the all
        /// <see cref="Territory">territories</see> if they don't already
        /// have identifiers.
        /// </summary>
        /// <param name="territories">
        /// The <see cref="Territory">territories</see> to assign
        /// the identifiers.
        /// </param>
        /// <param name="seed">
        /// Suggested seed for the territory identifier.
        /// </param>
        void AssignIdentifiersForTerritories(List<Territory> territories, string seed);
        
        /// <summary>
        /// Creates the <see cref="Cell">cells</see> from for all
        /// <see cref="Territory">territories</see> using the
        /// given <see cref="CreateCellsFromRoutesOptions">options</see>.
        /// </summary>
        /// <param name="territories">
        /// The <see cref="Territory">territories</see> to create cells for.
        /// </param>
        /// <param name="createCellsOptions">
        /// Provides the options related to how to create
        /// the cells of the territory.
        /// </param>
        void CreateCellsFromTerritories(
            List<Territory> territories,
            CreateCellsFromRoutesOptions createCellsOptions);

        /// <summary>
        /// Shows the manipulation errors dialog
        /// </summary>
        /// <param name="recurringOrders">The list of recurring orders.</param>
        void ShowManipulationErrorsDialog(List<RecurringOrder> recurringOrders);
    }
}
