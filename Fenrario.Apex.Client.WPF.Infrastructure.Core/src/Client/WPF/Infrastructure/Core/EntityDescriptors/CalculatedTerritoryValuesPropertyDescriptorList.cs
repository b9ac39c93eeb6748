/*
 * Builds the descriptors that expose a territory's calculated weekly figures on the entity type
 * TEntityType. These cover pre- and post-route time, missed time windows, stops, service, run and
 * travel time, cost, average sizes and three capacity graphs. The constructor gives every
 * descriptor the caller's path prefix and registers fifteen of them through the base Initialize.
 * It then builds a separate total-overlap descriptor, which callers reach only through
 * AlgoScoringPropertyDescriptors. The two route-time descriptors also have direct accessors, so
 * callers can reach them without searching the registered list.
 */
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using static Fenrario.Apex.Client.Common.Core.Models.Route;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Generic over the entity that carries the values, so the same descriptor set can be reused
    /// wherever calculated territory values appear. TEntityType is passed as the owning type of
    /// every descriptor built here.
    /// </summary>
    public class CalculatedTerritoryValuesPropertyDescriptorList<TEntityType> : EntityPropertyDescriptorList<TEntityType>
    {
        /// <summary>
        /// One field per descriptor, each assigned exactly once in the constructor. Apart from the
        /// two route-time descriptors and the overlap descriptor, these fields are read only when
        /// building the list passed to Initialize.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalPreRouteTime;
        private readonly EntityPropertyDescriptor _totalPostRouteTime;
        private readonly EntityPropertyDescriptor _missedServiceTimeWindowTimePerWeek;
        private readonly EntityPropertyDescriptor _missedServiceTimeWindowsPerWeek;
        private readonly EntityPropertyDescriptor _numberOfStopsPerWeek;
        private readonly EntityPropertyDescriptor _serviceTimePerWeek;
        private readonly EntityPropertyDescriptor _totalTimePerWeek;
        private readonly EntityPropertyDescriptor _travelTimePerWeek;
        private readonly EntityPropertyDescriptor _totalCostPerWeek;
        private readonly EntityPropertyDescriptor _weeklyAverageSize1;
        private readonly EntityPropertyDescriptor _weeklyAverageSize2;
        private readonly EntityPropertyDescriptor _weeklyAverageSize3;
        private readonly EntityPropertyDescriptor _size1Graph;
        private readonly EntityPropertyDescriptor _size2Graph;
        private readonly EntityPropertyDescriptor _size3Graph;
        /// <summary>
        /// Holds only _totalOverlap. It is kept apart from the descriptors given to Initialize and
        /// is handed out as is by AlgoScoringPropertyDescriptors.
        /// </summary>
        private readonly List<EntityPropertyDescriptor> _algoScoringPropertyDescriptors;
        /// <summary>
        /// Assigned after Initialize has run and never added to the registered list.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalOverlap;

        /// <summary>
        /// propertyNameAndDot is prepended verbatim to every property path, so it must include its
        /// own trailing dot. For example, "CalculatedValues." gives
        /// "CalculatedValues.TotalPreRouteTime". With the default null, C# string concatenation
        /// treats null as empty, so the path is just "TotalPreRouteTime" and binds to a member of
        /// TEntityType directly.
        /// </summary>
        public CalculatedTerritoryValuesPropertyDescriptorList(string propertyNameAndDot = null)
        {
            // The same validator supplies both the display format and the validation rule.
            // SummaryItemType.Custom means the DevExpress footer for this TimeSpan column does not
            // use a built-in aggregate. Its value has to come from a custom summary calculation.
            _totalPreRouteTime = new EntityPropertyDescriptor("total_pre_route_time", propertyNameAndDot + nameof(CalculatedTerritoryValues.TotalPreRouteTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.TotalPreRouteTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = PreRouteTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ValidationRule = PreRouteTimeValidator,
                PlotInfoDisplay = DisplayMode.AdditionalInformation
            };

            // Mirrors the pre-route descriptor. Its validator, PostRouteTimeValidator, also serves
            // as the format and rule for the missed-window time, service, total and travel time
            // columns below. A change to that validator's range or format therefore affects all
            // five of these TimeSpan columns.
            _totalPostRouteTime = new EntityPropertyDescriptor("total_post_route_time", propertyNameAndDot + nameof(CalculatedTerritoryValues.TotalPostRouteTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.TotalPostRouteTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = PostRouteTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ValidationRule = PostRouteTimeValidator,
                PlotInfoDisplay = DisplayMode.AdditionalInformation
            };

            // A TimeSpan column like the route times, but placed in the Properties display group
            // instead of AdditionalInformation, as are the other per-week figures.
            _missedServiceTimeWindowTimePerWeek = new EntityPropertyDescriptor("missed_service_time_window_time_per_week", propertyNameAndDot + nameof(CalculatedTerritoryValues.MissedServiceTimeWindowTimePerWeek), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.AverageMissedServiceTimeWindowTimePerWeekTitle,
                Type = typeof(TimeSpan),
                FormatExpression = PostRouteTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ValidationRule = PostRouteTimeValidator,
                PlotInfoDisplay = DisplayMode.Properties
            };

            // An int count, so the built-in Sum summary is used rather than Custom. Only a
            // SummaryFormatExpression is set here; the row value gets no FormatExpression.
            _missedServiceTimeWindowsPerWeek = new EntityPropertyDescriptor("missed_service_time_windows_per_week", propertyNameAndDot + nameof(CalculatedTerritoryValues.MissedServiceTimeWindowsPerWeek), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.AverageMissedServiceTimeWindowsPerWeekTitle,
                Type = typeof(int),
                SummaryFormatExpression = MissedServiceTimeWindowsPerWeekValidator.Expression,
                PlotInfoDisplay = DisplayMode.Properties,
                ValidationRule = MissedServiceTimeWindowsPerWeekValidator,
                SummaryType = SummaryItemType.Sum,
            };

            // Carries no ValidationRule. Its summed footer is formatted with
            // Territory.DefaultDoubleFieldValidator's expression, even though the row type is int.
            _numberOfStopsPerWeek = new EntityPropertyDescriptor("number_of_stops_per_week", propertyNameAndDot + nameof(CalculatedTerritoryValues.NumberOfStopsPerWeek), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.AverageStopsPerWeekTitle,
                Type = typeof(int),
                PlotInfoDisplay = DisplayMode.Properties,
                SummaryFormatExpression = Territory.DefaultDoubleFieldValidator.Expression,
                SummaryType = SummaryItemType.Sum
            };

            // Service time follows the same pattern as the other weekly TimeSpan columns:
            // post-route validator, custom summary, Properties group.
            _serviceTimePerWeek = new EntityPropertyDescriptor("service_time_per_week", propertyNameAndDot + nameof(CalculatedTerritoryValues.ServiceTimePerWeek), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.AverageServiceTimePerWeekTitle,
                Type = typeof(TimeSpan),
                FormatExpression = PostRouteTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ValidationRule = PostRouteTimeValidator,
                PlotInfoDisplay = DisplayMode.Properties
            };

            // The total run time per week, titled from the run-time resource; it is configured
            // identically to service and travel time.
            _totalTimePerWeek = new EntityPropertyDescriptor("total_time_per_week", propertyNameAndDot + nameof(CalculatedTerritoryValues.TotalTimePerWeek), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.AverageRunTimePerWeekTitle,
                Type = typeof(TimeSpan),
                FormatExpression = PostRouteTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ValidationRule = PostRouteTimeValidator,
                PlotInfoDisplay = DisplayMode.Properties
            };

            // Travel time per week; it shares the post-route validator and the custom summary with
            // the other weekly time columns.
            _travelTimePerWeek = new EntityPropertyDescriptor("travel_time_per_week", propertyNameAndDot + nameof(CalculatedTerritoryValues.TravelTimePerWeek), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.AverageTravelTimePerWeekTitle,
                Type = typeof(TimeSpan),
                FormatExpression = PostRouteTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                ValidationRule = PostRouteTimeValidator,
                PlotInfoDisplay = DisplayMode.Properties
            };

            // A double that is summed directly. CostsTotalCostValidator's expression formats both
            // the row value and the footer, so both display the same way.
            _totalCostPerWeek = new EntityPropertyDescriptor("total_cost_per_week", propertyNameAndDot + nameof(CalculatedTerritoryValues.TotalCostPerWeek), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.AverageCostPerWeekTitle,
                FormatExpression = CostsTotalCostValidator.Expression,
                Type = typeof(double),
                PlotInfoDisplay = DisplayMode.Properties,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = CostsTotalCostValidator.Expression
            };

            // The title embeds the strategic size alias through string.Format once, at
            // construction. If the alias changes later, the change does not show until a new
            // descriptor list is created.
            _weeklyAverageSize1 = new EntityPropertyDescriptor("weekly_average_size1", propertyNameAndDot + nameof(CalculatedTerritoryValues.WeeklyAverageSize1), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = string.Format(Resources.ProjectResources.WeeklyAverageSize1, BusinessUnitAliasTool.StrategicSize1Alias),
                FormatExpression = TotalDeliveryQuantitiesSize1Validator.Expression,
                Type = typeof(double),
                PlotInfoDisplay = DisplayMode.Properties,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = TotalDeliveryQuantitiesSize1Validator.Expression
            };

            // Second average-size column; like the first, it is a summed double placed in the
            // Properties group.
            _weeklyAverageSize2 = new EntityPropertyDescriptor("weekly_average_size2", propertyNameAndDot + nameof(CalculatedTerritoryValues.WeeklyAverageSize2), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = string.Format(Resources.ProjectResources.WeeklyAverageSize2, BusinessUnitAliasTool.StrategicSize2Alias),
                FormatExpression = TotalDeliveryQuantitiesSize1Validator.Expression,
                Type = typeof(double),
                PlotInfoDisplay = DisplayMode.Properties,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = TotalDeliveryQuantitiesSize2Validator.Expression
            };

            // Third average-size column; its title uses the third strategic size alias.
            _weeklyAverageSize3 = new EntityPropertyDescriptor("weekly_average_size3", propertyNameAndDot + nameof(CalculatedTerritoryValues.WeeklyAverageSize3), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = string.Format(Resources.ProjectResources.WeeklyAverageSize3, BusinessUnitAliasTool.StrategicSize3Alias),
                FormatExpression = TotalDeliveryQuantitiesSize1Validator.Expression,
                Type = typeof(double),
                PlotInfoDisplay = DisplayMode.Properties,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = TotalDeliveryQuantitiesSize3Validator.Expression
            };

            // Graph columns hold RunningCapacityData drawn through the IRunningCapacityRenderer
            // template. They are excluded from queries, auto filter, column filter and mass edit,
            // and no SummaryType is assigned to them.
            _size1Graph = new EntityPropertyDescriptor("size_1_graph", propertyNameAndDot + nameof(CalculatedTerritoryValues.Size1Graph), typeof(TEntityType))
            {
                Title = string.Format(Resources.ProjectResources.CycleQuantitiesGraphTitle, BusinessUnitAliasTool.StrategicSize1Alias),
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.AdditionalInformation
            };

            // Same graph setup as size 1, differing only in the alias and the property path.
            _size2Graph = new EntityPropertyDescriptor("size_2_graph", propertyNameAndDot + nameof(CalculatedTerritoryValues.Size2Graph), typeof(TEntityType))
            {
                Title = string.Format(Resources.ProjectResources.CycleQuantitiesGraphTitle, BusinessUnitAliasTool.StrategicSize2Alias),
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.AdditionalInformation
            };

            // Same graph setup as the other two, differing only in the alias and the property
            // path.
            _size3Graph = new EntityPropertyDescriptor("size_3_graph", propertyNameAndDot + nameof(CalculatedTerritoryValues.Size3Graph), typeof(TEntityType))
            {
                Title = string.Format(Resources.ProjectResources.CycleQuantitiesGraphTitle, BusinessUnitAliasTool.StrategicSize3Alias),
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.AdditionalInformation
            };

            // The order of this list is the order handed to Initialize. _totalOverlap is not in
            // it.
            var propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                _totalPreRouteTime,
                _totalPostRouteTime,
                _missedServiceTimeWindowTimePerWeek,
                _missedServiceTimeWindowsPerWeek,
                _numberOfStopsPerWeek,
                _serviceTimePerWeek,
                _totalTimePerWeek,
                _travelTimePerWeek,
                _totalCostPerWeek,
                _weeklyAverageSize1,
                _weeklyAverageSize2,
                _weeklyAverageSize3,
                _size1Graph,
                _size2Graph,
                _size3Graph
            };

            // Registers the fifteen descriptors above with the base list. The overlap descriptor
            // built next is not passed to this call.
            Initialize(propertyDescriptors);

            // Uses the literal path "TotalOverlap" rather than nameof, so a renamed model member
            // is not caught at compile time. Its format comes from the static
            // _algoScoringDoubleValidationRule (0 to 999999999, precision 4). That rule is already
            // set here, because static field initializers run before any instance constructor. No
            // ValidationRule is attached, and SummaryItemType.None gives the column no footer
            // summary.
            _totalOverlap = new EntityPropertyDescriptor("total_overlap", propertyNameAndDot + "TotalOverlap", typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = Resources.ProjectResources.TotalOverlapTitle,
                Type = typeof(double),
                FormatExpression = _algoScoringDoubleValidationRule.Expression,
                SummaryType = SummaryItemType.None,
                PlotInfoDisplay = DisplayMode.AdditionalInformation
            };

            // A single-item list. Callers of AlgoScoringPropertyDescriptors receive this same
            // instance, so anything one caller adds is seen by later callers.
            _algoScoringPropertyDescriptors = new List<EntityPropertyDescriptor>
            {
                 _totalOverlap
            };
        }

        /// <summary>
        /// Direct accessors for the two route-time descriptors; the other fields have no accessor
        /// in this class.
        /// </summary>
        public EntityPropertyDescriptor TotalPreRouteTime => _totalPreRouteTime;
        public EntityPropertyDescriptor TotalPostRouteTime => _totalPostRouteTime;

        //======================================================================
        //  Algo Scoring
        //======================================================================
        public List<EntityPropertyDescriptor> AlgoScoringPropertyDescriptors => _algoScoringPropertyDescriptors;

        //======================================================================
        //  Shared Validation Constants
        //======================================================================
        static DoubleValidationRule _algoScoringDoubleValidationRule = new DoubleValidationRule
        {
            MaxValue = 999999999,
            MinValue = 0,
            Precision = 4
        };
    }
}
