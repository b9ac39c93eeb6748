/*
 * Holds the read-only values and helpers of the partial Route class that work over its loaded
 * data. The pickup size properties pair one size of the short or damaged pickup totals with a
 * quality taken from the arrival time. SetMaximumValues scans a set of routes once to find the
 * largest times, distances and costs, then writes those maxima and a segment count back onto every
 * route in a second pass. PopulateParentReferences links stops, actions, tasks, line items and
 * compartment contents back to their route. The enum-typed properties at the end store their
 * values as strings in backing fields and parse them on every read.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.Serialization;
    using Interfaces;
    using Fenrario.Base.QueryExpressions;
    using Fenrario.Base.Measurement;

    public partial class Route : RegionBasedAggregateRootEntity, IStandardDescribableEntity, IDescribableEntity,
                                 IEntityTypeAttributesAware, IDepotContextAwareEntity, IMappablePath, IMappable,
                                 IPrintableMapItem
    {
        // Readonly derived values

        public QualityPairedSize TotalPickupShortQuantitiesSize1 => TotalPickupShortQuantities == null
                                                                        ? null
                                                                        : new QualityPairedSize(
                                                                            TotalPickupShortQuantities.Size1,
                                                                            ArrivalTime.Quality.ToQuantityDataQuality());

        /// <summary>
        /// Each of these returns null when the short totals are null; otherwise it pairs the chosen
        /// size with the quality converted from ArrivalTime.Quality, so all three sizes carry the
        /// same quality.
        /// </summary>
        public QualityPairedSize TotalPickupShortQuantitiesSize2 => TotalPickupShortQuantities == null
                                                                        ? null
                                                                        : new QualityPairedSize(
                                                                            TotalPickupShortQuantities.Size2,
                                                                            ArrivalTime.Quality.ToQuantityDataQuality());

        public QualityPairedSize TotalPickupShortQuantitiesSize3 => TotalPickupShortQuantities == null
                                                                        ? null
                                                                        : new QualityPairedSize(
                                                                            TotalPickupShortQuantities.Size3,
                                                                            ArrivalTime.Quality.ToQuantityDataQuality());

        /// <summary>
        /// Same pattern as the short quantities: null totals give null, and the quality always
        /// comes from ArrivalTime rather than from the damaged totals themselves.
        /// </summary>
        public QualityPairedSize TotalPickupDamagedQuantitiesSize1 => TotalPickupDamagedQuantities == null
                                                                          ? null
                                                                          : new QualityPairedSize(
                                                                              TotalPickupDamagedQuantities.Size1,
                                                                              ArrivalTime.Quality
                                                                                         .ToQuantityDataQuality());

        public QualityPairedSize TotalPickupDamagedQuantitiesSize2 => TotalPickupDamagedQuantities == null
                                                                          ? null
                                                                          : new QualityPairedSize(
                                                                              TotalPickupDamagedQuantities.Size2,
                                                                              ArrivalTime.Quality
                                                                                         .ToQuantityDataQuality());

        public QualityPairedSize TotalPickupDamagedQuantitiesSize3 => TotalPickupDamagedQuantities == null
                                                                          ? null
                                                                          : new QualityPairedSize(
                                                                              TotalPickupDamagedQuantities.Size3,
                                                                              ArrivalTime.Quality
                                                                                         .ToQuantityDataQuality());

        /// <summary>
        /// Works in two passes, so routes is enumerated twice; if it is a deferred LINQ query it
        /// runs twice, and both runs must yield the same Route objects for the maxima to land on
        /// the routes that were scanned.
        /// </summary>
        public static void SetMaximumValues(IEnumerable<Route> routes)
        {
            // The running maxima start at zero, so an empty set, or one where no route has a value
            // above zero, leaves every maximum at zero.
            var maxOverallTotalPlannedTime = new TimeSpan();
            var maxOverallTotalTime = new TimeSpan();
            var maxOverallTotalPlannedServiceTime = new TimeSpan();
            var maxOverallTotalServiceTime = new TimeSpan();
            var maxOverallTotalPlannedTravelTime = new TimeSpan();
            var maxOverallTotalTravelTime = new TimeSpan();
            var maxOverallTotalPlannedDistance = new Distance();
            var maxOverallTotalDistance = new Distance();
            // Costs also start at 0, so a set whose costs are all negative or missing reports a
            // maximum of 0.
            double maxOverallCost = 0;
            double maxOverallPlannedCost = 0;

            foreach (var route in routes)
            {
                // Planned values are nullable and routes without one are skipped, while the actual
                // totals are compared directly.
                if (route.TotalPlannedTime.HasValue)
                {
                    // The test is strictly greater, so on a tie the first route seen keeps the
                    // maximum; for planned times of 2h, none and 3h the result is 3h.
                    if (route.TotalPlannedTime.Value.Ticks > maxOverallTotalPlannedTime.Ticks)
                    {
                        maxOverallTotalPlannedTime = route.TotalPlannedTime.Value;
                    }
                }

                // Ticks compare the exact durations, so this is an ordinary TimeSpan maximum.
                if (route.TotalTime.Ticks > maxOverallTotalTime.Ticks)
                {
                    maxOverallTotalTime = route.TotalTime;
                }

                if (route.TotalPlannedServiceTime.HasValue)
                {
                    if (route.TotalPlannedServiceTime.Value.Ticks > maxOverallTotalPlannedServiceTime.Ticks)
                    {
                        maxOverallTotalPlannedServiceTime = route.TotalPlannedServiceTime.Value;
                    }
                }

                if (route.TotalServiceTime.Ticks > maxOverallTotalServiceTime.Ticks)
                {
                    maxOverallTotalServiceTime = route.TotalServiceTime;
                }

                if (route.TotalPlannedTravelTime.HasValue)
                {
                    if (route.TotalPlannedTravelTime.Value.Ticks > maxOverallTotalPlannedTravelTime.Ticks)
                    {
                        maxOverallTotalPlannedTravelTime = route.TotalPlannedTravelTime.Value;
                    }
                }

                if (route.TotalTravelTime.Ticks > maxOverallTotalTravelTime.Ticks)
                {
                    maxOverallTotalTravelTime = route.TotalTravelTime;
                }

                // Routes with a null distance are skipped and distances are compared only by
                // Value; the maximum kept is the winning route's own Distance instance, since
                // Distance is a reference type here, not a copy.
                if (route.TotalPlannedDistance != null && route.TotalPlannedDistance.Value > maxOverallTotalPlannedDistance.Value)
                {
                    maxOverallTotalPlannedDistance = route.TotalPlannedDistance;
                }

                if (route.TotalDistance != null && route.TotalDistance.Value > maxOverallTotalDistance.Value)
                {
                    maxOverallTotalDistance = route.TotalDistance;
                }

                // Only TotalCost is compared; routes with no cost object do not take part.
                if (route.Costs != null && route.Costs.TotalCost > maxOverallCost)
                {
                    maxOverallCost = route.Costs.TotalCost;
                }

                if (route.PlannedCosts != null && route.PlannedCosts.TotalCost > maxOverallPlannedCost)
                {
                    maxOverallPlannedCost = route.PlannedCosts.TotalCost;
                }
            }

            // Every route receives the same maxima from the first pass, so each route can be set
            // against the whole set it was passed with.
            foreach (var route in routes)
            {
                route.MaxOverallTotalPlannedTime = maxOverallTotalPlannedTime;
                route.MaxOverallTotalTime = maxOverallTotalTime;
                route.MaxOverallTotalPlannedServiceTime = maxOverallTotalPlannedServiceTime;
                route.MaxOverallTotalServiceTime = maxOverallTotalServiceTime;
                route.MaxOverallTotalPlannedTravelTime = maxOverallTotalPlannedTravelTime;
                route.MaxOverallTotalTravelTime = maxOverallTotalTravelTime;
                route.MaxOverallTotalPlannedDistance = maxOverallTotalPlannedDistance;
                route.MaxOverallTotalDistance = maxOverallTotalDistance;
                route.MaxOverallCost = maxOverallCost;
                route.MaxOverallPlannedCost = maxOverallPlannedCost;
                // Independent of the maxima: each mid-route depot stop splits the route once more,
                // so 2 such stops give 3 segments and none gives 1.
                route.NumberOfSegments = route.NumberOfMidRouteDepotStops + 1;
            }
        }

        /// <summary>
        /// Does nothing for stops when Stops is null, and does nothing for compartment contents
        /// when that list is null; both parts run independently.
        /// </summary>
        public static void PopulateParentReferences(Route route)
        {
            if (route.Stops != null)
            {
                // Last() throws on an empty sequence, so finalStop stays null for an empty stop
                // list and no stop can match it.
                Stop finalStop = null;

                if (route.Stops.Any()) finalStop = route.Stops.Last();

                foreach (var stop in route.Stops)
                {
                    // Every stop gets the back-reference, whether or not it is serviceable.
                    stop.Route = route;

                    var asService = stop as ServiceableStop;
                    if (asService != null)
                    {
                        // Only a serviceable final stop on a route whose last stop is the
                        // destination absorbs the post-route time; for 10 minutes of service and 5
                        // of post-route time it becomes 15 minutes.
                        if (route.LastStopIsDestination && asService == finalStop)
                        {
                            asService.TotalServiceTime = asService.TotalServiceTime + route.PostRouteTime;
                        }

                        // Actions are only walked for serviceable stops, and each action learns
                        // both its route and its stop.
                        if (asService.Actions != null)
                        {
                            foreach (var action in asService.Actions)
                            {
                                action.Route = route;
                                action.ServiceableStop = asService;
                                var task = action.Task;

                                // A task may be reached through several actions, so Contains keeps
                                // the route from being listed twice; a missing list is created
                                // holding just this route.
                                if (task.Routes != null)
                                {
                                    if (!task.Routes.Contains(route)) task.Routes.Add(route);
                                }
                                else
                                {
                                    task.Routes = new List<Route> { route };
                                }

                                // Line items are linked to the same route and task as the action
                                // that reached them.
                                if (task.LineItems != null)
                                {
                                    foreach (var lineItem in task.LineItems)
                                    {
                                        lineItem.Route = route;
                                        lineItem.Task = task;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Compartment contents are linked regardless of whether the route has any stops.
            if (route.CompartmentContents != null)
            {
                foreach (var cc in route.CompartmentContents)
                    cc.Route = route;
            }
        }

        #region Implementation of IDescribableEntity

        /// <summary>
        /// The map text is whatever ToString gives for the route.
        /// </summary>
        public string MapDescription => ToString();

        #endregion

        #region Implementation of IMappablePath

        public Coordinate[] Coordinates { get; set; }

        #endregion

        #region Implementation of IPrintableMapItem

        public string PrintType => "Route";

        /// <summary>
        /// Replace removes every "Route " in the text, not just a leading one; "Route 12" prints as
        /// "12".
        /// </summary>
        public string PrintDescription => ToString().Replace("Route ", "");

        /// <summary>
        /// The print icon comes from the route's entity type attributes.
        /// </summary>
        public Bitmap PrintTypeImage => EntityTypeAttributes.IconImageSmall;

        #endregion

        #region Implementation of IDepotContextAwareEntity

        /// <summary>
        /// Builds, and does not run, a filter that matches routes whose routing session's depot has
        /// the given entity key; the property path is a plain string, so renaming those members
        /// will not update it.
        /// </summary>
        public SimpleExpressionBase GetDepotContextServerFilterExpression(long depotContextEntityKey)
        {
            return new EqualToExpression
            {
                Left = new PropertyExpression { Name = "RoutingSession.Depot.EntityKey" },
                Right = new ValueExpression { Value = depotContextEntityKey }
            };
        }

        #endregion

        #region Enumeration wrappers

        /// <summary>
        /// Each wrapper keeps its enum as a string in a backing field. The getter ignores
        /// TryParse's return value, so a null or unrecognised string reads back as the enum's
        /// default (zero) value; this overload of TryParse is case-sensitive.
        /// </summary>
        [DataMember]
        public WorldTimeZone DestinationDepotTimeZone
        {
            get
            {
                WorldTimeZone result;
                Enum.TryParse(WorldTimeZone_DestinationDepotTimeZone, out result);
                return result;
            }
            // ToString writes the member name, or the number for a value with no name; TryParse
            // accepts both forms, so a value set here reads back unchanged.
            set { WorldTimeZone_DestinationDepotTimeZone = value.ToString(); }
        }

        [DataMember]
        public WorldTimeZone OriginDepotTimeZone
        {
            get
            {
                WorldTimeZone result;
                Enum.TryParse(WorldTimeZone_OriginDepotTimeZone, out result);
                return result;
            }
            set { WorldTimeZone_OriginDepotTimeZone = value.ToString(); }
        }

        /// <summary>
        /// Four separate properties share the same state enum type, each with its own backing
        /// string.
        /// </summary>
        [DataMember]
        public RouteAutonomousDispatchState AutonomousDispatchResequenceState
        {
            get
            {
                RouteAutonomousDispatchState result;
                Enum.TryParse(RouteAutonomousDispatchState_AutonomousDispatchResequenceState, out result);
                return result;
            }
            set { RouteAutonomousDispatchState_AutonomousDispatchResequenceState = value.ToString(); }
        }

        [DataMember]
        public RouteAutonomousDispatchState AutonomousDispatchState
        {
            get
            {
                RouteAutonomousDispatchState result;
                Enum.TryParse(RouteAutonomousDispatchState_AutonomousDispatchState, out result);
                return result;
            }
            set { RouteAutonomousDispatchState_AutonomousDispatchState = value.ToString(); }
        }

        /// <summary>
        /// For a flags enum, ToString writes combined values as comma-separated names such as "A,
        /// B", and TryParse accepts that form, so combinations read back intact.
        /// </summary>
        [DataMember]
        public RouteConstraintFlags BrokenConstraints
        {
            get
            {
                RouteConstraintFlags result;
                Enum.TryParse(RouteConstraintFlags_BrokenConstraints, out result);
                return result;
            }
            set { RouteConstraintFlags_BrokenConstraints = value.ToString(); }
        }

        [DataMember]
        public RouteCreationMethod CreationMethod
        {
            get
            {
                RouteCreationMethod result;
                Enum.TryParse(RouteCreationMethod_CreationMethod, out result);
                return result;
            }
            set { RouteCreationMethod_CreationMethod = value.ToString(); }
        }

        /// <summary>
        /// An unparseable stored phase reads as the enum's zero value, so that value cannot be told
        /// apart from bad data through this property.
        /// </summary>
        [DataMember]
        public RoutePhase Phase
        {
            get
            {
                RoutePhase result;
                Enum.TryParse(RoutePhase_Phase, out result);
                return result;
            }
            set { RoutePhase_Phase = value.ToString(); }
        }

        [DataMember]
        public RouteState State
        {
            get
            {
                RouteState result;
                Enum.TryParse(RouteState_State, out result);
                return result;
            }
            set { RouteState_State = value.ToString(); }
        }

        [DataMember]
        public RouteStatus Status
        {
            get
            {
                RouteStatus result;
                Enum.TryParse(RouteStatus_Status, out result);
                return result;
            }
            set { RouteStatus_Status = value.ToString(); }
        }

        [DataMember]
        public RouteTenderState TenderState
        {
            get
            {
                RouteTenderState result;
                Enum.TryParse(RouteTenderState_TenderState, out result);
                return result;
            }
            set { RouteTenderState_TenderState = value.ToString(); }
        }

        [DataMember]
        public SessionMode RoutingSessionMode
        {
            get
            {
                SessionMode result;
                Enum.TryParse(SessionMode_RoutingSessionMode, out result);
                return result;
            }
            set { SessionMode_RoutingSessionMode = value.ToString(); }
        }

        /// <summary>
        /// Same round-trip rule as the other flags wrappers: combinations are stored as
        /// comma-separated names.
        /// </summary>
        [DataMember]
        public RouteAlertFlags Alerts
        {
            get
            {
                RouteAlertFlags result;
                Enum.TryParse(RouteAlertFlags_Alerts, out result);
                return result;
            }
            set { RouteAlertFlags_Alerts = value.ToString(); }
        }

        [DataMember]
        public RouteAutonomousDispatchState AutonomousDispatchAssignOrdersState
        {
            get
            {
                RouteAutonomousDispatchState result;
                Enum.TryParse(RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersState, out result);
                return result;
            }
            set { RouteAutonomousDispatchState_AutonomousDispatchAssignOrdersState = value.ToString(); }
        }

        [DataMember]
        public RouteAutonomousDispatchState AutonomousDispatchReassignStopsState
        {
            get
            {
                RouteAutonomousDispatchState result;
                Enum.TryParse(RouteAutonomousDispatchState_AutonomousDispatchReassignStopsState, out result);
                return result;
            }
            set { RouteAutonomousDispatchState_AutonomousDispatchReassignStopsState = value.ToString(); }
        }

        /// <summary>
        /// Load action follows the same string-backed pattern, with a default read on parse
        /// failure.
        /// </summary>
        [DataMember]
        public LoadAction OriginLoadAction
        {
            get
            {
                LoadAction result;
                Enum.TryParse(LoadAction_OriginLoadAction, out result);
                return result;
            }
            set { LoadAction_OriginLoadAction = value.ToString(); }
        }

        /// <summary>
        /// HazmatTypeFlags and RemainingHazmat use the same flags enum but separate backing
        /// strings, so setting one never changes the other.
        /// </summary>
        [DataMember]
        public NetworkHazmatTypeFlags HazmatTypeFlags
        {
            get
            {
                NetworkHazmatTypeFlags result;
                Enum.TryParse(NetworkHazmatTypeFlags_HazmatTypeFlags, out result);
                return result;
            }
            set { NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString(); }
        }

        [DataMember]
        public NetworkHazmatTypeFlags RemainingHazmat
        {
            get
            {
                NetworkHazmatTypeFlags result;
                Enum.TryParse(NetworkHazmatTypeFlags_RemainingHazmat, out result);
                return result;
            }
            set { NetworkHazmatTypeFlags_RemainingHazmat = value.ToString(); }
        }

        /// <summary>
        /// Last wrapper, same pattern: the value is kept as text and parsed on each get, so
        /// repeated reads redo the parse.
        /// </summary>
        [DataMember]
        public DataCommunicationsType TelematicsDeviceCurrentDataComms
        {
            get
            {
                DataCommunicationsType result;
                Enum.TryParse(DataCommunicationsType_TelematicsDeviceCurrentDataComms, out result);
                return result;
            }
            set { DataCommunicationsType_TelematicsDeviceCurrentDataComms = value.ToString(); }
        }

        #endregion
    }
}
