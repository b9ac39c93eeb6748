/*
 * Assembles the ordered list of property descriptors that describe an Order for list views, plot
 * info, mass editing, querying and sorting. It also builds the option objects used when orders are
 * retrieved and saved. Order-specific descriptors are kept as fields. The constructor builds the
 * quantity and restrictiveness descriptor sets, takes the list produced by the base class, and
 * passes everything to InsertPropertyDescriptorsToOriginalPosition, which inserts some descriptors
 * in front of anchor descriptors from the base and appends the rest. The finished list and the
 * retrieve options then go to Initialize, while the business unit's UseLineItems flag and user
 * permissions decide which descriptors are added or shown.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;
using System.Collections.Generic;
using System.Windows;
using Order = Fenrario.Apex.Client.Common.Core.Models.Order;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <devdoc>
    ///     <para>This class defines a descriptor list for properties of the <see cref="Order"/> type.</para>
    /// </devdoc>
    public class OrderPropertyDescriptorList : OrderBasePropertyDescriptorList<Order>
    {
        #region Sub Properties

        /// <summary>
        /// Forms a pair with _preferredRouteIdentifierOverride: this descriptor carries a dotted
        /// path and a custom renderer and disallows mass edit, while the override is a plain entity
        /// property that allows mass edit but is hidden in list and plot views. Both are tied to
        /// the same purchasable feature.
        /// </summary>
        private readonly ClientPropertyDescriptor _preferredRouteId = new ClientPropertyDescriptor("wrapped_preferred_route_identifier", "WrappedPreferredRouteIdentifier", "PreferredRouteIdentifier", typeof(Order), null)
        {
            Title = ProjectResources.PreferredRouteIDTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            DisplayDataTemplateType = typeof(IPreferredRouteIDRenderer),
            PurchasableFeature = PurchasableFeaturesEx.DynamicRoutingActive
        };

        /// <summary>
        /// Hidden in list and plot views and excluded from queries, yet AllowMassEdit is true; it
        /// is appended near the end of the final list rather than placed at an anchor.
        /// </summary>
        private readonly EntityPropertyDescriptor _preferredRouteIdentifierOverride = new EntityPropertyDescriptor("preferred_route_identifier_override", "PreferredRouteIdentifierOverride", typeof(Order))
        {
            Title = ProjectResources.PreferredRouteIDOverrideTitle,
            Type = typeof(string),
            AllowMassEdit = true,
            ListViewDisplay = DisplayMode.Hidden,
            PlotInfoDisplay = DisplayMode.Hidden,
            IsQueryable = false,
            PurchasableFeature = PurchasableFeaturesEx.DynamicRoutingActive
        };

        /// <summary>
        /// Typed as int, while _priorityOverride is int?. Besides the routing-priorities feature it
        /// also names a purchasable module, which the override does not.
        /// </summary>
        private readonly ClientPropertyDescriptor _priority = new ClientPropertyDescriptor("wrapped_priority", "WrappedPriority", "Tasks.PriorityOverride", typeof(Order), null)
        {
            Title = ProjectResources.PriorityTitle,
            Type = typeof(int),
            AllowMassEdit = false,
            IsQueryable = false,
            PlotInfoDisplay = DisplayMode.Read,
            DisplayDataTemplateType = typeof(IPriorityOverrideRenderer),
            PurchasableFeature = PurchasableFeaturesEx.RoutingPriorities,
            PurchasableModule = PurchasableModules.FenrarioAnywhere
        };

        /// <summary>
        /// Appended immediately after _priority in the final list, so the two priority descriptors
        /// sit next to each other.
        /// </summary>
        private readonly EntityPropertyDescriptor _priorityOverride = new EntityPropertyDescriptor("priority_override", "PriorityOverride", typeof(Order))
        {
            Title = ProjectResources.PriorityOverrideTitle,
            Type = typeof(int?),
            AllowMassEdit = true,
            ListViewDisplay = DisplayMode.Hidden,
            PlotInfoDisplay = DisplayMode.Hidden,
            IsQueryable = false,
            PurchasableFeature = PurchasableFeaturesEx.RoutingPriorities
        };

        /// <summary>
        /// Only Title and Type are set, so every other flag keeps the descriptor's default. It is
        /// inserted before AdditionalServiceTime together with the date and user descriptors.
        /// </summary>
        private readonly EntityPropertyDescriptor _specialInstructions = new EntityPropertyDescriptor("special_instructions", "SpecialInstructions", typeof(Order))
        {
            Title = ProjectResources.SpecialInstructionsTitle,
            Type = typeof(string)
        };

        /// <summary>
        /// FormatExpression and ValidationRule both come from the same validator object on Order,
        /// so the display format and the rule cannot drift apart. The fifth constructor argument
        /// gives DateTime? as the value type, while Type is IDate.
        /// </summary>
        private readonly ClientPropertyDescriptor _beginDate = new ClientPropertyDescriptor("begin_date_value", "BeginDateValue", "BeginDate", typeof(Order), typeof(DateTime?))
        {
            Title = ProjectResources.BeginDateTitle,
            Type = typeof(IDate),
            FormatExpression = Order.BeginDateValueValidator.Expression,
            ValidationRule = Order.BeginDateValueValidator
        };

        /// <summary>
        /// Follows the same pattern as _beginDate but takes its format and rule from
        /// Order.EndDateValueValidator.
        /// </summary>
        private readonly ClientPropertyDescriptor _endDate = new ClientPropertyDescriptor("end", "EndDateValue", "EndDate", typeof(Order), typeof(DateTime?))
        {
            Title = ProjectResources.EndDateTitle,
            Type = typeof(IDate),
            FormatExpression = Order.EndDateValueValidator.Expression,
            ValidationRule = Order.EndDateValueValidator
        };

        /// <summary>
        /// ListViewDisplay is chosen once, when the field initializer runs for each new list: Write
        /// when UserPermissions.HasRollingHorizonRouting is true, otherwise Hidden. A permission
        /// change after construction does not affect a list that already exists. The path goes from
        /// the order's tasks through routes to the routing session start date.
        /// </summary>
        private readonly ClientPropertyDescriptor _assignedDate = new ClientPropertyDescriptor("route_start_date", "PrimaryTaskRouteStartDates", "Tasks.Routes.RoutingSession.StartDate", typeof(Order), typeof(DateTime?))
        {
            Title = ProjectResources.AssignedDateTitle,
            Type = typeof(IDate),
            AllowMassEdit = false,
            ListViewDisplay = UserPermissions.HasRollingHorizonRouting ? DisplayMode.Write : DisplayMode.Hidden
        };

        /// <summary>
        /// Type is EntryMethod, while the constructor's fourth argument gives string as the value
        /// type; the last argument is an empty string. Mass edit is disabled.
        /// </summary>
        private readonly LocalizedPropertyDescriptor _localizedEntryMethod = new LocalizedPropertyDescriptor("localized_entry_method", "EntryMethod", typeof(Order), typeof(string), "")
        {
            Title = ProjectResources.EntryMethodTitle,
            Type = typeof(EntryMethod),
            AllowMassEdit = false,
        };

        private readonly EntityPropertyDescriptor _takenBy = new EntityPropertyDescriptor("taken_by", "TakenBy", typeof(Order))
        {
            Title = ProjectResources.TakenByTitle,
            Type = typeof(string),
        };

        /// <summary>
        /// Related-entity descriptor for the managing User. It is queryable and rendered through
        /// the generic domain entity renderer for User.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _managedBy = new RelatedEntityPropertyDescriptor("managed_by_user", "ManagedByUser", typeof(Order), null)
        {
            Title = ProjectResources.ManagedByTitle,
            Type = typeof(User),
            IsQueryable = true,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<User>)
        };

        /// <summary>
        /// This and the following time descriptors are protected so derived lists can reach them.
        /// This ITimeOfDay form is hidden in both views and takes its format from
        /// OrderBase.OpenTimeValidator; _openTimeString below uses the same path as a string.
        /// </summary>
        protected readonly ClientPropertyDescriptor _openTime = new ClientPropertyDescriptor("open_time", "OpenTime", "OpenCloseDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.OpenTimeTitle,
            FormatExpression = OrderBase.OpenTimeValidator.Expression,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hidden,
            PlotInfoDisplay = DisplayMode.Hidden,
        };

        /// <summary>
        /// Shares its path with _openTime but exposes the value as a string, with sorting and
        /// querying off and read-only plot info. It is inserted before the location phone number
        /// descriptor, while _openTime is appended at the end.
        /// </summary>
        protected readonly ClientPropertyDescriptor _openTimeString = new ClientPropertyDescriptor("open_time_string", "OpenTimeString", "OpenCloseDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.OpenTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false,
            PlotInfoDisplay = DisplayMode.Read
        };

        /// <summary>
        /// Close-time counterpart of _openTime. It uses the end time of the same daily period and
        /// the format from OrderBase.CloseTimeValidator.
        /// </summary>
        protected readonly ClientPropertyDescriptor _closeTime = new ClientPropertyDescriptor("close_time", "CloseTime", "OpenCloseDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.CloseTimeTitle,
            FormatExpression = OrderBase.CloseTimeValidator.Expression,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hidden,
            PlotInfoDisplay = DisplayMode.Hidden,
        };

        /// <summary>
        /// String counterpart of _closeTime, with the same flags as _openTimeString, including
        /// read-only plot info.
        /// </summary>
        protected readonly ClientPropertyDescriptor _closeTimeString = new ClientPropertyDescriptor("close_time_string", "CloseTimeString", "OpenCloseDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.CloseTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false,
            PlotInfoDisplay = DisplayMode.Read
        };

        /// <summary>
        /// Service-window counterpart of _openTime: hidden in both views, with its format taken
        /// from OrderBase.TimeWindowOpenTimesValidator. It is appended after the session
        /// descriptors.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindowOpenTimes = new ClientPropertyDescriptor("time_window_open_times", "TimeWindowOpenTimes", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.TimeWindowOpenTimeTitle,
            FormatExpression = OrderBase.TimeWindowOpenTimesValidator.Expression,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hidden,
            PlotInfoDisplay = DisplayMode.Hidden
        };

        /// <summary>
        /// End-time counterpart of _timeWindowOpenTimes, using TimeWindowCloseTimesValidator for
        /// its format.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindowCloseTimes = new ClientPropertyDescriptor("time_window_close_times", "TimeWindowCloseTimes", "ServiceWindowDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.TimeWindowCloseTimeTitle,
            FormatExpression = OrderBase.TimeWindowCloseTimesValidator.Expression,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.Hidden,
            PlotInfoDisplay = DisplayMode.Hidden
        };

        /// <summary>
        /// The window 1 and window 2 string descriptors use identical paths: the service window
        /// start time for the open descriptors and the end time for the close descriptors. Only the
        /// name, property name and title tell them apart. PlotInfoDisplay is not set on these four,
        /// so it keeps its default.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindow1OpenTimeString = new ClientPropertyDescriptor("time_window1_open_time_string", "TimeWindow1OpenTimeString", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow1OpenTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false,
        };

        protected readonly ClientPropertyDescriptor _timeWindow1CloseTimeString = new ClientPropertyDescriptor("time_window1_close_time_string", "TimeWindow1CloseTimeString", "ServiceWindowDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow1CloseTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false,
        };

        protected readonly ClientPropertyDescriptor _timeWindow2OpenTimeString = new ClientPropertyDescriptor("time_window2_open_time_string", "TimeWindow2OpenTimeString", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow2OpenTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false,
        };

        protected readonly ClientPropertyDescriptor _timeWindow2CloseTimeString = new ClientPropertyDescriptor("time_window2_close_time_string", "TimeWindow2CloseTimeString", "ServiceWindowDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow2CloseTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false
        };

        /// <summary>
        /// Inserted directly before the LocalizedState descriptor. DescriberProperties come from
        /// EntityDescriber for DailyRoutingSession under the "Session" prefix.
        /// ColumnSortMode.Custom makes the DevExpress grid use its custom sort handling for this
        /// column instead of sorting by value or display text.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _session = new RelatedEntityPropertyDescriptor("session", "Session", typeof(Order), null)
        {
            Title = ProjectResources.SessionEntityTitleSingular,
            Type = typeof(DailyRoutingSession),
            AllowMassEdit = true,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<DailyRoutingSession>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<DailyRoutingSession>("Session"),
            IsQueryable = false,
            PlotInfoDisplay = DisplayMode.Read,
            SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom
        };

        /// <summary>
        /// The three session_* descriptors are hidden in both views and have sorting, auto-filter
        /// and column filter turned off. They are appended after all anchored insertions, and this
        /// one takes its format from DailyRoutingSession.SessionDateValidator.
        /// </summary>
        private readonly EntityPropertyDescriptor _sessionDate = new EntityPropertyDescriptor("session_date", "SessionDate", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Hidden,
            PlotInfoDisplay = DisplayMode.Hidden,
            Title = ProjectResources.RoutingSessionDateTitle,
            Type = typeof(IDate),
            AllowMassEdit = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            FormatExpression = DailyRoutingSession.SessionDateValidator.Expression
        };

        /// <summary>
        /// Description counterpart of _sessionDate; its format comes from
        /// DailyRoutingSession.DescriptionValidator.
        /// </summary>
        private readonly EntityPropertyDescriptor _sessionDescription = new EntityPropertyDescriptor("session_description", "SessionDescription", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Hidden,
            PlotInfoDisplay = DisplayMode.Hidden,
            Title = ProjectResources.RoutingSessionDescriptionTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            FormatExpression = DailyRoutingSession.DescriptionValidator.Expression
        };

        /// <summary>
        /// Its property name is the dotted "Session.Mode" itself. By contrast, _mode exposes a Mode
        /// property and puts "Session.Mode" in its path argument. The two share a title, but only
        /// _mode is visible in the list view.
        /// </summary>
        private readonly EntityPropertyDescriptor _sessionMode = new EntityPropertyDescriptor("session_mode", "Session.Mode", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Hidden,
            PlotInfoDisplay = DisplayMode.Hidden,
            Title = ProjectResources.RoutingSessionModeTitle,
            Type = typeof(SessionMode),
            AllowMassEdit = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false
        };

        /// <summary>
        /// Non-queryable and not mass-editable. It is shown writable in the list view and hidden in
        /// plot info, and it is appended among the later fixed descriptors.
        /// </summary>
        private readonly ClientPropertyDescriptor _mode = new ClientPropertyDescriptor("mode", "Mode", "Session.Mode", typeof(Order), typeof(SessionMode))
        {
            ListViewDisplay = DisplayMode.Write,
            PlotInfoDisplay = DisplayMode.Hidden,
            Title = ProjectResources.RoutingSessionModeTitle,
            Type = typeof(SessionMode),
            AllowMassEdit = false,
            IsQueryable = false
        };

        /// <summary>
        /// SummaryType Sum tells the DevExpress grid to total this column in its summary. For
        /// example, rows holding 120.5 and 79.5 give a summary of 200. The descriptor is writable
        /// in both views and takes its format from SimpleOrder.NetRevenueValidator.
        /// </summary>
        private readonly EntityPropertyDescriptor _netRevenue = new EntityPropertyDescriptor("net_revenue", "NetRevenue", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Write,
            PlotInfoDisplay = DisplayMode.Write,
            Title = ProjectResources.NetRevenueTitle,
            FormatExpression = SimpleOrder.NetRevenueValidator.Expression,
            Type = typeof(double?),
            AllowMassEdit = false,
            SummaryType = DevExpress.Data.SummaryItemType.Sum
        };

        /// <summary>
        /// Nullable int shown in the list view and hidden in plot info. It is appended just before
        /// _stopPlannedSequenceNumber, which has the same flags.
        /// </summary>
        private readonly EntityPropertyDescriptor _stopSequenceNumber = new EntityPropertyDescriptor("stop_sequence_number", "StopSequenceNumber", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Write,
            PlotInfoDisplay = DisplayMode.Hidden,
            Title = ProjectResources.StopSequenceNumberTitle,
            Type = typeof(int?),
            AllowMassEdit = false
        };

        private readonly EntityPropertyDescriptor _stopPlannedSequenceNumber = new EntityPropertyDescriptor("stop_planned_sequence_number", "StopPlannedSequenceNumber", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Write,
            PlotInfoDisplay = DisplayMode.Hidden,
            Title = ProjectResources.StopPlannedSequenceNumberTitle,
            Type = typeof(int?),
            AllowMassEdit = false
        };

        /// <summary>
        /// Exposes the order's Type path as a localized string. Sorting is on, but column filtering
        /// and querying are off, and plot info shows it read-only.
        /// </summary>
        protected readonly ClientPropertyDescriptor _localizedOrderType = new ClientPropertyDescriptor("localized_order_type", "LocalizedOrderType", "Type", typeof(Order), null)
        {
            Title = ProjectResources.TypeTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            IsQueryable = false,
            ListViewDisplay = DisplayMode.Write,
            PlotInfoDisplay = DisplayMode.Read,
            AllowSorting = true,
            AllowColumnFilter = false
        };

        /// <summary>
        /// Added only when UserPermissions.IncludeProductTypes is true, and then as the very last
        /// descriptor. It is a list descriptor over ProductType items reached through the
        /// "ProductTypes" path, with describer properties under the "ProductType" prefix.
        /// </summary>
        protected readonly RelatedEntityListPropertyDescriptor _productTypes = new RelatedEntityListPropertyDescriptor("productType", "ProductTypeCollection", typeof(Order), typeof(ProductType), "ProductTypes")
        {
            Title = ProjectResources.ProductTypeTitlePlural,
            Type = typeof(ProductType),
            IsQueryable = false,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ProductType>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<ProductType>("ProductType"),
            AllowMassEdit = false,
            AllowSorting = false,
            ListViewDisplay = DisplayMode.Write,
            PlotInfoDisplay = DisplayMode.Hidden,
            PurchasableFeature = PurchasableFeaturesEx.ProductTypes
        };
        #endregion

        /// <summary>
        /// C# runs instance field initializers before the base constructor, so every descriptor
        /// field above already exists when base(container, regionContext) runs. The body builds
        /// local descriptor sets, fills the base list, and only then calls Initialize. UseLineItems
        /// is read from SingleRegionContext.Current, not from the regionContext argument.
        /// </summary>
        public OrderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            //Quantities property descriptor sets (used for grouping and ordering of columns)
            QuantityPropertyDescriptorSet deliveryQuantityDescriptors = CreateCategoryPropertyDescriptors("planned_delivery_category1_quantities", "PlannedDeliveryCategory1Quantities", ProjectResources.DeliveryQuantitiesTitle, 1, true, "");
            // The three delivery category sets share one title resource; only the name, the
            // property and the number 1, 2 or 3 passed here set them apart.
            QuantityPropertyDescriptorSet deliveryQuantitiesDifferenceDescriptors = CreateCategoryPropertyDescriptors("planned_delivery_category2_quantities", "PlannedDeliveryCategory2Quantities", ProjectResources.DeliveryQuantitiesTitle, 2, true, "");
            QuantityPropertyDescriptorSet deliveryQuantitiesPercentageDifferenceDescriptors = CreateCategoryPropertyDescriptors("planned_delivery_category3_quantities", "PlannedDeliveryCategory3Quantities", ProjectResources.DeliveryQuantitiesTitle, 3, true, "");

            // Pickup category sets mirror the delivery ones, with the same numbers and flags,
            // under the pickup quantities title.
            QuantityPropertyDescriptorSet pickupQuantityDescriptors = CreateCategoryPropertyDescriptors("planned_pickup_category1_quantities", "PlannedPickupCategory1Quantities", ProjectResources.PickupQuantitiesTitle, 1, true, "");
            QuantityPropertyDescriptorSet pickupQuantitiesDifferenceDescriptors = CreateCategoryPropertyDescriptors("planned_pickup_category2_quantities", "PlannedPickupCategory2Quantities", ProjectResources.PickupQuantitiesTitle, 2, true, "");
            QuantityPropertyDescriptorSet pickupQuantitiesPercentageDifferenceDescriptors = CreateCategoryPropertyDescriptors("planned_pickup_category3_quantities", "PlannedPickupCategory3Quantities", ProjectResources.PickupQuantitiesTitle, 3, true, "");

            // These quantities sets all pass true for both flags and an empty last argument. Each
            // set supplies three descriptors, Size1 to Size3, which are appended later.
            QuantityPropertyDescriptorSet plannedDeliveryQuantityDescriptors = CreateQuantitiesPropertyDescriptors("planned_delivery_quantities", "PlannedDeliveryQuantities", ProjectResources.PlannedDeliveryQuantitiesTitle, true, true, "");
            QuantityPropertyDescriptorSet deliveryQuantitiesDifferenceDescriptors1 = CreateQuantitiesPropertyDescriptors("delivery_quantities_difference", "DeliveryQuantitiesDifference", ProjectResources.DeliveryQuantitiesDifferenceTitle, true, true, "");
            QuantityPropertyDescriptorSet deliveryQuantitiesPercentageDifferenceDescriptors1 = CreateQuantitiesPropertyDescriptors("delivery_quantities_percentage_difference", "DeliveryQuantitiesPercentageDifference", ProjectResources.DeliveryQuantitiesPercentageDifferenceTitle, true, true, "");

            QuantityPropertyDescriptorSet pickupQuantitiesDifferenceDescriptors1 = CreateQuantitiesPropertyDescriptors("pickup_quantities_difference", "PickupQuantitiesDifference", ProjectResources.PickupQuantitiesDifferenceTitle, true, true, "");
            QuantityPropertyDescriptorSet pickupQuantitiesPercentageDifferenceDescriptors1 = CreateQuantitiesPropertyDescriptors("pickup_quantities_percentage_difference", "PickupQuantitiesPercentageDifference", ProjectResources.PickupQuantitiesPercentageDifferenceTitle, true, true, "");

            QuantityPropertyDescriptorSet plannedPickupQuantityDescriptors1 = CreateQuantitiesPropertyDescriptors("planned_pickup_quantities", "PlannedPickupQuantities", ProjectResources.PlannedPickupQuantitiesTitle, true, true, "");

            // Unlike every other quantities set here, this one passes false as the fifth argument
            // and "Tasks.IncreaseQuantities" as the last. Its three sizes close the fixed appended
            // block.
            QuantityPropertyDescriptorSet increaseQuantityPropertyDescriptors = CreateQuantitiesPropertyDescriptors("primary_task_increase_quantities", "PrimaryTaskIncreaseQuantities", ProjectResources.QuantitiesIncreaseTitle, true, false, "Tasks.IncreaseQuantities");

            // Built per construction as a local rather than a field. Its owner type is
            // UnassignedOrderGroup, not Order, and it is hidden in both views, unsortable and
            // non-queryable.
            RelatedEntityPropertyDescriptor unassignedOrderGroup = new RelatedEntityPropertyDescriptor("unassigned_order_group", "UnassignedOrderGroup", typeof(UnassignedOrderGroup), null)
            {
                Title = ProjectResources.UnassignedOrderGroupEntityTitleSingular,
                Type = typeof(UnassignedOrderGroup),
                AllowMassEdit = false,
                AllowSorting = false,
                IsQueryable = false,
                ListViewDisplay = DisplayMode.Hidden,
                PlotInfoDisplay = DisplayMode.Hidden
            };

            // Null when UseLineItems is false. The insertion method reads Size1 to Size3 of both
            // restrictiveness sets only inside a check of the same flag, so a null set is not
            // dereferenced as long as the flag keeps its value between here and that check.
            QuantityPropertyDescriptorSet restrictivenessPropertyDescriptors = SingleRegionContext.Current.BusinessUnit.UseLineItems
                                                                   ? CreateRestrictivePropertyDescriptors("restrictiveness", "Restrictiveness", ProjectResources.RestrictivenessTitle, "")
                                                                   : null;

            QuantityPropertyDescriptorSet unassignedRestrictivenessPropertyDescriptors = SingleRegionContext.Current.BusinessUnit.UseLineItems
                                                                        ? CreateRestrictivePropertyDescriptors("unassignedRestrictiveness", "UnassignedRestrictiveness", ProjectResources.UnassignedRestrictivenessTitle, "")
                                                                        : null;

            // The list returned by the base is changed in place by the next call, and that same
            // instance is then passed to Initialize.
            List<EntityPropertyDescriptor> orderProperties = (this.BaseEntityPropertyDescriptors(true));

            // Arguments bind by position, and most share the type QuantityPropertyDescriptorSet,
            // so the compiler would accept a swap that reorders column groups. The local names
            // differ from the parameter names: for example, deliveryQuantityDescriptors fills
            // plannedDeliveryCategory1QuantityDescriptors, and
            // deliveryQuantitiesDifferenceDescriptors1 fills
            // deliveryQuantitiesDifferenceDescriptors.
            InsertPropertyDescriptorsToOriginalPosition(orderProperties, plannedDeliveryQuantityDescriptors,
                deliveryQuantitiesDifferenceDescriptors1, deliveryQuantitiesPercentageDifferenceDescriptors1,
                plannedPickupQuantityDescriptors1, pickupQuantitiesDifferenceDescriptors1,
                pickupQuantitiesPercentageDifferenceDescriptors1,
                deliveryQuantityDescriptors, deliveryQuantitiesDifferenceDescriptors, deliveryQuantitiesPercentageDifferenceDescriptors,
                pickupQuantityDescriptors, pickupQuantitiesDifferenceDescriptors, pickupQuantitiesPercentageDifferenceDescriptors,
                unassignedOrderGroup, this.EquipmentTypeRestrictions, this.WorkerRestrictions, increaseQuantityPropertyDescriptors,
                restrictivenessPropertyDescriptors,unassignedRestrictivenessPropertyDescriptors);

            // Runs after every insertion so Initialize sees the complete list. It also receives a
            // freshly built retrieve options object from _retrieveListPropertyOptions.
            Initialize(orderProperties, _retrieveListPropertyOptions);
        }
        
        /// <devdoc>
        /// <para>Gets the property options that are used when saving the data for objects.</para>
        /// </devdoc>
        public OrderSpecPropertyOptions SavePropertyOptions
        {
            // Each read builds a new options object and a new LineItemPropertyDescriptorList from
            // the same container and region context, so repeated reads do not share state.
            get
            {
                OrderSpecPropertyOptions result = new OrderSpecPropertyOptions();
                EntityPropertyDescriptorList<LineItem> lineItems = new LineItemPropertyDescriptorList(Container, RegionContext);
                // The as cast yields null instead of throwing when the line item list's
                // SavePropertyOptions is not a LineItemPropertyOptions, and that null is then
                // stored in LineItemsOptions.
                result.LineItemsOptions = lineItems.SavePropertyOptions as LineItemPropertyOptions;
                // Called after LineItemsOptions is assigned and with a null argument, whereas the
                // retrieve options pass "LineItems" to the same method.
                result.EnableAllProperties(null);
                return result;
            }
        }
        
        /// <summary>
        /// Works in two phases: first it inserts descriptors in front of four anchors taken from
        /// the base list, then it appends the remaining descriptors in a fixed order. Every anchor
        /// must be present in propertyDescriptors. If one is missing, IndexOf returns -1, and
        /// List.Insert or InsertRange throws ArgumentOutOfRangeException for that index.
        /// </summary>
        private void InsertPropertyDescriptorsToOriginalPosition(
            List<EntityPropertyDescriptor> propertyDescriptors,
            QuantityPropertyDescriptorSet plannedDeliveryQuantityDescriptors,
            QuantityPropertyDescriptorSet deliveryQuantitiesDifferenceDescriptors,
            QuantityPropertyDescriptorSet deliveryQuantitiesPercentageDifferenceDescriptors,
            QuantityPropertyDescriptorSet plannedPickupQuantityDescriptors,
            QuantityPropertyDescriptorSet pickupQuantitiesDifferenceDescriptors,
            QuantityPropertyDescriptorSet pickupQuantitiesPercentageDifferenceDescriptors,
            QuantityPropertyDescriptorSet plannedDeliveryCategory1QuantityDescriptors,
            QuantityPropertyDescriptorSet plannedDeliveryCategory2QuantityDescriptors,
            QuantityPropertyDescriptorSet plannedDeliveryCategory3QuantityDescriptors,
            QuantityPropertyDescriptorSet plannedPickupCategory1QuantityDescriptors,
            QuantityPropertyDescriptorSet plannedPickupCategory2QuantityDescriptors,
            QuantityPropertyDescriptorSet plannedPickupCategory3QuantityDescriptors,
            RelatedEntityPropertyDescriptor unassignedOrderGroup,
            ClientPropertyDescriptor equipmentTypeRestrictions,
            ClientPropertyDescriptor workerRestrictions,
            QuantityPropertyDescriptorSet increaseQuantityPropertyDescriptors,
            QuantityPropertyDescriptorSet restrictivenessPropertyDescriptors,
            QuantityPropertyDescriptorSet unassignedRestrictivenessPropertyDescriptors)
        {
            // The index is looked up again before each insertion because earlier insertions shift
            // later positions. For example, if LocalizedState sits at 5, _session goes to 5,
            // LocalizedState moves to 6, and every later anchor moves up by one.
            int index = propertyDescriptors.IndexOf(this.LocalizedState);
            propertyDescriptors.Insert(index, _session);

            index = propertyDescriptors.IndexOf(this.LocationsAddressLine1Collection);
            // Places the wrapped preferred route descriptor immediately before the first address
            // line descriptor.
            propertyDescriptors.Insert(index, _preferredRouteId);

            index = propertyDescriptors.IndexOf(this.LocationPhoneNumberCollection);
            // The six string time descriptors land before the phone number descriptor in the order
            // listed, with open before close and window 1 before window 2.
            propertyDescriptors.InsertRange(index, new[] {
                _openTimeString,
                _closeTimeString,
                _timeWindow1OpenTimeString,
                _timeWindow1CloseTimeString, _timeWindow2OpenTimeString, _timeWindow2CloseTimeString });

            index = propertyDescriptors.IndexOf(this.AdditionalServiceTime);
            // Seven descriptors go before AdditionalServiceTime, which then directly follows
            // _managedBy. _assignedDate is inserted here even when it is hidden in the list view.
            propertyDescriptors.InsertRange(index, new EntityPropertyDescriptor[] {
                _specialInstructions,
                _beginDate,
                _endDate,
                _assignedDate,
                _localizedEntryMethod,
                _takenBy,
                _managedBy
            });

            // Appended after every base and anchored descriptor. All of these are hidden in both
            // views, so the position mainly affects descriptor order rather than visible columns.
            propertyDescriptors.AddRange(new EntityPropertyDescriptor[] {
                _sessionDate,
                _sessionDescription,
                _sessionMode,
                _openTime,
                _closeTime,
                _timeWindowOpenTimes,
                _timeWindowCloseTimes
            });

            // Appends 50 descriptors in this order: three single descriptors; Size1 to Size3 of
            // twelve quantity sets, which is 36; eight single descriptors; and the three increase
            // sizes. The list order here fixes their final relative order.
            propertyDescriptors.AddRange(new EntityPropertyDescriptor[] {
                _preferredRouteIdentifierOverride,
                unassignedOrderGroup,
                _localizedOrderType,
                plannedDeliveryQuantityDescriptors.Size1,
                plannedDeliveryQuantityDescriptors.Size2,
                plannedDeliveryQuantityDescriptors.Size3,
                deliveryQuantitiesDifferenceDescriptors.Size1,
                deliveryQuantitiesDifferenceDescriptors.Size2,
                deliveryQuantitiesDifferenceDescriptors.Size3,
                deliveryQuantitiesPercentageDifferenceDescriptors.Size1,
                deliveryQuantitiesPercentageDifferenceDescriptors.Size2,
                deliveryQuantitiesPercentageDifferenceDescriptors.Size3,
                plannedPickupQuantityDescriptors.Size1,
                plannedPickupQuantityDescriptors.Size2,
                plannedPickupQuantityDescriptors.Size3,
                pickupQuantitiesDifferenceDescriptors.Size1,
                pickupQuantitiesDifferenceDescriptors.Size2,
                pickupQuantitiesDifferenceDescriptors.Size3,
                pickupQuantitiesPercentageDifferenceDescriptors.Size1,
                pickupQuantitiesPercentageDifferenceDescriptors.Size2,
                pickupQuantitiesPercentageDifferenceDescriptors.Size3,
                plannedDeliveryCategory1QuantityDescriptors.Size1,
                plannedDeliveryCategory1QuantityDescriptors.Size2,
                plannedDeliveryCategory1QuantityDescriptors.Size3,
                plannedDeliveryCategory2QuantityDescriptors.Size1,
                plannedDeliveryCategory2QuantityDescriptors.Size2,
                plannedDeliveryCategory2QuantityDescriptors.Size3,
                plannedDeliveryCategory3QuantityDescriptors.Size1,
                plannedDeliveryCategory3QuantityDescriptors.Size2,
                plannedDeliveryCategory3QuantityDescriptors.Size3,
                plannedPickupCategory1QuantityDescriptors.Size1,
                plannedPickupCategory1QuantityDescriptors.Size2,
                plannedPickupCategory1QuantityDescriptors.Size3,
                plannedPickupCategory2QuantityDescriptors.Size1,
                plannedPickupCategory2QuantityDescriptors.Size2,
                plannedPickupCategory2QuantityDescriptors.Size3,
                plannedPickupCategory3QuantityDescriptors.Size1,
                plannedPickupCategory3QuantityDescriptors.Size2,
                plannedPickupCategory3QuantityDescriptors.Size3,
                _mode,
                _netRevenue,
                _stopSequenceNumber,
                _stopPlannedSequenceNumber,
                equipmentTypeRestrictions,
                workerRestrictions,
                _priority,
                _priorityOverride,
                increaseQuantityPropertyDescriptors.Size1,
                increaseQuantityPropertyDescriptors.Size2,
                increaseQuantityPropertyDescriptors.Size3
            });

            // Reads UseLineItems again. When it is true, the six restrictiveness descriptors are
            // added after everything else except product types. When it is false, both sets are
            // null and this block is skipped.
            if (SingleRegionContext.Current.BusinessUnit.UseLineItems)
            {
                propertyDescriptors.AddRange(new EntityPropertyDescriptor[] {
                restrictivenessPropertyDescriptors.Size1,
                restrictivenessPropertyDescriptors.Size2,
                restrictivenessPropertyDescriptors.Size3,
                unassignedRestrictivenessPropertyDescriptors.Size1,
                unassignedRestrictivenessPropertyDescriptors.Size2,
                unassignedRestrictivenessPropertyDescriptors.Size3
            });
            }

            // Update property descriptors with product types
            if (UserPermissions.IncludeProductTypes)
            {
                // A one-element array added through AddRange; the
                // RelatedEntityListPropertyDescriptor array is accepted as a sequence of
                // EntityPropertyDescriptor, so _productTypes becomes the last entry.
                propertyDescriptors.AddRange(new RelatedEntityListPropertyDescriptor[] { _productTypes });
            }
        }

        /// <summary>
        /// Despite its field-style name, this is a private property. It builds a new options object
        /// on every access, and its only reader here is the constructor's call to Initialize.
        /// </summary>
        private OrderPropertyOptions _retrieveListPropertyOptions
        {
            get
            {
                OrderPropertyOptions result = new OrderPropertyOptions();
                // Both the order options and the nested task options are enabled with the same
                // "LineItems" argument. The task options are then attached as TasksOptions before
                // the result is returned.
                result.EnableAllProperties( "LineItems" );

                TaskPropertyOptions taskOpts = new TaskPropertyOptions();
                taskOpts.EnableAllProperties("LineItems");
                result.TasksOptions = taskOpts;

                return result;
            }
        }
    }
}
