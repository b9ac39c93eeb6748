/*
 * Describes how each RouteTemplate property appears and behaves in the WPF client. For each one it
 * sets a title, value type, renderer, formatting, summary, and flags for filtering, sorting,
 * grouping, querying and mass editing. Most descriptors are built by field initializers, which in
 * C# run before the base constructor. The identifier and description descriptors come instead from
 * base-class factory methods inside the constructor body. The constructor then gathers every
 * descriptor into one list and passes it to the base Initialize together with an options object on
 * which all properties are enabled.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Provides properties related to <c>RouteTemplate</c> entity.
    /// </summary>
    public class RouteTemplatePropertyDescriptorList : EntityPropertyDescriptorList<RouteTemplate>
    {
        /// <summary>
        /// Assigned only in the constructor, by CreateIdentifierPropertyDescriptor, after the base
        /// constructor has run, so it is still null while the base constructor executes.
        /// </summary>
        protected readonly EntityPropertyDescriptor _identifier;
        /// <summary>
        /// Like _identifier, produced by a base-class factory in the constructor rather than by a
        /// field initializer; it must be set before the descriptor list is built or the list would
        /// hold a null entry.
        /// </summary>
        protected readonly EntityPropertyDescriptor _description;
        /// <summary>
        /// Shows the value through the IColorSwatchRenderer template, and keeps it out of queries
        /// and auto-filtering. The Type is written with global:: to name the model Color type
        /// exactly.
        /// </summary>
        protected readonly EntityPropertyDescriptor _color = new EntityPropertyDescriptor("color", "Color", typeof(RouteTemplate)) { DisplayDataTemplateType = typeof(IColorSwatchRenderer), IsQueryable = false, AllowAutoFilter = false, Title = ProjectResources.ColorTitle, Type = typeof(global::Fenrario.Apex.Client.Common.Core.Models.Color)};
        /// <summary>
        /// The value is a DayOfWeekFlags combination drawn by IDaysOfTheWeekRenderer; sorting,
        /// column filtering, auto-filtering and querying are all turned off for it.
        /// </summary>
        protected readonly EntityPropertyDescriptor _deliveryDays = new EntityPropertyDescriptor("delivery_days", "DeliveryDays", typeof(RouteTemplate)) { Title = ProjectResources.DeliveryDaysCaption, Type = typeof(DayOfWeekFlags), AllowAutoFilter = false, AllowColumnFilter = false, AllowSorting = false, DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer), IsQueryable = false};
        /// <summary>
        /// Nullable int that the grid totals with a Sum summary; the same validator expression
        /// formats both the cell and the summary, and the property may be queried, auto-filtered
        /// and mass edited.
        /// </summary>
        protected readonly EntityPropertyDescriptor _weeklyRoutingDayNumber = new EntityPropertyDescriptor("weekly_routing_day_number", "WeeklyRoutingDayNumber", typeof(RouteTemplate)) { Title = ProjectResources.WeeklyRoutingDayNumberTitle, Type = typeof(int?), FormatExpression = RouteTemplate.WeeklyRoutingDayNumberValidator.Expression, SummaryType = SummaryItemType.Sum, SummaryFormatExpression = RouteTemplate.WeeklyRoutingDayNumberValidator.Expression, AllowMassEdit = true, IsQueryable = true, AllowAutoFilter = true};
        /// <summary>
        /// Related Depot shown through IDomainEntitiesRenderer&lt;Depot&gt;; it shares its Depot
        /// type and renderer with _destination and differs only in key, member and title.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _origin = new RelatedEntityPropertyDescriptor("origin", "OriginDepot", typeof(RouteTemplate), null) { Title = ProjectResources.OriginTitle, Type = typeof(Depot), IsQueryable = false, DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Depot>)};
        protected readonly RelatedEntityPropertyDescriptor _destination = new RelatedEntityPropertyDescriptor("destination", "DestinationDepot", typeof(RouteTemplate), null) { Title = ProjectResources.DestinationTitle, Type = typeof(Depot), IsQueryable = false, DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Depot>)};
        /// <summary>
        /// Distance value with a Custom summary type, so DevExpress computes no built-in aggregate
        /// and the total comes from a custom summary handler; its validator expression formats both
        /// the cell and that summary.
        /// </summary>
        protected readonly EntityPropertyDescriptor _distanceToDestination = new EntityPropertyDescriptor("distance_to_destination", "DistanceToDestination", typeof(RouteTemplate)) { AllowMassEdit = false, AllowAutoFilter = false, IsQueryable = false, Title = ProjectResources.DistanceToDestinationTitle, Type = typeof(global::Fenrario.Apex.Client.Common.Core.Models.Distance), FormatExpression = RouteTemplate.DistanceToDestinationValidator.Expression, DisplayDataTemplateType = typeof(IValueEntityRenderer), SummaryType = SummaryItemType.Custom,SummaryFormatExpression = RouteTemplate.DistanceToDestinationValidator.Expression, PlotInfoDisplay = DisplayMode.Always};
        /// <summary>
        /// Built exactly like _distanceToDestination, with Custom summary and the same renderer,
        /// but bound to TotalDistance and its own validator expression.
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalDistance = new EntityPropertyDescriptor("total_distance", "TotalDistance", typeof(RouteTemplate)) { AllowMassEdit = false, AllowAutoFilter = false, IsQueryable = false, Title = ProjectResources.TotalDistanceTitle, Type = typeof(global::Fenrario.Apex.Client.Common.Core.Models.Distance), FormatExpression = RouteTemplate.TotalDistanceValidator.Expression, DisplayDataTemplateType = typeof(IValueEntityRenderer), SummaryType = SummaryItemType.Custom,SummaryFormatExpression = RouteTemplate.TotalDistanceValidator.Expression, PlotInfoDisplay = DisplayMode.Always};
        /// <summary>
        /// Unlike its neighbours this ClientPropertyDescriptor takes an extra member name and a
        /// string type, while its Type is ITimeOfDay; it is form-only in both the list and plot
        /// views and can be mass edited.
        /// </summary>
        protected readonly ClientPropertyDescriptor _startTime = new ClientPropertyDescriptor("start_value", "Start", "StartTime", typeof(RouteTemplate), typeof(string)) { Type = typeof(ITimeOfDay), Title = ProjectResources.StartTimeCaption, FormatExpression = RouteTemplate.StartValidator.Expression, AllowMassEdit = true, ListViewDisplay = DisplayMode.FormOnly, PlotInfoDisplay = DisplayMode.FormOnly};
        /// <summary>
        /// A string form of the start time that cannot be mass edited or queried; unlike _startTime
        /// it leaves the list and plot display modes at their defaults.
        /// </summary>
        protected readonly EntityPropertyDescriptor _startTimeString = new EntityPropertyDescriptor("start_time_string", "StartTimeString", typeof(RouteTemplate)) { AllowMassEdit = false, Title = ProjectResources.StartTimeTitle, Type = typeof(string), IsQueryable = false};
        /// <summary>
        /// Of all descriptors here, only this one and the four TimeSpan descriptors after it attach
        /// a ValidationRule; each uses one validator both for its format expression and as the rule
        /// itself.
        /// </summary>
        protected readonly EntityPropertyDescriptor _preferredRunTime = new EntityPropertyDescriptor("preferred_runtime", "PreferredRuntime", typeof(RouteTemplate)) { AllowMassEdit = true, Title = ProjectResources.PreferredRuntimeTitle, Type = typeof(TimeSpan), FormatExpression = RouteTemplate.PreferredRuntimeValidator.Expression, ValidationRule = RouteTemplate.PreferredRuntimeValidator, PlotInfoDisplay = DisplayMode.Always};
        protected readonly EntityPropertyDescriptor _maximumRunTime = new EntityPropertyDescriptor("maximum_runtime", "MaximumRuntime", typeof(RouteTemplate)) { AllowMassEdit = true, Title = ProjectResources.MaximumRuntimeTitle, Type = typeof(TimeSpan), FormatExpression = RouteTemplate.MaximumRuntimeValidator.Expression, ValidationRule = RouteTemplate.MaximumRuntimeValidator, PlotInfoDisplay = DisplayMode.Always};
        protected readonly EntityPropertyDescriptor _maximumTravelTime = new EntityPropertyDescriptor("maximum_traveltime", "MaximumTravelTime", typeof(RouteTemplate)) { AllowMassEdit = true, Title = ProjectResources.MaximumTravelTimeTitle, Type = typeof(TimeSpan), FormatExpression = RouteTemplate.MaximumTravelTimeValidator.Expression, ValidationRule = RouteTemplate.MaximumTravelTimeValidator, PlotInfoDisplay = DisplayMode.Always};
        protected readonly EntityPropertyDescriptor _preRouteTime = new EntityPropertyDescriptor("pre_route_time", "PreRouteTime", typeof(RouteTemplate)) { AllowMassEdit = true, Title = ProjectResources.PreRouteTimeTitle, Type = typeof(TimeSpan), FormatExpression = RouteTemplate.PreRouteTimeValidator.Expression, ValidationRule = RouteTemplate.PreRouteTimeValidator, PlotInfoDisplay = DisplayMode.Always};
        protected readonly EntityPropertyDescriptor _postRouteTime = new EntityPropertyDescriptor("post_route_time", "PostRouteTime", typeof(RouteTemplate)) { AllowMassEdit = true, Title = ProjectResources.PostRouteTimeTitle, Type = typeof(TimeSpan), FormatExpression = RouteTemplate.PostRouteTimeValidator.Expression, ValidationRule = RouteTemplate.PostRouteTimeValidator, PlotInfoDisplay = DisplayMode.Always};
        /// <summary>
        /// Plain Boolean flag with no renderer or filter overrides, always shown in plot info.
        /// </summary>
        protected readonly EntityPropertyDescriptor _startsOnPreviousDay = new EntityPropertyDescriptor("starts_on_previous_day", "StartsOnPreviousDay", typeof(RouteTemplate)) { Title = ProjectResources.StartsOnPreviousDayTitle, Type = typeof(Boolean), PlotInfoDisplay = DisplayMode.Always};
        /// <summary>
        /// Related User shown through IDomainEntitiesRenderer&lt;User&gt; and excluded from
        /// queries; _dispatcher below is configured the same way for a different member.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _router = new RelatedEntityPropertyDescriptor("router", "Router", typeof(RouteTemplate), null) { Title = ProjectResources.RouterPropertyTitle, Type = typeof(User), IsQueryable = false, PlotInfoDisplay = DisplayMode.Always, DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<User>)};
        protected readonly RelatedEntityPropertyDescriptor _dispatcher = new RelatedEntityPropertyDescriptor("dispatcher", "Dispatcher", typeof(RouteTemplate), null) { Title = ProjectResources.DispatcherPropertyTitle, Type = typeof(User), IsQueryable = false, PlotInfoDisplay = DisplayMode.Always, DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<User>)};
        /// <summary>
        /// The raw LoadAction value, form-only in the list and plot views, mass editable, with
        /// sorting and all filtering turned off.
        /// </summary>
        protected readonly EntityPropertyDescriptor _originLoadAction = new EntityPropertyDescriptor("origin_load_action", "OriginLoadAction", typeof(RouteTemplate)) { Title = ProjectResources.LoadActionTitle, Type = typeof(LoadAction), ListViewDisplay = DisplayMode.FormOnly, PlotInfoDisplay = DisplayMode.FormOnly, AllowMassEdit = true, AllowSorting = false, AllowColumnFilter = false, AllowAutoFilter = false};
        /// <summary>
        /// Localized counterpart of _originLoadAction bound to the same OriginLoadAction member but
        /// carrying a String value type; it is not queryable or mass editable and is always shown
        /// in plot info, while the raw one stays form-only.
        /// </summary>
        protected readonly LocalizedPropertyDescriptor _localizedOriginLoadAction = new LocalizedPropertyDescriptor("localized_origin_load_action", "OriginLoadAction", typeof(RouteTemplate), typeof(String), string.Empty) { Title = ProjectResources.LoadActionTitle, Type = typeof(LoadAction), IsQueryable = false, AllowMassEdit = false, PlotInfoDisplay = DisplayMode.Always};
        /// <summary>
        /// Collection of related EquipmentType entities; like the other list descriptors here it is
        /// not queryable, cannot be mass edited and is always shown in plot info.
        /// </summary>
        protected readonly RelatedEntityListPropertyDescriptor _equipmentTypes = new RelatedEntityListPropertyDescriptor("equipment_type_collection", "EquipmentTypeCollection", typeof(RouteTemplate), typeof(EquipmentType), null) { Title = ProjectResources.EquipmentTypesTitle, IsQueryable = false, PlotInfoDisplay = DisplayMode.Always, AllowMassEdit = false};
        protected readonly RelatedEntityListPropertyDescriptor _equipment = new RelatedEntityListPropertyDescriptor("equipment_collection", "EquipmentCollection", typeof(RouteTemplate), typeof(Equipment), null) { Title = ProjectResources.EquipmentTitle, IsQueryable = false, PlotInfoDisplay = DisplayMode.Always, AllowMassEdit = false};
        /// <summary>
        /// Binds through the dotted member path Destination.EntityKey and uses the same title as
        /// _destination, but is form-only and has sorting, filtering and mass edit all switched
        /// off.
        /// </summary>
        protected readonly EntityPropertyDescriptor _destinationEntityKey = new EntityPropertyDescriptor("destination_entity_key", "Destination.EntityKey", typeof(RouteTemplate)) { ListViewDisplay = DisplayMode.FormOnly, PlotInfoDisplay = DisplayMode.FormOnly, Title = ProjectResources.DestinationTitle, Type = typeof(Depot), AllowMassEdit = false, AllowSorting = false, AllowAutoFilter = false, AllowColumnFilter = false};
        /// <summary>
        /// Collection of RouteTemplateSet entities, titled with the plural resource.
        /// </summary>
        protected readonly RelatedEntityListPropertyDescriptor _routeTemplateSets = new RelatedEntityListPropertyDescriptor("route_template_sets_collection", "RouteTemplateSetsCollection", typeof(RouteTemplate), typeof(RouteTemplateSet), null) { Title = ProjectResources.RouteTemplateSetTitlePlural, IsQueryable = false, PlotInfoDisplay = DisplayMode.Always, AllowMassEdit = false};
        protected readonly RelatedEntityListPropertyDescriptor _workers = new RelatedEntityListPropertyDescriptor("workers_collection", "WorkersCollection", typeof(RouteTemplate), typeof(Worker), null) { Title = ProjectResources.WorkersTitle, IsQueryable = false, PlotInfoDisplay = DisplayMode.Always, AllowMassEdit = false};
        /// <summary>
        /// Boolean flag that the grid may group by; DisplayDataTemplateType is set to null
        /// explicitly instead of naming a renderer.
        /// </summary>
        protected readonly EntityPropertyDescriptor _teamSplit = new EntityPropertyDescriptor("team_split", "TeamSplit", typeof(RouteTemplate)) { AllowGrouping = true, DisplayDataTemplateType = null, Title = ProjectResources.TeamSplitTitle, Type = typeof(bool), PlotInfoDisplay = DisplayMode.Always};
        /// <summary>
        /// Same shape as _teamSplit, plus a purchasable column header and the UseHelpersForRoutes
        /// purchasable feature.
        /// </summary>
        protected readonly EntityPropertyDescriptor _helper = new EntityPropertyDescriptor("helper", "Helper", typeof(RouteTemplate)) { AllowGrouping = true, DisplayDataTemplateType = null, Title = ProjectResources.HelperTitle, Type = typeof(bool), PlotInfoDisplay = DisplayMode.Always, ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer), PurchasableFeature = PurchasableFeaturesEx.UseHelpersForRoutes};
        /// <summary>
        /// A short value shown in both form and list view, and the only descriptor here that
        /// combines querying and auto-filtering with mass editing while forbidding grouping.
        /// </summary>
        protected readonly EntityPropertyDescriptor _loadPriority = new EntityPropertyDescriptor("load_priority", "LoadPriority", typeof(RouteTemplate))
        {
            AllowGrouping = false,
            DisplayDataTemplateType = null,
            Title = ProjectResources.LoadPriorityTitle,
            Type = typeof(short),
            PlotInfoDisplay = DisplayMode.FormOrListView,
            AllowAutoFilter = true,
            IsQueryable = true,
            AllowMassEdit = true
        };
        /// <summary>
        /// Boolean titled from the create-even-if-empty resource and always shown in plot info.
        /// </summary>
        protected readonly EntityPropertyDescriptor _alwaysCreate = new EntityPropertyDescriptor("alwaysCreate", "AlwaysCreate", typeof(RouteTemplate)) { Title = ProjectResources.CreateEvenIfEmptyTitle, Type = typeof(bool), PlotInfoDisplay = DisplayMode.Always};
        /// <summary>
        /// Integer count of mid-route depot stops with a Sum summary, tied to the UseLayoverStops
        /// purchasable feature through a purchasable column header; mass editing is off.
        /// </summary>
        protected readonly EntityPropertyDescriptor _numberOfReloads = new EntityPropertyDescriptor("number_of_mid_route_depot_stops", "NumberOfMidRouteDepotStops", typeof(RouteTemplate)) { Title = ProjectResources.NumberOfReloadsTitle, Type = typeof(int), FormatExpression = RouteTemplate.NumberOfMidRouteDepotStopsValidator.Expression, SummaryType = SummaryItemType.Sum, PlotInfoDisplay = DisplayMode.Always, ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer), PurchasableFeature = PurchasableFeaturesEx.UseLayoverStops, AllowMassEdit = false};
        /// <summary>
        /// Nullable int with a Sum summary whose format comes from the layover-stops validator
        /// expression, shown always in both list and plot views and not mass editable.
        /// </summary>
        protected readonly EntityPropertyDescriptor _numberLayovers = new EntityPropertyDescriptor("planned_number_of_layover_stops", "NumberOfLayoverStops", typeof(Route)) { Title = ProjectResources.NumberOfLayoverStopsTitle, Type = typeof(int?), FormatExpression = RouteTemplate.NumberOfLayoverStopsValidator.Expression, SummaryType = SummaryItemType.Sum, SummaryFormatExpression = RouteTemplate.NumberOfLayoverStopsValidator.Expression, ListViewDisplay = DisplayMode.Always, PlotInfoDisplay = DisplayMode.Always, AllowMassEdit = false};
        /// <summary>
        /// Typed as double and summed; it gives a format expression but no SummaryFormatExpression,
        /// unlike the other summed counts.
        /// </summary>
        protected readonly EntityPropertyDescriptor _numberOfStops = new EntityPropertyDescriptor("number_of_serviceable_stops", "NumberOfServiceableStops", typeof(RouteTemplate)) { Title = ProjectResources.NumberOfStopTemplatesTitle, Type = typeof(double), FormatExpression = RouteTemplate.NumberOfStopsValidator.Expression, SummaryType = SummaryItemType.Sum, AllowMassEdit = false};
        /// <summary>
        /// This and the next four Boolean descriptors share one setup: groupable, a purchasable
        /// column header, and the StopSequenceFeatures purchasable feature.
        /// </summary>
        protected readonly EntityPropertyDescriptor _allowAdditionalOrdersWithoutRouteId = new EntityPropertyDescriptor("allow_additional_orders_with_no_route_id", "AllowAdditionalOrdersWithNoRouteId", typeof(RouteTemplate)) { AllowGrouping = true, DisplayDataTemplateType = null, Title = ProjectResources.AllowAdditionalOrdersWithNoRouteIDTitle, Type = typeof(bool), PlotInfoDisplay = DisplayMode.Always, ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer), PurchasableFeature = PurchasableFeaturesEx.StopSequenceFeatures};
        protected readonly EntityPropertyDescriptor _isStopSequenceLocked = new EntityPropertyDescriptor("is_stop_sequence_locked", "IsStopSequenceLocked", typeof(RouteTemplate)) { AllowGrouping = true, DisplayDataTemplateType = null, Title = ProjectResources.StopSequenceLockedTitle, Type = typeof(bool), PlotInfoDisplay = DisplayMode.Always, ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer), PurchasableFeature = PurchasableFeaturesEx.StopSequenceFeatures};
        protected readonly EntityPropertyDescriptor _allowAdditionalOrdersBeforeSequence = new EntityPropertyDescriptor("allow_additional_orders_before_sequence", "AllowAdditionalOrdersBeforeSequence", typeof(RouteTemplate)) { AllowGrouping = true, DisplayDataTemplateType = null, Title = ProjectResources.AllowAdditionalOrdersBeforeSequenceTitle, Type = typeof(bool), PlotInfoDisplay = DisplayMode.Always, ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer), PurchasableFeature = PurchasableFeaturesEx.StopSequenceFeatures};
        protected readonly EntityPropertyDescriptor _allowAdditionalOrdersAfterSequence = new EntityPropertyDescriptor("allow_additional_orders_after_sequence", "AllowAdditionalOrdersAfterSequence", typeof(RouteTemplate)) { AllowGrouping = true, DisplayDataTemplateType = null, Title = ProjectResources.AllowAdditionalOrdersAfterSequenceTitle, Type = typeof(bool), PlotInfoDisplay = DisplayMode.Always, ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer), PurchasableFeature = PurchasableFeaturesEx.StopSequenceFeatures};
        protected readonly EntityPropertyDescriptor _allowAdditionalOrdersInBetweenSequence = new EntityPropertyDescriptor("allow_additional_orders_in_between_sequence", "AllowAdditionalOrdersInBetweenSequence", typeof(RouteTemplate)) { AllowGrouping = true, DisplayDataTemplateType = null, Title = ProjectResources.AllowAdditionalOrdersInBetweenSequenceTitle, Type = typeof(bool), PlotInfoDisplay = DisplayMode.Always, ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer), PurchasableFeature = PurchasableFeaturesEx.StopSequenceFeatures};
        /// <summary>
        /// Carries the AbbreviatedRoutesAndStops purchasable feature but sets no
        /// ColumnHeaderTemplateType, so it does not get the purchasable header that the
        /// stop-sequence flags use.
        /// </summary>
        protected readonly EntityPropertyDescriptor _lastStopIsDestination = new EntityPropertyDescriptor("last_stop_is_destination", "LastStopIsDestination", typeof(RouteTemplate)) { Title = ProjectResources.LastStopIsDestinationTitle, Type = typeof(bool), PlotInfoDisplay = DisplayMode.Always, PurchasableFeature = PurchasableFeaturesEx.AbbreviatedRoutesAndStops};

        /// <summary>
        /// The container and region context go straight to the base constructor; by then every
        /// initialized descriptor field already exists, because field initializers run first.
        /// </summary>
        public RouteTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // These two calls must come before the list below is built, since the list reads both
            // fields.
            _identifier = CreateIdentifierPropertyDescriptor();
            _description =  CreateDescriptionPropertyDescriptor();

            // Every descriptor field of the class appears exactly once in this list, in this
            // order. The related and localized descriptor types are accepted because they are
            // assignable to EntityPropertyDescriptor. The form-only raw load action and
            // destination key descriptors come last.
            List<EntityPropertyDescriptor> temp = new List<EntityPropertyDescriptor>
            {
                _identifier,
                _color,
                _description,
                _startTime,
                _routeTemplateSets,
                _deliveryDays,
                _origin,
                _destination,
                _lastStopIsDestination,
                _numberOfStops,
                _startTimeString,
                _preferredRunTime,
                _maximumRunTime,
                _maximumTravelTime,
                _preRouteTime,
                _postRouteTime,
                _startsOnPreviousDay,
                _equipmentTypes,
                _equipment,
                _workers,
                _numberOfReloads,
                _numberLayovers,
                _totalDistance,
                _router,
                _dispatcher,
                _localizedOriginLoadAction,
                _teamSplit,
                _helper,
                _loadPriority,
                _alwaysCreate,
                _allowAdditionalOrdersWithoutRouteId,
                _isStopSequenceLocked,
                _allowAdditionalOrdersBeforeSequence,
                _allowAdditionalOrdersAfterSequence,
                _allowAdditionalOrdersInBetweenSequence,
                _distanceToDestination,  
                _weeklyRoutingDayNumber,
                _originLoadAction,
                _destinationEntityKey
            };

            // A fresh options object with every property enabled; the null passed to
            // EnableAllProperties is handed through as is.
            RouteTemplatePropertyOptions options = new RouteTemplatePropertyOptions();
            options.EnableAllProperties(null);
            // Hands the assembled list and options to the base class; the descriptors take effect
            // only once this call completes.
            Initialize(temp, options, true, true);
        }
    }
}
