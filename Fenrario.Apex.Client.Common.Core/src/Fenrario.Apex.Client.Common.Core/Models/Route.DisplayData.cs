/*
 * Builds the values that views, maps and printouts read from a route. These are per-segment
 * compartment loading tables for each of three quantity sizes, running-capacity gauges for actual
 * and planned loads, a cached path identifier, an alert flag list, a manifest summary string, time
 * display groups and quality-tagged quantity totals. Most members are getters that rebuild their
 * result on each read from other route state. PathId and the two origin-time-zone start times keep
 * caches. Every time display group passes through one helper that blanks its dates for strategic
 * routes whose session is still on the default start date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.Measurement;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Temporal;
using Fenrario.Base.Persistence;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class Route : IStandardDescribableEntity, IEntityTypeAttributesAware, IDepotContextAwareEntity, IMappablePath, IPrintableMapItem
    {
        /// <summary>
        /// Returns the compartment contents for size 1, one entry per segment
        /// </summary>
        public RouteCompartmentContentsData CompartmentContentsSize1Data
        {
            get
            {
                // An object is always returned. With compartment routing disabled or no equipment
                // compartments, its RouteCompartmentData stays empty.
                var routeCompartmentContentsData = new RouteCompartmentContentsData();

                if(PassCompartmentRoutingIsEnabled && EquipmentTypeCompartments.Count > 0)
                {
                    // Segments run from 1 through NumberOfSegments inclusive, and one entry is
                    // added per segment even when nothing matches. So RouteCompartmentData's count
                    // equals NumberOfSegments and its index is the segment number minus one: 3
                    // segments give 3 entries, with index 0 for segment 1.
                    for(var segment = 1 ; segment <= NumberOfSegments ; segment++)
                    {
                        var compartmentContentsData = new CompartmentContentsData();
                        // If the route has no compartment contents at all, each segment still
                        // receives an empty entry, which keeps the per-segment positions aligned.
                        if(CompartmentContents != null && CompartmentContents.Any())
                        {
                            // Only the first contents record in this segment that has no
                            // compartment and a positive Size1 quantity becomes the unassigned
                            // column. A segment whose unassigned Size1 load is zero gets no
                            // unassigned column.
                            var unassignedCompartmentContents = CompartmentContents.FirstOrDefault(cc => cc.EquipmentTypeCompartment == null && cc.MaxQuantityLoaded.Size1 > 0 && cc.SegmentNumber == segment) ;
                            
                            if(unassignedCompartmentContents != null)
                            {
                                // The four lists are parallel: each column adds exactly one value
                                // to CompartmentId, CompartmentColor, LoadedQuantity and
                                // MaxCapacity, so position i in every list describes the same
                                // column. When the unassigned column is present it is always at
                                // position 0, with a default Color and -1 stored in place of a
                                // compartment capacity.
                                compartmentContentsData.CompartmentId.Add(ProjectResources.UnassignedsCompartmentCaption);
                                compartmentContentsData.CompartmentColor.Add(new Color());
                                compartmentContentsData.LoadedQuantity.Add(unassignedCompartmentContents.MaxQuantityLoaded.Size1);
                                compartmentContentsData.MaxCapacity.Add(-1);
                            }

                            // Assigned contents for this segment are ordered by EntityKey, so
                            // columns come out in the same order on every read.
                            foreach(CompartmentContents compartmentContents in CompartmentContents.Where(cc => cc.EquipmentTypeCompartment != null && cc.SegmentNumber == segment)
                                .OrderBy(cc => cc.EntityKey))
                            {
                                // First throws InvalidOperationException if the contents'
                                // compartment has no equal entry in EquipmentTypeCompartments.
                                // Every assigned contents record therefore needs a match there by
                                // Equals.
                                var equipmentTypeCompartment = EquipmentTypeCompartments.First(ec => ec.Equals(compartmentContents.EquipmentTypeCompartment)) ;

                                compartmentContentsData.LoadedQuantity.Add(compartmentContents.MaxQuantityLoaded.Size1);

                                // With more than one bulkhead, capacity is the per-bulkhead Size1
                                // capacity times the bulkhead position reached: 400 per bulkhead
                                // at position 3 gives 1200. A single-bulkhead compartment uses its
                                // MaxCapacity.Size1 directly.
                                if(equipmentTypeCompartment.NumberOfBulkheads > 1)
                                {
                                    // Sum up capacity of all bulkheads in the compartment up to the positioned bulkhead
                                    var capacity = equipmentTypeCompartment.EquipmentTypeCapacity.Size1 * compartmentContents.MaxBulkheadPosition ;
                                    compartmentContentsData.MaxCapacity.Add(capacity);
                                }
                                else
                                {
                                    compartmentContentsData.MaxCapacity.Add(equipmentTypeCompartment.MaxCapacity.Size1);
                                }

                                compartmentContentsData.CompartmentId.Add(equipmentTypeCompartment.Identifier);
                                // The order of the Add calls within one column does not matter,
                                // since each of the four lists grows by exactly one per column.
                                compartmentContentsData.CompartmentColor.Add(equipmentTypeCompartment.Color);
                            }
                        }

                        // Added even when empty, which keeps one entry per segment.
                        routeCompartmentContentsData.RouteCompartmentData.Add(compartmentContentsData);
                    }
                }

                return routeCompartmentContentsData;
            }
        }

        /// <summary>
        /// Returns the compartment contents for size 2, one entry per segment
        /// </summary>
        public RouteCompartmentContentsData CompartmentContentsSize2Data
        {
            // Same construction as CompartmentContentsSize1Data, reading Size2 in every place: the
            // unassigned filter, the loaded quantity, the per-bulkhead capacity and the
            // compartment capacity. A change to one size's logic has to be repeated in the other
            // two getters.
            get
            {
                var routeCompartmentContentsData = new RouteCompartmentContentsData();

                if(PassCompartmentRoutingIsEnabled && EquipmentTypeCompartments.Count > 0)
                {
                    for(var segment = 1 ; segment <= NumberOfSegments ; segment++)
                    {
                        var compartmentContentsData = new CompartmentContentsData();
                        if(CompartmentContents != null && CompartmentContents.Any())
                        {
                            // The unassigned column is chosen by a positive Size2 quantity here.
                            // The same record can therefore appear as unassigned in one size's
                            // table and be absent from another's.
                            var unassignedCompartmentContents = CompartmentContents.FirstOrDefault(cc => cc.EquipmentTypeCompartment == null && cc.MaxQuantityLoaded.Size2 > 0 && cc.SegmentNumber == segment) ;
                            
                            if(unassignedCompartmentContents != null)
                            {
                                compartmentContentsData.CompartmentId.Add(ProjectResources.UnassignedsCompartmentCaption);
                                compartmentContentsData.CompartmentColor.Add(new Color());
                                compartmentContentsData.LoadedQuantity.Add(unassignedCompartmentContents.MaxQuantityLoaded.Size2);
                                compartmentContentsData.MaxCapacity.Add(-1);
                            }

                            foreach(CompartmentContents compartmentContents in CompartmentContents.Where(cc => cc.EquipmentTypeCompartment != null && cc.SegmentNumber == segment)
                                .OrderBy(cc => cc.EntityKey))
                            {
                                // As for Size1, First throws if the contents' compartment has no
                                // equal entry in EquipmentTypeCompartments.
                                var equipmentTypeCompartment = EquipmentTypeCompartments.First(ec => ec.Equals(compartmentContents.EquipmentTypeCompartment)) ;

                                compartmentContentsData.LoadedQuantity.Add(compartmentContents.MaxQuantityLoaded.Size2);

                                // Example for Size2: a per-bulkhead capacity of 250 at bulkhead
                                // position 2 gives a maximum of 500. A single bulkhead uses
                                // MaxCapacity.Size2.
                                if(equipmentTypeCompartment.NumberOfBulkheads > 1)
                                {
                                    // Sum up capacity of all bulkheads in the compartment up to the positioned bulkhead
                                    var capacity = equipmentTypeCompartment.EquipmentTypeCapacity.Size2 * compartmentContents.MaxBulkheadPosition ;
                                    compartmentContentsData.MaxCapacity.Add(capacity);
                                }
                                else
                                {
                                    compartmentContentsData.MaxCapacity.Add(equipmentTypeCompartment.MaxCapacity.Size2);
                                }

                                compartmentContentsData.CompartmentId.Add(equipmentTypeCompartment.Identifier);
                                compartmentContentsData.CompartmentColor.Add(equipmentTypeCompartment.Color);
                            }
                        }

                        routeCompartmentContentsData.RouteCompartmentData.Add(compartmentContentsData);
                    }
                }

                return routeCompartmentContentsData;
            }
        }
        /// <summary>
        /// Returns the compartment contents for size 3, one entry per segment
        /// </summary>
        public RouteCompartmentContentsData CompartmentContentsSize3Data
        {
            // Size3 counterpart of the two getters above, with the same per-segment alignment, the
            // unassigned column first and parallel lists.
            get
            {
                var routeCompartmentContentsData = new RouteCompartmentContentsData();

                if(PassCompartmentRoutingIsEnabled && EquipmentTypeCompartments.Count > 0)
                {
                    for(var segment = 1 ; segment <= NumberOfSegments ; segment++)
                    {
                        var compartmentContentsData = new CompartmentContentsData();
                        if(CompartmentContents != null && CompartmentContents.Any())
                        {
                            // Unassigned selection depends on a positive Size3 quantity only.
                            var unassignedCompartmentContents = CompartmentContents.FirstOrDefault(cc => cc.EquipmentTypeCompartment == null && cc.MaxQuantityLoaded.Size3 > 0 && cc.SegmentNumber == segment) ;
                            
                            if(unassignedCompartmentContents != null)
                            {
                                compartmentContentsData.CompartmentId.Add(ProjectResources.UnassignedsCompartmentCaption);
                                compartmentContentsData.CompartmentColor.Add(new Color());
                                compartmentContentsData.LoadedQuantity.Add(unassignedCompartmentContents.MaxQuantityLoaded.Size3);
                                compartmentContentsData.MaxCapacity.Add(-1);
                            }

                            foreach(CompartmentContents compartmentContents in CompartmentContents.Where(cc => cc.EquipmentTypeCompartment != null && cc.SegmentNumber == segment)
                                .OrderBy(cc => cc.EntityKey))
                            {
                                // First throws if the compartment is missing from
                                // EquipmentTypeCompartments.
                                var equipmentTypeCompartment = EquipmentTypeCompartments.First(ec => ec.Equals(compartmentContents.EquipmentTypeCompartment)) ;

                                compartmentContentsData.LoadedQuantity.Add(compartmentContents.MaxQuantityLoaded.Size3);

                                if(equipmentTypeCompartment.NumberOfBulkheads > 1)
                                {
                                    // Sum up capacity of all bulkheads in the compartment up to the positioned bulkhead
                                    var capacity = equipmentTypeCompartment.EquipmentTypeCapacity.Size3 * compartmentContents.MaxBulkheadPosition ;
                                    compartmentContentsData.MaxCapacity.Add(capacity);
                                }
                                else
                                {
                                    compartmentContentsData.MaxCapacity.Add(equipmentTypeCompartment.MaxCapacity.Size3);
                                }

                                compartmentContentsData.CompartmentId.Add(equipmentTypeCompartment.Identifier);
                                compartmentContentsData.CompartmentColor.Add(equipmentTypeCompartment.Color);
                            }
                        }

                        routeCompartmentContentsData.RouteCompartmentData.Add(compartmentContentsData);
                    }
                }

                return routeCompartmentContentsData;
            }
        }

        /// <summary>
        /// Only the key is stored. The getter resolves the entity through EntityLookupTool on every
        /// read, so it reflects whatever that lookup currently returns for CellEntityKey.
        /// </summary>
        public Cell Cell
        {
            get => EntityLookupTool.LookupEntityByKey<Cell>(CellEntityKey) ;
            set
            {
                // Assigning null clears the key to 0.
                CellEntityKey = value?.EntityKey ?? 0;
                // The notification is raised after the key is updated, so a bound view that
                // re-reads the getter looks up the new key.
                RaisePropertyChanged(nameof(Cell));
            }
        }


        public RunningCapacityData LoadSize1Data
        {
            get
            {
                // Passing "{0} " as the first format argument puts a literal {0} placeholder,
                // followed by a space, back into the result. The title therefore stays a format
                // string with one slot still open, while the strategic Size1 alias fills the
                // second argument.
                var loadTitleFormat = string.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize1Alias);
                // The null-conditional reads make CurrentCapacity or MaxCapacity null when
                // MaxRunningQuantity or Capacity is null, instead of throwing.
                var returnData = new RunningCapacityData(TotalDeliveryQuantitiesSize1Validator.Expression, loadTitleFormat)
                {
                    CurrentCapacity = MaxRunningQuantity?.Size1,
                    MaxCapacity = Capacity?.Size1
                };

                return returnData;
            }
        }

        public RunningCapacityData LoadSize2Data
        {
            get
            {
                // Same title construction with the strategic Size2 alias.
                var loadTitleFormat = string.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize2Alias);
                var returnData = new RunningCapacityData(TotalDeliveryQuantitiesSize2Validator.Expression, loadTitleFormat)
                {
                    CurrentCapacity = MaxRunningQuantity?.Size2,
                    MaxCapacity = Capacity?.Size2
                };

                return returnData;
            }
        }

        public RunningCapacityData LoadSize3Data
        {
            get
            {
                // Same title construction with the strategic Size3 alias.
                var loadTitleFormat = string.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize3Alias);
                var returnData = new RunningCapacityData(TotalDeliveryQuantitiesSize3Validator.Expression, loadTitleFormat) 
                {
                    CurrentCapacity = MaxRunningQuantity?.Size3,
                    MaxCapacity = Capacity?.Size3
                };

                return returnData;
            }
        }

        //Planned Load
        public RunningCapacityData PlannedLoadSize1Data
        {
            get
            {
                // A route generated from device data has no planned gauge, and null is returned,
                // so callers of all three planned getters must handle null.
                if(WasGeneratedByDeviceData)
                    return null;

                var loadTitleFormat = string.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize1Alias);
                // The planned running quantity is measured against the same Capacity as the actual
                // gauge, so actual and planned gauges share one maximum.
                var returnData = new RunningCapacityData(TotalPlannedDeliveryQuantitiesSize1Validator.Expression, loadTitleFormat)
                {
                    CurrentCapacity = PlannedMaxRunningQuantity?.Size1,
                    MaxCapacity = Capacity?.Size1
                };

                return returnData;
            }
        }
        public RunningCapacityData PlannedLoadSize2Data
        {
            get
            {
                // Same device-data rule as PlannedLoadSize1Data.
                if(WasGeneratedByDeviceData)
                    return null;

                var loadTitleFormat = string.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize2Alias);
                var returnData = new RunningCapacityData(TotalPlannedDeliveryQuantitiesSize2Validator.Expression, loadTitleFormat)
                {
                    CurrentCapacity = PlannedMaxRunningQuantity?.Size2,
                    MaxCapacity = Capacity?.Size2
                };

                return returnData;
            }
        }
        public RunningCapacityData PlannedLoadSize3Data
        {
            get
            {
                // Same device-data rule as PlannedLoadSize1Data.
                if(WasGeneratedByDeviceData)
                    return null;

                var loadTitleFormat = string.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize3Alias);
                var returnData = new RunningCapacityData(TotalPlannedDeliveryQuantitiesSize3Validator.Expression, loadTitleFormat)
                {
                    CurrentCapacity = PlannedMaxRunningQuantity?.Size3,
                    MaxCapacity = Capacity?.Size3
                };

                return returnData;
            }
        }

        public long PathId
        {
            get
            {
                // Currently this property only applies to the Strategic phase, but could be used by other phases.

                if (Phase != RoutePhase.Strategic)
                    return default;

                // Non-strategic routes and routes without stops return 0 before the cache is
                // consulted. These cases neither read nor update the cached value.
                if (Stops == null || Stops.Length == 0)
                    return default;

                // The cached _pathId is reused until TravelPathChangedVersion changes.
                if (TravelPathChangedVersion == _lastTravelPathChangedVersionWithPathId)
                    return _pathId;

                // The id starts from the territory key, or 0 when there is none, and XORs in the
                // hashes of the origin coordinate, each stop coordinate and the destination
                // coordinate if present. Because XOR ignores order, the same territory and
                // coordinates in a different stop order give the same id. OriginDepot must be set
                // here, since it is read without a null check.
                _pathId = TerritoryEntityKey ?? 0;
                _pathId ^= OriginDepot.Coordinate.GetHashCode();
                foreach (var stop in Stops)
                {
                    _pathId ^= stop.Coordinate.GetHashCode();
                }
                // The destination is optional; without one, only the origin and the stops
                // contribute.
                if (DestinationDepot != null)
                    _pathId ^= DestinationDepot.Coordinate.GetHashCode();

                // The version is recorded only after a full recompute. If an earlier step throws,
                // the stored version is left unchanged and the next read recomputes.
                _lastTravelPathChangedVersionWithPathId = TravelPathChangedVersion;
                return _pathId;
            }
        }

        /// <summary>
        /// A list of all route and stop alert flags that are alerted.
        /// </summary>
        public AlertFlagDisplayList DisplayAlertsFlags
        {
            get
            {
                // A stop counts as alerted when its DisplayAlertsFlags exists and at least one
                // flag in its List has Alerted set. One such stop is enough, and a null Stops
                // array counts as none.
                bool stopsAlerted = Stops != null && Stops.Any(stop => stop.DisplayAlertsFlags != null && stop.DisplayAlertsFlags.List.Any(x => x.Alerted));
                // That single boolean is passed to the conversion of the route's own Alerts.
                return Alerts.ToAlertFlagDisplayList(stopsAlerted);
            }
        }

        public string TotalTravelTimeString => TotalTravelTime.ToTotalHourString() ;

        /// <summary>
        /// Packages up the last known position with the characterization of its time
        /// </summary>
        public LastKnownMappablePosition LastKnowMappablePosition
        {
            get
            {
                // With no known position, null is returned rather than an object with an empty
                // coordinate.
                if(LastKnownPosition == null)
                    return null ;

                // The time grouping comes from LastKnownPositionTimeDisplayGroup, so the strategic
                // date hiding applies here too.
                return new LastKnownMappablePosition
                {
                    Coordinate = LastKnownPosition,
                    PositionText = LastKnownPositionText,
                    PositionTimeDisplayGroup = LastKnownPositionTimeDisplayGroup
                };
            }
        }

        public string ManifestAdditionalRouteDetails
        {
            get
            {
                // The unit of service and its alias come from the current region context's
                // business unit, not from the route.
                var businessUnit = SingleRegionContext.Current.BusinessUnit ;
                string unitOfService;
                double totalDeliveryQuantity, totalPickupQuantity;

                // Size1 and Size2 map to their own alias and totals. Any other UnitOfService value
                // falls to the default branch and uses Size3.
                switch (businessUnit.UnitOfService)
                {
                    case Quantities.Field.Size1:
                        unitOfService = businessUnit.Size1Alias;
                        totalDeliveryQuantity = TotalDeliveryQuantities.Size1;
                        totalPickupQuantity = TotalPickupQuantities.Size1;
                        break;
                    case Quantities.Field.Size2:
                        unitOfService = businessUnit.Size2Alias;
                        totalDeliveryQuantity = TotalDeliveryQuantities.Size2;
                        totalPickupQuantity = TotalPickupQuantities.Size2;
                        break;
                    default:
                        unitOfService = businessUnit.Size3Alias;
                        totalDeliveryQuantity = TotalDeliveryQuantities.Size3;
                        totalPickupQuantity = TotalPickupQuantities.Size3;
                        break;
                } ;

                // Builds the delivery and pickup text. Each part appears only when its total is
                // above zero, and the comma is added only when a delivery part is already present.
                // For example, delivery 12 and pickup 0 gives "12 " plus the delivery caption,
                // while both at zero gives an empty string.
                var deliveryAndPickupStringBuilder = new StringBuilder();
                
                if(totalDeliveryQuantity > 0)
                    deliveryAndPickupStringBuilder.Append($"{totalDeliveryQuantity} {ProjectResources.DeliveryCaption}");

                if(totalPickupQuantity > 0)
                {
                    if (deliveryAndPickupStringBuilder.Length > 0)
                        deliveryAndPickupStringBuilder.Append(", ");

                    deliveryAndPickupStringBuilder.Append($"{totalPickupQuantity} {ProjectResources.PickupCaption}");
                }

                // Hours fold in whole days, so totals past 24 hours are not wrapped: 1 day 2 h 5
                // min becomes "26:05". D2 pads to at least two digits, so 3 h 7 min shows "03:07",
                // and 100 hours or more show three digits.
                var roundedTotalTime = TotalTime.RoundToNearestMinute() ;
                int totalHoursWithDays = roundedTotalTime.Hours + (roundedTotalTime.Days * 24) ;
                int totalMinutes = roundedTotalTime.Minutes;

                // The format receives three arguments: the hh:mm text, the alias and the
                // StringBuilder, which string.Format renders through its ToString.
                return string.Format(ProjectResources.ManifestAdditionalRouteDetailsFormat,
                    totalHoursWithDays.ToString("D2") + ":" + totalMinutes.ToString("D2"),
                    unitOfService, deliveryAndPickupStringBuilder);
            }
        }

        /// <summary>
        /// Every RouteState value other than Pending and Started counts as departed. The property
        /// is virtual, so a subclass can change this rule.
        /// </summary>
        public virtual bool HasDeparted => State != RouteState.Pending && State != RouteState.Started ;

        /// <summary>Whether the given route is this route at the same planning level: the same route entity.</summary>
        public bool AreAtSameRoutePlanningLevel(Route route) => route != null && EntityKey == route.EntityKey;

        #region Properties For Compiled Views
        /// <summary>
        /// DefaultDayOfWeek, TerritoryTimeUnitIndex, Territory and Actuals are plain stored values
        /// set from outside. The rest of this region derives its values from route state.
        /// </summary>
        public DayOfWeek? DefaultDayOfWeek { get; set; }
        public int? TerritoryTimeUnitIndex { get; set; }
        /// <summary>
        /// Lifted nullable addition means a null index yields null, and index 0 shows as unit
        /// number 1.
        /// </summary>
        public int? TerritoryTimeUnitNumber => TerritoryTimeUnitIndex + 1;
        public Territory Territory { get; set; }
        public List<RouteActuals> Actuals { get; set; }
        //Planned Optimal Additional Properties
        public TimeSpan? ValidTotalPlannedBusinessOptimalTime => IsPlannedOptimalValid ? TotalPlannedBusinessOptimalTime : (TimeSpan?)null;
        /// <summary>
        /// The Valid values expose planned optimal time, distance and cost only while
        /// IsPlannedOptimalValid is true, and null otherwise. The two cost values are also null
        /// when their cost object is missing.
        /// </summary>
        public TimeSpan? ValidTotalPlannedTrueOptimalTime => IsPlannedOptimalValid ? TotalPlannedTrueOptimalTime : (TimeSpan?)null;
        public Distance ValidTotalPlannedBusinessOptimalDistance => IsPlannedOptimalValid ? TotalPlannedBusinessOptimalDistance : null;
        public Distance ValidTotalPlannedTrueOptimalDistance => IsPlannedOptimalValid ? TotalPlannedTrueOptimalDistance : null;
        public double? ValidTotalPlannedBusinessOptimalCost => IsPlannedOptimalValid && PlannedBusinessOptimalCosts != null ? (double?)PlannedBusinessOptimalCosts.TotalCost  : null;
        public double? ValidTotalPlannedTrueOptimalCosts => IsPlannedOptimalValid && PlannedTrueOptimalCosts != null ? (double?)PlannedTrueOptimalCosts.TotalCost  : null;
        /// <summary>
        /// Departure, arrival and completion groups pass the matching start as the related start
        /// time, using the planned start for planned values. The start-time groups pass none, and
        /// the last-known-position group passes no time zone.
        /// </summary>
        public DateTimeDisplayGroup DepartureTimeDisplayGroup => GetDateTimeDisplayGroup(DepartureTime, OriginTimeZone, StartTime);
        public DateTimeDisplayGroup PlannedDepartureTimeDisplayGroup => GetDateTimeDisplayGroup(PlannedDepartureTime, OriginTimeZone, PlannedStartTime);
        public DateTimeDisplayGroup ArrivalTimeDisplayGroup => GetDateTimeDisplayGroup(ArrivalTime, DestinationTimeZone, StartTime);
        public DateTimeDisplayGroup PlannedArrivalTimeDisplayGroup => GetDateTimeDisplayGroup(PlannedArrivalTime, DestinationTimeZone, PlannedStartTime);
        public DateTimeDisplayGroup LastKnownPositionTimeDisplayGroup => GetDateTimeDisplayGroup(LastKnownPositionTime, null, StartTime);
        public DateTimeDisplayGroup StartTimeDisplayGroup => GetDateTimeDisplayGroup(StartTime, OriginTimeZone);
        public DateTimeDisplayGroup PlannedStartTimeDisplayGroup => GetDateTimeDisplayGroup(PlannedStartTime, OriginTimeZone);
        public DateTimeDisplayGroup PlannedCompleteTimeDisplayGroup => GetDateTimeDisplayGroup(PlannedCompleteTime, DestinationTimeZone, PlannedStartTime);
        public DateTimeDisplayGroup CompleteTimeDisplayGroup => GetDateTimeDisplayGroup(CompleteTime, DestinationTimeZone, StartTime);

        /// <summary>
        /// Three overloads cover quality-paired and plain times, and each ends in
        /// ConditionallyRemoveDates so date hiding applies the same way to all of them.
        /// </summary>
        private DateTimeDisplayGroup GetDateTimeDisplayGroup(QualityPairedDateTime qualityDateTime, WorldTimeZone? localTimeZone, QualityPairedDateTime relatedStartTime = null) => 
            ConditionallyRemoveDates(new DateTimeDisplayGroup(qualityDateTime, localTimeZone, relatedStartTime));

        private DateTimeDisplayGroup GetDateTimeDisplayGroup(DateTime? dateTime, WorldTimeZone? localTimeZone, DateTime? relatedStartTime = null) => 
            ConditionallyRemoveDates(new DateTimeDisplayGroup(dateTime, localTimeZone, relatedStartTime));

        /// <summary>
        /// A plain time with a quality-paired start unwraps the start's Value and uses the plain
        /// constructor. A null start stays null through the null-conditional.
        /// </summary>
        private DateTimeDisplayGroup GetDateTimeDisplayGroup(DateTime? dateTime, WorldTimeZone? localTimeZone, QualityPairedDateTime relatedStartTime) => 
            ConditionallyRemoveDates(new DateTimeDisplayGroup(dateTime, localTimeZone, relatedStartTime?.Value));

        /// <summary>
        /// Mutates the group passed in and returns the same instance. When dates are hidden, both
        /// the local and region date-times are set to null, and the rest of the group is left as
        /// built.
        /// </summary>
        private DateTimeDisplayGroup ConditionallyRemoveDates(DateTimeDisplayGroup dateTimeDisplayGroup)
        {
            if(HideDateData())
            {
                dateTimeDisplayGroup.LocalDateTime = null ;
                dateTimeDisplayGroup.RegionDateTime = null ;
            }
            return dateTimeDisplayGroup ;
        }

        private bool HideDateData()
        {
            // Dates are hidden only for strategic routes whose session date still equals
            // StrategicRoutingSession.DefaultStartDate.
            if(Phase == RoutePhase.Strategic && RoutingSession.SessionDateValue == StrategicRoutingSession.DefaultStartDate)
                return true ;
            return false ;
        }

        /// <summary>
        /// The zone is cached per origin depot key in RouteTimeZoneByOriginEntityKey. On a miss,
        /// the assignment inside the conditional stores OriginTimeZone, or the current region zone
        /// when that is null, and then converts in the same expression. Later reads for that depot
        /// reuse the stored zone even if OriginTimeZone has since changed. PlannedStartTime is used
        /// when set, otherwise StartTime.
        /// </summary>
        public DateTime OriginTimeZonePlannedStartTime => 
            RouteTimeZoneByOriginEntityKey.TryGetValue(OriginDepotEntityKey, out var timeZone)
                ? timeZone.FromUniversalTime(PlannedStartTime ?? StartTime.Value)
                : (RouteTimeZoneByOriginEntityKey[OriginDepotEntityKey] = OriginTimeZone?.ToBaseWorldTimeZone() ?? SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone()).FromUniversalTime(PlannedStartTime ?? StartTime.Value);

        /// <summary>
        /// Shares the cache with OriginTimeZonePlannedStartTime, so whichever is read first fills
        /// the entry for both. This property always converts StartTime.
        /// </summary>
        public DateTime OriginTimeZoneStartTime => 
            RouteTimeZoneByOriginEntityKey.TryGetValue(OriginDepotEntityKey, out var timeZone)
            ? timeZone.FromUniversalTime(StartTime.Value)
            : (RouteTimeZoneByOriginEntityKey[OriginDepotEntityKey] = OriginTimeZone?.ToBaseWorldTimeZone() ?? SingleRegionContext.CurrentRegionTimeZone.ToBaseWorldTimeZone()).FromUniversalTime(StartTime.Value);
        #endregion
        #region Quantity Data
        /// <summary>
        /// Each total is paired with a quality derived from ArrivalTime's quality, so the arrival
        /// time quality governs how every quantity total below is shown.
        /// </summary>
        public QualityPairedSize TotalDeliveryQuantitiesSize1 => new QualityPairedSize(TotalDeliveryQuantities.Size1, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalDeliveryQuantitiesSize2 => new QualityPairedSize(TotalDeliveryQuantities.Size2, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalDeliveryQuantitiesSize3 => new QualityPairedSize(TotalDeliveryQuantities.Size3, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalPickupQuantitiesSize1 => new QualityPairedSize(TotalPickupQuantities.Size1, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalPickupQuantitiesSize2 => new QualityPairedSize(TotalPickupQuantities.Size2, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalPickupQuantitiesSize3 => new QualityPairedSize(TotalPickupQuantities.Size3, ArrivalTime.Quality.ToQuantityDataQuality());

        /// <summary>
        /// Over, short and damaged totals may be absent. When the source totals object is null, the
        /// property yields null rather than a zero quantity.
        /// </summary>
        public QualityPairedSize TotalDeliveryOverQuantitiesSize1 => TotalDeliveryOverQuantities == null ? null : new QualityPairedSize(TotalDeliveryOverQuantities.Size1, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalDeliveryOverQuantitiesSize2 => TotalDeliveryOverQuantities == null ? null : new QualityPairedSize(TotalDeliveryOverQuantities.Size2, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalDeliveryOverQuantitiesSize3 => TotalDeliveryOverQuantities == null ? null : new QualityPairedSize(TotalDeliveryOverQuantities.Size3, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalDeliveryShortQuantitiesSize1 => TotalDeliveryShortQuantities == null ? null : new QualityPairedSize(TotalDeliveryShortQuantities.Size1, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalDeliveryShortQuantitiesSize2 => TotalDeliveryShortQuantities == null ? null : new QualityPairedSize(TotalDeliveryShortQuantities.Size2, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalDeliveryShortQuantitiesSize3 => TotalDeliveryShortQuantities == null ? null : new QualityPairedSize(TotalDeliveryShortQuantities.Size3, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalDeliveryDamagedQuantitiesSize1 => TotalDeliveryDamagedQuantities == null ? null : new QualityPairedSize(TotalDeliveryDamagedQuantities.Size1, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalDeliveryDamagedQuantitiesSize2 => TotalDeliveryDamagedQuantities == null ? null : new QualityPairedSize(TotalDeliveryDamagedQuantities.Size2, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalDeliveryDamagedQuantitiesSize3 => TotalDeliveryDamagedQuantities == null ? null : new QualityPairedSize(TotalDeliveryDamagedQuantities.Size3, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalPickupOverQuantitiesSize1 => TotalPickupOverQuantities == null ? null : new QualityPairedSize(TotalPickupOverQuantities.Size1, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalPickupOverQuantitiesSize2 => TotalPickupOverQuantities == null ? null : new QualityPairedSize(TotalPickupOverQuantities.Size2, ArrivalTime.Quality.ToQuantityDataQuality());
        public QualityPairedSize TotalPickupOverQuantitiesSize3 => TotalPickupOverQuantities == null ? null : new QualityPairedSize(TotalPickupOverQuantities.Size3, ArrivalTime.Quality.ToQuantityDataQuality());

        #endregion
    }
}
