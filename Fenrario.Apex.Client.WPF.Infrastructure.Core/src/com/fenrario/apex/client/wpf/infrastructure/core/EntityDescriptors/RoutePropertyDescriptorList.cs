/*
 * Declares the field state of RoutePropertyDescriptorList, a partial class derived from
 * EntityPropertyDescriptorList<Route>. Route, DayOfWeek and CostMetricsFlags are aliased to the
 * Common.Core.Models types, so DayOfWeek here never means System.DayOfWeek even though System is
 * imported, and debug names System.Diagnostics.Debug. The fields hold descriptors of several
 * kinds: date-time display groups, quantity sets, entity, related-entity, localized and client
 * descriptors, three related-entity lists and a SingleRegionContext. Every field except the three
 * List fields is readonly, so its reference is fixed once construction ends. Protected fields are
 * open to derived classes, while the final seven are private.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using Fenrario.Apex.Client.Common.Core.Models;

using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

using Route = Fenrario.Apex.Client.Common.Core.Models.Route;
using DayOfWeek = Fenrario.Apex.Client.Common.Core.Models.DayOfWeek;
using CostMetricsFlags = Fenrario.Apex.Client.Common.Core.Models.CostMetricsFlags;
using debug = System.Diagnostics.Debug;
using Fenrario.Apex.Client.Common.Foundation.PropertyDescriptorServices;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    ///<summary>
    /// Encapsulates a list of <see cref="Route"/> properties.
    ///</summary>
    public partial class RoutePropertyDescriptorList : EntityPropertyDescriptorList<Route>
    {
        #region Fields

        /// <summary>
        /// Eight DateTimeDisplayGroupPropertyDescriptorSet fields come in actual and planned pairs
        /// for arrival, departure, start and complete times. Their names match the plain
        /// EntityPropertyDescriptor time fields declared further down, but the two are separate
        /// fields. Being readonly, each can be assigned only in an initializer or in a constructor
        /// of this class, not of a derived class.
        /// </summary>
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _arrivalTimeDisplayGroup;

        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _plannedArrivalTimeDisplayGroup;

        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _departureTimeDisplayGroup;

        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _plannedDepartureTimeDisplayGroup;

        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _startTimeDisplayGroup;

        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _plannedStartTimeDisplayGroup;

        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _completeTimeDisplayGroup;

        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _plannedCompleteTimeDisplayGroup;

        /// <summary>
        /// Planned delivery and pickup, capacity and running capacity load are
        /// QuantityPropertyDescriptorSet groups; running capacity load repeats the
        /// planned-versus-actual split used for times.
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedDeliveryQuantities;
        
        protected readonly QuantityPropertyDescriptorSet _plannedPickupQuantities;
        
        protected readonly QuantityPropertyDescriptorSet _capacityQuantities;
              
        protected readonly QuantityPropertyDescriptorSet _plannedRunningCapacityLoadQuantities;
        
        protected readonly QuantityPropertyDescriptorSet _runningCapacityLoadQuantities;

        /// <summary>
        /// Six exception quantity sets cover over, short and damaged, three for pickups and then
        /// three for deliveries, in the same order for both.
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _totalPickupOverQuantityDescriptors;
        
        protected readonly QuantityPropertyDescriptorSet _totalPickupShortQuantityDescriptors;
        
        protected readonly QuantityPropertyDescriptorSet _totalPickupDamagedQuantityDescriptors;
        
        protected readonly QuantityPropertyDescriptorSet _totalDeliveryOverQuantityDescriptors;
        
        protected readonly QuantityPropertyDescriptorSet _totalDeliveryShortQuantityDescriptors;
        
        protected readonly QuantityPropertyDescriptorSet _totalDeliveryDamagedQuantityDescriptors;

        /// <summary>
        /// Planned totals by category form a three-by-two grid: categories 1 to 3 for delivery,
        /// then the same three for pickup. Each cell is its own field, so work on one category has
        /// to touch both the delivery and the pickup field.
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory1QuantityDescriptors;
        
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory2QuantityDescriptors;
        
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory3QuantityDescriptors;
        
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory1QuantityDescriptors;
        
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory2QuantityDescriptors;
        
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory3QuantityDescriptors;

        protected readonly EntityPropertyDescriptor _identifier;

        protected readonly EntityPropertyDescriptor _color;

        protected readonly EntityPropertyDescriptor _description;

        /// <summary>
        /// Phase, status and state are each held twice: an EntityPropertyDescriptor and a
        /// LocalizedPropertyDescriptor declared right after it. These are independent fields, so
        /// changing one of a pair leaves the other as it was.
        /// </summary>
        protected readonly EntityPropertyDescriptor _phase;

        protected readonly LocalizedPropertyDescriptor _localizedPhase;

        protected readonly EntityPropertyDescriptor _status;

        protected readonly LocalizedPropertyDescriptor _localizedStatus;

        protected readonly EntityPropertyDescriptor _state;

        protected readonly LocalizedPropertyDescriptor _localizedState;

        /// <summary>
        /// _pass is a RelatedEntityPropertyDescriptor, while _passIdentifier and _passDescription
        /// are plain EntityPropertyDescriptor fields, giving three separate descriptors for pass
        /// data.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _pass;

        protected readonly EntityPropertyDescriptor _passIdentifier;

        protected readonly EntityPropertyDescriptor _passDescription;

        protected readonly RelatedEntityPropertyDescriptor _originDepot;

        protected readonly RelatedEntityPropertyDescriptor _destinationDepot;

        /// <summary>
        /// Start, arrival, departure and complete times each have four descriptors: planned,
        /// actual, difference and percentage difference. Start is declared as planned, difference,
        /// percentage, then actual; the other three as planned, actual, difference, percentage.
        /// </summary>
        protected readonly EntityPropertyDescriptor _plannedStartTime;

        protected readonly EntityPropertyDescriptor _startTimeDifference;

        protected readonly EntityPropertyDescriptor _startTimePercentageDifference;

        protected readonly EntityPropertyDescriptor _startTime;

        protected readonly EntityPropertyDescriptor _plannedArrivalTime;

        protected readonly EntityPropertyDescriptor _arrivalTime;

        protected readonly EntityPropertyDescriptor _arrivalTimeDifference;

        protected readonly EntityPropertyDescriptor _arrivalTimePercentageDifference;

        protected readonly EntityPropertyDescriptor _plannedDepartureTime;

        protected readonly EntityPropertyDescriptor _departureTime;

        protected readonly EntityPropertyDescriptor _departureTimeDifference;

        protected readonly EntityPropertyDescriptor _departureTimePercentageDifference;

        protected readonly EntityPropertyDescriptor _plannedCompleteTime;

        protected readonly EntityPropertyDescriptor _completeTime;

        protected readonly EntityPropertyDescriptor _completeTimeDifference;

        protected readonly EntityPropertyDescriptor _completeTimePercentageDifference;

        protected readonly EntityPropertyDescriptor _dayOfWeek;

        protected readonly EntityPropertyDescriptor _plannedDistanceToDestination;

        protected readonly EntityPropertyDescriptor _distanceToDestination;

        /// <summary>
        /// Missed time windows are split into a total count, early and late counts, a time, and
        /// early and late durations, each its own field.
        /// </summary>
        protected readonly EntityPropertyDescriptor _plannedNumberMissedTimeWindows;

        protected readonly EntityPropertyDescriptor _plannedNumberMissedTimeWindowsEarly;

        protected readonly EntityPropertyDescriptor _plannedNumberMissedTimeWindowsLate;

        protected readonly EntityPropertyDescriptor _plannedMissedTimeWindowsTime;

        protected readonly EntityPropertyDescriptor _plannedMissedServiceWindowsEarlyDuration;

        protected readonly EntityPropertyDescriptor _plannedMissedServiceWindowsLateDuration;

        /// <summary>
        /// These three RelatedEntityListPropertyDescriptor fields are the only list-typed related
        /// descriptors; every other related value here uses RelatedEntityPropertyDescriptor.
        /// </summary>
        protected readonly RelatedEntityListPropertyDescriptor _equipmentTypeCollection;

        protected readonly RelatedEntityListPropertyDescriptor _equipmentCollection;

        protected readonly RelatedEntityListPropertyDescriptor _workersCollection;

        protected readonly RelatedEntityPropertyDescriptor _router;

        /// <summary>
        /// Router names use the same shape as the dispatcher below: a related descriptor followed
        /// by first, middle and last name descriptors.
        /// </summary>
        protected readonly EntityPropertyDescriptor _routerFirstName;

        protected readonly EntityPropertyDescriptor _routerMiddleName;

        protected readonly EntityPropertyDescriptor _routerLastName;

        protected readonly EntityPropertyDescriptor _teamSplit;

        protected readonly EntityPropertyDescriptor _helper;

        protected readonly EntityPropertyDescriptor _loadPriority;

        protected readonly EntityPropertyDescriptor _lastStopIsDestination;

        protected readonly EntityPropertyDescriptor _firstStopIsOrigin;

        /// <summary>
        /// Pre-route and post-route times each have a planned and an actual descriptor.
        /// </summary>
        protected readonly EntityPropertyDescriptor _plannedPostRouteTime;

        protected readonly EntityPropertyDescriptor _postRouteTime;

        protected readonly EntityPropertyDescriptor _plannedPreRouteTime;

        protected readonly EntityPropertyDescriptor _preRouteTime;

        protected readonly EntityPropertyDescriptor _preferredRunTime;

        protected readonly EntityPropertyDescriptor _maximumRuntime;

        protected readonly EntityPropertyDescriptor _maximumTravelTime;

        /// <summary>
        /// Of the planned time totals, the overall total, travel time and service time each have a
        /// companion Data descriptor, while business-optimal and true-optimal variants exist only
        /// for the overall total.
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalPlannedTime;

        protected readonly EntityPropertyDescriptor _totalPlannedTimeData;

        protected readonly EntityPropertyDescriptor _totalPlannedBusinessOptimalTime;

        protected readonly EntityPropertyDescriptor _totalPlannedTrueOptimalTime;

        protected readonly EntityPropertyDescriptor _totalPlannedTravelTime;

        protected readonly EntityPropertyDescriptor _totalPlannedTravelTimeData;

        protected readonly EntityPropertyDescriptor _totalPlannedServiceTime;
        
        protected readonly EntityPropertyDescriptor _totalPlannedServiceTimeData;

        protected readonly EntityPropertyDescriptor _totalPlannedFixedServiceTime;

        protected readonly EntityPropertyDescriptor _totalPlannedVariableServiceTime;

        /// <summary>
        /// Break and layover totals each come as a total plus paid and unpaid parts.
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalPlannedBreaktime;

        protected readonly EntityPropertyDescriptor _totalPlannedPaidBreakTime;

        protected readonly EntityPropertyDescriptor _totalPlannedUnpaidBreakTime;

        protected readonly EntityPropertyDescriptor _totalPlannedLayoverTime;

        protected readonly EntityPropertyDescriptor _totalPlannedPaidLayoverTime;

        protected readonly EntityPropertyDescriptor _totalPlannedUnpaidLayoverTime;

        protected readonly EntityPropertyDescriptor _totalPlannedWaitTime;

        protected readonly EntityPropertyDescriptor _totalEngineIdleTime;

        protected readonly EntityPropertyDescriptor _totalEngineRunTime;

        protected readonly EntityPropertyDescriptor _totalFuelUsed;

        /// <summary>
        /// Distance repeats the time pattern: difference and percentage difference, then planned
        /// total with its Data field and business-optimal and true-optimal variants.
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalDistanceDifference;

        protected readonly EntityPropertyDescriptor _totalDistancePercentageDifference;

        protected readonly EntityPropertyDescriptor _totalPlannedDistance;

        protected readonly EntityPropertyDescriptor _totalPlannedDistanceData;

        protected readonly EntityPropertyDescriptor _totalPlannedBusinessOptimalDistance;

        protected readonly EntityPropertyDescriptor _totalPlannedTrueOptimalDistance;
        
        /// <summary>
        /// Here the Data field precedes _totalPlannedCost, the reverse of the time and distance
        /// groups; _totalCostData has no plain total-cost counterpart among these fields.
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalPlannedCostData;

        protected readonly EntityPropertyDescriptor _totalPlannedCost;

        protected readonly EntityPropertyDescriptor _totalPlannedBusinessOptimalCost;

        protected readonly EntityPropertyDescriptor _totalPlannedTrueOptimalCost;
        
        protected readonly EntityPropertyDescriptor _totalCostData;

        protected readonly EntityPropertyDescriptor _compartmentContentsSize1Data;
        
        protected readonly EntityPropertyDescriptor _compartmentContentsSize2Data;

        protected readonly EntityPropertyDescriptor _compartmentContentsSize3Data;

        /// <summary>
        /// _averagePlannedCostPerDistance is a ClientPropertyDescriptor, while the per-stop and
        /// per-quantity-size averages next to it are EntityPropertyDescriptor fields, so the
        /// averages do not share one descriptor type.
        /// </summary>
        protected readonly ClientPropertyDescriptor _averagePlannedCostPerDistance;

        protected readonly EntityPropertyDescriptor _averagePlannedCostPerStop;

        protected readonly EntityPropertyDescriptor _averagePlannedCostPerQuantitySize1;
        
        protected readonly EntityPropertyDescriptor _averagePlannedCostPerQuantitySize2;

        protected readonly EntityPropertyDescriptor _averagePlannedCostPerQuantitySize3;

        /// <summary>
        /// Worker cost is a total plus fixed, distance, stop, per-quantity, hourly and overtime
        /// parts; equipment cost follows with toll, fixed, time and distance parts, then fees.
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalPlannedWorkerCost;

        protected readonly EntityPropertyDescriptor _totalPlannedWorkerFixedCost;

        protected readonly EntityPropertyDescriptor _totalPlannedWorkerDistanceCost;

        protected readonly EntityPropertyDescriptor _totalPlannedWorkerStopCost;

        protected readonly EntityPropertyDescriptor _totalPlannedWorkerPerQuantityCost;

        protected readonly EntityPropertyDescriptor _totalPlannedWorkerHourlyCost;

        protected readonly EntityPropertyDescriptor _totalPlannedWorkerOvertimeCost;

        protected readonly EntityPropertyDescriptor _totalPlannedEquipmentCost;

        protected readonly EntityPropertyDescriptor _totalPlannedTollCost;

        protected readonly EntityPropertyDescriptor _totalPlannedEquimentFixedCost;

        protected readonly EntityPropertyDescriptor _totalPlannedEquimentTimeCost;

        protected readonly EntityPropertyDescriptor _totalPlannedEquipmentDistanceCost;

        protected readonly EntityPropertyDescriptor _totalPlannedFees;

        /// <summary>
        /// Stop counts mix planned counts by stop kind with actual completed-serviceable and
        /// cancelled counts.
        /// </summary>
        protected readonly EntityPropertyDescriptor _plannedNumberMidRouteDepotStops;

        protected readonly EntityPropertyDescriptor _plannedNumberServiceableStops;

        protected readonly EntityPropertyDescriptor _plannedNumberNonServiceableStops;

        protected readonly EntityPropertyDescriptor _plannedNumberLayoverStops;

        protected readonly EntityPropertyDescriptor _numberCompletedServiceableStops;

        protected readonly EntityPropertyDescriptor _numberCancelledStops;

        protected readonly EntityPropertyDescriptor _published;

        protected readonly RelatedEntityPropertyDescriptor _cell;

        protected readonly EntityPropertyDescriptor _routingSessionSessionDate;

        protected readonly EntityPropertyDescriptor _routingSessionDescription;

        protected readonly EntityPropertyDescriptor _routingSessionMode;

        /// <summary>
        /// The related routing session descriptor is declared after the three routing-session value
        /// descriptors above it.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _routingSession;

        protected readonly EntityPropertyDescriptor _displayAlertsFlags;

        /// <summary>
        /// Unlike _localizedPhase, _localizedStatus and _localizedState, this localized field is a
        /// ClientPropertyDescriptor rather than a LocalizedPropertyDescriptor.
        /// </summary>
        protected readonly ClientPropertyDescriptor _localizedCreationMethod;

        protected readonly EntityPropertyDescriptor _totalPlannedDepotServiceTime;

        protected readonly EntityPropertyDescriptor _shouldTreatAsTemplateOverride;

        protected readonly EntityPropertyDescriptor _hazmatTypeFlags;

        /// <summary>
        /// These three lists are the only non-readonly fields, so this class or a derived class can
        /// assign a new list at any time, and a reference taken earlier keeps pointing at the old
        /// list. With no initializer here they are null until something assigns them.
        /// </summary>
        protected List<EntityPropertyDescriptor> _dispatchPropertyDescriptors;

        protected List<EntityPropertyDescriptor> _nonStrategicRoutePropertyDescriptions;

        protected List<EntityPropertyDescriptor> _strategicRoutePropertyDescriptors;

        /// <summary>
        /// The last-known-position display group sits with the dispatch fields, separate from the
        /// eight time display groups at the top.
        /// </summary>
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _lastKnownPositionDisplayGroup;

        /// <summary>
        /// Dispatcher mirrors the router layout: one related descriptor plus first, middle and last
        /// name descriptors.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _dispatcher;

        protected readonly EntityPropertyDescriptor _dispatcherFirstName;

        protected readonly EntityPropertyDescriptor _dispatcherMiddleName;

        protected readonly EntityPropertyDescriptor _dispatcherLastName;

        protected readonly RelatedEntityPropertyDescriptor _mobileDevice;

        /// <summary>
        /// Last known position is kept as three descriptors: the position, its time and a text
        /// form.
        /// </summary>
        protected readonly EntityPropertyDescriptor _lastKnownPosition;

        protected readonly EntityPropertyDescriptor _lastKnownPositionTime;

        protected readonly EntityPropertyDescriptor _numberUnAcknowledgedNotes;

        protected readonly EntityPropertyDescriptor _numberUnAcknowledgedExceptions;

        protected readonly EntityPropertyDescriptor _lastKnownPositionText;

        protected readonly EntityPropertyDescriptor _outOfSequence;

        protected readonly EntityPropertyDescriptor _mobileDeviceBatteryStateLevel;

        /// <summary>
        /// The charging status is a LocalizedPropertyDescriptor although its name lacks the
        /// localized prefix, while the battery level beside it is a plain EntityPropertyDescriptor.
        /// </summary>
        protected readonly LocalizedPropertyDescriptor _mobileDeviceBatteryStateChargingStatus;

        protected readonly EntityPropertyDescriptor _week;

        /// <summary>
        /// The last seven fields are private, so unlike everything above, classes derived from
        /// RoutePropertyDescriptorList cannot read them directly.
        /// </summary>
        private readonly ClientPropertyDescriptor _territoryId;
        private readonly ClientPropertyDescriptor _territoryDescription;
        /// <summary>
        /// Stem distance and stem travel time are ClientPropertyDescriptor fields, not
        /// EntityPropertyDescriptor like the other distance and time fields.
        /// </summary>
        private readonly ClientPropertyDescriptor _stemDistance;
        private readonly ClientPropertyDescriptor _stemTravelTime;
        private readonly ClientPropertyDescriptor _assignDaysPass;
        private readonly ClientPropertyDescriptor _numberOfServiceableStopsData;
        /// <summary>
        /// The only field that is neither a descriptor nor a collection of descriptors.
        /// </summary>
        private readonly SingleRegionContext _regionContext;

        #endregion //Fields
    }
}
