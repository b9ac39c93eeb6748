/*
 * Builds a fixed set of column descriptors for the calculated values of a route. Each descriptor
 * points at a member of CalculatedRouteValues, reached through an optional property path prefix on
 * TEntityType. All the work happens in the constructor, which normalizes the prefix, creates two
 * quantity descriptor sets through CreateQuantitiesPropertyDescriptors, and then builds every
 * single descriptor with its identifier, bound path, title, value type, format and validation
 * expressions, summary kind and display modes. Each result is stored in a readonly field and
 * returned unchanged by a matching expression-bodied property, so all callers of one instance
 * share the same descriptor objects.
 */
using System;
using DevExpress.Data;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Route;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Defines the property descriptors for the calculated values of a model that possess them.
    /// </summary>
    /// <typeparam name="TEntityType">The entity type to describe.</typeparam>
    public class CalculatedRouteValuesPropertyDescriptorList<TEntityType> : EntityPropertyDescriptorList<TEntityType>
    {
        /// <summary>
        /// Stores the constant for identifier for <see cref="TotalTime"/>.
        /// </summary>
        public const string TotalTimeDescriptorIdentifier = "total_time";

        /// <summary>
        /// Stores the constant for identifier for <see cref="TotalDistance"/>.
        /// </summary>
        public const string TotalDistanceDescriptorIdentifier = "total_distance";

        /// <summary>
        /// Stores the constant for identifier for <see cref="DeliveryQuantities"/>.
        /// </summary>
        public const string TotalDeliveryQuantitiesDescriptorIdentifierPrefix = "total_delivery_quantities";

        /// <summary>
        /// Counts and durations of missed time windows. The overall count is summed in summaries
        /// and required in plot info, while the early and late counts are hidden in both list view
        /// and plot info. All three durations use custom summaries.
        /// </summary>
        private readonly EntityPropertyDescriptor _numberMissedTimeWindows;
        private readonly EntityPropertyDescriptor _numberMissedTimeWindowsEarly;
        private readonly EntityPropertyDescriptor _numberMissedTimeWindowsLate;
        private readonly EntityPropertyDescriptor _missedTimeWindowTime;
        private readonly EntityPropertyDescriptor _missedServiceWindowsEarlyDuration;
        private readonly EntityPropertyDescriptor _missedServiceWindowsLateDuration;

        /// <summary>
        /// Whole-route time split into total, paid and unpaid durations. _totalTimeData holds a
        /// RunningCapacityData graph instead of a TimeSpan, so it gets no summary and no filtering.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalTime;
        private readonly EntityPropertyDescriptor _totalPaidTime;
        private readonly EntityPropertyDescriptor _totalUnpaidTime;
        private readonly EntityPropertyDescriptor _totalTimeData;

        /// <summary>
        /// Travel duration and its graph counterpart follow the same value-plus-data pairing as the
        /// total time fields above.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalTravelTime;
        private readonly EntityPropertyDescriptor _totalTravelTimeData;

        /// <summary>
        /// Service time as a total, a graph, and fixed, variable and depot parts. Only the total
        /// and the graph are marked not queryable.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalServiceTime;
        private readonly EntityPropertyDescriptor _totalServiceTimeData;
        private readonly EntityPropertyDescriptor _totalFixedServiceTime;
        private readonly EntityPropertyDescriptor _totalVariableServiceTime;
        private readonly EntityPropertyDescriptor _totalDepotServiceTime;

        /// <summary>
        /// Break time as a total with paid and unpaid parts, all TimeSpan values with custom
        /// summaries and their own validation rules.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalBreakTime;
        private readonly EntityPropertyDescriptor _totalPaidBreakTime;
        private readonly EntityPropertyDescriptor _totalUnpaidBreakTime;

        /// <summary>
        /// Layover time mirrors the break triple above: a total plus paid and unpaid parts, each
        /// bound to its own CalculatedRouteValues member.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalLayoverTime;
        private readonly EntityPropertyDescriptor _totalPaidLayoverTime;
        private readonly EntityPropertyDescriptor _totalUnpaidLayoverTime;

        /// <summary>
        /// Wait time is the only time descriptor tied to a purchasable feature, but unlike the
        /// gated stop counts it sets no purchasable column header template.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalWaitTime;

        /// <summary>
        /// Distance as a Distance value rendered through IValueEntityRenderer, plus a
        /// RunningCapacityData graph of distance.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalDistance;
        private readonly EntityPropertyDescriptor _totalDistanceData;

        /// <summary>
        /// Fee total stored as a double and summarized by a custom summary, using the same format
        /// expression as the cells.
        /// </summary>
        private readonly EntityPropertyDescriptor _totalFee;

        /// <summary>
        /// Per-category stop counts, all int values summed in summaries. The mid-route depot and
        /// locked counts also carry a purchasable feature and the purchasable column header
        /// template.
        /// </summary>
        private readonly EntityPropertyDescriptor _numberMidRouteDepotStops;
        private readonly EntityPropertyDescriptor _numberSerivceableStops;
        private readonly EntityPropertyDescriptor _numberNonServiceableStops;
        private readonly EntityPropertyDescriptor _numberLayoverStops;
        private readonly EntityPropertyDescriptor _numberLockedStops;

        /// <summary>
        /// Order count; its summary uses a separate summary validator's expression instead of the
        /// cell format expression.
        /// </summary>
        private readonly EntityPropertyDescriptor _numberOrders;

        /// <summary>
        /// Net revenue as a nullable double, explicitly visible in list view and plot info and
        /// summed in summaries.
        /// </summary>
        private readonly EntityPropertyDescriptor _netRevenue;

        /// <summary>
        /// Profit, configured like net revenue but bound to the Profit member with its own
        /// validator expression.
        /// </summary>
        private readonly EntityPropertyDescriptor _profit;

        /// <summary>
        /// Delivery quantity descriptors, created under the public
        /// TotalDeliveryQuantitiesDescriptorIdentifierPrefix so other code can refer to them by
        /// that constant.
        /// </summary>
        private readonly QuantityPropertyDescriptorSet _deliveryQuantities;

        /// <summary>
        /// Pickup quantity descriptors, whose identifier prefix is a literal with no public
        /// constant, unlike the delivery set.
        /// </summary>
        private readonly QuantityPropertyDescriptorSet _pickupQuantities;

        /// <summary>
        /// Initializes a new instance of <see cref="CalculatedRouteValuesPropertyDescriptorList{TEntityType}"/>.
        /// </summary>
        /// <param name="propertyNameAndDot">The property name and the trailing dot.</param>
        /// <param name="quantitiesArePlanned">Whether the quantities data should be treated as planned.</param>
        public CalculatedRouteValuesPropertyDescriptorList(string propertyNameAndDot = null, bool quantitiesArePlanned = false)
        {
            // Null and empty both become string.Empty, so each bound path is prefix plus member
            // name. For example, "Route.CalculatedValues." binds total time to
            // "Route.CalculatedValues.TotalTime", while null binds it to just "TotalTime".
            string propertyNamePrefix = string.IsNullOrEmpty(propertyNameAndDot) ? string.Empty : propertyNameAndDot;
            // Delivery quantities take the public prefix constant, the prefixed
            // TotalDeliveryQuantities path, a localized title and the caller's planned flag. The
            // same flag goes to the pickup set below, so both sets are either treated as planned
            // or both are not.
            _deliveryQuantities = CreateQuantitiesPropertyDescriptors(TotalDeliveryQuantitiesDescriptorIdentifierPrefix,
                propertyNamePrefix + nameof(CalculatedRouteValues.TotalDeliveryQuantities),
                ProjectResources.TotalDeliveryQuantitiesTitle,
                quantitiesArePlanned);

            // Mirrors the delivery call, differing only in the literal identifier prefix, the
            // TotalPickupQuantities path and the title.
            _pickupQuantities = CreateQuantitiesPropertyDescriptors("total_pickup_quantities",
                 propertyNamePrefix + nameof(CalculatedRouteValues.TotalPickupQuantities),
                 ProjectResources.TotalPickupQuantitiesTitle,
                 quantitiesArePlanned);

            // The overall missed window count is the only count marked not queryable. It reuses
            // one validator expression for both cell and summary format, and its summary is a
            // plain Sum of the int values, so ten routes with two misses each total 20. It sets no
            // ValidationRule, unlike the duration descriptors.
            _numberMissedTimeWindows = new EntityPropertyDescriptor("number_of_missed_time_windows", propertyNamePrefix + nameof(CalculatedRouteValues.NumberOfMissedTimeWindows), typeof(TEntityType))
            {
                IsQueryable = false,
                AllowMassEdit = false,
                Title = ProjectResources.NumberOfMissedTimeWindowsTitle,
                Type = typeof(int),
                FormatExpression = NumberOfMissedTimeWindowsValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = NumberOfMissedTimeWindowsValidator.Expression,
                PlotInfoDisplay = DisplayMode.Required
            };

            // Bound to NumberOfMissedServiceWindowsEarly, so its identifier and member name use
            // different wording. It sets no format expression or summary type, leaving both at the
            // descriptor's defaults, and it is hidden in list view and plot info.
            _numberMissedTimeWindowsEarly = new EntityPropertyDescriptor("number_of_missed_time_windows_early", propertyNamePrefix + nameof(CalculatedRouteValues.NumberOfMissedServiceWindowsEarly), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.NumberOfMissedTimeWindowsEarlyTitle,
                Type = typeof(int),
                ListViewDisplay = DisplayMode.Hidden,
                PlotInfoDisplay = DisplayMode.Hidden
            };

            // Late counterpart of the early count, with the same hidden display and unset format
            // and summary, bound to NumberOfMissedServiceWindowsLate.
            _numberMissedTimeWindowsLate = new EntityPropertyDescriptor("number_of_missed_time_windows_late", propertyNamePrefix + nameof(CalculatedRouteValues.NumberOfMissedServiceWindowsLate), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.NumberOfMissedTimeWindowsLateTitle,
                Type = typeof(int),
                ListViewDisplay = DisplayMode.Hidden,
                PlotInfoDisplay = DisplayMode.Hidden
            };

            // Bound to MissedTimeWindowDuration even though its identifier ends in time. It uses
            // SummaryType.Custom, which in the DevExpress grid means the summary value comes from
            // a custom summary handler rather than a built-in aggregate. It is the only one of the
            // three durations that is not queryable.
            _missedTimeWindowTime = new EntityPropertyDescriptor("missed_time_window_time", propertyNamePrefix + nameof(CalculatedRouteValues.MissedTimeWindowDuration), typeof(TEntityType))
            {
                AllowMassEdit = false,
                IsQueryable = false,
                Title = ProjectResources.MissedTimeWindowTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = MissedTimeWindowTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = MissedTimeWindowTimeValidator
            };

            // Early missed window duration. Unlike the early count, it is required in plot info
            // and gets a format expression, a custom summary and a validation rule from its
            // validator.
            _missedServiceWindowsEarlyDuration = new EntityPropertyDescriptor("missed_service_windows_early_duration", propertyNamePrefix + nameof(CalculatedRouteValues.MissedServiceWindowsEarlyDuration), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.MissedTimeWindowEarlyTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = MissedServiceWindowsEarlyDurationValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = MissedServiceWindowsEarlyDurationValidator
            };

            // Late missed window duration, configured like the early duration but with its own
            // validator for both format and validation.
            _missedServiceWindowsLateDuration = new EntityPropertyDescriptor("missed_service_windows_late_duration", propertyNamePrefix + nameof(CalculatedRouteValues.MissedServiceWindowsLateDuration), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.MissedTimeWindowLateTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = MissedServiceWindowsLateDurationValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = MissedServiceWindowsLateDurationValidator
            };

            // Uses the public TotalTimeDescriptorIdentifier constant so other code can match this
            // descriptor by identifier. It opens the TimeSpan totals that share one pattern: no
            // mass edit, validator expression as format, custom summary, required in plot info,
            // and the validator as its rule.
            _totalTime = new EntityPropertyDescriptor(TotalTimeDescriptorIdentifier, propertyNamePrefix + nameof(CalculatedRouteValues.TotalTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalTimeValidator
            };

            // Paid part of total time, following the shared TimeSpan pattern with its own
            // validator and title.
            _totalPaidTime = new EntityPropertyDescriptor("total_paid_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalPaidTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalPaidTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalPaidTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalPaidTimeValidator
            };

            // Unpaid part of total time, set up the same way as the paid part.
            _totalUnpaidTime = new EntityPropertyDescriptor("total_unpaid_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalUnpaidTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalUnpaidTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalUnpaidTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalUnpaidTimeValidator
            };

            // Graph descriptor for total time. Its value is RunningCapacityData shown through the
            // IRunningCapacityRenderer template, so auto filter, column filter, mass edit and
            // queries are turned off, and no summary type is set.
            _totalTimeData = new EntityPropertyDescriptor("total_time_data", propertyNamePrefix + nameof(CalculatedRouteValues.TotalTimeData), typeof(TEntityType))
            {
                Title = ProjectResources.TotalTimeGraphTitle,
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Required
            };

            // Travel time follows the shared TimeSpan pattern and, unlike total service time,
            // leaves IsQueryable unset.
            _totalTravelTime = new EntityPropertyDescriptor("total_travel_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalTravelTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalTravelTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalTravelTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalTravelTimeValidator
            };

            // Travel time graph, configured like the total time graph but bound to
            // TotalTravelTimeData.
            _totalTravelTimeData = new EntityPropertyDescriptor("total_travel_time_data", propertyNamePrefix + nameof(CalculatedRouteValues.TotalTravelTimeData), typeof(TEntityType))
            {
                Title = ProjectResources.TotalTravelTimeGraphTitle,
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Required
            };

            // Total service time sets IsQueryable to false, while its fixed, variable and depot
            // parts below leave it unset. Otherwise it follows the shared TimeSpan pattern.
            _totalServiceTime = new EntityPropertyDescriptor("total_service_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalServiceTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                IsQueryable = false,
                Title = ProjectResources.TotalServiceTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalServiceTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalServiceTimeValidator
            };

            // Service time graph, a RunningCapacityData descriptor with filters, mass edit and
            // queries disabled like the other graphs.
            _totalServiceTimeData = new EntityPropertyDescriptor("total_service_time_data", propertyNamePrefix + nameof(CalculatedRouteValues.TotalServiceTimeData), typeof(TEntityType))
            {
                Title = ProjectResources.TotalServiceTimeGraphTitle,
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Required
            };

            // First of three service time parts, each following the shared TimeSpan pattern with
            // its own validator.
            _totalFixedServiceTime = new EntityPropertyDescriptor("total_fixed_service_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalFixedServiceTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalFixedServiceTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalFixedServiceTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalFixedServiceTimeValidator
            };

            // Variable service time part, configured like the fixed part apart from its member,
            // validator and title.
            _totalVariableServiceTime = new EntityPropertyDescriptor("total_variable_service_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalVariableServiceTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalVariableServiceTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalVariableServiceTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalVariableServiceTimeValidator
            };

            // Depot service time part, configured like the fixed and variable parts.
            _totalDepotServiceTime = new EntityPropertyDescriptor("total_depot_service_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalDepotServiceTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalDepotServiceTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalDepotServiceTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalDepotServiceTimeValidator
            };

            // Total break time opens a total, paid and unpaid triple that repeats the shared
            // TimeSpan pattern.
            _totalBreakTime = new EntityPropertyDescriptor("total_break_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalBreakTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalBreakTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalBreakTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalBreakTimeValidator
            };

            // Paid break time, bound to TotalPaidBreakTime with its own validator.
            _totalPaidBreakTime = new EntityPropertyDescriptor("total_paid_break_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalPaidBreakTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalPaidBreakTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalPaidBreakTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalPaidBreakTimeValidator
            };

            // Unpaid break time, bound to TotalUnpaidBreakTime with its own validator.
            _totalUnpaidBreakTime = new EntityPropertyDescriptor("total_unpaid_break_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalUnpaidBreakTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalUnpaidBreakTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalUnpaidBreakTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalUnpaidBreakTimeValidator
            };

            // Total layover time opens the layover triple, set up like the break triple above.
            _totalLayoverTime = new EntityPropertyDescriptor("total_layover_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalLayoverTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalLayoverTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalLayoverTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalLayoverTimeValidator
            };

            // Paid layover time with its own validator and title.
            _totalPaidLayoverTime = new EntityPropertyDescriptor("total_paid_layover_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalPaidLayoverTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalPaidLayoverTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalPaidLayoverTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalPaidLayoverTimeValidator
            };

            // Unpaid layover time with its own validator and title.
            _totalUnpaidLayoverTime = new EntityPropertyDescriptor("total_unpaid_layover_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalUnpaidLayoverTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalUnpaidLayoverTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalUnpaidLayoverTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalUnpaidLayoverTimeValidator
            };

            // Adds PurchasableFeaturesEx.WaitTime to the shared TimeSpan pattern. This class only
            // stores the feature on the descriptor and never reads it.
            _totalWaitTime = new EntityPropertyDescriptor("total_wait_time", propertyNamePrefix + nameof(CalculatedRouteValues.TotalWaitTime), typeof(TEntityType))
            {
                AllowMassEdit = false,
                Title = ProjectResources.TotalWaitTimeTitle,
                Type = typeof(TimeSpan),
                FormatExpression = TotalWaitTimeValidator.Expression,
                SummaryType = SummaryItemType.Custom,
                PlotInfoDisplay = DisplayMode.Required,
                ValidationRule = TotalWaitTimeValidator,
                PurchasableFeature = PurchasableFeaturesEx.WaitTime
            };

            // Uses the public TotalDistanceDescriptorIdentifier constant. Its value is a Distance
            // rendered through IValueEntityRenderer, with one validator expression for both cell
            // and summary format. It sets neither AllowMassEdit nor PlotInfoDisplay, so both stay
            // at the descriptor's defaults.
            _totalDistance = new EntityPropertyDescriptor(TotalDistanceDescriptorIdentifier, propertyNamePrefix + nameof(CalculatedRouteValues.TotalDistance), typeof(TEntityType))
            {
                Title = ProjectResources.TotalDistanceTitle,
                Type = typeof(Distance),
                FormatExpression = TotalDistanceValidator.Expression,
                DisplayDataTemplateType = typeof(IValueEntityRenderer),
                ValidationRule = TotalDistanceValidator,
                SummaryType = SummaryItemType.Custom,
                SummaryFormatExpression = TotalDistanceValidator.Expression
            };

            // Distance graph, configured like the time graphs with filters, mass edit and queries
            // disabled.
            _totalDistanceData = new EntityPropertyDescriptor("total_distance_data", propertyNamePrefix + nameof(CalculatedRouteValues.TotalDistanceData), typeof(TEntityType))
            {
                Title = ProjectResources.TotalDistanceGraphTitle,
                Type = typeof(RunningCapacityData),
                AllowAutoFilter = false,
                AllowColumnFilter = false,
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                PlotInfoDisplay = DisplayMode.Required
            };

            // Total fee is a double with a custom summary and the same format in cells and
            // summary. It leaves AllowMassEdit at the descriptor's default.
            _totalFee = new EntityPropertyDescriptor("total_fee", propertyNamePrefix + nameof(CalculatedRouteValues.TotalFee), typeof(TEntityType))
            {
                Title = ProjectResources.FeesTitle,
                Type = typeof(double),
                FormatExpression = TotalFeeValidator.Expression,
                ValidationRule = TotalFeeValidator,
                SummaryType = SummaryItemType.Custom,
                SummaryFormatExpression = TotalFeeValidator.Expression,
                PlotInfoDisplay = DisplayMode.Required
            };

            // Bound to NumberOfMidRouteDepotStops but titled with the reloads title. It is summed,
            // required in plot info and tied to PurchasableFeaturesEx.MidRouteDepotStops, with
            // IPurchasableColumnHeaderRenderer as its header template.
            _numberMidRouteDepotStops = new EntityPropertyDescriptor("number_of_mid_route_depot_stops", propertyNamePrefix + nameof(CalculatedRouteValues.NumberOfMidRouteDepotStops), typeof(TEntityType))
            {
                Title = ProjectResources.NumberOfReloadsTitle,
                Type = typeof(int),
                FormatExpression = NumberOfMidRouteDepotStopsValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = NumberOfMidRouteDepotStopsValidator.Expression,
                PlotInfoDisplay = DisplayMode.Required,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.MidRouteDepotStops
            };

            // Formats cells with NumberOfServiceableStopsValidator but summaries with
            // NumberOfServiceableStopsSummaryValidator, so summary text can be formatted
            // differently from cell text.
            _numberSerivceableStops = new EntityPropertyDescriptor("number_of_serviceable_stops", propertyNamePrefix + nameof(CalculatedRouteValues.NumberOfServiceableStops), typeof(TEntityType))
            {
                Title = ProjectResources.NumberOfServiceableStopsTitle,
                Type = typeof(int),
                FormatExpression = NumberOfServiceableStopsValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = NumberOfServiceableStopsSummaryValidator.Expression,
                PlotInfoDisplay = DisplayMode.Required
            };

            // Non-serviceable stop count, summed, with one validator expression for both cells and
            // summary.
            _numberNonServiceableStops = new EntityPropertyDescriptor("number_of_non_serviceable_stops", propertyNamePrefix + nameof(CalculatedRouteValues.NumberOfNonServiceableStops), typeof(TEntityType))
            {
                Title = ProjectResources.NumberOfNonServiceableStopsTitle,
                Type = typeof(int),
                FormatExpression = NumberOfNonServiceableStopsValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = NumberOfNonServiceableStopsValidator.Expression,
                PlotInfoDisplay = DisplayMode.Required
            };

            // Layover stop count, set up the same way as the non-serviceable count.
            _numberLayoverStops = new EntityPropertyDescriptor("number_of_layover_stops", propertyNamePrefix + nameof(CalculatedRouteValues.NumberOfLayoverStops), typeof(TEntityType))
            {
                Title = ProjectResources.NumberOfLayoverStopsTitle,
                Type = typeof(int),
                FormatExpression = NumberOfLayoverStopsValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = NumberOfLayoverStopsValidator.Expression,
                PlotInfoDisplay = DisplayMode.Required
            };

            // Locked stop count which, like the mid-route depot count, carries a purchasable
            // feature and the purchasable column header template.
            _numberLockedStops = new EntityPropertyDescriptor("number_of_locked_stops", propertyNamePrefix + nameof(CalculatedRouteValues.NumberOfLockedStops), typeof(TEntityType))
            {
                Title = ProjectResources.NumberOfLockedStopsTitle,
                Type = typeof(int),
                FormatExpression = NumberOfLockedStopsValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = NumberOfLockedStopsValidator.Expression,
                PlotInfoDisplay = DisplayMode.Required,
                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                PurchasableFeature = PurchasableFeaturesEx.LockedStops
            };

            // Order count which, like the serviceable stop count, uses a separate summary
            // validator for its summary format.
            _numberOrders = new EntityPropertyDescriptor("number_of_orders", propertyNamePrefix + nameof(CalculatedRouteValues.NumberOfOrders), typeof(TEntityType))
            {
                Title = ProjectResources.NumberOfOrdersTitle,
                Type = typeof(int),
                FormatExpression = NumberOfOrdersValidator.Expression,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = NumberOfOrdersSummaryValidator.Expression,
                PlotInfoDisplay = DisplayMode.Required
            };

            // A nullable double, so a route's net revenue can be null. It is summed and set to
            // Visible rather than Required in list view and plot info.
            _netRevenue = new EntityPropertyDescriptor("net_revenue", propertyNamePrefix + nameof(CalculatedRouteValues.NetRevenue), typeof(TEntityType))
            {
                ListViewDisplay = DisplayMode.Visible,
                PlotInfoDisplay = DisplayMode.Visible,
                FormatExpression = NetRevenueValidator.Expression,
                Title = ProjectResources.NetRevenueTitle,
                Type = typeof(double?),
                AllowMassEdit = false,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = NetRevenueValidator.Expression
            };

            // Mirrors net revenue: a nullable double, visible in list view and plot info, no mass
            // edit, and summed with its validator's expression.
            _profit = new EntityPropertyDescriptor("profit", propertyNamePrefix + nameof(CalculatedRouteValues.Profit), typeof(TEntityType))
            {
                ListViewDisplay = DisplayMode.Visible,
                PlotInfoDisplay = DisplayMode.Visible,
                FormatExpression = ProfitValidator.Expression,
                Title = ProjectResources.ProfitTitle,
                Type = typeof(double?),
                AllowMassEdit = false,
                SummaryType = SummaryItemType.Sum,
                SummaryFormatExpression = ProfitValidator.Expression
            };
        }

        /// <summary>
        /// Gets the total time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalTime => _totalTime;

        /// <summary>
        /// Gets the missed late windows duration descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor MissedServiceWindowsLateDuration => _missedServiceWindowsLateDuration;

        /// <summary>
        /// Gets the missed early windows duration descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor MissedServiceWindowsEarlyDuration => _missedServiceWindowsEarlyDuration;

        /// <summary>
        /// Gets the number missed windows descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor NumberMissedTimeWindows => _numberMissedTimeWindows;

        /// <summary>
        /// Gets the number serviceable stops descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor NumberSerivceableStops => _numberSerivceableStops;

        /// <summary>
        /// Gets the number reloads descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor NumberMidRouteDepotStops => _numberMidRouteDepotStops;

        /// <summary>
        /// Gets the number non serviceable stops descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor NumberNonServiceableStops => _numberNonServiceableStops;

        /// <summary>
        /// Gets the number layover stops descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor NumberLayoverStops => _numberLayoverStops;

        /// <summary>
        /// Gets the number locked stops descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor NumberLockedStops => _numberLockedStops;

        /// <summary>
        /// Gets the total fee descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalFee => _totalFee;

        /// <summary>
        /// Gets the total distance data descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalDistanceData => _totalDistanceData;

        /// <summary>
        /// Gets the total distance descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalDistance => _totalDistance;

        /// <summary>
        /// Gets the total wait time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalWaitTime => _totalWaitTime;

        /// <summary>
        /// Gets the total unpaid break time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalUnpaidBreakTime => _totalUnpaidBreakTime;

        /// <summary>
        /// Gets the total paid break time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalPaidBreakTime => _totalPaidBreakTime;

        /// <summary>
        /// Gets the total break time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalBreakTime => _totalBreakTime;

        /// <summary>
        /// Gets the total unpaid layover time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalUnpaidLayoverTime => _totalUnpaidLayoverTime;

        /// <summary>
        /// Gets the total paid layover time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalPaidLayoverTime => _totalPaidLayoverTime;

        /// <summary>
        /// Gets the total layover time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalLayoverTime => _totalLayoverTime;

        /// <summary>
        /// Gets the total depot service time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalDepotServiceTime => _totalDepotServiceTime;

        /// <summary>
        /// Gets the total variable service time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalVariableServiceTime => _totalVariableServiceTime;

        /// <summary>
        /// Gets the total fixed service time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalFixedServiceTime => _totalFixedServiceTime;

        /// <summary>
        /// Gets the total service time data descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalServiceTimeData => _totalServiceTimeData;

        /// <summary>
        /// Gets the total service time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalServiceTime => _totalServiceTime;

        /// <summary>
        /// Gets the total travel time data descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalTravelTimeData => _totalTravelTimeData;

        /// <summary>
        /// Gets the total travel time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalTravelTime => _totalTravelTime;

        /// <summary>
        /// Gets the total time data descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalTimeData => _totalTimeData;

        /// <summary>
        /// Gets the total unpaid time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalUnpaidTime => _totalUnpaidTime;

        /// <summary>
        /// Gets the total paid time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor TotalPaidTime => _totalPaidTime;

        /// <summary>
        /// Gets the missed time window time descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor MissedTimeWindowTime => _missedTimeWindowTime;

        /// <summary>
        /// Gets the number missed early windows descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor NumberMissedTimeWindowsEarly => _numberMissedTimeWindowsEarly;

        /// <summary>
        /// Gets the number missed late windows descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor NumberMissedTimeWindowsLate => _numberMissedTimeWindowsLate;

        /// <summary>
        /// Gets the number of orders descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor NumberOrders => _numberOrders;

        /// <summary>
        /// Gets the net revenue descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor NetRevenue => _netRevenue;

        /// <summary>
        /// Gets the profit descriptor portion.
        /// </summary>
        public EntityPropertyDescriptor Profit => _profit;

        /// <summary>
        /// Gets the delivery quantities descriptor portion.
        /// </summary>
        public QuantityPropertyDescriptorSet DeliveryQuantities => _deliveryQuantities;

        /// <summary>
        /// Gets the pickup quantities descriptor portion.
        /// </summary>
        public QuantityPropertyDescriptorSet PickupQuantities => _pickupQuantities;
    }
}
