using System;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Calculated route tally fields.
    /// </summary>
    [global::System.Serializable]
    public class CalculatedRouteValues
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalculatedRouteValues"/> class.
        /// </summary>
        public CalculatedRouteValues()
        {
            // In a fresh instance every count, fee and duration is zero. NetRevenue, Profit and
            // TotalDestinationDepotFee start null, so those three read as having no value rather
            // than as zero.
            TotalDeliveryQuantities = new Quantities();
            TotalPickupQuantities = new Quantities();

            TotalFee = 0;

            // These two are nullable but start at zero, not null.
            TotalFixedServiceTime = new TimeSpan();
            TotalVariableServiceTime = new TimeSpan();
            TotalServiceTime = new TimeSpan();

            // Both quantity totals are zeroed here, so a new instance reports empty totals.
            TotalDeliveryQuantities.ZeroFields();
            TotalPickupQuantities.ZeroFields();
            
            NumberOfOrders = 0;

            NetRevenue = new Nullable<double>();
            
            MissedOpenCloseEarlyDuration = new TimeSpan();
            MissedOpenCloseLateDuration = new TimeSpan();
            MissedServiceWindowsEarlyDuration = new TimeSpan();
            MissedServiceWindowsLateDuration = new TimeSpan();
            MissedTimeWindowDuration = new TimeSpan();

            NumberOfMissedOpenCloseEarly = 0;
            NumberOfMissedOpenCloseLate = 0;
            NumberOfMissedTimeWindows = 0;
            NumberOfMissedServiceWindowsEarly = 0;
            NumberOfMissedServiceWindowsLate = 0;
            
            Profit = new Nullable<double>();
            
            TotalDistance = new Distance();
            TotalTravelTime = new TimeSpan();
            TotalOriginDepotFee = 0;
            TotalDestinationDepotFee = new Nullable<double>();
            TotalUnpaidTime = new TimeSpan();
            TotalPaidTime = new TimeSpan();
            TotalBreakTime = new TimeSpan();
            TotalUnpaidBreakTime = new TimeSpan();
            TotalPaidBreakTime = new TimeSpan();
            TotalLayoverTime = new TimeSpan();
            TotalUnpaidLayoverTime = new TimeSpan();
            TotalPaidLayoverTime = new TimeSpan();
            TotalWaitTime = new TimeSpan();
            TotalDepotServiceTime = new TimeSpan();
            TotalTime = new TimeSpan();

            NumberOfLockedStops = 0;
            NumberOfServiceableStops = 0;
            NumberOfNonServiceableStops = 0;
            NumberOfMidRouteDepotStops = 0;
            NumberOfLayoverStops = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculatedRouteValues"/> class.
        /// </summary>
        public CalculatedRouteValues(Route route)
        {
            // The route must be non-null. Neither constructor assigns MaxOverallTotalTime,
            // MaxOverallTotalServiceTime, MaxOverallTotalTravelTime or MaxOverallTotalDistance.
            // They stay at zero or null until the caller sets them, and the capacity data
            // properties below report those defaults.
            TotalFee = route.TotalFee;

            TotalFixedServiceTime = route.TotalFixedServiceTime;
            TotalVariableServiceTime = route.TotalVariableServiceTime;
            TotalServiceTime = route.TotalServiceTime;

            TotalDeliveryQuantities = route.TotalDeliveryQuantities;
            TotalPickupQuantities = route.TotalPickupQuantities;

            NumberOfOrders = route.NumberOfOrders;

            NetRevenue = route.NetRevenue;

            MissedOpenCloseEarlyDuration = route.MissedOpenCloseEarlyDuration;
            MissedOpenCloseLateDuration = route.MissedOpenCloseLateDuration;
            MissedServiceWindowsEarlyDuration = route.MissedServiceWindowsEarlyDuration;
            MissedServiceWindowsLateDuration = route.MissedServiceWindowsLateDuration;
            MissedTimeWindowDuration = route.MissedTimeWindowDuration;

            NumberOfMissedOpenCloseEarly = route.NumberOfMissedOpenCloseEarly;
            NumberOfMissedOpenCloseLate = route.NumberOfMissedOpenCloseLate;
            NumberOfMissedTimeWindows = route.NumberOfMissedTimeWindows;
            NumberOfMissedServiceWindowsEarly = route.NumberOfMissedServiceWindowsEarly;
            NumberOfMissedServiceWindowsLate = route.NumberOfMissedServiceWindowsLate;

            Profit = route.Profit;

            TotalDistance = route.TotalDistance;
            TotalTravelTime = route.TotalTravelTime;
            TotalOriginDepotFee = route.TotalOriginDepotFee;
            TotalDestinationDepotFee = route.TotalDestinationDepotFee;

            TotalUnpaidTime = route.TotalUnpaidTime;
            TotalPaidTime = route.TotalPaidTime;
            TotalBreakTime = route.TotalBreakTime;
            TotalUnpaidBreakTime = route.TotalUnpaidBreakTime;
            TotalPaidBreakTime = route.TotalPaidBreakTime;
            TotalLayoverTime = route.TotalLayoverTime;
            TotalUnpaidLayoverTime = route.TotalUnpaidLayoverTime;
            TotalPaidLayoverTime = route.TotalPaidLayoverTime;
            TotalWaitTime = route.TotalWaitTime;
            TotalDepotServiceTime = route.TotalDepotServiceTime;
            TotalTime = route.TotalTime;

            NumberOfLockedStops = route.NumberOfLockedStops;
            NumberOfServiceableStops = route.NumberOfServiceableStops;
            NumberOfNonServiceableStops = route.NumberOfNonServiceableStops;
            NumberOfMidRouteDepotStops = route.NumberOfMidRouteDepotStops;
            NumberOfLayoverStops = route.NumberOfLayoverStops;
        }

        /// <summary>
        /// Fee for route.
        /// </summary>
        public double TotalFee { get; set; }

        /// <summary>
        /// Time to perform all fixed service.
        /// </summary>
        public TimeSpan? TotalFixedServiceTime { get; set; }

        /// <summary>
        /// Time to perform all variable service.
        /// </summary>
        public TimeSpan? TotalVariableServiceTime { get; set; }

        /// <summary>
        /// Total service time.
        /// </summary>
        public TimeSpan TotalServiceTime { get; set; }

        /// <summary>
        /// Total delivery quantities on route.
        /// </summary>
        public Quantities TotalDeliveryQuantities { get; set; }

        /// <summary>
        /// Total pickup quantities on route.
        /// </summary>
        public Quantities TotalPickupQuantities { get; set; }

        /// <summary>
        /// Number of orders on route.
        /// </summary>
        public int NumberOfOrders { get; set; }

        /// <summary>
        /// Net revenue of route.
        /// </summary>
        public double? NetRevenue { get; set; }

        /// <summary>
        /// The value sum of all MissedOpenCloseEarlyDuration metrics.
        /// </summary>
        public TimeSpan MissedOpenCloseEarlyDuration { get; set; }

        /// <summary>
        /// The value sum of all MissedOpenCloseLateDuration metrics.
        /// </summary>
        public TimeSpan MissedOpenCloseLateDuration { get; set; }

        /// <summary>
        /// The value sum of all MissedServiceWindowsEarlyDuration metrics.
        /// </summary>
        public TimeSpan MissedServiceWindowsEarlyDuration { get; set; }

        /// <summary>
        /// The value sum of all MissedServiceWindowsLateDuration metrics.
        /// </summary>
        public TimeSpan MissedServiceWindowsLateDuration { get; set; }

        /// <summary>
        /// The value sum of all MissedTimeWindowDuration metrics.
        /// </summary>
        public TimeSpan MissedTimeWindowDuration { get; set; }

        /// <summary>
        /// The value sum of all NumberOfMissedOpenCloseEarly metrics.
        /// </summary>
        public int NumberOfMissedOpenCloseEarly { get; set; }

        /// <summary>
        /// The value sum of all NumberOfMissedOpenCloseLate metrics.
        /// </summary>
        public int NumberOfMissedOpenCloseLate { get; set; }

        /// <summary>
        /// The value sum of all NumberOfMissedTimeWindows metrics.
        /// </summary>
        public int NumberOfMissedTimeWindows { get; set; }

        /// <summary>
        /// The value sum of all NumberOfMissedServiceWindowsEarly metrics.
        /// </summary>
        public int NumberOfMissedServiceWindowsEarly { get; set; }

        /// <summary>
        /// The value sum of all NumberOfMissedServiceWindowsLate metrics.
        /// </summary>
        public int NumberOfMissedServiceWindowsLate { get; set; }

        /// <summary>
        /// Profit for route.
        /// </summary>
        public double? Profit { get; set; }

        /// <summary>
        /// Total distance.
        /// </summary>
        public Distance TotalDistance { get; set; }

        /// <summary>
        /// Total travel time.
        /// </summary>
        public TimeSpan TotalTravelTime { get; set; }

        /// <summary>
        /// Total origin depot fee.
        /// </summary>
        public double TotalOriginDepotFee { get; set; }

        /// <summary>
        /// Total destination depot fee.
        /// </summary>
        public double? TotalDestinationDepotFee { get; set; }

        /// <summary>
        /// Total time that is considered unpaid.
        /// </summary>
        public TimeSpan TotalUnpaidTime { get; set; }

        /// <summary>
        /// Total time that is considered paid.
        /// </summary>
        public TimeSpan TotalPaidTime { get; set; }

        /// <summary>
        /// Total time scheduled for breaks.
        /// </summary>
        public TimeSpan TotalBreakTime { get; set; }

        /// <summary>
        /// Total time scheduled for unpaid breaks.
        /// </summary>
        public TimeSpan TotalUnpaidBreakTime { get; set; }

        /// <summary>
        /// Total time scheduled for paid breaks.
        /// </summary>
        public TimeSpan TotalPaidBreakTime { get; set; }

        /// <summary>
        /// Total layover time.
        /// </summary>
        public TimeSpan TotalLayoverTime { get; set; }

        /// <summary>
        /// Total unpaid layover time.
        /// </summary>
        public TimeSpan TotalUnpaidLayoverTime { get; set; }

        /// <summary>
        /// Total paid layover time.
        /// </summary>
        public TimeSpan TotalPaidLayoverTime { get; set; }

        /// <summary>
        /// Total time waiting, typically because the schedule start time is too early that depot open time or the arriving to a stop too early.
        /// </summary>
        public TimeSpan TotalWaitTime { get; set; }

        /// <summary>
        /// Total depot service time.
        /// </summary>
        public TimeSpan TotalDepotServiceTime { get; set; }

        /// <summary>
        /// Total time.
        /// </summary>
        public TimeSpan TotalTime { get; set; }

        /// <summary>
        /// Number of locked stops.
        /// </summary>
        public int NumberOfLockedStops { get; set; }

        /// <summary>
        /// Number of service stops locations (not depots).
        /// </summary>
        public int NumberOfServiceableStops { get; set; }

        /// <summary>
        /// Number of stops that were not serviced.
        /// </summary>
        public int NumberOfNonServiceableStops { get; set; }
       
        /// <summary>
        /// Number of mid route depot stops.
        /// </summary>
        public int NumberOfMidRouteDepotStops { get; set; }

        /// <summary>
        /// Number of layover stops.
        /// </summary>
        public int NumberOfLayoverStops { get; set; }

        /// <summary>
        /// Maximum overall total time of any route on the plan.
        /// </summary>
        public TimeSpan MaxOverallTotalTime { get; set; }

        /// <summary>
        /// Maximum overall total service time of any route on the plan.
        /// </summary>
        public TimeSpan MaxOverallTotalServiceTime { get; set; }

        /// <summary>
        /// Maximum overall allowable duration of travel of any route on the plan.
        /// </summary>
        public TimeSpan MaxOverallTotalTravelTime { get; set; }


        /// <summary>
        /// Gets the total time data.
        /// </summary>
        /// <value>The total time data.</value>
        public RunningCapacityData TotalTimeData
        {
            get
            {
                // Each read builds a new RunningCapacityData, so changes made to the returned
                // object are not written back to this instance.
                return new RunningCapacityData
                     {
                         CurrentCapacity = TotalTime,
                         MaxOverallCapacity = MaxOverallTotalTime
                     };
            }
        }

        /// <summary>
        /// Gets the total service time data.
        /// </summary>
        /// <value>The total service time data.</value>
        public RunningCapacityData TotalServiceTimeData
        {
            get
            {
                // Same pattern as TotalTimeData, pairing the service time total with its plan-wide
                // maximum. The maximum is zero unless assigned.
                return new RunningCapacityData
                     {
                         CurrentCapacity = TotalServiceTime,
                         MaxOverallCapacity = MaxOverallTotalServiceTime
                     };
            }
        }

        /// <summary>
        /// Gets the total travel time data.
        /// </summary>
        /// <value>The total travel time data.</value>
        public RunningCapacityData TotalTravelTimeData
        {
            get
            {
                // Same pattern for travel time. The maximum stays zero unless assigned after
                // construction.
                return new RunningCapacityData
                     {
                         CurrentCapacity = TotalTravelTime,
                         MaxOverallCapacity = MaxOverallTotalTravelTime
                     };
            }
        }

        /// <summary>
        /// Maximum overall total distance of any route on the plan.
        /// </summary>
        public Distance MaxOverallTotalDistance { get; set; }

        /// <summary>
        /// Gets the total distance data.
        /// </summary>
        /// <value>The total distance data.</value>
        public RunningCapacityData TotalDistanceData
        {
            get
            {
                // The display format is the distance format string, a space, and the localized
                // name of the current distance unit. SingleRegionContext is read on every call, so
                // the unit follows whatever context is active at read time. For example, a format
                // of "{0:0.0}" and a unit caption of "km" give "{0:0.0} km".
                var newEntity = new RunningCapacityData(Route.TotalDistanceValidator.Expression,
                                                        ProjectResources.DistanceFormatString + " " +
                                                        SingleRegionContext.CurrentDistanceUnit.ToLocalizedString());

                // A null TotalDistance or MaxOverallTotalDistance leaves the matching capacity at
                // the RunningCapacityData default instead of throwing. MaxOverallTotalDistance is
                // null unless the caller assigns it, because no constructor does.
                if (TotalDistance != null)
                {
                    newEntity.CurrentCapacity = TotalDistance.Value;
                }
                if (MaxOverallTotalDistance != null)
                {
                    newEntity.MaxOverallCapacity = MaxOverallTotalDistance.Value;
                }

                return newEntity;
            }
        }
    }
}
