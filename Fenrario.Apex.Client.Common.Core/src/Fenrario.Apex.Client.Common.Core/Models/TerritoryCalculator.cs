/*
 * Computes aggregate statistics for territories, their time units and their routes, and derives
 * sizing targets for creating territories. Calculate(TerritoryTimeUnit) sums route values and
 * costs and finds their averages, minimums and maximums. Calculate(Territory) first runs that for
 * each of its time units, then adds up the unit totals, divides them by the unit count, builds the
 * convex hull and averages the stem and centroid distances. CalculateOverlap and
 * CalculateMaximumValues compare territories with each other, so they read results that Calculate
 * must already have written. The target section counts the territories needed from order demand
 * and equipment capacity, then splits the summed order parameters evenly across that count.
 */
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Measurement;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.TimeZone;
using Fenrario.Base.Spatial;
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Helper for calculating Territory details.
    /// </summary>
    public static class TerritoryCalculator
    {
        /// <summary>
        /// Calculates overlap and assigns overlap value to each territory.
        /// </summary>
        /// <param name="territories">List of territories to calculate.</param>
        public static void CalculateOverlap(List<Territory> territories)
        {
            // Any exception from the hull overlap sums or from the assignment loop is caught here
            // and not rethrown, so the caller gets no signal and the territories keep whatever
            // TotalOverlap they held when the exception occurred.
            try
            {
                // Running sum of overlap area over every unordered pair of territories. Each
                // territory's ConvexHull is built in Calculate(Territory), so that method must run
                // on every territory first.
                double overlap = 0d;
                for (int i = 0; i < territories.Count; i++)
                {
                    // Starting j at i + 1 visits each pair once and skips self-pairs. With three
                    // territories the pairs are (0,1), (0,2) and (1,2), so three overlap areas are
                    // added. With zero or one territory no pair exists and the sum stays 0.
                    for (int j = i + 1; j < territories.Count;j++ )
                    {
                        overlap += ConvexHull.OverlapArea(territories[i].ConvexHull, territories[j].ConvexHull);
                    }
                }

                // Assigns total overlap value for all territories to all resulting territories
                territories.ForEach(t => t.CalculatedTerritoryValues.TotalOverlap = overlap);

            }
            catch (Exception)
            {
                //do nothing
            }

        }

        /// <summary>
        /// Performs all calculations for a Territory.
        /// </summary>
        /// <param name="territory">Territory to calculate.</param>
        public static void Calculate(Territory territory)
        {
            // Perform the following calculations first for all timeUnits
            territory.TimeUnitItems.ForEach(Calculate);

            // Set the following calculations for accumulating all removed territory routes
            // Costs
             territory.TotalCosts = new RouteCosts();

            // Calculated Route Values
            territory.CalculatedRouteValueTotals = new CalculatedRouteValues();

            // Calculated Territory Values
            territory.CalculatedTerritoryValues = new CalculatedTerritoryValues();

            // For each TerritoryTimeUnit, accumulate all the routes
            // The Total costs will accumulate all the route totals and averages
            territory.TimeUnitItems.ForEach(u =>
                {
                    // Each unit's totals were filled by the Calculate(TerritoryTimeUnit) pass at
                    // the top of this method, so that pass must come first. The territory's total
                    // objects were replaced with fresh ones just before this loop, so a repeated
                    // call sums from scratch instead of adding onto an earlier result.
                    AccumulateRouteCosts(territory.TotalCosts, u.TotalCosts);
                    // Route value totals are added field by field, so after the loop each
                    // territory figure (times, distance, fees, missed windows, stop counts) is the
                    // sum over all of its time units.
                    AccumulateCalculatedRouteValues(territory.CalculatedRouteValueTotals, u.CalculatedRouteValueTotals);
                    // Territory metric totals are summed the same way. Because this method
                    // replaces CalculatedTerritoryValues with a new object, CalculateOverlap must
                    // run after it, or the TotalOverlap it writes is discarded.
                    AccumulateCalculatedTerritoryValues(territory.CalculatedTerritoryValues, u.CalculatedTerritoryValues);
                });

            // Calculate territory's total for fields not aggregated at the territory time level
            territory.CalculatedRouteValueTotals.NumberOfOrders = territory.RecurringOrders.Count;

            // The summed order count was just replaced by the number of recurring orders. Unrouted
            // quantities start from an empty Quantities, and each unrouted order's delivery
            // quantities are added with the + operator; with no unrouted orders the fresh value
            // stays.
            territory.UnroutedDeliveryQuantities = new Quantities();
            territory.UnroutedRecurringOrders.ForEach(o => territory.UnroutedDeliveryQuantities += o.DeliveryQuantities);

            // Calculate the weekly averages for the 'Averages' fields like average costs
            CalculateCostAverages(territory.TotalCosts, territory.CalculatedRouteValueTotals);

            // Convex Hull
            territory.ConvexHull = new ConvexHull(territory.RecurringOrders.SelectMany(ro => ro.Coordinates.Select(c => c.ToSpatial())));

            // Estimated Service Time
            territory.CalculatedTerritoryValues.ServiceTimePerWeek = TimeSpan.FromTicks(territory.CalculatedRouteValueTotals.TotalServiceTime.Ticks / territory.TimeUnitItems.Count);

            // Missed Service Time (for time violations it adds up late and early violations)
            territory.CalculatedTerritoryValues.MissedServiceTimeWindowTimePerWeek = TimeSpan.FromTicks(territory.CalculatedRouteValueTotals.MissedTimeWindowDuration.Ticks / territory.TimeUnitItems.Count);

            // Missed Service Time Windows
            territory.CalculatedTerritoryValues.MissedServiceTimeWindowsPerWeek = territory.CalculatedRouteValueTotals.NumberOfMissedTimeWindows / territory.TimeUnitItems.Count;

            // Number of Stops
            territory.CalculatedTerritoryValues.NumberOfStopsPerWeek = territory.CalculatedRouteValueTotals.NumberOfServiceableStops / territory.TimeUnitItems.Count; 

            // Total Time
            territory.CalculatedTerritoryValues.TotalTimePerWeek = TimeSpan.FromTicks(territory.CalculatedRouteValueTotals.TotalTime.Ticks / territory.TimeUnitItems.Count);

            // Travel Time
            territory.CalculatedTerritoryValues.TravelTimePerWeek = TimeSpan.FromTicks(territory.CalculatedRouteValueTotals.TotalTravelTime.Ticks/territory.TimeUnitItems.Count);

            // Total Cost
            territory.CalculatedTerritoryValues.TotalCostPerWeek = territory.TotalCosts.TotalCost / territory.TimeUnitItems.Count;

            // Graph Values
            // Weekly Averages
            territory.CalculatedTerritoryValues.WeeklyAverageSize1 = territory.Routes.Sum(r => r.TotalDeliveryQuantitiesSize1.Size) / territory.TimeUnitItems.Count;
            // Like the per-week figures above, each weekly average divides a sum by the number of
            // time units, so a territory needs at least one time unit here. For example, routes
            // totalling 900 in Size2 across 3 time units give 300. The sums come from the
            // territory's own Routes list.
            territory.CalculatedTerritoryValues.WeeklyAverageSize2 = territory.Routes.Sum(r => r.TotalDeliveryQuantitiesSize2.Size) / territory.TimeUnitItems.Count;
            territory.CalculatedTerritoryValues.WeeklyAverageSize3 = territory.Routes.Sum(r => r.TotalDeliveryQuantitiesSize3.Size) / territory.TimeUnitItems.Count;

            // Coordinates for graph
            var rule = new QuantitiesValidationRule();
            // Each graph pairs the quantities validation rule's expression with a title built from
            // the resource format and the business unit's size alias. The literal "{0} " is passed
            // as the first format argument, so if the format uses {0} the title still contains a
            // {0} placeholder. The current value is the territory's delivered total, and the
            // maximum is the all-territory value the territory already carries.
            territory.CalculatedTerritoryValues.Size1Graph = new RunningCapacityData(rule.Expression, 
                $"{String.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize1Alias)}")
            {
                MaxCapacity = territory.MaxSize1AllTerritories, CurrentCapacity = territory.CalculatedRouteValueTotals.TotalDeliveryQuantities.Size1
            };
            territory.CalculatedTerritoryValues.Size2Graph = new RunningCapacityData(rule.Expression, 
                $"{String.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize2Alias)}")
            {
                MaxCapacity = territory.MaxSize2AllTerritories, CurrentCapacity = territory.CalculatedRouteValueTotals.TotalDeliveryQuantities.Size2
            };
            territory.CalculatedTerritoryValues.Size3Graph = new RunningCapacityData(rule.Expression, 
                $"{String.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize3Alias)}")
            {
                    MaxCapacity = territory.MaxSize3AllTerritories, CurrentCapacity = territory.CalculatedRouteValueTotals.TotalDeliveryQuantities.Size3
            };

            // The region's current measurement options are the default. When the current context
            // has a business unit with its own options, those take precedence. The chosen options
            // decide below whether distances are converted to kilometres.
            MeasurementOptions measurementOptions = SingleRegionContext.CurrentMeasurementOptions;
            if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
            {
                measurementOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
            }

            // Both averages are reset to 0 first, so a territory with no recurring orders reports
            // 0 instead of averages left over from an earlier calculation.
            territory.AvgStemXYDistance = 0d;
            territory.AvgCentroidXYDistance = 0d;
            // The Any check keeps the division by the order count below from running on an empty
            // list.
            if (territory.RecurringOrders.Any())
            {
                // Distances are summed from each order's coordinate to the origin depot (stem) and
                // to the hull centroid. A sum stays 0 when its reference point is null, yet it is
                // still divided by the full order count, giving an average of 0.
                double totalStemDistance = 0d;
                double totalCentroidDistance = 0d;
                territory.RecurringOrders.ForEach(ro =>
                {
                    if (territory.OriginDepot != null)
                    {
                        // DistanceTo receives spatial points built from both coordinates. The
                        // conversion further down treats its result as miles.
                        totalStemDistance +=
                            territory.OriginDepot.Coordinate.ToSpatial().DistanceTo(ro.Coordinate.ToSpatial());
                    }

                    if (territory.ConvextHullCentroid != null)
                    {
                        // The centroid is read from the territory's ConvextHullCentroid property,
                        // not from the ConvexHull object built earlier in this method.
                        totalCentroidDistance +=
                            territory.ConvextHullCentroid.ToSpatial().DistanceTo(ro.Coordinate.ToSpatial());
                    }
                });

                // Example: three orders at 2, 4 and 6 from the depot give a total of 12 and an
                // average of 4.
                double avgStemDist = totalStemDistance/territory.RecurringOrders.Count;
                double avgCentroidDistance = totalCentroidDistance/territory.RecurringOrders.Count;

                // Only the kilometre setting triggers a conversion; otherwise the mile values are
                // stored unrounded. In the kilometre case each value is converted from miles and
                // rounded to two decimals, so an average of 4 miles becomes 6.44.
                if (measurementOptions.DistanceUnit == DistanceUnit.Kilometers)
                {
                    // The average is converted from its own unrounded mile value, not derived from
                    // the rounded total. As a result, the rounded average and the rounded total
                    // divided by the count can differ in the last decimal.
                    avgStemDist = Math.Round(new Fenrario.Base.Measurement.Distance(avgStemDist, Fenrario.Base.Measurement.DistanceUnit.Miles).AsUnit(Fenrario.Base.Measurement.DistanceUnit.Kilometers), 2);
                    totalStemDistance = Math.Round(new Fenrario.Base.Measurement.Distance(totalStemDistance, Fenrario.Base.Measurement.DistanceUnit.Miles).AsUnit(Fenrario.Base.Measurement.DistanceUnit.Kilometers), 2);

                    avgCentroidDistance = Math.Round(new Fenrario.Base.Measurement.Distance(avgCentroidDistance, Fenrario.Base.Measurement.DistanceUnit.Miles).AsUnit(Fenrario.Base.Measurement.DistanceUnit.Kilometers), 2);
                    totalCentroidDistance = Math.Round(new Fenrario.Base.Measurement.Distance(totalCentroidDistance, Fenrario.Base.Measurement.DistanceUnit.Miles).AsUnit(Fenrario.Base.Measurement.DistanceUnit.Kilometers), 2);
                }

                // Stem and centroid results are stored in whichever unit the measurement check
                // above selected, paired as average and total for each reference point.
                territory.AvgStemXYDistance = avgStemDist;
                territory.TotalStemXYDistance = totalStemDistance;

                territory.AvgCentroidXYDistance = avgCentroidDistance;
                territory.TotalCentroidXYDistance = totalCentroidDistance;
            }
        }

        /// <summary>
        /// Performs all calculations for TerritoryTimeUnit.
        /// </summary>
        /// <param name="territoryTimeUnit">TerritoryTimeUnit to calculate.</param>
        public static void Calculate(TerritoryTimeUnit territoryTimeUnit)
        {
            // Accumulated Costs
            territoryTimeUnit.TotalCosts = new RouteCosts();
            // Averages, minimums and maximums also start as fresh objects. Every step that fills
            // them is guarded by Routes.Any(), so a unit without routes keeps them exactly as
            // constructed.
            territoryTimeUnit.AverageCosts = new RouteCosts();
            territoryTimeUnit.MinCosts = new RouteCosts();
            territoryTimeUnit.MaxCosts = new RouteCosts();

            // Accumulated Calculated Route Values
            territoryTimeUnit.TotalWaitTime = new TimeSpan();
            // Wait time and stop count are reset here and summed from the routes only inside the
            // guarded block further down, so a unit with no routes reports zero for both.
            territoryTimeUnit.NumberOfStops = 0;
            // Resetting the totals before the route loop makes the method repeatable: a second
            // call rebuilds the sums instead of adding to the first call's results.
            territoryTimeUnit.CalculatedRouteValueTotals = new CalculatedRouteValues();
            territoryTimeUnit.CalculatedRouteValueAverages = new CalculatedRouteValues();
            territoryTimeUnit.CalculatedRouteMinValues = new CalculatedRouteValues();
            territoryTimeUnit.CalculatedRouteMaxValues = new CalculatedRouteValues();

            // Accumulated Calculated Territory Values
            territoryTimeUnit.CalculatedTerritoryValues = new CalculatedTerritoryValues();

            // Using CalculatedRouteValues (currently stored but not needed) calculations, instead use CalculatedTerritoryValues for aggregation of territories
            territoryTimeUnit.Routes.ForEach(r =>
            {
                // Each route's costs are added into the unit total. Toll costs are combined with
                // nulls treated as zero, as AccumulateRouteCosts shows.
                AccumulateRouteCosts(territoryTimeUnit.TotalCosts, r.Costs);
                // The route is wrapped in a new CalculatedRouteValues and added to the totals
                // field by field. These totals feed the averages below and, through
                // Calculate(Territory), the territory totals.
                AccumulateCalculatedRouteValues(territoryTimeUnit.CalculatedRouteValueTotals, new CalculatedRouteValues(r));
                // Per-route territory metrics are built and summed the same way, giving the unit's
                // totals of the penalty and variance metrics.
                AccumulateCalculatedTerritoryValues(territoryTimeUnit.CalculatedTerritoryValues, new CalculatedTerritoryValues(r));
            });

            // Calculated Route Values are calculated after all routes have been accumulated, during the accumulation step
            // they are addded at a total level

            // Calculated Route Values - Averages
            if (territoryTimeUnit.Routes.Any())
            {
                // Averages divide the totals by the route count, and the Any guard keeps that
                // count above zero. Example: 600 minutes of total travel over 3 routes gives 200
                // minutes per route.
                AverageCalculatedRouteValues(territoryTimeUnit.CalculatedRouteValueAverages, territoryTimeUnit.CalculatedRouteValueTotals, territoryTimeUnit.Routes.Count);
            }

            // Calculated Route Values - Mins at the Route Level
            if (territoryTimeUnit.Routes.Any())
            {
                // Minimums come from the routes themselves rather than from the totals.
                // Enumerable.Min over non-nullable values throws on an empty sequence, which this
                // guard also prevents.
                UpdateCalculatedRouteMinValues(territoryTimeUnit.CalculatedRouteMinValues, territoryTimeUnit.Routes);
            }
            // Calculated Route Values - Maxs at the Route Level
            if (territoryTimeUnit.Routes.Any())
            {
                // Maximums follow the same pattern as the minimums: each field takes the largest
                // value found on any single route.
                UpdateCalculatedRouteMaxValues(territoryTimeUnit.CalculatedRouteMaxValues, territoryTimeUnit.Routes);
            }

            // Costs - Averages
            if (territoryTimeUnit.Routes.Any())
            {
                // Average costs are total costs divided by route count. AverageRouteCosts adds
                // onto its target, so it depends on AverageCosts having been created fresh at the
                // top of this method.
                AverageRouteCosts(territoryTimeUnit.AverageCosts, territoryTimeUnit.TotalCosts, territoryTimeUnit.Routes.Count);
            }

            // Costs - Mins at the Route Level
            if (territoryTimeUnit.Routes.Any())
            {
                // Cost minimums and maximums are read from each route's Costs object,
                // independently of the totals accumulated above.
                UpdateRouteMinCosts(territoryTimeUnit.MinCosts, territoryTimeUnit.Routes);
            }
            // Costs - Maxs at the Route Level
            if (territoryTimeUnit.Routes.Any())
            {
                UpdateRouteMaxCosts(territoryTimeUnit.MaxCosts, territoryTimeUnit.Routes);
            }

            // Calculated Territory Values - SetVariance
            if (territoryTimeUnit.Routes.Any())
            {
                // The largest and smallest per-route delivered quantity for each size set the
                // spread used for the variance and the maximum shown on the graphs. Each lambda
                // builds a new CalculatedRouteValues per route, so every route is wrapped six
                // times here.
                double size1MaxCapacity = territoryTimeUnit.Routes.Max(r => new CalculatedRouteValues(r).TotalDeliveryQuantities.Size1);
                double size2MaxCapacity = territoryTimeUnit.Routes.Max(r => new CalculatedRouteValues(r).TotalDeliveryQuantities.Size2);
                double size3MaxCapacity = territoryTimeUnit.Routes.Max(r => new CalculatedRouteValues(r).TotalDeliveryQuantities.Size3);

                double size1MinQuantities =
                    territoryTimeUnit.Routes.Min(r => new CalculatedRouteValues(r).TotalDeliveryQuantities.Size1);
                double size2MinQuantities =
                    territoryTimeUnit.Routes.Min(r => new CalculatedRouteValues(r).TotalDeliveryQuantities.Size2);
                double size3MinQuantities =
                    territoryTimeUnit.Routes.Min(r => new CalculatedRouteValues(r).TotalDeliveryQuantities.Size3);

                // Variance is the spread relative to the largest route. A maximum of 100 and a
                // minimum of 40 give (100 - 40) / 100 = 0.6, and equal loads give 0. When the
                // largest is 0 the division is skipped, and the variance keeps the value it had
                // before this call.
                if (size1MaxCapacity > 0)
                {
                    territoryTimeUnit.Size1Variance = (size1MaxCapacity - size1MinQuantities) / size1MaxCapacity;
                }

                if (size2MaxCapacity > 0)
                {
                    territoryTimeUnit.Size2Variance = (size2MaxCapacity - size2MinQuantities) / size2MaxCapacity;
                }

                if (size3MaxCapacity > 0)
                {
                    territoryTimeUnit.Size3Variance = (size3MaxCapacity - size3MinQuantities) / size3MaxCapacity;
                }

                // Wait time and stop counts are summed directly from the routes. Enumerable.Sum
                // has no TimeSpan overload, so the TimeSpan sum resolves to a Sum from one of the
                // imported namespaces.
                territoryTimeUnit.TotalWaitTime =
                    territoryTimeUnit.Routes.Sum(r => r.TotalWaitTime);
                territoryTimeUnit.NumberOfStops =
                    territoryTimeUnit.Routes.Sum(r => r.NumberOfStops);

                var rule = new QuantitiesValidationRule();
                // Unlike the territory graphs, the unit graph's maximum is the largest
                // single-route quantity in this unit, and its current value is the unit's total
                // delivered quantity.
                territoryTimeUnit.CalculatedTerritoryValues.Size1Graph = new RunningCapacityData(rule.Expression,
                    $"{String.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize1Alias)}")
                {
                    CurrentCapacity = territoryTimeUnit.CalculatedRouteValueTotals.TotalDeliveryQuantities.Size1, MaxCapacity = size1MaxCapacity
                };
                territoryTimeUnit.CalculatedTerritoryValues.Size2Graph = new RunningCapacityData(rule.Expression,
                    $"{String.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize2Alias)}")
                {
                    CurrentCapacity = territoryTimeUnit.CalculatedRouteValueTotals.TotalDeliveryQuantities.Size2, MaxCapacity = size2MaxCapacity
                };
                territoryTimeUnit.CalculatedTerritoryValues.Size3Graph = new RunningCapacityData(rule.Expression,
                    $"{String.Format(ProjectResources.QuantitiesTitleFormat, "{0} ", BusinessUnitAliasTool.StrategicSize3Alias)}")
                {
                    CurrentCapacity = territoryTimeUnit.CalculatedRouteValueTotals.TotalDeliveryQuantities.Size3, MaxCapacity = size3MaxCapacity
                };
            }

            // Costs calculations with respect to calculated route values
            CalculateCostAverages(territoryTimeUnit.TotalCosts, territoryTimeUnit.CalculatedRouteValueTotals);
        }

        /// <summary>
        /// Calculates territories maximum values and sets it in territory and territory time unit objects respectively using Route object calculations
        /// </summary>
        /// <param name="territories">List of territories to calculate.</param>
        public static void CalculateMaximumValues(List<Territory> territories)
        {
            // An empty list returns early because the Max calls below throw on an empty sequence.
            // The method reads totals and costs written by Calculate, so every territory must be
            // calculated before this runs.
            if (!territories.Any())
            {
                return;
            }

            // route objects are not accessable at the territory level
            // performing calculations for max values for calculated route values
            Route.SetMaximumValues(territories.SelectMany(t=>t.Routes));

            // calculated territory values are not contained in calculated route value object and are accessable at the timeUnit level
            var timeUnitList = territories.SelectMany(t=>t.TimeUnitItems).ToList();

            // Unit-level maxima are taken across the time units of all territories together. The
            // Any check prevents Max on an empty sequence when no territory has time units.
            if (timeUnitList.Any())
            {
                // Passes each unit's route value totals, so the overall time, travel, service and
                // distance maxima are written onto those totals objects.
                SetMaximumValues(timeUnitList.Select(timeUnit => timeUnit.CalculatedRouteValueTotals));
                // Example: units with total costs of 120, 340 and 90 all receive a MaxOverallCost
                // of 340.
                double maxTimeUnitCost = timeUnitList.Max(tui => tui.TotalCosts.TotalCost);

                //costs are not in the calculated values obj
                timeUnitList.ForEach(timeUnit => timeUnit.MaxOverallCost = maxTimeUnitCost);
            }

            // performing calculations for max values for territory
            SetMaximumValues(territories.Select(t => t.CalculatedRouteValueTotals));
            // Territory maxima are computed separately from the unit maxima above, so a
            // territory's MaxOverallCost compares it only with other territories' totals.
            double maxTerritoryCost = territories.Max(t => t.TotalCosts.TotalCost);

            territories.ForEach(t => t.MaxOverallCost = maxTerritoryCost);
        }

        /// <summary>
        /// Set the totals from calculatedrouteValues object
        /// </summary>
        /// <param name="calculatedRouteValueTotals" type="CalculatedRouteValue">
        ///     <para>totals counter</para>
        /// </param>
        /// <param name="calculatedRouteValues" type="CalculatedRouteValue">
        ///     <para>values to be added to totals</para>
        /// </param>
        private static void AccumulateCalculatedRouteValues(CalculatedRouteValues calculatedRouteValueTotals, CalculatedRouteValues calculatedRouteValues)
        {  
            // Every field is added in place on the totals object, so callers pass a freshly
            // created totals object to get a sum for one round of accumulation.
            calculatedRouteValueTotals.TotalFee += calculatedRouteValues.TotalFee;
            // The nullable service times use C# lifted addition: if either side is null, the
            // result is null.
            calculatedRouteValueTotals.TotalFixedServiceTime += calculatedRouteValues.TotalFixedServiceTime;
            calculatedRouteValueTotals.TotalVariableServiceTime += calculatedRouteValues.TotalVariableServiceTime;
            calculatedRouteValueTotals.TotalServiceTime += calculatedRouteValues.TotalServiceTime;

            // Quantities are added with their type's + operator. Delivery and pickup totals later
            // feed the per-size cost averages in CalculateCostAverages.
            calculatedRouteValueTotals.TotalDeliveryQuantities += calculatedRouteValues.TotalDeliveryQuantities;
            calculatedRouteValueTotals.TotalPickupQuantities += calculatedRouteValues.TotalPickupQuantities;
            calculatedRouteValueTotals.NumberOfOrders += calculatedRouteValues.NumberOfOrders;
            calculatedRouteValueTotals.NetRevenue += calculatedRouteValues.NetRevenue;

            calculatedRouteValueTotals.MissedOpenCloseEarlyDuration += calculatedRouteValues.MissedOpenCloseEarlyDuration;
            calculatedRouteValueTotals.MissedOpenCloseLateDuration += calculatedRouteValues.MissedOpenCloseLateDuration;
            calculatedRouteValueTotals.MissedServiceWindowsEarlyDuration += calculatedRouteValues.MissedServiceWindowsEarlyDuration;
            calculatedRouteValueTotals.MissedServiceWindowsLateDuration += calculatedRouteValues.MissedServiceWindowsLateDuration;
            // The combined missed-window duration is summed as its own field beside the early and
            // late parts. Calculate(Territory) divides this field into its per-week missed time.
            calculatedRouteValueTotals.MissedTimeWindowDuration += calculatedRouteValues.MissedTimeWindowDuration;
            calculatedRouteValueTotals.NumberOfMissedOpenCloseEarly += calculatedRouteValues.NumberOfMissedOpenCloseEarly;
            calculatedRouteValueTotals.NumberOfMissedOpenCloseLate += calculatedRouteValues.NumberOfMissedOpenCloseLate;
            calculatedRouteValueTotals.NumberOfMissedTimeWindows += calculatedRouteValues.NumberOfMissedTimeWindows;
            calculatedRouteValueTotals.NumberOfMissedServiceWindowsEarly += calculatedRouteValues.NumberOfMissedServiceWindowsEarly;
            calculatedRouteValueTotals.NumberOfMissedServiceWindowsLate += calculatedRouteValues.NumberOfMissedServiceWindowsLate;

            calculatedRouteValueTotals.Profit += calculatedRouteValues.Profit;

            // Distance is added through the Distance type's + operator. CalculateCostAverages
            // later divides total cost by this sum's Value.
            calculatedRouteValueTotals.TotalDistance += calculatedRouteValues.TotalDistance;

            calculatedRouteValueTotals.TotalTravelTime += calculatedRouteValues.TotalTravelTime;

            calculatedRouteValueTotals.TotalOriginDepotFee += calculatedRouteValues.TotalOriginDepotFee;
            calculatedRouteValueTotals.TotalDestinationDepotFee += calculatedRouteValues.TotalDestinationDepotFee;

            calculatedRouteValueTotals.TotalUnpaidTime += calculatedRouteValues.TotalUnpaidTime;
            calculatedRouteValueTotals.TotalPaidTime += calculatedRouteValues.TotalPaidTime;
            calculatedRouteValueTotals.TotalBreakTime += calculatedRouteValues.TotalBreakTime;
            calculatedRouteValueTotals.TotalUnpaidBreakTime += calculatedRouteValues.TotalUnpaidBreakTime;
            calculatedRouteValueTotals.TotalPaidBreakTime += calculatedRouteValues.TotalPaidBreakTime;
            calculatedRouteValueTotals.TotalLayoverTime += calculatedRouteValues.TotalLayoverTime;
            calculatedRouteValueTotals.TotalUnpaidLayoverTime += calculatedRouteValues.TotalUnpaidLayoverTime;
            calculatedRouteValueTotals.TotalPaidLayoverTime += calculatedRouteValues.TotalPaidLayoverTime;
            calculatedRouteValueTotals.TotalWaitTime += calculatedRouteValues.TotalWaitTime;
            calculatedRouteValueTotals.TotalDepotServiceTime += calculatedRouteValues.TotalDepotServiceTime;
            // The TotalTime, TotalServiceTime and TotalTravelTime sums are the values
            // SetMaximumValues compares and that the territory divides into per-week figures.
            calculatedRouteValueTotals.TotalTime += calculatedRouteValues.TotalTime;
            calculatedRouteValueTotals.NumberOfLockedStops += calculatedRouteValues.NumberOfLockedStops;
            calculatedRouteValueTotals.NumberOfServiceableStops += calculatedRouteValues.NumberOfServiceableStops;
            calculatedRouteValueTotals.NumberOfNonServiceableStops += calculatedRouteValues.NumberOfNonServiceableStops;
            calculatedRouteValueTotals.NumberOfMidRouteDepotStops += calculatedRouteValues.NumberOfMidRouteDepotStops;
            calculatedRouteValueTotals.NumberOfLayoverStops += calculatedRouteValues.NumberOfLayoverStops;
        }

        /// <summary>
        /// Set the avg from calculatedrouteValues object
        /// </summary>
        /// <param name="calculatedRouteValueAverages" type="CalculatedRouteValue">
        ///     <para>averages are being calculated</para>
        /// </param>
        /// <param name="calculatedRouteValueTotals" type="CalculatedRouteValue">
        ///     <para>totals object to be used for calculations</para>
        /// </param>
         /// <param name="nbrRoutes" type="int">
        ///     <para>number of routes that the values should be traced back to for averaging computation</para>
        /// </param>
        private static void AverageCalculatedRouteValues(CalculatedRouteValues calculatedRouteValueAverages, CalculatedRouteValues calculatedRouteValueTotals, int nbrRoutes)
        {
            // Each average is the total divided by nbrRoutes, which the caller keeps above zero.
            // Time spans divide their ticks as long integers, dropping the remainder: 10 ticks
            // over 3 routes gives 3.
            calculatedRouteValueAverages.TotalFee = calculatedRouteValueTotals.TotalFee / nbrRoutes;
            
            // many checks for nulls are done in here, leaving those null, but changing others from null to 00:00:00
            if (calculatedRouteValueTotals.TotalFixedServiceTime != null)
            {
                // Nullable service times are averaged only when the total has a value. Otherwise
                // the averages object keeps the value it was constructed with.
                calculatedRouteValueAverages.TotalFixedServiceTime = new TimeSpan(calculatedRouteValueTotals.TotalFixedServiceTime.Value.Ticks / nbrRoutes);
            }
            if (calculatedRouteValueTotals.TotalVariableServiceTime != null)
            {
                calculatedRouteValueAverages.TotalVariableServiceTime = new TimeSpan(calculatedRouteValueTotals.TotalVariableServiceTime.Value.Ticks / nbrRoutes);
            }
            calculatedRouteValueAverages.TotalServiceTime = new TimeSpan(calculatedRouteValueTotals.TotalServiceTime.Ticks / nbrRoutes);

            // Quantities are averaged size by size on the averages object's existing Quantities
            // instance, so that object must already hold one.
            calculatedRouteValueAverages.TotalDeliveryQuantities.Size1 = calculatedRouteValueTotals.TotalDeliveryQuantities.Size1 / nbrRoutes;
            calculatedRouteValueAverages.TotalDeliveryQuantities.Size2 = calculatedRouteValueTotals.TotalDeliveryQuantities.Size2 / nbrRoutes;
            calculatedRouteValueAverages.TotalDeliveryQuantities.Size3 = calculatedRouteValueTotals.TotalDeliveryQuantities.Size3 / nbrRoutes;
            calculatedRouteValueAverages.TotalPickupQuantities.Size1 = calculatedRouteValueTotals.TotalPickupQuantities.Size1 / nbrRoutes;
            calculatedRouteValueAverages.TotalPickupQuantities.Size2 = calculatedRouteValueTotals.TotalPickupQuantities.Size2 / nbrRoutes;
            calculatedRouteValueAverages.TotalPickupQuantities.Size3 = calculatedRouteValueTotals.TotalPickupQuantities.Size3 / nbrRoutes;
            calculatedRouteValueAverages.NumberOfOrders = calculatedRouteValueTotals.NumberOfOrders / nbrRoutes;
            calculatedRouteValueAverages.NetRevenue = calculatedRouteValueTotals.NetRevenue / nbrRoutes;

            calculatedRouteValueAverages.MissedOpenCloseEarlyDuration = new TimeSpan(calculatedRouteValueTotals.MissedOpenCloseEarlyDuration.Ticks / nbrRoutes);
            calculatedRouteValueAverages.MissedOpenCloseLateDuration = new TimeSpan(calculatedRouteValueTotals.MissedOpenCloseLateDuration.Ticks / nbrRoutes);
            calculatedRouteValueAverages.MissedServiceWindowsEarlyDuration = new TimeSpan(calculatedRouteValueTotals.MissedServiceWindowsEarlyDuration.Ticks / nbrRoutes);
            calculatedRouteValueAverages.MissedServiceWindowsLateDuration = new TimeSpan(calculatedRouteValueTotals.MissedServiceWindowsLateDuration.Ticks / nbrRoutes);
            calculatedRouteValueAverages.MissedTimeWindowDuration = new TimeSpan(calculatedRouteValueTotals.MissedTimeWindowDuration.Ticks / nbrRoutes);

            calculatedRouteValueAverages.NumberOfMissedOpenCloseEarly = calculatedRouteValueTotals.NumberOfMissedOpenCloseEarly / nbrRoutes;
            calculatedRouteValueAverages.NumberOfMissedOpenCloseLate = calculatedRouteValueTotals.NumberOfMissedOpenCloseLate / nbrRoutes;
            calculatedRouteValueAverages.NumberOfMissedServiceWindowsEarly = calculatedRouteValueTotals.NumberOfMissedServiceWindowsEarly / nbrRoutes;
            calculatedRouteValueAverages.NumberOfMissedServiceWindowsLate = calculatedRouteValueTotals.NumberOfMissedServiceWindowsLate / nbrRoutes;

            calculatedRouteValueAverages.Profit = calculatedRouteValueTotals.Profit / nbrRoutes;

            // Only Value is assigned here, so the averages object's Distance keeps its own Unit.
            calculatedRouteValueAverages.TotalDistance.Value = calculatedRouteValueTotals.TotalDistance.Value / nbrRoutes;

            calculatedRouteValueAverages.TotalOriginDepotFee = calculatedRouteValueTotals.TotalOriginDepotFee / nbrRoutes;
            calculatedRouteValueAverages.TotalDestinationDepotFee = calculatedRouteValueTotals.TotalDestinationDepotFee / nbrRoutes;

            calculatedRouteValueAverages.TotalTravelTime = new TimeSpan(calculatedRouteValueTotals.TotalTravelTime.Ticks / nbrRoutes);

            calculatedRouteValueAverages.TotalUnpaidTime = new TimeSpan(calculatedRouteValueTotals.TotalUnpaidTime.Ticks / nbrRoutes);
            calculatedRouteValueAverages.TotalPaidTime = new TimeSpan(calculatedRouteValueTotals.TotalPaidTime.Ticks / nbrRoutes);
            calculatedRouteValueAverages.TotalBreakTime = new TimeSpan(calculatedRouteValueTotals.TotalBreakTime.Ticks / nbrRoutes);
            calculatedRouteValueAverages.TotalUnpaidBreakTime = new TimeSpan(calculatedRouteValueTotals.TotalUnpaidBreakTime.Ticks / nbrRoutes);
            calculatedRouteValueAverages.TotalPaidBreakTime = new TimeSpan(calculatedRouteValueTotals.TotalPaidBreakTime.Ticks / nbrRoutes);
            calculatedRouteValueAverages.TotalWaitTime = new TimeSpan(calculatedRouteValueTotals.TotalWaitTime.Ticks / nbrRoutes);
            calculatedRouteValueAverages.TotalDepotServiceTime = new TimeSpan(calculatedRouteValueTotals.TotalDepotServiceTime.Ticks / nbrRoutes);
            calculatedRouteValueAverages.TotalTime = new TimeSpan(calculatedRouteValueTotals.TotalTime.Ticks / nbrRoutes);
            calculatedRouteValueAverages.NumberOfLockedStops = calculatedRouteValueTotals.NumberOfLockedStops / nbrRoutes;
            calculatedRouteValueAverages.NumberOfServiceableStops = calculatedRouteValueTotals.NumberOfServiceableStops / nbrRoutes;
            calculatedRouteValueAverages.NumberOfNonServiceableStops = calculatedRouteValueTotals.NumberOfNonServiceableStops / nbrRoutes;
            calculatedRouteValueAverages.NumberOfMidRouteDepotStops = calculatedRouteValueTotals.NumberOfMidRouteDepotStops / nbrRoutes;
        }

        /// <summary>
        /// Set the minimum from calculatedrouteValues object
        /// </summary>
        /// <param name="calculatedRouteMinValues" type="CalculatedRouteValue">
        ///     <para>min values being calculated</para>
        /// </param>
        /// <param name="routes" type="List<Route>">
        ///     <para>list of routes for the distribution set being used for calclation</para>
        /// </param>
        private static void UpdateCalculatedRouteMinValues(CalculatedRouteValues calculatedRouteMinValues, List<Route> routes)
        {
            // Returns early on an empty list because Enumerable.Min over non-nullable values
            // throws on an empty sequence.
            if (!routes.Any())
            {
                return;
            }

            // Each field takes its own minimum independently, so the result can mix routes. For
            // example, the lowest fee may come from one route and the shortest total time from
            // another.
            calculatedRouteMinValues.TotalFee = routes.Min(r => r.TotalFee);
            calculatedRouteMinValues.TotalFixedServiceTime = routes.Min(r => r.TotalFixedServiceTime);
            calculatedRouteMinValues.TotalVariableServiceTime = routes.Min(r => r.TotalVariableServiceTime);
            calculatedRouteMinValues.TotalServiceTime = routes.Min(r => r.TotalServiceTime);

            // Min over quantity and distance objects compares whole objects with the default
            // comparer for their types, and the chosen object becomes the minimum.
            calculatedRouteMinValues.TotalDeliveryQuantities = routes.Min(r => r.TotalDeliveryQuantities);
            calculatedRouteMinValues.TotalPickupQuantities = routes.Min(r => r.TotalPickupQuantities);
            calculatedRouteMinValues.NumberOfOrders = routes.Min(r => r.NumberOfOrders);
            calculatedRouteMinValues.NetRevenue = routes.Min(r => r.NetRevenue);

            calculatedRouteMinValues.MissedOpenCloseEarlyDuration = routes.Min(r => r.MissedOpenCloseEarlyDuration);
            calculatedRouteMinValues.MissedOpenCloseLateDuration = routes.Min(r => r.MissedOpenCloseLateDuration);
            calculatedRouteMinValues.MissedServiceWindowsEarlyDuration = routes.Min(r => r.MissedServiceWindowsEarlyDuration);
            calculatedRouteMinValues.MissedServiceWindowsLateDuration = routes.Min(r => r.MissedServiceWindowsLateDuration);
            calculatedRouteMinValues.MissedTimeWindowDuration = routes.Min(r => r.MissedTimeWindowDuration);
            calculatedRouteMinValues.NumberOfMissedOpenCloseEarly = routes.Min(r => r.NumberOfMissedOpenCloseEarly);
            calculatedRouteMinValues.NumberOfMissedOpenCloseLate = routes.Min(r => r.NumberOfMissedOpenCloseLate);
            calculatedRouteMinValues.NumberOfMissedServiceWindowsEarly = routes.Min(r => r.NumberOfMissedServiceWindowsEarly);
            calculatedRouteMinValues.NumberOfMissedServiceWindowsLate = routes.Min(r => r.NumberOfMissedServiceWindowsLate);

            calculatedRouteMinValues.Profit = routes.Min(r => r.Profit);

            calculatedRouteMinValues.TotalDistance = routes.Min(r => r.TotalDistance);

            calculatedRouteMinValues.TotalTravelTime = routes.Min(r => r.TotalTravelTime);

            calculatedRouteMinValues.TotalOriginDepotFee = routes.Min(r => r.TotalOriginDepotFee);
            calculatedRouteMinValues.TotalDestinationDepotFee = routes.Min(r => r.TotalDestinationDepotFee);

            calculatedRouteMinValues.TotalUnpaidTime = routes.Min(r => r.TotalUnpaidTime);
            calculatedRouteMinValues.TotalPaidTime = routes.Min(r => r.TotalPaidTime);
            calculatedRouteMinValues.TotalBreakTime = routes.Min(r => r.TotalBreakTime);
            calculatedRouteMinValues.TotalUnpaidBreakTime = routes.Min(r => r.TotalUnpaidBreakTime);
            calculatedRouteMinValues.TotalPaidBreakTime = routes.Min(r => r.TotalPaidBreakTime);
            calculatedRouteMinValues.TotalWaitTime = routes.Min(r => r.TotalWaitTime);
            calculatedRouteMinValues.TotalDepotServiceTime = routes.Min(r => r.TotalDepotServiceTime);
            calculatedRouteMinValues.TotalTime = routes.Min(r => r.TotalTime);
            calculatedRouteMinValues.NumberOfLockedStops = routes.Min(r => r.NumberOfLockedStops);
            calculatedRouteMinValues.NumberOfServiceableStops = routes.Min(r => r.NumberOfServiceableStops);
            calculatedRouteMinValues.NumberOfNonServiceableStops = routes.Min(r => r.NumberOfNonServiceableStops);
            calculatedRouteMinValues.NumberOfMidRouteDepotStops = routes.Min(r => r.NumberOfMidRouteDepotStops);
        }

        /// <summary>
        /// Set the maximum from calculatedrouteValues object
        /// </summary>
        /// <param name="calculatedRouteMaxValues" type="CalculatedRouteValue">
        ///     <para>max values being calculated</para>
        /// </param>
        /// <param name="routes" type="List<Route>">
        ///     <para>list of routes for the distribution set being used for calclation</para>
        /// </param>
        private static void UpdateCalculatedRouteMaxValues(CalculatedRouteValues calculatedRouteMaxValues, List<Route> routes)
        {
            // Same early return as the minimum version, for the same reason: Enumerable.Max throws
            // on an empty sequence of non-nullable values.
            if (!routes.Any())
            {
                return;
            }

            // Each field takes the largest value over the routes, independently of the other
            // fields.
            calculatedRouteMaxValues.TotalFee = routes.Max(r => r.TotalFee);
            calculatedRouteMaxValues.TotalFixedServiceTime = routes.Max(r => r.TotalFixedServiceTime);
            calculatedRouteMaxValues.TotalVariableServiceTime = routes.Max(r => r.TotalVariableServiceTime);
            calculatedRouteMaxValues.TotalServiceTime = routes.Max(r => r.TotalServiceTime);

            calculatedRouteMaxValues.TotalDeliveryQuantities = routes.Max(r => r.TotalDeliveryQuantities);
            calculatedRouteMaxValues.TotalPickupQuantities = routes.Max(r => r.TotalPickupQuantities);
            calculatedRouteMaxValues.NumberOfOrders = routes.Max(r => r.NumberOfOrders);
            calculatedRouteMaxValues.NetRevenue = routes.Max(r => r.NetRevenue);

            calculatedRouteMaxValues.MissedOpenCloseEarlyDuration = routes.Max(r => r.MissedOpenCloseEarlyDuration);
            calculatedRouteMaxValues.MissedOpenCloseLateDuration = routes.Max(r => r.MissedOpenCloseLateDuration);
            calculatedRouteMaxValues.MissedServiceWindowsEarlyDuration = routes.Max(r => r.MissedServiceWindowsEarlyDuration);
            calculatedRouteMaxValues.MissedServiceWindowsLateDuration = routes.Max(r => r.MissedServiceWindowsLateDuration);
            calculatedRouteMaxValues.MissedTimeWindowDuration = routes.Max(r => r.MissedTimeWindowDuration);
            calculatedRouteMaxValues.NumberOfMissedOpenCloseEarly = routes.Max(r => r.NumberOfMissedOpenCloseEarly);
            calculatedRouteMaxValues.NumberOfMissedOpenCloseLate = routes.Max(r => r.NumberOfMissedOpenCloseLate);
            calculatedRouteMaxValues.NumberOfMissedServiceWindowsEarly = routes.Max(r => r.NumberOfMissedServiceWindowsEarly);
            calculatedRouteMaxValues.NumberOfMissedServiceWindowsLate = routes.Max(r => r.NumberOfMissedServiceWindowsLate);

            calculatedRouteMaxValues.Profit = routes.Max(r => r.Profit);

            calculatedRouteMaxValues.TotalDistance = routes.Max(r => r.TotalDistance);

            calculatedRouteMaxValues.TotalTravelTime = routes.Max(r => r.TotalTravelTime);

            calculatedRouteMaxValues.TotalOriginDepotFee = routes.Max(r => r.TotalOriginDepotFee);
            calculatedRouteMaxValues.TotalDestinationDepotFee = routes.Max(r => r.TotalDestinationDepotFee);

            calculatedRouteMaxValues.TotalUnpaidTime = routes.Max(r => r.TotalUnpaidTime);
            calculatedRouteMaxValues.TotalPaidTime = routes.Max(r => r.TotalPaidTime);
            calculatedRouteMaxValues.TotalBreakTime = routes.Max(r => r.TotalBreakTime);
            calculatedRouteMaxValues.TotalUnpaidBreakTime = routes.Max(r => r.TotalUnpaidBreakTime);
            calculatedRouteMaxValues.TotalPaidBreakTime = routes.Max(r => r.TotalPaidBreakTime);
            calculatedRouteMaxValues.TotalWaitTime = routes.Max(r => r.TotalWaitTime);
            calculatedRouteMaxValues.TotalDepotServiceTime = routes.Max(r => r.TotalDepotServiceTime);
            calculatedRouteMaxValues.TotalTime = routes.Max(r => r.TotalTime);
            calculatedRouteMaxValues.NumberOfLockedStops = routes.Max(r => r.NumberOfLockedStops);
            calculatedRouteMaxValues.NumberOfServiceableStops = routes.Max(r => r.NumberOfServiceableStops);
            calculatedRouteMaxValues.NumberOfNonServiceableStops = routes.Max(r => r.NumberOfNonServiceableStops);
            calculatedRouteMaxValues.NumberOfMidRouteDepotStops = routes.Max(r => r.NumberOfMidRouteDepotStops);
        }

        /// <summary>
        /// Sums route costs, number is being referred as to it should be added to object counter
        /// </summary>
        /// <param name="totalCosts" type="routeCost">
        ///     <para>cost counter</para>
        /// </param>
        /// <param name="costs" type="routeCost">
        ///     <para>costs that are to add to totals</para>
        /// </param>
        private static void AccumulateRouteCosts(RouteCosts totalCosts, RouteCosts costs)
        {
            // Cost fields are added in place, so the total object collects the costs of every
            // call. Callers create it fresh before each round of accumulation.
            totalCosts.TotalCost += costs.TotalCost;

            totalCosts.TotalEquipmentCost += costs.TotalEquipmentCost;
            totalCosts.TotalEquipmentDistanceCost += costs.TotalEquipmentDistanceCost;
            totalCosts.TotalEquipmentFixedCost += costs.TotalEquipmentFixedCost;
            totalCosts.TotalEquipmentTimeCost += costs.TotalEquipmentTimeCost;

            totalCosts.TotalWorkerCost += costs.TotalWorkerCost;
            totalCosts.TotalWorkerDistanceCost += costs.TotalWorkerDistanceCost;
            totalCosts.TotalWorkerFixedCost += costs.TotalWorkerFixedCost;
            totalCosts.TotalWorkerHourlyCost += costs.TotalWorkerHourlyCost;
            totalCosts.TotalWorkerOvertimeCost += costs.TotalWorkerOvertimeCost;
            totalCosts.TotalWorkerPerQuantityCost += costs.TotalWorkerPerQuantityCost;
            totalCosts.TotalWorkerStopCost += costs.TotalWorkerStopCost;

            // Toll costs treat null as 0 on both sides and store null again when the sum is not
            // positive. Null plus 3.5 gives 3.5, and null plus null gives null rather than 0.
            double tollCost = (totalCosts.TollCost ?? 0) + (costs.TollCost ?? 0);
            totalCosts.TollCost = tollCost > 0 ? tollCost : (double?)null;

            // TotalTollCost follows the same rule, so a combined total of exactly 0 is stored as
            // null.
            double totalTollCost = (totalCosts.TotalTollCost ?? 0) + (costs.TotalTollCost ?? 0);
            totalCosts.TotalTollCost = totalTollCost > 0 ? totalTollCost : (double?)null;
        }

        /// <summary>
        /// Sets route costs, detail's avg
        /// </summary>
        /// <param name="averageCosts" type="routeCost">
        ///     <para>object that will recieve avg costs calculations</para>
        /// </param>
        /// <param name="totalCosts" type="routeCost">
        ///     <para>the costs the averages need to be traced back to</para>
        /// </param>
         /// <param name="nbrRoutes" type="int">
        ///     <para>number of routes the costs should be traced back to for averaging computation</para>
        /// </param>
        private static void AverageRouteCosts(RouteCosts averageCosts, RouteCosts totalCosts, int nbrRoutes)
        {
            // Adds total / nbrRoutes onto the target instead of assigning it, so the result is the
            // plain average only when the target is fresh, as Calculate(TerritoryTimeUnit)
            // provides. Example: a total cost of 900 over 3 routes adds 300.
            averageCosts.TotalCost += totalCosts.TotalCost / nbrRoutes;

            averageCosts.TotalEquipmentCost += totalCosts.TotalEquipmentCost / nbrRoutes;
            averageCosts.TotalEquipmentDistanceCost += totalCosts.TotalEquipmentDistanceCost / nbrRoutes;
            averageCosts.TotalEquipmentFixedCost += totalCosts.TotalEquipmentFixedCost / nbrRoutes;
            averageCosts.TotalEquipmentTimeCost += totalCosts.TotalEquipmentTimeCost / nbrRoutes;

            averageCosts.TotalWorkerCost += totalCosts.TotalWorkerCost / nbrRoutes;
            averageCosts.TotalWorkerDistanceCost += totalCosts.TotalWorkerDistanceCost / nbrRoutes;
            averageCosts.TotalWorkerFixedCost += totalCosts.TotalWorkerFixedCost / nbrRoutes;
            averageCosts.TotalWorkerHourlyCost += totalCosts.TotalWorkerHourlyCost / nbrRoutes;
            averageCosts.TotalWorkerOvertimeCost += totalCosts.TotalWorkerOvertimeCost / nbrRoutes;
            averageCosts.TotalWorkerPerQuantityCost += totalCosts.TotalWorkerPerQuantityCost / nbrRoutes;
            averageCosts.TotalWorkerStopCost += totalCosts.TotalWorkerStopCost / nbrRoutes;
        }

        /// <summary>
        /// Sets route costs, detail's min
        /// </summary>
        /// <param name="minCosts" type="routeCost">
        ///     <para>object that will recieve min costs calculations</para>
        /// </param>
        /// <param name="routes" type="List<Route>">
        ///     <para>the routes the min costs will be derived from</para>
        /// </param>
        private static void UpdateRouteMinCosts(RouteCosts minCosts, List<Route> routes)
        {
            // Empty lists return early because Min over the cost values would otherwise throw.
            if (!routes.Any())
            {
                return;
            }

            // Each cost field is the smallest value among the routes' Costs, chosen field by
            // field. The minimum total cost and the minimum worker cost can therefore come from
            // different routes.
            minCosts.TotalCost = routes.Min(r => r.Costs.TotalCost);

            minCosts.TotalEquipmentCost = routes.Min(r => r.Costs.TotalEquipmentCost);
            minCosts.TotalEquipmentDistanceCost = routes.Min(r => r.Costs.TotalEquipmentDistanceCost);
            minCosts.TotalEquipmentFixedCost = routes.Min(r => r.Costs.TotalEquipmentFixedCost);
            minCosts.TotalEquipmentTimeCost = routes.Min(r => r.Costs.TotalEquipmentTimeCost);

            minCosts.TotalWorkerCost = routes.Min(r => r.Costs.TotalWorkerCost);
            minCosts.TotalWorkerDistanceCost = routes.Min(r => r.Costs.TotalWorkerDistanceCost);
            minCosts.TotalWorkerFixedCost = routes.Min(r => r.Costs.TotalWorkerFixedCost);
            minCosts.TotalWorkerHourlyCost = routes.Min(r => r.Costs.TotalWorkerHourlyCost);
            minCosts.TotalWorkerOvertimeCost = routes.Min(r => r.Costs.TotalWorkerOvertimeCost);
            minCosts.TotalWorkerPerQuantityCost = routes.Min(r => r.Costs.TotalWorkerPerQuantityCost);
            minCosts.TotalWorkerStopCost = routes.Min(r => r.Costs.TotalWorkerStopCost);
        }

        /// <summary>
        /// Sets route costs, detail's max
        /// </summary>
        /// <param name="maxCosts" type="routeCost">
        ///     <para>object that will recieve max costs calculations</para>
        /// </param>
        /// <param name="routes" type="List<Route>">
        ///     <para>the routes the max costs will be derived from</para>
        /// </param>
        private static void UpdateRouteMaxCosts(RouteCosts maxCosts, List<Route> routes)
        {
            if (!routes.Any())
            {
                return;
            }

            // Largest per-route values, chosen field by field as with the minimums.
            maxCosts.TotalCost = routes.Max(r => r.Costs.TotalCost);

            maxCosts.TotalEquipmentCost = routes.Max(r => r.Costs.TotalEquipmentCost);
            maxCosts.TotalEquipmentDistanceCost = routes.Max(r => r.Costs.TotalEquipmentDistanceCost);
            maxCosts.TotalEquipmentFixedCost = routes.Max(r => r.Costs.TotalEquipmentFixedCost);
            maxCosts.TotalEquipmentTimeCost = routes.Max(r => r.Costs.TotalEquipmentTimeCost);

            maxCosts.TotalWorkerCost = routes.Max(r => r.Costs.TotalWorkerCost);
            maxCosts.TotalWorkerDistanceCost = routes.Max(r => r.Costs.TotalWorkerDistanceCost);
            maxCosts.TotalWorkerFixedCost = routes.Max(r => r.Costs.TotalWorkerFixedCost);
            maxCosts.TotalWorkerHourlyCost = routes.Max(r => r.Costs.TotalWorkerHourlyCost);
            maxCosts.TotalWorkerOvertimeCost = routes.Max(r => r.Costs.TotalWorkerOvertimeCost);
            maxCosts.TotalWorkerPerQuantityCost = routes.Max(r => r.Costs.TotalWorkerPerQuantityCost);
            maxCosts.TotalWorkerStopCost = routes.Max(r => r.Costs.TotalWorkerStopCost);
        }

        /// <summary>
        /// Set the totals from calculatedTerritoryValues object
        /// </summary>
        /// <param name="calculatedTerritoryValuesTotals" type="calculatedTerritoryValue">
        ///     <para>totals counter</para>
        /// </param>
        /// <param name="calculatedTerritoryValues" type="calculatedTerritoryValue">
        ///     <para>values to be added to totals</para>
        /// </param>
        private static void AccumulateCalculatedTerritoryValues(CalculatedTerritoryValues calculatedTerritoryValuesTotals, CalculatedTerritoryValues calculatedTerritoryValues)
        {
            // Only the per-route metrics are summed here. Graphs, per-week figures and
            // TotalOverlap are set later by Calculate(Territory) and CalculateOverlap.
            calculatedTerritoryValuesTotals.TotalPreRouteTime += calculatedTerritoryValues.TotalPreRouteTime;
            calculatedTerritoryValuesTotals.TotalPostRouteTime += calculatedTerritoryValues.TotalPostRouteTime;
            calculatedTerritoryValuesTotals.BuildingDeliverySequenceViolationsMetric += calculatedTerritoryValues.BuildingDeliverySequenceViolationsMetric;
            calculatedTerritoryValuesTotals.DistanceMetric += calculatedTerritoryValues.DistanceMetric;
            calculatedTerritoryValuesTotals.DistanceOutsideOfCellMetric += calculatedTerritoryValues.DistanceOutsideOfCellMetric;
            calculatedTerritoryValuesTotals.NonTemplateStopsInIllegalPositionMetric += calculatedTerritoryValues.NonTemplateStopsInIllegalPositionMetric;
            calculatedTerritoryValuesTotals.QuantitiesNormalizedVarianceMetric += calculatedTerritoryValues.QuantitiesNormalizedVarianceMetric;
            calculatedTerritoryValuesTotals.RouteLastTotalPenalty += calculatedTerritoryValues.RouteLastTotalPenalty;
            calculatedTerritoryValuesTotals.RunTimeVarianceMetric += calculatedTerritoryValues.RunTimeVarianceMetric;
            calculatedTerritoryValuesTotals.StopDistanceFromCentroidMetric += calculatedTerritoryValues.StopDistanceFromCentroidMetric;
            calculatedTerritoryValuesTotals.TemplateStopsMissingMetric += calculatedTerritoryValues.TemplateStopsMissingMetric;
            calculatedTerritoryValuesTotals.TemplateStopsOutOfSequenceMetric += calculatedTerritoryValues.TemplateStopsOutOfSequenceMetric;
            calculatedTerritoryValuesTotals.TimeOverPreferredTimeMetric += calculatedTerritoryValues.TimeOverPreferredTimeMetric;
            calculatedTerritoryValuesTotals.WeightedMissedTimeWindowMetric += calculatedTerritoryValues.WeightedMissedTimeWindowMetric;
        }

        /// <summary>
        /// Calculates costs averages
        /// </summary>
        /// <param name="routeCosts" type="RouteCosts">
        ///     <para>route cost to be updated</para>
        /// </param>
        /// <param name="calculatedRouteValues" type="CalculatedRouteValues">
        ///     <para>values used to calculated the costs averages</para>
        /// </param>
        private static void CalculateCostAverages(RouteCosts routeCosts, CalculatedRouteValues calculatedRouteValues)
        {
            // Cost per distance guards its division. A total cost of 500 over a distance of 250
            // gives 2 per unit of the distance's own unit. A zero distance yields 0 with the same
            // unit. Both branches read TotalDistance.Unit, so TotalDistance must not be null.
            if (calculatedRouteValues.TotalDistance.Value > 0)
            {
                routeCosts.AverageCostPerDistance = new DistanceCost()
                {
                    Unit = calculatedRouteValues.TotalDistance.Unit,
                    Value = routeCosts.TotalCost / calculatedRouteValues.TotalDistance.Value,
                };
            }
            else
            {
                routeCosts.AverageCostPerDistance = new DistanceCost()
                {
                    Unit = calculatedRouteValues.TotalDistance.Unit,
                    Value = 0,
                };
            }

            // Cost per stop divides by serviceable stops only: 500 over 20 stops gives 25, and no
            // serviceable stops gives 0.
            if (calculatedRouteValues.NumberOfServiceableStops > 0)
            {
                routeCosts.AverageCostPerStop = routeCosts.TotalCost / calculatedRouteValues.NumberOfServiceableStops;
            }
            else
            {
                routeCosts.AverageCostPerStop = 0;
            }

            // Each size's cost per quantity divides the whole total cost by that size's delivery
            // plus pickup quantity. Each size therefore spreads the full cost rather than a share
            // of it.
            routeCosts.AverageCostPerQuantitySize1 = ComputeAverageCostPerQuantity(routeCosts.TotalCost, calculatedRouteValues.TotalDeliveryQuantities[Quantities.Field.Size1], calculatedRouteValues.TotalPickupQuantities[Quantities.Field.Size1]);
            routeCosts.AverageCostPerQuantitySize2 = ComputeAverageCostPerQuantity(routeCosts.TotalCost, calculatedRouteValues.TotalDeliveryQuantities[Quantities.Field.Size2], calculatedRouteValues.TotalPickupQuantities[Quantities.Field.Size2]);
            routeCosts.AverageCostPerQuantitySize3 = ComputeAverageCostPerQuantity(routeCosts.TotalCost, calculatedRouteValues.TotalDeliveryQuantities[Quantities.Field.Size3], calculatedRouteValues.TotalPickupQuantities[Quantities.Field.Size3]);
        }

        /// <summary>
        /// Computes average cost per quantity for a given cost and quanity.
        /// </summary>
        /// <param name="totalCost" type="totalCost">
        ///     <para>The total cost.</para>
        /// </param>
        /// <param name="deliveryQuantity" type="deliveryQuantity">
        ///     <para>The delivery quantitiy.</para>
        /// </param>
        /// <param name="pickupQuantity" type="pickupQuantity">
        ///    <para>The pick-up quantity.</para>
        /// </param>
        /// <returns type="double">
        ///    <para> The average cost per quantity. Returns 0 if there is no quantity.</para>
        /// </returns>
        private static double ComputeAverageCostPerQuantity(double totalCost, double deliveryQuantity, double pickupQuantity)
        {
            double averageCostPerQuantity = 0;

            // Delivery and pickup are added before dividing. A cost of 500 with 30 delivered and
            // 20 picked up gives 500 / 50 = 10, and a combined quantity of 0 or less returns 0.
            var validQty = deliveryQuantity + pickupQuantity;
            if (validQty > 0)
            {
                averageCostPerQuantity = totalCost / validQty;
            }

            return averageCostPerQuantity;
        }

        /// <summary>
        /// Sets the max values for a set of routeValues objects
        /// </summary>
        /// <param name="routeValuesList" type="List<CalculatedRouteValues>">
        ///     <para>the IEnumerable list of routeValues objects that will recieve the max calculations</para>
        /// </param>
        private static void SetMaximumValues(IEnumerable<CalculatedRouteValues> routeValuesList)
        {

            // The maxima start from zero-length TimeSpans and a default Distance, and are replaced
            // only by strictly greater values. With all-zero inputs the starting values are what
            // gets written.
            var maxTotalTime = new TimeSpan();
            var maxTotalServiceTime = new TimeSpan();
            var maxTotalTravelTime = new TimeSpan();
            var maxTotalDistance = new Distance();
            // The first pass finds the largest total time, service time, travel time and distance.
            // The second pass writes those four maxima onto every item, so the sequence is
            // enumerated twice and must yield the same objects both times for the writes to reach
            // the objects callers keep.
            foreach (var calculatedRouteValue in routeValuesList)
            {
                if(calculatedRouteValue.TotalTime.Ticks > maxTotalTime.Ticks)
                {
                    maxTotalTime = calculatedRouteValue.TotalTime;
                }
                if (calculatedRouteValue.TotalServiceTime.Ticks > maxTotalServiceTime.Ticks)
                {
                    maxTotalServiceTime = calculatedRouteValue.TotalServiceTime;
                }
                if (calculatedRouteValue.TotalTravelTime.Ticks > maxTotalTravelTime.Ticks)
                {
                    maxTotalTravelTime = calculatedRouteValue.TotalTravelTime;
                }
                // Items with a null distance are skipped in the comparison, and on ties the
                // earlier item is kept.
                if (calculatedRouteValue.TotalDistance !=null && calculatedRouteValue.TotalDistance.Value > maxTotalDistance.Value)
                {
                    maxTotalDistance = calculatedRouteValue.TotalDistance;
                }
            }

            foreach (var calculatedRouteValue in routeValuesList)
            {
                calculatedRouteValue.MaxOverallTotalTime = maxTotalTime;
                calculatedRouteValue.MaxOverallTotalServiceTime = maxTotalServiceTime;
                calculatedRouteValue.MaxOverallTotalTravelTime = maxTotalTravelTime;
                calculatedRouteValue.MaxOverallTotalDistance = maxTotalDistance;
            }
        }

        #region Create Territories: Target Calculator
        /// <summary>
        /// Get the target parameters based on the selected run criteria, capacity, and max territory settings.
        /// </summary>
        /// <param name="pass"> The create territories pass holding the resource settings </param>
        /// <param name="recurringOrders"> The recurring orders </param>
        /// <param name="numSessionWeeks"> The number of weeks in the session </param>
        /// <returns> The target values for each territory.</returns>
        public static CreateTerritoriesTargetValues CalculateCreateTerritoriesTargets(CreateTerritoriesPass pass, List<RecurringOrder> recurringOrders, int numSessionWeeks)
        {
            // The territory count either uses every resource or is derived from demand. The summed
            // order parameters are then split evenly across that count.
            int numberOfTerritoriesToCreate = 0;

            if (pass.CommonAttributes.ShouldUseAllResources)
            {
                // Using all resources means one territory per unit of depot equipment: quantities
                // of 3 and 2 give 5 territories, regardless of order demand.
                numberOfTerritoriesToCreate = pass.CommonAttributes.DepotEquipmentTypeQuantities.Sum(d => d.Quantity);
            }
            else
            {
                // The primary size defaults to Size1. Size2 wins whenever it is considered, even
                // if Size3 is also considered, and Size3 is used only when Size2 is not.
                Quantities.Field primaryCriteriaSize = Quantities.Field.Size1;
                if (pass.CommonAttributes.ConsiderSize2)
                {
                    primaryCriteriaSize = Quantities.Field.Size2;
                }
                else if (pass.CommonAttributes.ConsiderSize3)
                {
                    primaryCriteriaSize = Quantities.Field.Size3;
                }

                // Demand is measured in the primary size only. The other sizes still contribute to
                // the summed targets below.
                numberOfTerritoriesToCreate = CalculateAsNeededNumberOfTerritoriesToCreate(recurringOrders, pass.CommonAttributes.DepotEquipmentTypeQuantities, primaryCriteriaSize, numSessionWeeks);
            }

            // Targets are summed over all orders and then divided by the territory count. A count
            // of 0 returns default targets without dividing.
            double[] summedTargetParameters = SumTargetParameters(recurringOrders);
            return CalculateTargetValues(summedTargetParameters, numberOfTerritoriesToCreate);
        }
        /// <summary>
        /// Calculates the number of territories to generate when Resources are configured in "As Needed" mode.
        /// Takes the primary criteria into account (Size1, Size2, or Size3).
        /// </summary>
        /// <param name="recurringOrders"> The recurring orders </param>
        /// <param name="depotEquipmentTypeQuantities"> The worker/equipment resource quantities </param>
        /// <param name="primaryCriteriaSize"> The primary size </param>
        /// <returns> Returns the number of territories to generate </returns>
        public static int CalculateAsNeededNumberOfTerritoriesToCreate(List<RecurringOrder> recurringOrders, DepotEquipmentTypeQuantity[] depotEquipmentTypeQuantities, Quantities.Field primaryCriteriaSize, int numSessionWeeks)
        {
            // Starts from the total demand in the primary size across all orders, then reduces it
            // by one piece of equipment's capacity at a time.
            double capacity = recurringOrders.Sum(order => order.DeliveryQuantities[primaryCriteriaSize]);
            int territoryCount = 0;
            // The estimated number of active session days scales each equipment unit's capacity in
            // the primary size into its capacity for the whole session.
            double domain = GetEstimatedNumberOfActiveSessionDays(recurringOrders, numSessionWeeks);
            // Equipment types are consumed in array order, so when capacities differ, the
            // resulting count depends on that order.
            foreach (var type in depotEquipmentTypeQuantities)
            {
                for (int quantity = 0; quantity < type.Quantity; quantity++)
                {
                    // Once demand is covered, the inner loop breaks. The outer loop still moves
                    // on, but each later type breaks immediately, so no further territories are
                    // counted.
                    if (capacity <= 0)// If cap is 0 end
                    {
                        break;
                    }

                    // Example: demand of 1000 with a capacity of 40 over 10 active days gives 400
                    // per territory, so demand goes to 600, then 200, then -200, giving three
                    // territories. If the equipment runs out first, the count stops at the total
                    // equipment quantity; a capacity of 0 removes nothing, so every unit of that
                    // type is counted.
                    double maxCapForSingleTerritory = type.EquipmentType.Capacity[primaryCriteriaSize] * domain;
                    capacity -= maxCapForSingleTerritory;
                    territoryCount++;
                }
            }
            return territoryCount;
        }

        /// <summary>
        /// Sums the target parameters of all the recurring orders.
        /// </summary>
        /// <param name="recurringOrders"> The collection of recurring orders </param>
        /// <returns> The summed target parameters. </returns>
        public static double[] SumTargetParameters(List<RecurringOrder> recurringOrders)
        {
            // The array has one slot per TargetType value and is indexed by casting the enum, so
            // each TargetType value used must be below that count. The order count is set
            // directly, while the other slots start at 0 and are summed.
            double[] summedTargetParameters = new double[EnumExtensions<CalculateCreateTerritoriesTargetsParameters.TargetType>.Count()];
            summedTargetParameters[(int) CalculateCreateTerritoriesTargetsParameters.TargetType.NumberOfOrders] = recurringOrders.Count();
            foreach (var order in recurringOrders)
            {
                // Size quantities come from each order's Value on its separate Size1, Size2 and
                // Size3 delivery quantity properties.
                summedTargetParameters[(int) CalculateCreateTerritoriesTargetsParameters.TargetType.QuantitySize1] += order.DeliveryQuantitiesSize1.Value;
                summedTargetParameters[(int) CalculateCreateTerritoriesTargetsParameters.TargetType.QuantitySize2] += order.DeliveryQuantitiesSize2.Value;
                summedTargetParameters[(int) CalculateCreateTerritoriesTargetsParameters.TargetType.QuantitySize3] += order.DeliveryQuantitiesSize3.Value;
                // Service time is summed as ticks in a double, which CalculateTargetValues later
                // turns back into a TimeSpan.
                summedTargetParameters[(int) CalculateCreateTerritoriesTargetsParameters.TargetType.ServiceTime] += order.EstimatedServiceTime.Ticks;
                summedTargetParameters[(int) CalculateCreateTerritoriesTargetsParameters.TargetType.NumberOfStops] += order.EstimatedNumberOfStops;
            }

            return summedTargetParameters;
        }
        /// <summary>
        /// Calculates the target value of each territory based on sum of target values, params, and run criteria.
        /// </summary>
        /// <param name="summedTargetParameters"> Collection of target information summed for all recurring orders </param>
        /// <param name="numTerritories"> The number of territories to calculate targets for </param>
        /// <returns> The collection of target value for each territory. </returns>
        public static CreateTerritoriesTargetValues CalculateTargetValues(double[] summedTargetParameters, int numTerritories)
        {
            var targetVals = new CreateTerritoriesTargetValues();
            // A count of zero or less returns the default target values, so no division by zero or
            // by a negative count takes place.
            if (numTerritories <= 0)
            {
                return targetVals;
            }
            targetVals.NumberOfTerritories = numTerritories;
            // Each quantity target is the sum divided by the territory count, keeping fractions:
            // 1000 over 3 gives about 333.33.
            targetVals.TotalCycleQuantitySize1PerTerritory = summedTargetParameters[(int) CalculateCreateTerritoriesTargetsParameters.TargetType.QuantitySize1] / numTerritories;
            targetVals.TotalCycleQuantitySize2PerTerritory = summedTargetParameters[(int)CalculateCreateTerritoriesTargetsParameters.TargetType.QuantitySize2] / numTerritories;
            targetVals.TotalCycleQuantitySize3PerTerritory = summedTargetParameters[(int)CalculateCreateTerritoriesTargetsParameters.TargetType.QuantitySize3] / numTerritories;
            // Order and stop targets are cast to int, which truncates: 10 orders over 3
            // territories gives 3.
            targetVals.NumberOfOrdersPerTerritory = (int) (summedTargetParameters[(int)CalculateCreateTerritoriesTargetsParameters.TargetType.NumberOfOrders] / numTerritories);
            targetVals.NumberOfStopsPerTerritory = (int)(summedTargetParameters[(int)CalculateCreateTerritoriesTargetsParameters.TargetType.NumberOfStops] / numTerritories);
            // Service ticks are divided as doubles and then truncated to long before FromTicks.
            targetVals.TotalServiceTimePerTerritory = TimeSpan.FromTicks((long) (summedTargetParameters[(int)CalculateCreateTerritoriesTargetsParameters.TargetType.ServiceTime] / numTerritories));
            return targetVals;
        }
        #endregion

        /// <summary>
        /// Determine how many days in the cycle will have one or more orders.
        ///
        /// NOTE: This is intended to be a temporary workaround until the true peak-to-peak continuity is working.
        /// </summary>
        /// <param name="recurringOrders"> The recurring orders </param>
        /// <param name="numSessionWeeks"> The number of weeks in the session </param>
        /// <returns> The max number of days where orders are being serviced. </returns>
        private static int GetEstimatedNumberOfActiveSessionDays(List<RecurringOrder> recurringOrders, int numSessionWeeks)
        {
            // Builds the union of weekdays on which any order can be serviced, then multiplies the
            // number of distinct days by the session's week count.
            DayOfWeekFlags days = DayOfWeekFlags.None;
            foreach (var recurringOrder in recurringOrders)
            {
                // Service patterns from every level of the order's pattern set are flattened and
                // deduplicated with default equality, so a pattern listed in two levels is
                // processed once.
                foreach (var pattern in recurringOrder.ServicePatternSet.Levels.SelectMany(l => l.ServicePatterns).ToList().Distinct())
                {
                    // Regular patterns contribute their own days of the week and skip the location
                    // check through continue.
                    if (pattern.PatternType == ServicePatternType.Regular)
                    {
                        days |= pattern.DaysOfWeekProperty;
                        continue; // Covers "With Cycle" and "Between Cycle"
                    }
                    // Other pattern types fall back to the delivery days of each task location.
                    // Only ServiceLocation instances contribute, so any other location type adds
                    // nothing.
                    foreach (var location in recurringOrder.Tasks.Select(t => t.Location))
                    {
                        // "Until Cycle ___", "On Cycle ___", "Every ___ cycle"
                        foreach (var day in DayOfWeekFlagsExtensions.SplitDays(DayOfWeekFlags.All))
                        {
                            // Checking each single day against DeliveryDays adds to the union
                            // those delivery days that fall within DayOfWeekFlags.All.
                            ServiceLocation serviceLocation = location as ServiceLocation;
                            if (serviceLocation != null && serviceLocation.DeliveryDays.HasFlag(day))
                            {
                                days |= day;
                            }
                        }
                    }
                }
            }
            // Example: one order on Monday, Wednesday and Friday and another on Tuesday give four
            // distinct days, so a two-week session gives 8.
            return DayOfWeekFlagsExtensions.SplitDays(days).Count()*numSessionWeeks;
        }
    }
}
