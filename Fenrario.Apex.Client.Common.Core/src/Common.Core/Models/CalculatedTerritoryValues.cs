using System;
using System.Linq;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Calculated territory values and performance metrics.
    /// </summary>
    [global::System.SerializableAttribute()]
    public class CalculatedTerritoryValues
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalculatedTerritoryValues"/> class.
        /// </summary>
        public CalculatedTerritoryValues()
        {
            // The default constructor zeroes the scoring metrics only. TotalOverlap,
            // TotalCostPerWeek, the weekly times and counts, and the weekly averages keep their
            // zero defaults. Size1Graph to Size3Graph stay null.
            TotalPreRouteTime = new TimeSpan();
            TotalPostRouteTime = new TimeSpan();

            BuildingDeliverySequenceViolationsMetric = 0;

            DistanceMetric = 0;
            DistanceOutsideOfCellMetric = 0;
            NonTemplateStopsInIllegalPositionMetric = 0;
            QuantitiesNormalizedVarianceMetric = 0;

            RouteLastTotalPenalty = 0;

            RunTimeVarianceMetric = new TimeSpan();
            StopDistanceFromCentroidMetric = 0;

            TemplateStopsMissingMetric = 0;
            TemplateStopsOutOfSequenceMetric = 0;
            
            TimeOverPreferredTimeMetric = new TimeSpan();
            WeightedMissedTimeWindowMetric = 0;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="CalculatedTerritoryValues"/> class.
        /// </summary>
        public CalculatedTerritoryValues(Route route)
        {
            // Requires route and route.InternalScoring to be non-null. Only the pre-route and
            // post-route times and the InternalScoring metrics are taken from the route. Overlap,
            // cost, the weekly values, the averages and the size graphs keep their defaults for
            // the caller to fill.
            TotalPreRouteTime = route.PreRouteTime;
            TotalPostRouteTime = route.PostRouteTime;

            // Each metric is read from the route's scoring block. Adding a metric there needs a
            // matching assignment here and in the default constructor to appear in this summary.
            BuildingDeliverySequenceViolationsMetric = route.InternalScoring.BuildingDeliverySequenceViolationsMetric;

            DistanceMetric = route.InternalScoring.DistanceMetric;
            DistanceOutsideOfCellMetric = route.InternalScoring.DistanceOutsideOfCellMetric;
            NonTemplateStopsInIllegalPositionMetric = route.InternalScoring.NonTemplateStopsInIllegalPositionMetric;
            QuantitiesNormalizedVarianceMetric = route.InternalScoring.QuantitiesNormalizedVarianceMetric;

            RouteLastTotalPenalty = route.InternalScoring.RouteLastTotalPenalty;

            RunTimeVarianceMetric = route.InternalScoring.RunTimeVarianceMetric;
            StopDistanceFromCentroidMetric = route.InternalScoring.StopDistanceFromCentroidMetric;

            TemplateStopsMissingMetric = route.InternalScoring.TemplateStopsMissingMetric;
            TemplateStopsOutOfSequenceMetric = route.InternalScoring.TemplateStopsOutOfSequenceMetric;

            TimeOverPreferredTimeMetric = route.InternalScoring.TimeOverPreferredTimeMetric;
            WeightedMissedTimeWindowMetric = route.InternalScoring.WeightedMissedTimeWindowMetric;
        }

        /// <summary>
        /// Total Pre Route Time.
        /// </summary>
        public TimeSpan TotalPreRouteTime { get; set; }

        /// <summary>
        /// Total Post Route Time.
        /// </summary>
        public TimeSpan TotalPostRouteTime { get; set; }

        /// <summary>
        /// The value sum of all Building delivery sequence violation metrics. Performance metric.
        /// </summary>
        public int BuildingDeliverySequenceViolationsMetric { get; set; }

        /// <summary>
        /// The value sum of Distance metrics. Performance metric.
        /// </summary>
        public double DistanceMetric { get; set; }

        /// <summary>
        /// The value sum of all Distance outside of cell metrics. Performance metric.
        /// </summary>
        public double DistanceOutsideOfCellMetric { get; set; }

        /// <summary>
        /// The value sum of all Non-template stops in illegal position metrics. Performance metric.
        /// </summary>
        public int NonTemplateStopsInIllegalPositionMetric { get; set; }

        /// <summary>
        /// The value sum of all Quantities normalized variance metrics. Performance metric.
        /// </summary>
        public double QuantitiesNormalizedVarianceMetric { get; set; }

        /// <summary>
        /// The value sum of all Route last total penalty metrics. Performance metric.
        /// </summary>
        public double RouteLastTotalPenalty { get; set; }

        /// <summary>
        /// The value sum of all Run time variance metrics. Performance metric.
        /// </summary>
        public TimeSpan RunTimeVarianceMetric { get; set; }

        /// <summary>
        /// The value sum of all Stop distance from centroid metrics. Performance metric.
        /// </summary>
        public double StopDistanceFromCentroidMetric { get; set; }

        /// <summary>
        /// The value sum of Template stops missing metrics. Performance metric.
        /// </summary>
        public int TemplateStopsMissingMetric { get; set; }

        /// <summary>
        /// The value sum of all Template stops out of sequence. Performance metric.
        /// </summary>
        public int TemplateStopsOutOfSequenceMetric { get; set; }

        /// <summary>
        /// The value sum of all Time over preferred time metrics. Performance metric.
        /// </summary>
        public TimeSpan TimeOverPreferredTimeMetric { get; set; }

        /// <summary>
        /// The value sum of all Weighted missed time window metrics. Performance metric.
        /// </summary>
        public double WeightedMissedTimeWindowMetric { get; set; }


        /// <summary>
        /// The value sum of all overlap metrics.
        /// </summary>
        public double TotalOverlap { get; set; }

        /// <summary>
        /// The value sum of all cost metrics.
        /// </summary>
        public double TotalCostPerWeek { get; set; }

        /// <summary>
        /// The value sum of all total missed service window time metrics.
        /// </summary>
        public TimeSpan MissedServiceTimeWindowTimePerWeek { get; set; }

        /// <summary>
        /// The value sum of all total missed service window count metrics.
        /// </summary>
        public int MissedServiceTimeWindowsPerWeek { get; set; }

        /// <summary>
        /// The value sum of all all number of stop metrics.
        /// </summary>
        public int NumberOfStopsPerWeek { get; set; }
        /// <summary>
        /// Service time per week.
        /// </summary>
        public TimeSpan ServiceTimePerWeek { get; set; }

        /// <summary>
        /// Total time per week.
        /// </summary>
        public TimeSpan TotalTimePerWeek { get; set; }

        /// <summary>
        /// Travel time per week.
        /// </summary>
        public TimeSpan TravelTimePerWeek { get; set; }


        /// <summary>
        /// No constructor assigns these three graphs, so they are null until set, and readers must
        /// allow for that.
        /// </summary>
        public RunningCapacityData Size1Graph { get; set; }
        public RunningCapacityData Size2Graph { get; set; }
        public RunningCapacityData Size3Graph { get; set; }

        /// <summary>
        /// The value sum of all total driver size 1 count metrics.
        /// </summary>
        public double WeeklyAverageSize1 { get; set; }

        /// <summary>
        /// The value sum of all total driver size 2 count metrics.
        /// </summary>
        public double WeeklyAverageSize2 { get; set; }

        /// <summary>
        /// The value sum of all total driver size 3 count metrics.
        /// </summary>
        public double WeeklyAverageSize3 { get; set; }
    }
}
