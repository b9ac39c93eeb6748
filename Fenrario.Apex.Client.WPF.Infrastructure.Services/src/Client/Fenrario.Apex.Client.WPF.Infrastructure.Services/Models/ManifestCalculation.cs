/*
 * Holds a set of manifest statistics as plain settable properties with no logic, so every value
 * comes from whichever code fills it. The members fall into blocks: route counts, totals,
 * minimums, maximums and averages. The minimum, maximum and average blocks list their measures in
 * one shared order. Counts are long; costs, distances and the numbered size slots are double; and
 * durations are TimeSpan.
 */
using System;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Models
{
    public class ManifestCalculation
    {
        /// <summary>
        /// The route count keeps its own minimum, maximum and average here rather than in the later
        /// blocks. Because the average is a long, it holds whole numbers only, so an exact average
        /// of 3.5 cannot be stored.
        /// </summary>
        public long NumRoutes { get; set; }

        public long MinNumRoutes { get; set; }

        public long MaxNumRoutes { get; set; }

        public long AvgNumRoutes { get; set; }

        /// <summary>
        /// This has no prefix, like NumRoutes, but it is a double so fractional costs are kept. The
        /// minimum and maximum blocks repeat it; the average block has no cost-per-stop member.
        /// </summary>
        public double CostPerStop { get; set; }

        /// <summary>
        /// Exceptions have only this total; there are no minimum, maximum or average members for
        /// them.
        /// </summary>
        public long NumExceptions { get; set; }

        public long NumStops { get; set; }

        public long NumOrders { get; set; }

        /// <summary>
        /// Capacity, delivery and pickup each come in three numbered size slots, and every block
        /// keeps all three. Adding a fourth slot means changing all four blocks.
        /// </summary>
        public double TotalCapacitySize1 { get; set; }

        public double TotalCapacitySize2 { get; set; }

        public double TotalCapacitySize3 { get; set; }

        public double TotalCost { get; set; }

        public double TotalDistance { get; set; }

        /// <summary>
        /// Missed time windows are kept twice, as a TimeSpan of time missed and as a long count of
        /// windows missed, and each block repeats both.
        /// </summary>
        public TimeSpan TotalMissedTimeWindowTime { get; set; }

        public long TotalMissedTimeWindows { get; set; }

        public TimeSpan TotalRunTime { get; set; }

        public TimeSpan TotalServiceTime { get; set; }

        public TimeSpan TotalTravelTime { get; set; }

        public TimeSpan TotalWaitTime { get; set; }

        public TimeSpan TotalBreakTime { get; set; }

        public TimeSpan TotalLayoverTime { get; set; }

        public double TotalDeliverySize1 { get; set; }

        public double TotalDeliverySize2 { get; set; }

        public double TotalDeliverySize3 { get; set; }

        public double TotalPickupSize1 { get; set; }

        public double TotalPickupSize2 { get; set; }

        public double TotalPickupSize3 { get; set; }

        /// <summary>
        /// The minimum block has the same measures as the totals, in the same order, without the
        /// exception count and with cost per stop first.
        /// </summary>
        public double MinCostPerStop { get; set; }

        public long MinNumStops { get; set; }

        public long MinNumOrders { get; set; }

        public double MinCapacitySize1 { get; set; }

        public double MinCapacitySize2 { get; set; }

        public double MinCapacitySize3 { get; set; }

        public double MinCost { get; set; }

        public double MinDistance { get; set; }

        public TimeSpan MinMissedTimeWindowTime { get; set; }

        public long MinMissedTimeWindows { get; set; }

        public TimeSpan MinRunTime { get; set; }

        public TimeSpan MinServiceTime { get; set; }

        public TimeSpan MinTravelTime { get; set; }

        public TimeSpan MinWaitTime { get; set; }

        public TimeSpan MinBreakTime { get; set; }

        public TimeSpan MinLayoverTime { get; set; }

        public double MinDeliverySize1 { get; set; }

        public double MinDeliverySize2 { get; set; }

        public double MinDeliverySize3 { get; set; }

        public double MinPickupSize1 { get; set; }

        public double MinPickupSize2 { get; set; }

        public double MinPickupSize3 { get; set; }

        /// <summary>
        /// The maximum block matches the minimum block member for member.
        /// </summary>
        public double MaxCostPerStop { get; set; }

        public long MaxNumStops { get; set; }

        public long MaxNumOrders { get; set; }

        public double MaxCapacitySize1 { get; set; }

        public double MaxCapacitySize2 { get; set; }

        public double MaxCapacitySize3 { get; set; }

        public double MaxCost { get; set; }

        public double MaxDistance { get; set; }

        public TimeSpan MaxMissedTimeWindowTime { get; set; }

        public long MaxMissedTimeWindows { get; set; }

        public TimeSpan MaxRunTime { get; set; }

        public TimeSpan MaxServiceTime { get; set; }

        public TimeSpan MaxTravelTime { get; set; }

        public TimeSpan MaxWaitTime { get; set; }

        public TimeSpan MaxBreakTime { get; set; }

        public TimeSpan MaxLayoverTime { get; set; }

        public double MaxDeliverySize1 { get; set; }

        public double MaxDeliverySize2 { get; set; }

        public double MaxDeliverySize3 { get; set; }

        public double MaxPickupSize1 { get; set; }

        public double MaxPickupSize2 { get; set; }

        public double MaxPickupSize3 { get; set; }

        /// <summary>
        /// The average block matches the minimum block but has no cost per stop. Its stop, order
        /// and missed-window counts are long, so they hold whole numbers only.
        /// </summary>
        public long AverageNumStops { get; set; }

        public long AverageNumOrders { get; set; }

        public double AverageCapacitySize1 { get; set; }

        public double AverageCapacitySize2 { get; set; }

        public double AverageCapacitySize3 { get; set; }

        public double AverageCost { get; set; }

        public double AverageDistance { get; set; }

        public TimeSpan AverageMissedTimeWindowTime { get; set; }

        public long AverageMissedTimeWindows { get; set; }

        public TimeSpan AverageRunTime { get; set; }

        public TimeSpan AverageServiceTime { get; set; }

        public TimeSpan AverageTravelTime { get; set; }

        public TimeSpan AverageWaitTime { get; set; }

        public TimeSpan AverageBreakTime { get; set; }

        public TimeSpan AverageLayoverTime { get; set; }

        public double AverageDeliverySize1 { get; set; }

        public double AverageDeliverySize2 { get; set; }

        public double AverageDeliverySize3 { get; set; }

        public double AveragePickupSize1 { get; set; }

        public double AveragePickupSize2 { get; set; }

        public double AveragePickupSize3 { get; set; }
    }
}
