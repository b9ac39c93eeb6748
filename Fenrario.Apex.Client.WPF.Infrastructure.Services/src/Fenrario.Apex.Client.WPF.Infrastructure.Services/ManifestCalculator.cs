/*
 * Computes summary figures over a set of routes and fills one ManifestCalculation: route counts
 * per day, sums, minimums, maximums, per-route averages and cost per stop. The optional
 * aggregation type picks which groups are filled, and null fills them all. Totals can be scaled to
 * a year using the current planning session's cycle weeks. Averages are computed from those
 * possibly scaled totals, so the totals block must run before the averages block. A second method
 * gives the relative change between two boxed values of the same type.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services

{
	public class ManifestCalculator
	{
		public bool AnnualizeTotals { get; set; }
		/// <summary>
		/// Static entry point that does all the work in one pass; with null or empty routes it
		/// returns a fresh ManifestCalculation without setting any field.
		/// </summary>
		public static ManifestCalculation Calculate(List<Route> routes,
			List<DayOfWeek> selectedWeekDays = null, int? totalDays = default(int?),
			bool annualizeTotals = false, RouteSummaryAggregationType? aggregationType = null)
		{
			// Created before the input check so callers always get an object back, even for null
			// or empty input.
			var manifestCalculations = new ManifestCalculation();
			if (routes != null && routes.Count > 0)
			{
				// Set first because the averages below divide by it, and annualizing may rescale
				// it.
				manifestCalculations.NumRoutes = routes.Count;

				// Per-day route statistics are computed only when weekdays are selected and a day
				// count is given; otherwise MinNumRoutes, MaxNumRoutes and AvgNumRoutes keep their
				// initial values.
				if (selectedWeekDays != null && totalDays.HasValue && selectedWeekDays.Any())
				{
					// Groups routes by the calendar date of their displayed start, giving one
					// entry per date that has at least one route; dates with no routes produce no
					// entry.
					var routesByDay = routes
						.GroupBy(r => r.DisplayedRegionStartTime.Date)
						.Select(day => new { Day = day.Key, Count = day.Count() })
						.ToList();

					// The minimum is forced to 0 when a selected weekday has no route at all, or
					// when fewer dates have routes than totalDays. For example, with totalDays 5
					// and routes on only 4 dates the minimum is 0; with routes on 5 dates counted
					// 3, 2, 4, 1 and 3 it is 1.
					manifestCalculations.MinNumRoutes = (selectedWeekDays.Any(dy => routes.All(r => r.DisplayedRegionStartTime.DayOfWeek != dy)) || routesByDay.Count < totalDays) ? 0 : routesByDay.Min(day => day.Count);
					manifestCalculations.MaxNumRoutes = routesByDay.Any() ? routesByDay.Max(day => day.Count) : 0;
					manifestCalculations.AvgNumRoutes = 0;

					if (selectedWeekDays.Any())
					{
						// Guards the division below; a zero or negative day count leaves the
						// average at 0.
						if (totalDays > 0)
						{
							// The sum of the per-date counts equals the number of routes.
							var countDay = Convert.ToDouble(routesByDay.Sum(day => day.Count));
							// Divides by totalDays rather than by the number of dates with routes,
							// so empty days lower the average. For example, 12 routes over 5 days
							// gives 2.4, which rounds to 2; Math.Round rounds halves to even, so
							// 2.5 also gives 2.
							manifestCalculations.AvgNumRoutes = Convert.ToInt64(Math.Round(countDay / Convert.ToDouble(totalDays)));
						}
					}
				}

				//Populate base planning grid totals for max, min, and average for costs, counts and time (these are represented in the sum bar)
				if (aggregationType == null ||
					aggregationType.Value == RouteSummaryAggregationType.Totals ||
					aggregationType.Value == RouteSummaryAggregationType.Standard)
				{
					// This block also runs for Standard, and the averages block, which runs only
					// for null or Standard, depends on these sums.
					manifestCalculations.TotalCost = routes.Sum(r => r.Costs.TotalCost);
					manifestCalculations.NumStops = routes.Sum(r => r.NumberOfServiceableStops);
					manifestCalculations.NumOrders = routes.Sum(r => r.NumberOfOrders);
					manifestCalculations.TotalDeliverySize1 = routes.Sum(r => r.TotalDeliveryQuantities.Size1);
					manifestCalculations.TotalDeliverySize2 = routes.Sum(r => r.TotalDeliveryQuantities.Size2);
					manifestCalculations.TotalDeliverySize3 = routes.Sum(r => r.TotalDeliveryQuantities.Size3);
					manifestCalculations.TotalPickupSize1 = routes.Sum(r => r.TotalPickupQuantities.Size1);
					manifestCalculations.TotalPickupSize2 = routes.Sum(r => r.TotalPickupQuantities.Size2);
					manifestCalculations.TotalPickupSize3 = routes.Sum(r => r.TotalPickupQuantities.Size3);
					// Durations are summed as long tick counts and then rebuilt as TimeSpan
					// values.
					manifestCalculations.TotalRunTime = new TimeSpan(routes.Sum(r => r.TotalTime.Ticks));
					manifestCalculations.TotalServiceTime = new TimeSpan(routes.Sum(r => r.TotalServiceTime.Ticks));
					manifestCalculations.TotalTravelTime = new TimeSpan(routes.Sum(r => r.TotalTravelTime.Ticks));
					manifestCalculations.TotalBreakTime = new TimeSpan(routes.Sum(r => r.TotalBreakTime.Ticks));
					manifestCalculations.TotalLayoverTime = new TimeSpan(routes.Sum(r => r.TotalLayoverTime.Ticks));
					manifestCalculations.TotalWaitTime = new TimeSpan(routes.Sum(r => r.TotalWaitTime.Ticks));
					manifestCalculations.TotalDistance = routes.Sum(r => r.TotalDistance.Value);
					manifestCalculations.TotalMissedTimeWindows = routes.Sum(r => r.NumberOfMissedTimeWindows);
					manifestCalculations.TotalMissedTimeWindowTime =
						new TimeSpan(routes.Sum(r => r.MissedTimeWindowDuration.Ticks));
					manifestCalculations.TotalCapacitySize1 = routes.Sum(r => r.Capacity.Size1);
					manifestCalculations.TotalCapacitySize2 = routes.Sum(r => r.Capacity.Size2);
					manifestCalculations.TotalCapacitySize3 = routes.Sum(r => r.Capacity.Size3);

					// Scaling happens after every sum is taken, so the sums above are the raw
					// figures for the plan.
					if (annualizeTotals)
					{
						// With no cycle length the factor stays 1.0, so every field keeps its
						// value.
						var annualizeFactor = 1.0;

						// Reads shared session state, and only when annualizing is requested.
						if (PlanningSessionContext.Current.Session.CycleWeeks != null)
						{
							var numWeeksInYear = 52;
							// For example, CycleWeeks 2 gives a factor of 26, so 10 routes in the
							// plan are reported as 260.
							annualizeFactor = numWeeksInYear / (double)PlanningSessionContext.Current.Session.CycleWeeks.Value;
						}

						manifestCalculations.TotalCost = manifestCalculations.TotalCost * annualizeFactor;
						// Count fields are scaled as doubles and rounded back to whole numbers by
						// Convert.ToInt64, which rounds halves to even.
						manifestCalculations.NumStops = Convert.ToInt64(manifestCalculations.NumStops * annualizeFactor);
						manifestCalculations.NumOrders = Convert.ToInt64(manifestCalculations.NumOrders * annualizeFactor);
						// The route count is scaled as well, so the averages below divide scaled
						// totals by a scaled count. For example, 45 stops on 3 routes with factor
						// 26 gives 1170 / 78 = 15 stops per route, the same as without scaling
						// apart from rounding.
						manifestCalculations.NumRoutes = Convert.ToInt64(manifestCalculations.NumRoutes * annualizeFactor);
						manifestCalculations.TotalDeliverySize1 = manifestCalculations.TotalDeliverySize1 * annualizeFactor;
						manifestCalculations.TotalDeliverySize2 = manifestCalculations.TotalDeliverySize2 * annualizeFactor;
						manifestCalculations.TotalDeliverySize3 = manifestCalculations.TotalDeliverySize3 * annualizeFactor;
						manifestCalculations.TotalPickupSize1 = manifestCalculations.TotalPickupSize1 * annualizeFactor;
						manifestCalculations.TotalPickupSize2 = manifestCalculations.TotalPickupSize2 * annualizeFactor;
						manifestCalculations.TotalPickupSize3 = manifestCalculations.TotalPickupSize3 * annualizeFactor;
						// Tick counts are multiplied as doubles and rounded back to long before
						// the TimeSpan is rebuilt.
						manifestCalculations.TotalRunTime = new TimeSpan(Convert.ToInt64(manifestCalculations.TotalRunTime.Ticks * annualizeFactor));
						manifestCalculations.TotalServiceTime = new TimeSpan(Convert.ToInt64(manifestCalculations.TotalServiceTime.Ticks * annualizeFactor));
						manifestCalculations.TotalTravelTime = new TimeSpan(Convert.ToInt64(manifestCalculations.TotalTravelTime.Ticks * annualizeFactor));
						manifestCalculations.TotalBreakTime = new TimeSpan(Convert.ToInt64(manifestCalculations.TotalBreakTime.Ticks * annualizeFactor));
						manifestCalculations.TotalLayoverTime = new TimeSpan(Convert.ToInt64(manifestCalculations.TotalLayoverTime.Ticks * annualizeFactor));
						manifestCalculations.TotalWaitTime = new TimeSpan(Convert.ToInt64(manifestCalculations.TotalWaitTime.Ticks * annualizeFactor));
						manifestCalculations.TotalDistance = manifestCalculations.TotalDistance * annualizeFactor;
						manifestCalculations.TotalMissedTimeWindows = Convert.ToInt64(manifestCalculations.TotalMissedTimeWindows * annualizeFactor);
						manifestCalculations.TotalMissedTimeWindowTime = new TimeSpan(Convert.ToInt64(manifestCalculations.TotalMissedTimeWindowTime.Ticks * annualizeFactor));
						manifestCalculations.TotalCapacitySize1 = manifestCalculations.TotalCapacitySize1 * annualizeFactor;
						manifestCalculations.TotalCapacitySize2 = manifestCalculations.TotalCapacitySize2 * annualizeFactor;
						manifestCalculations.TotalCapacitySize3 = manifestCalculations.TotalCapacitySize3 * annualizeFactor;
					}
				}

				//Populate detail grid min totals
				if (aggregationType == null ||
					aggregationType.Value == RouteSummaryAggregationType.Minimums ||
					aggregationType.Value == RouteSummaryAggregationType.MinMax)
				{
					// Runs for null, Minimums or MinMax. The routes list is non-empty here, so Min
					// always has at least one value.
					manifestCalculations.MinCostPerStop = routes.Min(item => item.Costs.AverageCostPerStop);
					manifestCalculations.MinNumStops = routes.Min(r => r.NumberOfServiceableStops);
					manifestCalculations.MinNumOrders = routes.Min(r => r.NumberOfOrders);
					manifestCalculations.MinCost = routes.Min(r => r.Costs.TotalCost);
					manifestCalculations.MinDeliverySize1 = routes.Min(r => r.TotalDeliveryQuantities.Size1);
					manifestCalculations.MinDeliverySize2 = routes.Min(r => r.TotalDeliveryQuantities.Size2);
					manifestCalculations.MinDeliverySize3 = routes.Min(r => r.TotalDeliveryQuantities.Size3);
					manifestCalculations.MinPickupSize1 = routes.Min(r => r.TotalPickupQuantities.Size1);
					manifestCalculations.MinPickupSize2 = routes.Min(r => r.TotalPickupQuantities.Size2);
					manifestCalculations.MinPickupSize3 = routes.Min(r => r.TotalPickupQuantities.Size3);
					// Each minimum is taken per route over tick counts, so the fields may come
					// from different routes.
					manifestCalculations.MinRunTime = new TimeSpan(routes.Min(r => r.TotalTime.Ticks));
					manifestCalculations.MinServiceTime = new TimeSpan(routes.Min(r => r.TotalServiceTime.Ticks));
					manifestCalculations.MinTravelTime = new TimeSpan(routes.Min(r => r.TotalTravelTime.Ticks));
					manifestCalculations.MinBreakTime = new TimeSpan(routes.Min(r => r.TotalBreakTime.Ticks));
					manifestCalculations.MinLayoverTime = new TimeSpan(routes.Min(r => r.TotalLayoverTime.Ticks));
					manifestCalculations.MinWaitTime = new TimeSpan(routes.Min(r => r.TotalWaitTime.Ticks));
					manifestCalculations.MinDistance = routes.Min(r => r.TotalDistance.Value);
					manifestCalculations.MinMissedTimeWindows = routes.Min(r => r.NumberOfMissedTimeWindows);
					manifestCalculations.MinMissedTimeWindowTime =
						new TimeSpan(routes.Min(r => r.MissedTimeWindowDuration.Ticks));
					manifestCalculations.MinCapacitySize1 = routes.Min(r => r.Capacity.Size1);
					manifestCalculations.MinCapacitySize2 = routes.Min(r => r.Capacity.Size2);
					manifestCalculations.MinCapacitySize3 = routes.Min(r => r.Capacity.Size3);
				}

				//Populate detail grid max totals
				if (aggregationType == null ||
					aggregationType.Value == RouteSummaryAggregationType.Maximums ||
					aggregationType.Value == RouteSummaryAggregationType.MinMax)
				{
					// Runs for null, Maximums or MinMax, and mirrors the minimum block field for
					// field.
					manifestCalculations.MaxCostPerStop = routes.Max(r => r.Costs.AverageCostPerStop);
					manifestCalculations.MaxNumStops = routes.Max(r => r.NumberOfServiceableStops);
					manifestCalculations.MaxNumOrders = routes.Max(r => r.NumberOfOrders);
					manifestCalculations.MaxCost = routes.Max(r => r.Costs.TotalCost);
					manifestCalculations.MaxDeliverySize1 = routes.Max(r => r.TotalDeliveryQuantities.Size1);
					manifestCalculations.MaxDeliverySize2 = routes.Max(r => r.TotalDeliveryQuantities.Size2);
					manifestCalculations.MaxDeliverySize3 = routes.Max(r => r.TotalDeliveryQuantities.Size3);
					manifestCalculations.MaxPickupSize1 = routes.Max(r => r.TotalPickupQuantities.Size1);
					manifestCalculations.MaxPickupSize2 = routes.Max(r => r.TotalPickupQuantities.Size2);
					manifestCalculations.MaxPickupSize3 = routes.Max(r => r.TotalPickupQuantities.Size3);
					manifestCalculations.MaxRunTime = new TimeSpan(routes.Max(r => r.TotalTime.Ticks));
					manifestCalculations.MaxServiceTime = new TimeSpan(routes.Max(r => r.TotalServiceTime.Ticks));
					manifestCalculations.MaxTravelTime = new TimeSpan(routes.Max(r => r.TotalTravelTime.Ticks));
					manifestCalculations.MaxBreakTime = new TimeSpan(routes.Max(r => r.TotalBreakTime.Ticks));
					manifestCalculations.MaxLayoverTime = new TimeSpan(routes.Max(r => r.TotalLayoverTime.Ticks));
					manifestCalculations.MaxWaitTime = new TimeSpan(routes.Max(r => r.TotalWaitTime.Ticks));
					manifestCalculations.MaxDistance = routes.Max(r => r.TotalDistance.Value);
					manifestCalculations.MaxMissedTimeWindows = routes.Max(r => r.NumberOfMissedTimeWindows);
					manifestCalculations.MaxMissedTimeWindowTime =
						new TimeSpan(routes.Max(r => r.MissedTimeWindowDuration.Ticks));
					manifestCalculations.MaxCapacitySize1 = routes.Max(r => r.Capacity.Size1);
					manifestCalculations.MaxCapacitySize2 = routes.Max(r => r.Capacity.Size2);
					manifestCalculations.MaxCapacitySize3 = routes.Max(r => r.Capacity.Size3);
				}

				// Populate detail grid average totals
				if (manifestCalculations.NumRoutes > 0 &&
					(aggregationType == null ||
					aggregationType.Value == RouteSummaryAggregationType.Standard))
				{
					// Reached only for null or Standard, and both of those also fill the totals
					// block. Whole-number fields use integer division and truncate; for example,
					// 10 stops over 3 routes gives 3.
					manifestCalculations.AverageNumStops = manifestCalculations.NumStops / manifestCalculations.NumRoutes;
					manifestCalculations.AverageNumOrders = manifestCalculations.NumOrders / manifestCalculations.NumRoutes;
					// Cost is a floating-point total, so this average keeps its fraction; for
					// example, 100 over 3 routes gives about 33.33.
					manifestCalculations.AverageCost = manifestCalculations.TotalCost / manifestCalculations.NumRoutes;
					manifestCalculations.AverageDeliverySize1 = manifestCalculations.TotalDeliverySize1 /
															manifestCalculations.NumRoutes;
					manifestCalculations.AverageDeliverySize2 = manifestCalculations.TotalDeliverySize2 /
															manifestCalculations.NumRoutes;
					manifestCalculations.AverageDeliverySize3 = manifestCalculations.TotalDeliverySize3 /
															manifestCalculations.NumRoutes;
					manifestCalculations.AveragePickupSize1 = manifestCalculations.TotalPickupSize1 / manifestCalculations.NumRoutes;
					manifestCalculations.AveragePickupSize2 = manifestCalculations.TotalPickupSize2 / manifestCalculations.NumRoutes;
					manifestCalculations.AveragePickupSize3 = manifestCalculations.TotalPickupSize3 / manifestCalculations.NumRoutes;
					// Tick division truncates toward zero, so averages can lose up to one tick.
					manifestCalculations.AverageRunTime =
						new TimeSpan(manifestCalculations.TotalRunTime.Ticks / manifestCalculations.NumRoutes);
					manifestCalculations.AverageServiceTime =
						new TimeSpan(manifestCalculations.TotalServiceTime.Ticks / manifestCalculations.NumRoutes);
					manifestCalculations.AverageTravelTime =
						new TimeSpan(manifestCalculations.TotalTravelTime.Ticks / manifestCalculations.NumRoutes);
					manifestCalculations.AverageBreakTime =
						new TimeSpan(manifestCalculations.TotalBreakTime.Ticks / manifestCalculations.NumRoutes);
					manifestCalculations.AverageLayoverTime =
						new TimeSpan(manifestCalculations.TotalLayoverTime.Ticks / manifestCalculations.NumRoutes);
					manifestCalculations.AverageWaitTime =
						new TimeSpan(manifestCalculations.TotalWaitTime.Ticks / manifestCalculations.NumRoutes);
					manifestCalculations.AverageDistance = manifestCalculations.TotalDistance / manifestCalculations.NumRoutes;
					manifestCalculations.AverageMissedTimeWindows = manifestCalculations.TotalMissedTimeWindows /
																manifestCalculations.NumRoutes;
					manifestCalculations.AverageMissedTimeWindowTime =
						new TimeSpan(manifestCalculations.TotalMissedTimeWindowTime.Ticks / manifestCalculations.NumRoutes);
					manifestCalculations.AverageCapacitySize1 = manifestCalculations.TotalCapacitySize1 / manifestCalculations.NumRoutes;
					manifestCalculations.AverageCapacitySize2 = manifestCalculations.TotalCapacitySize2 / manifestCalculations.NumRoutes;
					manifestCalculations.AverageCapacitySize3 = manifestCalculations.TotalCapacitySize3 / manifestCalculations.NumRoutes;
				}
				else
				{
					// If there are no routes or averages are not requested, set the averages to zero
					manifestCalculations.AverageNumStops = 0;
					manifestCalculations.AverageCost = 0;
					manifestCalculations.AverageDeliverySize1 = 0;
					manifestCalculations.AverageDeliverySize2 = 0;
					manifestCalculations.AverageDeliverySize3 = 0;
					manifestCalculations.AveragePickupSize1 = 0;
					manifestCalculations.AveragePickupSize2 = 0;
					manifestCalculations.AveragePickupSize3 = 0;
					manifestCalculations.AverageRunTime = new TimeSpan(0);
					manifestCalculations.AverageServiceTime = new TimeSpan(0);
					manifestCalculations.AverageTravelTime = new TimeSpan(0);
					manifestCalculations.AverageBreakTime = new TimeSpan(0);
					manifestCalculations.AverageLayoverTime = new TimeSpan(0);
					manifestCalculations.AverageWaitTime = new TimeSpan(0);
					manifestCalculations.AverageDistance = 0;
					manifestCalculations.AverageMissedTimeWindows = 0;
					manifestCalculations.AverageMissedTimeWindowTime = new TimeSpan(0);
					manifestCalculations.AverageCapacitySize1 = 0;
					manifestCalculations.AverageCapacitySize2 = 0;
					manifestCalculations.AverageCapacitySize3 = 0;
				}

				// Computed from the possibly annualized totals. Because the same factor scales
				// cost and stops, the ratio stays about the same; for example, a cost of 900 over
				// 45 stops gives 20.
				if (manifestCalculations.NumStops > 0)
				{
					manifestCalculations.CostPerStop = manifestCalculations.TotalCost / manifestCalculations.NumStops;
				}
				else
				{
					// Avoids dividing by zero when there are no stops.
					manifestCalculations.CostPerStop = 0;
				}
			}
			// Fields of groups that the aggregation type did not select keep whatever values they
			// had when the object was created.
			return manifestCalculations;
		}

		/// <summary>
		/// Returns (value - previousValue) / previousValue; for example, 120 against 100 gives 0.2.
		/// It returns 0 when previousValue is null or zero, or when value is null or is not a
		/// TimeSpan, double or long. Both arguments must box the same type, because unboxing
		/// previousValue as a different type throws InvalidCastException.
		/// </summary>
		public static double CalculateDifferenceRatio(object value, object previousValue)
		{
			if (previousValue == null)
				return 0.0;

			// Durations are compared by ticks; for example, 90 minutes against 60 minutes gives
			// 0.5.
			if (value is TimeSpan)
			{
				var minutes = (TimeSpan)value;
				var prevMinutes = (TimeSpan)previousValue;

				// A zero baseline has no defined ratio, so it reports no change.
				if (prevMinutes.Ticks == 0)
					return 0.0;

				return (minutes.Ticks - prevMinutes.Ticks)/(double) prevMinutes.Ticks;

			}

			if (value is double)
			{
				var unit = (double)value;
				var prevUnit = (double)previousValue;

				// Exact comparison with zero; a very small nonzero baseline still divides and can
				// give a very large ratio.
				if (prevUnit == 0)
					return 0.0;

				return (unit - prevUnit) / prevUnit;
			}

			if (value is long)
			{
				var unit = (long)value;
				var prevUnit = (long)previousValue;

				if (prevUnit == 0)
					return  0.0;

				// The cast to double before dividing prevents integer division; for example, 3
				// against 4 gives -0.25 rather than 0.
				return (unit - prevUnit) / ((double)prevUnit);
			}

			// Any other type, including a null value, is reported as no change.
			return 0.0;
		}
	}
}
