/*
 * Builds the column set for TerritoryWeek rows, picking one of four shared territory aggregate
 * sets by the aggregation kind passed in. The list starts with the week-number descriptor from the
 * field initializer and gains the chosen common set. When a real enum value was passed, it also
 * gains three size-variance columns. Audit and per-week columns are then removed, size and summary
 * titles are rewritten, and the running-capacity column is appended before the result goes to
 * Initialize. The order matters because the title updates look up descriptors that the common set
 * supplies and the removals leave in place.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    public class TerritoryWeekPropertyDescriptorList : TerritoryTimeUnitPropertyDescriptorList<TerritoryWeek>
    {
        /// <summary>
        /// Selects which shared set from TerritoryPropertyDescriptorList fills the week columns.
        /// </summary>
        public enum TerritoryWeekAggregationType
        {
            Totals,
            Averages,
            Minimums,
            Maximums
        }

        /// <summary>
        /// aggregationType is untyped. Anything other than a boxed TerritoryWeekAggregationType
        /// falls back to Totals, and a null value throws when GetType is called.
        /// </summary>
        public TerritoryWeekPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext, object aggregationType)
            : base(container, regionContext)
        {
            // Field initializers have already run, so _propertyDescriptors holds the week-number
            // descriptor and the variance and stops fields are ready to add.
            var triggerType = TerritoryWeekAggregationType.Totals;
            // This is an exact type test, so a boxed int with the same numeric value as an enum
            // member does not match and still yields Totals.
            if (aggregationType.GetType() == typeof(TerritoryWeekAggregationType))
                triggerType = (TerritoryWeekAggregationType)aggregationType;

            // Only one branch runs. Passing Averages loads the averages set and, because the type
            // check below also passes, the three variance columns. Passing a string loads totals
            // with no variance columns. A boxed enum value outside the four members matches no
            // branch and adds nothing here.
            if (triggerType == TerritoryWeekAggregationType.Totals)
                _propertyDescriptors.AddRange(TerritoryPropertyDescriptorList.CommonTotalsPropertyDescriptors<TerritoryWeek>());
            else if (triggerType == TerritoryWeekAggregationType.Averages)
                _propertyDescriptors.AddRange(TerritoryPropertyDescriptorList.CommonAveragesPropertyDescriptors<TerritoryWeek>());
            else if (triggerType == TerritoryWeekAggregationType.Minimums)
                _propertyDescriptors.AddRange(TerritoryPropertyDescriptorList.CommonMinValuePropertyDescriptors<TerritoryWeek>());
            else if (triggerType == TerritoryWeekAggregationType.Maximums)
                _propertyDescriptors.AddRange(TerritoryPropertyDescriptorList.CommonMaxValuePropertyDescriptors<TerritoryWeek>());

            // add on the entity Territory Week (not Territory Day adds/removes from the list above)
            if (aggregationType.GetType() == typeof(TerritoryWeekAggregationType))
            {
                // Variance columns are added only for a real enum value, so the Totals fallback
                // for other argument types gets none.
                _propertyDescriptors.Add(_size1Variance);
                _propertyDescriptors.Add(_size2Variance);
                _propertyDescriptors.Add(_size3Variance);
            }

            // Audit columns are dropped whichever set was loaded. RemoveAll does nothing for
            // identifiers that are absent.
            _propertyDescriptors.RemoveAll(pd => pd.Identifier == "modified_by" || pd.Identifier == "created_by" || pd.Identifier == "modified_time" || pd.Identifier == "created_time");

            // remove anything from the Side Panel that is not used here
            _propertyDescriptors.RemoveAll(
                pd => pd.Identifier == "average_cost_per_stop"
                    || pd.Identifier == "average_cost_per_distance"
                    || pd.Identifier == "average_cost_per_quantity_size1"
                    || pd.Identifier == "average_cost_per_quantity_size2"
                    || pd.Identifier == "average_cost_per_quantity_size3"
                    || pd.Identifier == "total_time_per_week"
                    || pd.Identifier == "total_cost_per_week"
                    || pd.Identifier == "weekly_average_size1"
                    || pd.Identifier == "weekly_average_size2"
                    || pd.Identifier == "weekly_average_size3"
                    || pd.Identifier == "travel_time_per_week"
                    || pd.Identifier == "service_time_per_week"
                    || pd.Identifier == "number_of_stops_per_week"
                    || pd.Identifier == "missed_service_time_windows_per_week"
                    || pd.Identifier == "missed_service_time_window_time_per_week"
                );

            // Update all the 'size' properties to display the size alias name
            _propertyDescriptors.Find(pd => pd.Identifier == "total_delivery_quantities_size1").Title = string.Format(ProjectResources.TotalCycleQuantitiesTitle, BusinessUnitAliasTool.StrategicSize1Alias);
            // These Find lookups expect each identifier to be in the chosen common set and to
            // survive the removals. List.Find returns null when nothing matches, so a missing
            // identifier throws. The size alias is formatted into the resource title when the
            // constructor runs.
            _propertyDescriptors.Find(pd => pd.Identifier == "total_delivery_quantities_size2").Title = string.Format(ProjectResources.TotalCycleQuantitiesTitle, BusinessUnitAliasTool.StrategicSize2Alias);
            _propertyDescriptors.Find(pd => pd.Identifier == "total_delivery_quantities_size3").Title = string.Format(ProjectResources.TotalCycleQuantitiesTitle, BusinessUnitAliasTool.StrategicSize3Alias);
            // Graph columns reuse the alias of the matching total column, with a separate graph
            // title format.
            _propertyDescriptors.Find(pd => pd.Identifier == "size_1_graph").Title = string.Format(ProjectResources.CycleQuantitiesGraphTitle, BusinessUnitAliasTool.StrategicSize1Alias);
            _propertyDescriptors.Find(pd => pd.Identifier == "size_2_graph").Title = string.Format(ProjectResources.CycleQuantitiesGraphTitle, BusinessUnitAliasTool.StrategicSize2Alias);
            _propertyDescriptors.Find(pd => pd.Identifier == "size_3_graph").Title = string.Format(ProjectResources.CycleQuantitiesGraphTitle, BusinessUnitAliasTool.StrategicSize3Alias);

            // titles that should show more information
            _propertyDescriptors.Find(pd => pd.Identifier == "total_time_data").Title = ProjectResources.TotalRunTimeDataTitle;
            // This is a fixed resource title with no alias and replaces the title the common set
            // gave total_fee. Like the line above, it throws if the identifier is absent.
            _propertyDescriptors.Find(pd => pd.Identifier == "total_fee").Title = ProjectResources.TotalFeeTitle;

            // add Running Capacity
            _propertyDescriptors.Add(_numberOfStopsData);

            // Runs last, so the base class sees the finished list: the week number first, then the
            // common set, then variances if any, and the running-capacity column at the end.
            Initialize(_propertyDescriptors);
        }

        /// <summary>
        /// Seeded with the week-number column, so that column is always the first entry. readonly
        /// only fixes the reference; the constructor adds to and removes from the list itself.
        /// </summary>
        readonly List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
                                                                           {
                                                                               new ClientPropertyDescriptor("time_unit_number", "TimeUnitNumber", string.Empty, typeof(TerritoryWeek), typeof(int))
                                                                               {
                                                                                   // Integer column titled from WeekTitle and bound to
                                                                                   // TimeUnitNumber.
                                                                                   Type = typeof(int),
                                                                                   Title = ProjectResources.WeekTitle
                                                                               }
                                                                           };

        /// <summary>
        /// Percent column: the "p" format multiplies by 100, so 0.125 shows as 12.50 % under the
        /// invariant culture. Its title embeds the size 1 alias read when this instance is created.
        /// It is display-only, with mass edit and querying off.
        /// </summary>
        readonly EntityPropertyDescriptor _size1Variance =
            new EntityPropertyDescriptor("size_1_variance", "Size1Variance", typeof(TerritoryWeek))
            {
                AllowMassEdit = false,
                FormatExpression = "p",
                PlotInfoDisplay = DisplayMode.Calculation,
                Title = string.Format(ProjectResources.SizeVarianceTitle, BusinessUnitAliasTool.StrategicSize1Alias),
                Type = typeof(Double),
                IsQueryable = false
            };

        /// <summary>
        /// Same as the size 1 variance, but bound to Size2Variance with the size 2 alias.
        /// </summary>
        readonly EntityPropertyDescriptor _size2Variance =
            new EntityPropertyDescriptor("size_2_variance", "Size2Variance", typeof(TerritoryWeek))
            {
                AllowMassEdit = false,
                FormatExpression = "p",
                PlotInfoDisplay = DisplayMode.Calculation,
                Title = string.Format(ProjectResources.SizeVarianceTitle, BusinessUnitAliasTool.StrategicSize2Alias),
                Type = typeof(Double),
                IsQueryable = false
            };

        /// <summary>
        /// Same again for Size3Variance and the size 3 alias.
        /// </summary>
        readonly EntityPropertyDescriptor _size3Variance =
            new EntityPropertyDescriptor("size_3_variance", "Size3Variance", typeof(TerritoryWeek))
            {
                AllowMassEdit = false,
                FormatExpression = "p",
                PlotInfoDisplay = DisplayMode.Calculation,
                Title = string.Format(ProjectResources.SizeVarianceTitle, BusinessUnitAliasTool.StrategicSize3Alias),
                Type = typeof(Double),
                IsQueryable = false
            };

        /// <summary>
        /// Running-capacity column drawn by a data template of type IRunningCapacityRenderer rather
        /// than as text, with filtering, mass edit and querying off. Its last constructor argument
        /// is null, while the week-number descriptor passes typeof(int).
        /// </summary>
        readonly ClientPropertyDescriptor _numberOfStopsData =
            new ClientPropertyDescriptor("number_of_stops_data", "NumberOfStopsData", "NumberOfStopsData", typeof(TerritoryWeek), null)
            {
                Title = ProjectResources.NumberOfStopsDataTitle,
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                ListViewDisplay = DisplayMode.DataTemplate,
                DisplayDataTemplateType = typeof(Interfaces.Controls.IRunningCapacityRenderer)
            };
    }
}
