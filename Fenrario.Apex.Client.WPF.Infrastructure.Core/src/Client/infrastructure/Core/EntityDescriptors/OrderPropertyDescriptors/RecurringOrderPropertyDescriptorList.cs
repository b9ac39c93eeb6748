/*
 * Defines the grid columns and map pop-up fields for recurring orders, along with their titles,
 * types, renderers, sort and filter rules, and whether each can be queried or mass-edited. The
 * constructor gathers the descriptor fields declared below, adds the shared order descriptors from
 * the base list, and removes the shared ones that do not fit. It then renames the three delivery
 * quantity columns, flags every client-side descriptor, and registers the set through Initialize
 * along with the list-retrieval options. After construction, callers use the three public methods
 * to reshape the list view for routed, unrouted or unassigned orders. Those methods find columns
 * by each field's Identifier string or by a literal one.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Base.SystemExtensions;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Specialises the generic order descriptor list for RecurringOrder, so the inherited shared
    /// descriptors and helpers such as Initialize, RemovePropertyDescriptor and the list-view
    /// display setters all work on recurring orders.
    /// </summary>
    public class RecurringOrderPropertyDescriptorList : OrderBasePropertyDescriptorList<RecurringOrder>
    {
        #region Constructor

        /// <summary>
        /// Instance field initializers run before the base constructor call, so every descriptor
        /// field below already exists when this body puts them into the list. The steps must run in
        /// this order: add, remove, retitle, flag, and only then Initialize, because Initialize
        /// receives the finished list.
        /// </summary>
        public RecurringOrderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // The list starts with this class's own descriptors, in this order. Inherited
            // descriptors are appended after them, so these come first in the list passed to
            // Initialize.
            var propertyDescriptors = new List<EntityPropertyDescriptor>
                                      {
                                          _openTimeString,
                                          _closeTimeString,
                                          _timeWindow1OpenTimeString,
                                          _timeWindow1CloseTimeString,
                                          _timeWindow2OpenTimeString,
                                          _timeWindow2CloseTimeString,
                                          _session,
                                          _localizedOrderType,
                                          _currentServicePattern,
                                          _servicePatternSet,
                                          _isConsideredForAssignDays,
                                          _numberOfDaysToShift,
                                          _previousDays,
                                          _previousWeek,
                                          _clientAnchorDaysRange,
                                          _clientAnchorWeeksRange,
                                          _fixedServiceTime,
                                          _variableServiceTime,
                                          _estimatedNumberOfStops,
                                          _estimatedServiceTime,
                                          _deliveryDays,
                                          _deliveryWeeks,
                                          _startDayIndex,
                                          _dailyFrequency,
                                          _startWeekIndex,
                                          _weeklyFrequency,
                                          _territoryId,
                                          _territoryDescription,
                                          _previousDeliveryWeeks,
                                          _previousTerritoryIds,
                                          _previousOriginId,
                                          _serviceTime,
                                          _fixedFee,
                                          _variableFee,
                                          _geocodeAccuracy,
                                          _lastOrderDate,
                                          _serviceWindowImportance,
                                          _buildingDeliverySequence,
                                          _account,
                                          _preferredRouteId,
                                          _numberOfStops,
                                          _shouldUseAnchorDays,
                                          _anchorDaysRange,
                                          _shouldUseAnchorWeeks,
                                          _anchorWeeksRange,
                                          _anchorDaysWrap,
                                          _anchorWeeksWrap,
                                          _locationCategory,
                                          _serviceTimeType,
                                          _timeWindowType,
                                          _openTime,
                                          _closeTime,
                                          _timeWindowOpenTimes,
                                          _timeWindowCloseTimes
                                      };

            // Changes the shared country-collection descriptor before registration, so this list
            // can no longer query the country collection.
            LocationCountryCollection.IsQueryable = false;

            // Keeps the localized line-item preference out of both the grid and the map pop-up.
            // The raw preference descriptor on the next line also loses mass editing.
            LocalizedLineItemPreference.ListViewDisplay = DisplayMode.Hide;
            LocalizedLineItemPreference.PlotInfoDisplay = DisplayMode.Hide;
            LineItemPreference.AllowMassEdit = false;

            // The base descriptors are added only at this point, and the removals below depend on
            // it. List.Remove drops the first matching reference and returns false when nothing
            // matches, so a descriptor the base set does not include is skipped without an error.
            propertyDescriptors.AddRange(BaseEntityPropertyDescriptors(false));
            // Equipment type restrictions are not part of the base set returned with false, so
            // they are appended explicitly here.
            propertyDescriptors.Add(EquipmentTypeRestrictions);

            // The three pickup quantity columns are removed, while the matching delivery quantity
            // columns stay and are renamed below.
            propertyDescriptors.Remove(PickupQuantityDescriptors.Size1);
            propertyDescriptors.Remove(PickupQuantityDescriptors.Size2);
            propertyDescriptors.Remove(PickupQuantityDescriptors.Size3);
            // Removes the shared route columns, line-item count, alternate contacts, urgency
            // fields and hazmat flags from the recurring order view. They still exist on the base
            // list but are never registered for this one.
            propertyDescriptors.Remove(RouteDescription);
            propertyDescriptors.Remove(RouteId);
            propertyDescriptors.Remove(NumberOfLineItems);
            propertyDescriptors.Remove(LocationAlternateContactCollection);
            propertyDescriptors.Remove(Urgency);
            propertyDescriptors.Remove(UrgencyIncrease);
            propertyDescriptors.Remove(HazmatTypeFlags);

            // The delivery quantity descriptors come from the base set and have no field here, so
            // they are looked up by identifier. The null guard skips null entries. Find returns
            // null when no descriptor has that identifier, and the if below then leaves the title
            // unchanged.
            var deliveryQuantitySize1Descriptor = propertyDescriptors.Find((EntityPropertyDescriptor pd) => pd != null && pd.Identifier == "delivery_quantities_size1");
            if (deliveryQuantitySize1Descriptor != null)
            {
                // The title comes from filling the cycle-quantities resource template with the
                // business unit's alias for size 1. If the template's placeholder takes the alias
                // "Cases", the column shows the template text with "Cases" in that position.
                deliveryQuantitySize1Descriptor.Title = string.Format(ProjectResources.TotalCycleQuantitiesTitle, BusinessUnitAliasTool.StrategicSize1Alias);
            }

            // Same lookup and retitling as size 1, using the size 2 alias.
            var deliveryQuantitySize2Descriptor = propertyDescriptors.Find((EntityPropertyDescriptor pd) => pd != null && pd.Identifier == "delivery_quantities_size2");
            if (deliveryQuantitySize2Descriptor != null)
            {
                deliveryQuantitySize2Descriptor.Title = string.Format(ProjectResources.TotalCycleQuantitiesTitle, BusinessUnitAliasTool.StrategicSize2Alias);
            }

            // Same lookup and retitling as size 1, using the size 3 alias.
            var deliveryQuantitySize3Descriptor = propertyDescriptors.Find((EntityPropertyDescriptor pd) => pd != null && pd.Identifier == "delivery_quantities_size3");
            if (deliveryQuantitySize3Descriptor != null)
            {
                deliveryQuantitySize3Descriptor.Title = string.Format(ProjectResources.TotalCycleQuantitiesTitle, BusinessUnitAliasTool.StrategicSize3Alias);
            }

            // OfType also matches fields declared as EntityPropertyDescriptor but created as
            // ClientPropertyDescriptor, such as _numberOfStops, _account and _fixedFee, so those
            // get QueryClient set as well. Plain EntityPropertyDescriptor instances are left
            // unchanged.
            propertyDescriptors.OfType<ClientPropertyDescriptor>().ForEach(c => c.QueryClient = true);
            // Registers the final descriptor set. A new RecurringOrderPropertyOptions object is
            // built here from the getter at the end of the class.
            Initialize(propertyDescriptors, _retrieveListPropertyOptions, null, true, true);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Builds a fresh options object on every read, so callers can change the result without
        /// affecting later reads.
        /// </summary>
        public RecurringOrderSpecPropertyOptions SavePropertyOptions
        {
            get
            {
                var propertyOptions = new RecurringOrderSpecPropertyOptions();
                var lineItemPropertyDescriptorList = new LineItemPropertyDescriptorList(Container, RegionContext);
                // Enables all properties and passes null, whereas the retrieval options pass
                // "LineItems". Keep the two in step when adding new saved properties.
                propertyOptions.EnableAllProperties(null);
                return propertyOptions;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only hides the listed columns, and no column is set back to Show here. Calling this
        /// after FormatRoutedColumns therefore leaves every column that method hid still hidden.
        /// </summary>
        public void FormatUnroutedColumns()
        {
            // Hides the columns for stop count, the phone number collection, routed days and
            // weeks, creation audit data, the current service pattern, service time type, time
            // window type, and the day and week start-and-frequency settings.
            HidePropertyDescriptorInListView(_numberOfStops.Identifier, DisplayMode.Hide);
            // Phone numbers and the two creation audit columns have no field in this class, so
            // they are found by literal identifier strings that must match the base descriptors.
            HidePropertyDescriptorInListView("location_phone_number_collection", DisplayMode.Hide);
            HidePropertyDescriptorInListView(_deliveryDays.Identifier, DisplayMode.Hide);
            HidePropertyDescriptorInListView(_deliveryWeeks.Identifier, DisplayMode.Hide);
            HidePropertyDescriptorInListView("created_by", DisplayMode.Hide);
            HidePropertyDescriptorInListView("created_time", DisplayMode.Hide);
            HidePropertyDescriptorInListView(_currentServicePattern.Identifier, DisplayMode.Hide);
            HidePropertyDescriptorInListView(_serviceTimeType.Identifier, DisplayMode.Hide);
            HidePropertyDescriptorInListView(_timeWindowType.Identifier, DisplayMode.Hide);
            HidePropertyDescriptorInListView(_startDayIndex.Identifier, DisplayMode.Hide);
            HidePropertyDescriptorInListView(_dailyFrequency.Identifier, DisplayMode.Hide);
            HidePropertyDescriptorInListView(_startWeekIndex.Identifier, DisplayMode.Hide);
            HidePropertyDescriptorInListView(_weeklyFrequency.Identifier, DisplayMode.Hide);
        }

        /// <summary>
        /// Calls to this method must start by hiding everything, because the Show calls that follow
        /// would be undone if the hide-all came later.
        /// </summary>
        public void FormatRoutedColumns()
        {
            HideAllPropertyDescriptorsInListViewByDefault();
            // The audit columns are hidden explicitly by literal identifier, the same way as in
            // FormatUnroutedColumns.
            HidePropertyDescriptorInListView("created_by", DisplayMode.Hide);
            HidePropertyDescriptorInListView("created_time", DisplayMode.Hide);
            // After the hide-all, only these columns become visible: the order identifier, the
            // current service pattern, stop count, routed days and weeks, and the day and week
            // start-and-frequency settings.
            SetPropertyDescriptorDisplayModeInListView("identifier", DisplayMode.Show);
            SetPropertyDescriptorDisplayModeInListView(_currentServicePattern.Identifier, DisplayMode.Show);
            SetPropertyDescriptorDisplayModeInListView(_numberOfStops.Identifier, DisplayMode.Show);
            SetPropertyDescriptorDisplayModeInListView(_deliveryDays.Identifier, DisplayMode.Show);
            SetPropertyDescriptorDisplayModeInListView(_deliveryWeeks.Identifier, DisplayMode.Show);
            SetPropertyDescriptorDisplayModeInListView(_startDayIndex.Identifier, DisplayMode.Show);
            SetPropertyDescriptorDisplayModeInListView(_dailyFrequency.Identifier, DisplayMode.Show);
            SetPropertyDescriptorDisplayModeInListView(_startWeekIndex.Identifier, DisplayMode.Show);
            SetPropertyDescriptorDisplayModeInListView(_weeklyFrequency.Identifier, DisplayMode.Show);
        }

        /// <summary>
        /// Removes descriptors outright instead of hiding them, so the removed columns cannot be
        /// shown again through the display-mode setters.
        /// </summary>
        public void RemoveColumnsForUnassignedViewType()
        {
            // A temporary list, used only to collect identifiers. It has no effect on the
            // registered descriptor set.
            var propertyDescriptors = new List<EntityPropertyDescriptor>()
            {
                _currentServicePattern,
                _dailyFrequency,
                _deliveryDays,
                _deliveryWeeks,
                LocationPhoneNumberCollection,
                _numberOfStops,
                _previousWeek,
                _startDayIndex,
                _startWeekIndex,
                _serviceTime,
                _serviceTimeType,
                _territoryDescription,
                _territoryId,
                _timeWindowType,
                _weeklyFrequency,
            };

            // Removal uses each field's Identifier string, so LocationPhoneNumberCollection, which
            // comes from the base class, is removed in the same way as this class's own fields.
            propertyDescriptors.ForEach(d => RemovePropertyDescriptor(d.Identifier));

            // The two audit columns have no field here, so they are removed by literal identifier.
            RemovePropertyDescriptor("created_by");
            RemovePropertyDescriptor("created_time");
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// The typed open time column. It binds the same OpenCloseDetails start-time path as the
        /// string column below but stays hidden in both the grid and the pop-up, and it formats
        /// values with the shared OrderBase open-time validator expression.
        /// </summary>
        protected readonly ClientPropertyDescriptor _openTime = new ClientPropertyDescriptor("open_time", "OpenTime", "OpenCloseDetails.DailyTimePeriod.StartTime.Value", typeof(RecurringOrder), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.OpenTimeTitle,
            FormatExpression = OrderBase.OpenTimeValidator.Expression,
            AllowMassEdit = false,
            IsQueryable = false,
            ListViewDisplay = DisplayMode.Hide,
            PlotInfoDisplay = DisplayMode.Hide
        };

        /// <summary>
        /// A text version of the open time, visible by default. It cannot be queried or sorted, and
        /// the map pop-up shows it optionally.
        /// </summary>
        protected readonly ClientPropertyDescriptor _openTimeString = new ClientPropertyDescriptor("open_time_string", "OpenTimeString", "OpenCloseDetails.DailyTimePeriod.StartTime.Value", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.OpenTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false,
            PlotInfoDisplay = DisplayMode.Optional
        };

        /// <summary>
        /// The typed counterpart of the close time, built like _openTime but for the
        /// OpenCloseDetails end time and using the close-time validator expression.
        /// </summary>
        protected readonly ClientPropertyDescriptor _closeTime = new ClientPropertyDescriptor("close_time", "CloseTime", "OpenCloseDetails.DailyTimePeriod.EndTime.Value", typeof(RecurringOrder), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.CloseTimeTitle,
            FormatExpression = OrderBase.CloseTimeValidator.Expression,
            AllowMassEdit = false,
            IsQueryable = false,
            ListViewDisplay = DisplayMode.Hide,
            PlotInfoDisplay = DisplayMode.Hide
        };

        /// <summary>
        /// A text version of the close time. It cannot be queried or sorted.
        /// </summary>
        protected readonly ClientPropertyDescriptor _closeTimeString = new ClientPropertyDescriptor("close_time_string", "CloseTimeString", "OpenCloseDetails.DailyTimePeriod.EndTime.Value", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.CloseTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false,
            PlotInfoDisplay = DisplayMode.Optional
        };

        /// <summary>
        /// A typed time-window start bound to ServiceWindowDetails. It is hidden in the grid and
        /// the pop-up, like the other ITimeOfDay descriptors.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindowOpenTimes = new ClientPropertyDescriptor("time_window_open_times", "TimeWindowOpenTimes", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(RecurringOrder), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.TimeWindowOpenTimeTitle,
            FormatExpression = OrderBase.TimeWindowOpenTimesValidator.Expression,
            AllowMassEdit = false,
            IsQueryable = false,
            ListViewDisplay = DisplayMode.Hide,
            PlotInfoDisplay = DisplayMode.Hide
        };

        /// <summary>
        /// A typed time-window end, the counterpart of _timeWindowOpenTimes.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindowCloseTimes = new ClientPropertyDescriptor("time_window_close_times", "TimeWindowCloseTimes", "ServiceWindowDetails.DailyTimePeriod.EndTime.Value", typeof(RecurringOrder), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.TimeWindowCloseTimeTitle,
            FormatExpression = OrderBase.TimeWindowCloseTimesValidator.Expression,
            AllowMassEdit = false,
            IsQueryable = false,
            ListViewDisplay = DisplayMode.Hide,
            PlotInfoDisplay = DisplayMode.Hide
        };

        /// <summary>
        /// The time window 1 and time window 2 string columns bind the same ServiceWindowDetails
        /// start path. They differ in identifier, in title and in the client property they read,
        /// TimeWindow1OpenTimeString or TimeWindow2OpenTimeString.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindow1OpenTimeString = new ClientPropertyDescriptor("time_window1_open_time_string", "TimeWindow1OpenTimeString", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow1OpenTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false
        };

        /// <summary>
        /// The text end time for window 1. It cannot be sorted or queried, and it uses the default
        /// display modes because none are set here.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindow1CloseTimeString = new ClientPropertyDescriptor("time_window1_close_time_string", "TimeWindow1CloseTimeString", "ServiceWindowDetails.DailyTimePeriod.EndTime.Value", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow1CloseTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false
        };

        /// <summary>
        /// The text start time for window 2, using the same path as window 1.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindow2OpenTimeString = new ClientPropertyDescriptor("time_window2_open_time_string", "TimeWindow2OpenTimeString", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow2OpenTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false
        };

        /// <summary>
        /// The text end time for window 2, using the same path as the window 1 end.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindow2CloseTimeString = new ClientPropertyDescriptor("time_window2_close_time_string", "TimeWindow2CloseTimeString", "ServiceWindowDetails.DailyTimePeriod.EndTime.Value", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow2CloseTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false
        };

        /// <summary>
        /// The planning session the order belongs to, drawn with the domain-entity renderer.
        /// ColumnSortMode.Custom tells the DevExpress grid to sort it through its custom-sort event
        /// instead of by value.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _session = new RelatedEntityPropertyDescriptor("session", "Session", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.PlanningSessionEntityTitleSingular,
            Type = typeof(StrategicRoutingSession),
            AllowMassEdit = false,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<StrategicRoutingSession>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<StrategicRoutingSession>("Session"),
            IsQueryable = false,
            PlotInfoDisplay = DisplayMode.Optional,
            SortMode = ColumnSortMode.Custom
        };

        /// <summary>
        /// The current service pattern. It is protected and queryable, and all three public methods
        /// refer to it, hiding, showing or removing it.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _currentServicePattern = new RelatedEntityPropertyDescriptor("currentServicePattern", "CurrentServicePattern", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.ServicePatternEntityTitleSingular,
            Type = typeof(ServicePattern),
            AllowMassEdit = false,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ServicePattern>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<ServicePattern>("CurrentServicePattern"),
            IsQueryable = true,
            PlotInfoDisplay = DisplayMode.Optional
        };

        /// <summary>
        /// The service pattern set, queryable but not mass-editable. Unlike the current pattern,
        /// the view methods never change it.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _servicePatternSet = new RelatedEntityPropertyDescriptor("servicePatternSet", "ServicePatternSet", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.ServicePatternSetEntityTitleSingular,
            Type = typeof(ServicePatternSet),
            AllowMassEdit = false,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ServicePatternSet>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<ServicePatternSet>("ServicePatternSet"),
            IsQueryable = true,
            PlotInfoDisplay = DisplayMode.Optional
        };

        /// <summary>
        /// A bool column that allows grid grouping, so rows can be split by whether the order
        /// counts toward day assignment.
        /// </summary>
        private readonly EntityPropertyDescriptor _isConsideredForAssignDays = new EntityPropertyDescriptor("is_considered_for_assign_days", "IsConsideredForAssignDays", typeof(RecurringOrder))
        {
            AllowGrouping = true,
            Title = ProjectResources.IsConsideredForAssignDays,
            Type = typeof(bool)
        };

        private readonly EntityPropertyDescriptor _numberOfDaysToShift = new EntityPropertyDescriptor("number_of_days_to_shift", "NumberOfDaysToShift", typeof(RecurringOrder))
        {
            Type = typeof(int),
            Title = ProjectResources.NumberOfDaysToShift
        };

        /// <summary>
        /// Previous days stored as DayOfWeekFlags and drawn with the day-of-week renderer. Mass
        /// editing is allowed. Auto-filter and column filter are off, and sorting goes through the
        /// custom-sort path.
        /// </summary>
        private readonly EntityPropertyDescriptor _previousDays = new EntityPropertyDescriptor("previous_days", "PreviousDays", typeof(RecurringOrder))
        {
            Title = ProjectResources.PreviousDays,
            Type = typeof(DayOfWeekFlags),
            AllowAutoFilter = false,
            AllowMassEdit = true,
            AllowColumnFilter = false,
            AllowSorting = true,
            DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
            IsQueryable = false,
            SortMode = ColumnSortMode.Custom
        };

        /// <summary>
        /// The previous week, hidden in the grid by default. RemoveColumnsForUnassignedViewType
        /// removes it.
        /// </summary>
        protected readonly EntityPropertyDescriptor _previousWeek = new EntityPropertyDescriptor("previous_week", "PreviousWeek", typeof(RecurringOrder))
        {
            AllowMassEdit = false,
            Type = typeof(int),
            Title = ProjectResources.PreviousWeek,
            ListViewDisplay = DisplayMode.Hide
        };

        /// <summary>
        /// The client-side, nullable view of AnchorDaysRange, shown as a sortable column. The
        /// int-typed _anchorDaysRange below covers the same value for mass editing and stays
        /// hidden.
        /// </summary>
        private readonly ClientPropertyDescriptor _clientAnchorDaysRange = new ClientPropertyDescriptor("client_anchor_days_range", "ClientAnchorDaysRange", "AnchorDaysRange", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.AnchorDaysRange,
            Type = typeof(int?),
            IsQueryable = false,
            AllowSorting = true
        };

        /// <summary>
        /// The nullable client view of AnchorWeeksRange, paired with the hidden mass-editable
        /// _anchorWeeksRange.
        /// </summary>
        private readonly ClientPropertyDescriptor _clientAnchorWeeksRange = new ClientPropertyDescriptor("client_anchor_weeks_range", "ClientAnchorWeeksRange", "AnchorWeeksRange", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.AnchorWeeksRange,
            Type = typeof(int?),
            IsQueryable = false,
            AllowSorting = true
        };

        /// <summary>
        /// The mass-editable anchor day range. It is hidden in both views and cannot be sorted or
        /// queried, so only mass editing uses it.
        /// </summary>
        private readonly EntityPropertyDescriptor _anchorDaysRange = new EntityPropertyDescriptor("anchor_days_range", "AnchorDaysRange", typeof(RecurringOrder))
        {
            AllowMassEdit = true,
            Title = ProjectResources.AnchorDaysRange,
            Type = typeof(int),
            IsQueryable = false,
            AllowSorting = false,
            ListViewDisplay = DisplayMode.Hide,
            PlotInfoDisplay = DisplayMode.Hide
        };

        /// <summary>
        /// The mass-editable switch for anchor days, hidden in both views in the same way as the
        /// range.
        /// </summary>
        private readonly EntityPropertyDescriptor _shouldUseAnchorDays = new EntityPropertyDescriptor("should_use_anchor_days", "ShouldUseAnchorDays", typeof(RecurringOrder))
        {
            AllowMassEdit = true,
            Title = ProjectResources.ShouldUseAnchorDaysTitle,
            Type = typeof(bool),
            IsQueryable = false,
            AllowSorting = false,
            ListViewDisplay = DisplayMode.Hide,
            PlotInfoDisplay = DisplayMode.Hide
        };

        /// <summary>
        /// The mass-editable anchor week range, hidden in both views.
        /// </summary>
        private readonly EntityPropertyDescriptor _anchorWeeksRange = new EntityPropertyDescriptor("anchor_weeks_range", "AnchorWeeksRange", typeof(RecurringOrder))
        {
            AllowMassEdit = true,
            Title = ProjectResources.AnchorWeeksRange,
            Type = typeof(int),
            IsQueryable = false,
            AllowSorting = false,
            ListViewDisplay = DisplayMode.Hide,
            PlotInfoDisplay = DisplayMode.Hide
        };

        /// <summary>
        /// The mass-editable switch for anchor weeks, hidden in both views.
        /// </summary>
        private readonly EntityPropertyDescriptor _shouldUseAnchorWeeks = new EntityPropertyDescriptor("should_use_anchor_weeks", "ShouldUseAnchorWeeks", typeof(RecurringOrder))
        {
            AllowMassEdit = true,
            Title = ProjectResources.ShouldUseAnchorWeeksTitle,
            Type = typeof(bool),
            IsQueryable = false,
            AllowSorting = false,
            ListViewDisplay = DisplayMode.Hide,
            PlotInfoDisplay = DisplayMode.Hide
        };

        /// <summary>
        /// The anchor-days wrap flag. Unlike the other anchor settings, it is optional in both the
        /// grid and the pop-up, not hidden.
        /// </summary>
        private readonly EntityPropertyDescriptor _anchorDaysWrap = new EntityPropertyDescriptor("anchor_days_wrap", "AnchorDaysWrap", typeof(RecurringOrder))
        {
            AllowMassEdit = true,
            AllowSorting = false,
            IsQueryable = false,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = ProjectResources.AnchorDaysWrap,
            Type = typeof(bool)
        };

        /// <summary>
        /// The anchor-weeks wrap flag, configured the same way as the days flag.
        /// </summary>
        private readonly EntityPropertyDescriptor _anchorWeeksWrap = new EntityPropertyDescriptor("anchor_weeks_wrap", "AnchorWeeksWrap", typeof(RecurringOrder))
        {
            AllowMassEdit = true,
            AllowSorting = false,
            IsQueryable = false,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = ProjectResources.AnchorWeeksWrap,
            Type = typeof(bool)
        };

        /// <summary>
        /// A fixed service time. SummaryItemType.Custom makes the DevExpress grid compute its
        /// footer total through a custom-summary event, not a built-in sum.
        /// </summary>
        private readonly EntityPropertyDescriptor _fixedServiceTime = new EntityPropertyDescriptor("fixed_service_time", "FixedServiceTime", typeof(RecurringOrder))
        {
            Title = ProjectResources.FixedServiceTimeTitle,
            Type = typeof(TimeSpan),
            AllowMassEdit = false,
            SummaryType = SummaryItemType.Custom,
            PlotInfoDisplay = DisplayMode.Optional,
        };

        /// <summary>
        /// The identifier is variable_service_time, but it binds the PerUnitVariableServiceTime
        /// property. Searches by identifier must use the identifier, not the property name.
        /// </summary>
        private readonly EntityPropertyDescriptor _variableServiceTime = new EntityPropertyDescriptor("variable_service_time", "PerUnitVariableServiceTime", typeof(RecurringOrder))
        {
            Title = ProjectResources.VariableServiceTimeTitle,
            Type = typeof(TimeSpan),
            AllowMassEdit = false,
            SummaryType = SummaryItemType.Custom,
            PlotInfoDisplay = DisplayMode.Optional,
        };

        /// <summary>
        /// An estimated service time that is read-only in the grid. It is formatted with the route
        /// total-service-time expression that includes seconds and totaled through a custom
        /// summary.
        /// </summary>
        private readonly EntityPropertyDescriptor _estimatedServiceTime = new EntityPropertyDescriptor("estimated_service_time", "EstimatedServiceTime", typeof(RecurringOrder))
        {
            Title = ProjectResources.EstimatedServiceTimeTitle,
            Type = typeof(TimeSpan),
            FormatExpression = Route.TotalServiceTimeWithSecondsValidator.Expression,
            SummaryType = SummaryItemType.Custom,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            AllowMassEdit = false,
            AllowEditing = false
        };

        /// <summary>
        /// The identifier is service_time and it binds TotalServiceTime. It is read-only, formatted
        /// like the estimate, and removed in the unassigned view.
        /// </summary>
        protected readonly EntityPropertyDescriptor _serviceTime = new EntityPropertyDescriptor("service_time", "TotalServiceTime", typeof(RecurringOrder))
        {
            Title = ProjectResources.TotalServiceTimeTitle,
            Type = typeof(TimeSpan),
            FormatExpression = Route.TotalServiceTimeWithSecondsValidator.Expression,
            SummaryType = SummaryItemType.Custom,
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            AllowMassEdit = false,
            AllowEditing = false
        };

        /// <summary>
        /// Declared as EntityPropertyDescriptor but created as a client descriptor, so the
        /// constructor's QueryClient pass includes it. The footer sums stop counts, so rows with 3
        /// and 5 stops total 8.
        /// </summary>
        protected readonly EntityPropertyDescriptor _numberOfStops = new ClientPropertyDescriptor("number_of_stops", "NumberOfStops", "NumberOfStops", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.NumberOfStopsTitle,
            Type = typeof(int),
            IsQueryable = false,
            AllowSorting = true,
            ListViewDisplay = DisplayMode.Show,
            PlotInfoDisplay = DisplayMode.Show,
            SummaryType = SummaryItemType.Sum
        };

        /// <summary>
        /// The account, shown in both the grid and the pop-up. It cannot be sorted or queried.
        /// </summary>
        private readonly EntityPropertyDescriptor _account = new ClientPropertyDescriptor("account", "Account", "Account", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.AccountTitle,
            Type = typeof(Account),
            IsQueryable = false,
            AllowSorting = false,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Show,
            PlotInfoDisplay = DisplayMode.Show
        };

        /// <summary>
        /// The preferred route identifier. It is linked to the purchasable feature for choosing a
        /// route identifier per order and otherwise keeps the descriptor defaults, including mass
        /// editing.
        /// </summary>
        private readonly EntityPropertyDescriptor _preferredRouteId = new ClientPropertyDescriptor("preferred_route_id", "PreferredRouteId", "PreferredRouteId", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.PreferredRouteIDTitle,
            Type = typeof(string),
            PurchasableFeature = PurchasableFeaturesEx.SpecifyRouteIdentifierForOrder
        };

        /// <summary>
        /// The building delivery sequence, a sortable int shown in both views.
        /// </summary>
        private readonly EntityPropertyDescriptor _buildingDeliverySequence = new ClientPropertyDescriptor("building_delivery_sequence", "BuildingDeliverySequence", "BuildingDeliverySequence", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.BuildingDeliverySequenceTitle,
            Type = typeof(int),
            IsQueryable = false,
            AllowSorting = true,
            ListViewDisplay = DisplayMode.Show,
            PlotInfoDisplay = DisplayMode.Show
        };

        /// <summary>
        /// A fixed fee column. Its footer sums the visible rows, so 10 and 15 total 25.
        /// </summary>
        private readonly EntityPropertyDescriptor _fixedFee = new ClientPropertyDescriptor("fixed_fee", "FixedFee", "FixedFee", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.FixedFeeTitle,
            Type = typeof(int),
            IsQueryable = false,
            AllowSorting = true,
            ListViewDisplay = DisplayMode.Show,
            PlotInfoDisplay = DisplayMode.Show,
            SummaryType = SummaryItemType.Sum
        };

        /// <summary>
        /// A variable fee column that is summed the same way as the fixed fee.
        /// </summary>
        private readonly EntityPropertyDescriptor _variableFee = new ClientPropertyDescriptor("variable_fee", "VariableFee", "VariableFee", typeof(RecurringOrder), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.VariableFeeTitle,
            Type = typeof(int),
            IsQueryable = false,
            AllowSorting = true,
            ListViewDisplay = DisplayMode.Show,
            PlotInfoDisplay = DisplayMode.Show,
            SummaryType = SummaryItemType.Sum
        };

        /// <summary>
        /// Typed as GeocodeAccuracy but bound through LocalizedGeocodeAccuracy on top of the
        /// GeocodeAccuracy path, with string given as the last constructor argument.
        /// </summary>
        protected readonly EntityPropertyDescriptor _geocodeAccuracy = new ClientPropertyDescriptor("geocode_accuracy", "LocalizedGeocodeAccuracy", "GeocodeAccuracy", typeof(RecurringOrder), typeof(string))
        {
            Title = ProjectResources.GeocodeAccuracyTitle,
            Type = typeof(GeocodeAccuracy),
            AllowMassEdit = false,
            IsQueryable = false
        };

        /// <summary>
        /// Binds TimeWindowImportance under the identifier service_window_importance, uses the "G"
        /// format expression, and is shown in both views.
        /// </summary>
        protected readonly EntityPropertyDescriptor _serviceWindowImportance = new ClientPropertyDescriptor("service_window_importance", "ServiceWindowImportance", "TimeWindowImportance", typeof(RecurringOrder), typeof(string))
        {
            Title = ProjectResources.TimeWindowImportanceTitle,
            Type = typeof(TimeWindowImportance),
            FormatExpression = "G",
            ListViewDisplay = DisplayMode.Show,
            PlotInfoDisplay = DisplayMode.Show,
            IsQueryable = false,
            AllowMassEdit = false
        };

        /// <summary>
        /// The last order date, exposed as IDate through LastOrderDateValue, with DateTime? given
        /// as the last constructor argument. It appears in the pop-up.
        /// </summary>
        protected readonly EntityPropertyDescriptor _lastOrderDate = new ClientPropertyDescriptor("last_order_date_value", "LastOrderDateValue", "LastOrderDate", typeof(RecurringOrder), typeof(DateTime?))
        {
            Title = ProjectResources.LastOrderDateCaption,
            Type = typeof(IDate),
            AllowMassEdit = false,
            PlotInfoDisplay = DisplayMode.Show,
            IsQueryable = false
        };

        /// <summary>
        /// An estimated stop count whose grid footer sums the rows, like the actual stop count.
        /// </summary>
        private readonly EntityPropertyDescriptor _estimatedNumberOfStops = new EntityPropertyDescriptor("estimated_number_of_stops", "EstimatedNumberOfStops", typeof(RecurringOrder))
        {
            Title = ProjectResources.EstimatedNumberOfStopsTitle,
            Type = typeof(int),
            SummaryType = SummaryItemType.Sum,
            PlotInfoDisplay = DisplayMode.Optional,
            AllowMassEdit = false
        };

        /// <summary>
        /// Routed weeks shown as a string read from DeliveryWeeksString. Filtering and sorting are
        /// disabled. The column is hidden or removed in the unrouted and unassigned views and shown
        /// in the routed view.
        /// </summary>
        protected readonly ClientPropertyDescriptor _deliveryWeeks = new ClientPropertyDescriptor("delivery_weeks", "DeliveryWeeksString", string.Empty, typeof(RecurringOrder), null)
        {
            Title = ProjectResources.RoutedWeeksCaption,
            Type = typeof(string),
            AllowAutoFilter = false,
            AllowMassEdit = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            IsQueryable = false
        };

        /// <summary>
        /// Routed days as DayOfWeekFlags, drawn by the day-of-week renderer and sorted through the
        /// custom-sort path. Filtering is off.
        /// </summary>
        protected readonly ClientPropertyDescriptor _deliveryDays = new ClientPropertyDescriptor("delivery_days", "DeliveryDays", string.Empty, typeof(RecurringOrder), null)
        {
            Title = ProjectResources.RoutedDaysTitle,
            Type = typeof(DayOfWeekFlags),
            AllowAutoFilter = false,
            AllowMassEdit = false,
            AllowColumnFilter = false,
            AllowSorting = true,
            DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
            IsQueryable = false,
            SortMode = ColumnSortMode.Custom
        };


        /// <summary>
        /// Territory identifiers as a comparable list of strings, drawn one value per line.
        /// ConsiderForNumericSort is set here but not on the description column.
        /// </summary>
        protected readonly ClientPropertyDescriptor _territoryId = new ClientPropertyDescriptor("territory_identifier", "TerritoryIdentifiers", "Territories.Identifier", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.TerritoryIdentifierTitle,
            Type = typeof(ComparableList<string>),
            DisplayDataTemplateType = typeof(IVerticalValuesRenderer<string>),
            AllowMassEdit = false,
            ConsiderForNumericSort = true
        };

        /// <summary>
        /// Territory descriptions from Territories.Description, drawn as a vertical list and not
        /// mass-editable.
        /// </summary>
        protected readonly ClientPropertyDescriptor _territoryDescription = new ClientPropertyDescriptor("territory_description", "TerritoryDescriptions", "Territories.Description", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.TerritoryDescriptionTitle,
            Type = typeof(ComparableList<string>),
            DisplayDataTemplateType = typeof(IVerticalValuesRenderer<string>),
            AllowMassEdit = false,
        };

        /// <summary>
        /// The previous origin identifier, hidden in the pop-up and not mass-editable.
        /// </summary>
        private readonly EntityPropertyDescriptor _previousOriginId = new EntityPropertyDescriptor("previous_origin_id", "PreviousOriginId", typeof(RecurringOrder))
        {
            Title = ProjectResources.PreviousOriginId,
            Type = typeof(string),
            PlotInfoDisplay = DisplayMode.Hide,
            AllowMassEdit = false
        };

        /// <summary>
        /// Previous territory identifiers kept as one string, unlike the list-typed current
        /// territories.
        /// </summary>
        private readonly EntityPropertyDescriptor _previousTerritoryIds = new EntityPropertyDescriptor("previous_territory_ids", "PreviousTerritoryIds", typeof(RecurringOrder))
        {
            Title = ProjectResources.PreviousTerritoryIds,
            Type = typeof(string),
            PlotInfoDisplay = DisplayMode.Hide,
            AllowMassEdit = false
        };

        /// <summary>
        /// Previous delivery weeks as a string, hidden in the pop-up.
        /// </summary>
        private readonly EntityPropertyDescriptor _previousDeliveryWeeks = new EntityPropertyDescriptor("previous_delivery_weeks", "PreviousDeliveryWeeks", typeof(RecurringOrder))
        {
            Title = ProjectResources.PreviousWeeks,
            Type = typeof(string),
            PlotInfoDisplay = DisplayMode.Hide,
            AllowMassEdit = false
        };

        /// <summary>
        /// The location category, drawn with the domain-entity renderer. Its identifier is
        /// service_location_category.
        /// </summary>
        private readonly ClientPropertyDescriptor _locationCategory = new ClientPropertyDescriptor("service_location_category", "LocationCategory", "LocationCategory", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.LocationCategoryTitle,
            Type = typeof(LocationCategory),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<LocationCategory>),
            IsQueryable = false,
            AllowMassEdit = false,
        };

        /// <summary>
        /// The service time type. It is hidden in the unrouted view and removed in the unassigned
        /// view.
        /// </summary>
        protected readonly ClientPropertyDescriptor _serviceTimeType = new ClientPropertyDescriptor("service_time_type", "ServiceTimeType", "ServiceTimeType", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.ServiceTimeTypeTitle,
            Type = typeof(ServiceTimeType),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ServiceTimeType>),
            IsQueryable = false,
            AllowMassEdit = false,
        };

        /// <summary>
        /// The time window type, handled by the view methods the same way as the service time type.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindowType = new ClientPropertyDescriptor("time_window_type", "TimeWindowType", "TimeWindowType", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.TimeWindowTypeTitle,
            Type = typeof(TimeWindowType),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<TimeWindowType>),
            IsQueryable = false,
            AllowMassEdit = false
        };

        /// <summary>
        /// The start week index under the identifier start_week. Unlike the day, frequency and
        /// weekly settings, it keeps the default mass-edit setting.
        /// </summary>
        protected readonly EntityPropertyDescriptor _startWeekIndex = new EntityPropertyDescriptor("start_week", "StartWeekIndex", typeof(RecurringOrder))
        {
            Type = typeof(int),
            Title = ProjectResources.StartWeekCaption
        };

        /// <summary>
        /// How often the order recurs in weeks, as an int. It is shown only in the routed view.
        /// </summary>
        protected readonly EntityPropertyDescriptor _weeklyFrequency = new EntityPropertyDescriptor("weekly_frequency", "WeeklyFrequency", typeof(RecurringOrder))
        {
            Type = typeof(int),
            Title = ProjectResources.WeeklyFrequencyCaption,
            AllowMassEdit = false
        };

        /// <summary>
        /// A nullable start day index under the identifier start_day, so an order can have no start
        /// day.
        /// </summary>
        protected readonly EntityPropertyDescriptor _startDayIndex = new EntityPropertyDescriptor("start_day", "StartDayIndex", typeof(RecurringOrder))
        {
            Type = typeof(int?),
            Title = ProjectResources.StartDayCaption,
            AllowMassEdit = false
        };

        /// <summary>
        /// A nullable daily frequency that is shown, hidden and removed along with the start day.
        /// </summary>
        protected readonly EntityPropertyDescriptor _dailyFrequency = new EntityPropertyDescriptor("daily_frequency", "DailyFrequency", typeof(RecurringOrder))
        {
            Type = typeof(int?),
            Title = ProjectResources.DailyFrequencyCaption,
            AllowMassEdit = false
        };

        /// <summary>
        /// The grid display mode is read from UserPermissions when each instance is built, so the
        /// column is shown only if rolling horizon routing was allowed at that moment. Later
        /// permission changes do not affect an existing list.
        /// </summary>
        protected readonly ClientPropertyDescriptor _localizedOrderType = new ClientPropertyDescriptor("localized_order_type", "LocalizedOrderType", "Type", typeof(RecurringOrder), null)
        {
            Title = ProjectResources.TypeTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            IsQueryable = false,
            ListViewDisplay = UserPermissions.HasRollingHorizonRouting ? DisplayMode.Show : DisplayMode.Hide,
            PlotInfoDisplay = DisplayMode.Optional,
            AllowSorting = true,
            AllowColumnFilter = false
        };

        #endregion

        #region Helper Methods

        /// <summary>
        /// Builds new retrieval options on each read, and the constructor passes the result to
        /// Initialize. It differs from SavePropertyOptions in its options type and in passing
        /// "LineItems".
        /// </summary>
        private RecurringOrderPropertyOptions _retrieveListPropertyOptions
        {
            get
            {
                var propertyOptions = new RecurringOrderPropertyOptions();
                propertyOptions.EnableAllProperties("LineItems");
                new TaskPropertyOptions().EnableAllProperties("LineItems");
                return propertyOptions;
            }
        }

        #endregion
    }
}
