/*
 * Builds the set of property descriptors that describe a stop order's columns, filters, sorting,
 * summaries and plot-info display for DevExpress-based WPF grids. Most descriptors are
 * preconfigured readonly fields. The constructor adds quantity, category, address and postal-code
 * descriptors built through base-class helpers. It also adds entries that depend on the business
 * unit's line-item setting and a system hazmat flag, then passes the whole list to Initialize in
 * one call. The injected region context is stored before the hazmat descriptor is built, because
 * CreateHazmatClassDescriptor reads the default country from it.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Specializes the generic descriptor list for StopOrder, so the inherited helpers such as
    /// CreateQuantitiesPropertyDescriptors and CreatePostalCodeDescriptor build descriptors against
    /// that model.
    /// </summary>
    public class StopOrderPropertyDescriptorList : EntityPropertyDescriptorList<Common.Core.Models.StopOrder>
    {
        /// <summary>
        /// Kept so that CreateHazmatClassDescriptor can read the business unit's default country
        /// after the constructor has run the base constructor.
        /// </summary>
        private readonly SingleRegionContext _regionContext;
        /// <summary>
        /// Order number column: it is the only field here with ListColumnSortIndex 0 and an
        /// ascending sort order. It is pinned to the left with FixedStyle.Left and is read-only,
        /// but it can still be filtered, sorted and grouped.
        /// </summary>
        private readonly EntityPropertyDescriptor _identifier = new EntityPropertyDescriptor("identifier", "Identifier", typeof(Client.Common.Core.Models.StopOrder))
            {
                Title = ProjectResources.OrderNumberTitle,
                Type = typeof(string),
                AllowAutoFilter = true,
                AllowColumnFilter = true,
                AllowSorting = true,
                AllowGrouping = true,
                AllowEditing = false,
                AllowMassEdit = false,
                ListColumnSortIndex = 0,
                ListColumnSortOrder = SortingDetail.OrderType.Ascending,
                ListViewLockMode = FixedStyle.Left,
                DisplayDataTemplateType = null, //this must be set to exclude it from reports 
                IsQueryable = false
            };

        /// <summary>
        /// Shows the state as localized text; the constructor's last argument is typeof(string)
        /// while Type stays OrderState. The entry is also shown in plot info.
        /// </summary>
        private readonly LocalizedPropertyDescriptor _localizedState = new LocalizedPropertyDescriptor("localized_state", "State", typeof(Client.Common.Core.Models.StopOrder), typeof(string))
        {
            Title = ProjectResources.OrderStateTitle,
            Type = typeof(OrderState),
            IsQueryable = false,
            AllowMassEdit = false,
            PlotInfoDisplay = DisplayMode.Show
        };

        /// <summary>
        /// Cancel reason code stays sortable but is hidden from the list view through
        /// ListViewDisplay = DisplayMode.Hide.
        /// </summary>
        private readonly EntityPropertyDescriptor _orderCancelReasonCode = new EntityPropertyDescriptor("orderCancelReasonCode", "OrderCancelReasonCode", typeof(StopOrder))
            {
                Title = ProjectResources.OrderCancelReasonCodeTitle,
                Type = typeof(string),
                IsQueryable = false,
                AllowMassEdit = false,
                AllowSorting = true,
                ListViewDisplay = DisplayMode.Hide
            };
        
        /// <summary>
        /// Route identifier and the following route description are plain read-only strings, with
        /// mass edit and querying turned off.
        /// </summary>
        private readonly EntityPropertyDescriptor _routeId = new EntityPropertyDescriptor("route_identifier", "RouteIdentifier", typeof(Client.Common.Core.Models.StopOrder))
            {
                Title = ProjectResources.RouteIDTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false,
            };

        private readonly EntityPropertyDescriptor _routeDescription = new EntityPropertyDescriptor("route_description", "RouteDescription", typeof(Client.Common.Core.Models.StopOrder))
            {
                Title = ProjectResources.RouteDescriptionTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false,
            };

        /// <summary>
        /// Related-entity descriptor: DescriberProperties comes from EntityDescriber for
        /// DailyRoutingSession under the "Session" prefix, and a domain-entity renderer draws the
        /// value.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _session = new RelatedEntityPropertyDescriptor("session", "Session", typeof(Client.Common.Core.Models.StopOrder))
            {
                Title = ProjectResources.RoutingSessionTitle,
                Type = typeof(Client.Common.Core.Models.DailyRoutingSession),
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Client.Common.Core.Models.DailyRoutingSession>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<Client.Common.Core.Models.DailyRoutingSession>("Session"),
                AllowMassEdit = false,
                IsQueryable = false
            };

        /// <summary>
        /// Related order class, built the same way as the session descriptor: describer properties
        /// use the "OrderClass" prefix and the value is drawn by a typed entity renderer.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _orderClass = new RelatedEntityPropertyDescriptor("order_class", "OrderClass", typeof(StopOrder))
            {
                Title = ProjectResources.OrderClassTitle,
                Type = typeof(Client.Common.Core.Models.OrderClass),
                DescriberProperties = EntityDescriber.GetDescriberProperties<Client.Common.Core.Models.OrderClass>("OrderClass"),
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Client.Common.Core.Models.OrderClass>),
                IsQueryable = false,
                AllowMassEdit = false
            };
        
        /// <summary>
        /// Among the hand-written field descriptors, only this one sets IsQueryable to true. The
        /// whole Location object is drawn by a domain-entity renderer.
        /// </summary>
        private readonly EntityPropertyDescriptor _location = new EntityPropertyDescriptor("location", "Location", typeof(StopOrder))
            {
                Title = ProjectResources.LocationTitle,
                Type = typeof(Client.Common.Core.Models.Location),
                AllowMassEdit = false,
                IsQueryable = true,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Client.Common.Core.Models.Location>)
            };
        
        /// <summary>
        /// Protected rather than private, so subclasses can reach it. Its third constructor
        /// argument points at "Type". It is hidden in the list view but shown in plot info, and it
        /// is sortable but has no column filter.
        /// </summary>
        protected readonly ClientPropertyDescriptor _localizedOrderType = new ClientPropertyDescriptor("localized_order_type", "LocalizedOrderType", "Type", typeof(StopOrder), null)
            {
                Title = ProjectResources.TypeTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false,
                ListViewDisplay = DisplayMode.Hide,
                PlotInfoDisplay = DisplayMode.Show,
                AllowSorting = true,
                AllowColumnFilter = false
            };

        /// <summary>
        /// Wrapped preferred route identifier, drawn by IPreferredRouteIDRenderer. It carries the
        /// RouteService purchasable feature.
        /// </summary>
        private readonly EntityPropertyDescriptor _preferredRouteId = new EntityPropertyDescriptor("wrapped_preferred_route_identifier", "WrappedPreferredRouteIdentifier", typeof(StopOrder))
            {
                Title = ProjectResources.PreferredRouteIDTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IPreferredRouteIDRenderer),
                PurchasableFeature = PurchasableFeaturesEx.RouteService
            };

        /// <summary>
        /// Selector and upload selector both hold a nullable char, so a stop order may have no
        /// selector at all.
        /// </summary>
        private readonly EntityPropertyDescriptor _selector = new EntityPropertyDescriptor("selector", "Selector", typeof(StopOrder))
            {
                Title = ProjectResources.SelectorTitle,
                Type = typeof(char?),
                IsQueryable = false,
                AllowMassEdit = false
            };

        private readonly EntityPropertyDescriptor _uploadSelector = new EntityPropertyDescriptor("upload_selector", "UploadSelector", typeof(StopOrder))
            {
                Title = ProjectResources.UploadSelectorTitle,
                Type = typeof(char?),
                IsQueryable = false,
                AllowMassEdit = false
            };

        /// <summary>
        /// This descriptor and the other Location.* descriptors below use dotted property paths
        /// that reach into the stop order's location rather than the order itself.
        /// </summary>
        private readonly EntityPropertyDescriptor _locationsAddressLine1 = new EntityPropertyDescriptor("location_address_line_1", "Location.Address.AddressLine1", typeof(StopOrder))
            {
                Title = ProjectResources.LocationAddressLine1Title,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false
            };

        private readonly EntityPropertyDescriptor _locationsAddressLine2 = new EntityPropertyDescriptor("location_address_line_2", "Location.Address.AddressLine2", typeof(StopOrder))
            {
                Title = ProjectResources.LocationAddressLine2Title,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false
            };

        private readonly EntityPropertyDescriptor _locationCrossStreet = new EntityPropertyDescriptor("location_address_cross_street", "Location.CrossStreet", typeof(StopOrder))
            {
                Title = ProjectResources.LocationCrossStreetTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false
            };

        /// <summary>
        /// Typed as Country rather than string, unlike the other location address descriptors.
        /// </summary>
        private readonly EntityPropertyDescriptor _locationCountry = new EntityPropertyDescriptor("location_country", "Location.Country", typeof(StopOrder))
            {
                Title = ProjectResources.LocationCountryTitle,
                Type = typeof(Country),
                AllowMassEdit = false,
                IsQueryable = false
            };

        /// <summary>
        /// Location zone is shown in plot info as well as in the grid.
        /// </summary>
        private readonly EntityPropertyDescriptor _locationZone = new EntityPropertyDescriptor("location_zone", "Location.Zone", typeof(StopOrder))
            {
                Title = ProjectResources.LocationZoneTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Show
            };

        private readonly EntityPropertyDescriptor _locationPhoneNumber = new EntityPropertyDescriptor("location_phone_number", "Location.PhoneNumber", typeof(StopOrder))
            {
                Title = ProjectResources.LocationPhoneNumberTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false
            };

        /// <summary>
        /// Composite descriptor for a PersonName. CompositeModelDescriber supplies the
        /// sub-properties under the "Location.Contact" prefix, so the prefix must match the
        /// property path.
        /// </summary>
        private readonly CompositePropertyDescriptor _locationContact = new CompositePropertyDescriptor("location_contact", "Location.Contact", typeof(StopOrder))
            {
                AllowMassEdit = false,
                IsQueryable = false,
                Title = ProjectResources.LocationContactTitle,
                Type = typeof(PersonName),
                DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Location.Contact")
            };

        /// <summary>
        /// Same as the contact descriptor, but its describer prefix is "Location.AlternateContact"
        /// to match its own path.
        /// </summary>
        private readonly CompositePropertyDescriptor _locationAlternateContact = new CompositePropertyDescriptor("location_alternate_contact", "Location.AlternateContact", typeof(StopOrder))
            {
                AllowMassEdit = false,
                Title = ProjectResources.LocationAlternateContactTitle,
                Type = typeof(PersonName),
                IsQueryable = false,
                DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Location.AlternateContact")
            };
        
        /// <summary>
        /// Coordinate is the only location-related field that explicitly turns sorting off.
        /// </summary>
        private readonly EntityPropertyDescriptor _coordinate = new EntityPropertyDescriptor("coordinate", "Coordinate", typeof(StopOrder))
            {
                Title = ProjectResources.CoordinateTitle,
                Type = typeof(Coordinate),
                AllowSorting = false,
                AllowMassEdit = false,
                IsQueryable = false
            };

        /// <summary>
        /// Standard instructions use a vertical values renderer for strings rather than a plain
        /// text cell.
        /// </summary>
        private readonly EntityPropertyDescriptor _locationStandardInstructions = new EntityPropertyDescriptor("location_standard_instructions", "Location.StandardInstructions", typeof(StopOrder))
            {
                Title = ProjectResources.LocationStandardInstructionsTitle,
                Type = typeof(string),
                DisplayDataTemplateType = typeof(IVerticalValuesRenderer<string>),
                AllowMassEdit = false,
                IsQueryable = false
            };

        private readonly EntityPropertyDescriptor _specialInstructions = new EntityPropertyDescriptor("special_instructions", "SpecialInstructions", typeof(StopOrder))
            {
                Title = ProjectResources.SpecialInstructionsTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false
            };

        /// <summary>
        /// Client-side descriptor: the key "begin_date_value" and property BeginDateValue sit over
        /// "BeginDate", and the value type is DateTime?. FormatExpression and ValidationRule come
        /// from the same Order validator, so display format and accepted input stay in step.
        /// </summary>
        private readonly ClientPropertyDescriptor _beginDate = new ClientPropertyDescriptor("begin_date_value", "BeginDateValue", "BeginDate", typeof(StopOrder), typeof(DateTime?))
            {
                Title = ProjectResources.BeginDateTitle,
                Type = typeof(IDate),
                AllowMassEdit = false,
                IsQueryable = false,
                FormatExpression = Order.BeginDateValueValidator.Expression,
                ValidationRule = Order.BeginDateValueValidator
            };

        /// <summary>
        /// Mirrors the begin date descriptor using Order.EndDateValueValidator. Its key is just
        /// "end".
        /// </summary>
        private readonly ClientPropertyDescriptor _endDate = new ClientPropertyDescriptor("end", "EndDateValue", "EndDate", typeof(StopOrder), typeof(DateTime?))
            {
                Title = ProjectResources.EndDateTitle,
                Type = typeof(IDate),
                AllowMassEdit = false,
                IsQueryable = false,
                FormatExpression = Order.EndDateValueValidator.Expression,
                ValidationRule = Order.EndDateValueValidator
            };

        /// <summary>
        /// Declared against Order rather than StopOrder. SummaryItemType.Custom leaves the footer
        /// value to a DevExpress custom-summary handler instead of a built-in aggregate. Input is
        /// checked by Order.AdditionalServiceTimeValidator.
        /// </summary>
        private readonly EntityPropertyDescriptor _additionalServiceTime = new EntityPropertyDescriptor("additional_service_time", "AdditionalServiceTime", typeof(Order))
            {
                Title = ProjectResources.AdditionalServiceTimeTitle,
                Type = typeof(System.TimeSpan),
                AllowMassEdit = false,
                IsQueryable = false,
                SummaryType = SummaryItemType.Custom,
                ValidationRule = Order.AdditionalServiceTimeValidator
            };

        private readonly EntityPropertyDescriptor _forceBulkServiceTime = new EntityPropertyDescriptor("force_bulk_service_time", "ForceBulkServiceTime", typeof(Order))
            {
                Title = ProjectResources.ForceBulkServiceTimeTitle,
                AllowMassEdit = false,
                IsQueryable = false,
                Type = typeof(bool)
            };

        /// <summary>
        /// Urgency is a plain int column with no summary and no validation rule.
        /// </summary>
        private readonly EntityPropertyDescriptor _urgency = new EntityPropertyDescriptor("urgency", "Urgency", typeof(StopOrder))
            {
                Title = ProjectResources.UrgencyTitle,
                AllowMassEdit = false,
                IsQueryable = false,
                Type = typeof(int)
            };
        
        /// <summary>
        /// This descriptor and the next both point at the LineItemPreference property; their keys
        /// differ. This one holds the raw LineItemTypeDefault and is optional in both list view and
        /// plot info.
        /// </summary>
        private readonly EntityPropertyDescriptor _lineItemPreference = new EntityPropertyDescriptor("line_item_preference", "LineItemPreference", typeof(Order))
            {
                Title = ProjectResources.DefaultLineItemTypeCaption,
                Type = typeof(LineItemTypeDefault),
                ListViewDisplay = DisplayMode.ShowOptional,
                PlotInfoDisplay = DisplayMode.ShowOptional
            };

        /// <summary>
        /// Declared as EntityPropertyDescriptor but created as a LocalizedPropertyDescriptor. It
        /// renders LineItemPreference as localized text under its own key, next to the raw
        /// descriptor above.
        /// </summary>
        private readonly EntityPropertyDescriptor _localizedLineItemPreference = new LocalizedPropertyDescriptor("localized_line_item_type_default", "LineItemPreference", typeof(Order), typeof(string))
            {
                Title = ProjectResources.DefaultLineItemTypeCaption,
                Type = typeof(LineItemTypeDefault),
                IsQueryable = false,
                AllowMassEdit = false
            };

        /// <summary>
        /// Required origin is a Depot related entity, described under the "RequiredRouteOrigin"
        /// prefix so that it matches the property name.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _requiredOrigin = new RelatedEntityPropertyDescriptor("required_origin", "RequiredRouteOrigin", typeof(Order))
            {
                Title = ProjectResources.RequiredOriginTitle,
                Type = typeof(Client.Common.Core.Models.Depot),
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Client.Common.Core.Models.Depot>),
                DescriberProperties = EntityDescriber.GetDescriberProperties<Depot>("RequiredRouteOrigin")
            };

        /// <summary>
        /// Entry method is shown as a localized string, while Type stays the EntryMethod enum.
        /// </summary>
        private readonly LocalizedPropertyDescriptor _localizedEntryMethod = new LocalizedPropertyDescriptor("localized_entry_method", "EntryMethod", typeof(Order), typeof(string))
            {
                Title = ProjectResources.EntryMethodTitle,
                Type = typeof(EntryMethod),
                AllowMassEdit = false,
                IsQueryable = false
            };

        private readonly EntityPropertyDescriptor _takenBy = new EntityPropertyDescriptor("taken_by", "TakenBy", typeof(Order))
            {
                Title = ProjectResources.TakenByTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                IsQueryable = false
            };

        /// <summary>
        /// Managed-by user has a renderer but, unlike the other related-entity fields, sets no
        /// DescriberProperties.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _managedBy = new RelatedEntityPropertyDescriptor("managed_by_user", "ManagedByUser", typeof(Order))
            {
                Title = ProjectResources.ManagedByTitle,
                Type = typeof(User),
                AllowMassEdit = false,
                IsQueryable = false,
                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Client.Common.Core.Models.User>)
            };

        /// <summary>
        /// Open and close time strings read the start and end times of
        /// OpenCloseDetails.DailyTimePeriod. They are unsortable and shown in plot info.
        /// </summary>
        private readonly ClientPropertyDescriptor _openTimeString = new ClientPropertyDescriptor("open_time_string", "OpenTimeString", "OpenCloseDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
            {
                AllowMassEdit = false,
                Title = ProjectResources.OpenTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                AllowSorting = false,
                PlotInfoDisplay = DisplayMode.Show
            };

        private readonly ClientPropertyDescriptor _closeTimeString = new ClientPropertyDescriptor("close_time_string", "CloseTimeString", "OpenCloseDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
            {
                AllowMassEdit = false,
                Title = ProjectResources.CloseTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                AllowSorting = false,
                PlotInfoDisplay = DisplayMode.Show
            };

        /// <summary>
        /// Time window descriptors read ServiceWindowDetails.DailyTimePeriod start or end values
        /// and carry their own keys and titles. Window 2 uses the same source paths as window 1.
        /// </summary>
        private readonly ClientPropertyDescriptor _timeWindow1OpenTimeString = new ClientPropertyDescriptor("time_window1_open_time_string", "TimeWindow1OpenTimeString", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow1OpenTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                AllowSorting = false,
                PlotInfoDisplay = DisplayMode.Show
            };

        private readonly ClientPropertyDescriptor _timeWindow1CloseTimeString = new ClientPropertyDescriptor("time_window1_close_time_string", "TimeWindow1CloseTimeString", "ServiceWindowDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow1CloseTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                AllowSorting = false,
                PlotInfoDisplay = DisplayMode.Show
            };

        private readonly ClientPropertyDescriptor _timeWindow2OpenTimeString = new ClientPropertyDescriptor("time_window2_open_time_string", "TimeWindow2OpenTimeString", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow2OpenTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                AllowSorting = false,
                PlotInfoDisplay = DisplayMode.Show
            };

        private readonly ClientPropertyDescriptor _timeWindow2CloseTimeString = new ClientPropertyDescriptor("time_window2_close_time_string", "TimeWindow2CloseTimeString", "ServiceWindowDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
            {
                AllowMassEdit = false,
                Title = ProjectResources.TimeWindow2CloseTimeTitle,
                Type = typeof(string),
                IsQueryable = false,
                AllowSorting = false,
                PlotInfoDisplay = DisplayMode.Show
            };

        /// <summary>
        /// Net revenue is summed in the grid footer and formatted with
        /// SimpleOrder.NetRevenueValidator's expression.
        /// </summary>
        private readonly EntityPropertyDescriptor _netRevenue = new EntityPropertyDescriptor("net_revenue", "NetRevenue", typeof(StopOrder))
            {
                Title = ProjectResources.NetRevenueTitle,
                Type = typeof(double?),
                AllowMassEdit = false,
                IsQueryable = false,
                FormatExpression = SimpleOrder.NetRevenueValidator.Expression,
                SummaryType = SummaryItemType.Sum
            };

        /// <summary>
        /// This descriptor and the eight after it read the primary task's quantity input and reason
        /// codes. The constructor adds them only when the business unit does not use line items.
        /// </summary>
        private readonly ClientPropertyDescriptor _primaryTaskQuantityInputQuality = new ClientPropertyDescriptor("localized_quantity_input_quality", "PrimaryTaskQuantityInputQuality", "Tasks.QuantityInputQuality", typeof(Order), null)
            {
                Title = ProjectResources.QuantityInputQualityTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Show,
                PlotInfoDisplay = DisplayMode.Show
            };

        /// <summary>
        /// This descriptor and the next three all read Tasks.QuantityInputTimestamp.Value. They
        /// differ only in key, property name and title, for time versus date-time and for plain
        /// versus local forms.
        /// </summary>
        private readonly ClientPropertyDescriptor _primaryTaskQuantityInputTime = new ClientPropertyDescriptor("quantity_input_time", "PrimaryTaskQuantityInputTime", "Tasks.QuantityInputTimestamp.Value", typeof(Order), null)
            {
                Title = ProjectResources.QuantityInputTimestampTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Show,
                PlotInfoDisplay = DisplayMode.Show
            };

        private readonly ClientPropertyDescriptor _primaryTaskQuantityInputDateTime = new ClientPropertyDescriptor("quantity_input_date_time", "PrimaryTaskQuantityInputDateTime", "Tasks.QuantityInputTimestamp.Value", typeof(Order), null)
            {
                Title = ProjectResources.QuantityInputTimestampDateTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Show,
                PlotInfoDisplay = DisplayMode.Show
            };

        private readonly ClientPropertyDescriptor _primaryTaskQuantityInputTimeLocal = new ClientPropertyDescriptor("quantity_input_time_local", "PrimaryTaskQuantityInputTimeLocal", "Tasks.QuantityInputTimestamp.Value", typeof(Order), null)
            {
                Title = ProjectResources.QuantityInputTimestampLocalTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Show,
                PlotInfoDisplay = DisplayMode.Show
            };

        private readonly ClientPropertyDescriptor _primaryTaskQuantityInputDateTimeLocal = new ClientPropertyDescriptor("quantity_input_date_time_local", "PrimaryTaskQuantityInputDateTimeLocal", "Tasks.QuantityInputTimestamp.Value", typeof(Order), null)
            {
                Title = ProjectResources.QuantityInputTimestampLocalDateTitle,
                Type = typeof(string),
                AllowMassEdit = false,
                ListViewDisplay = DisplayMode.Show,
                PlotInfoDisplay = DisplayMode.Show
            };

        /// <summary>
        /// The reason-code description descriptors set only Title and Type, so every other option
        /// keeps the descriptor's default.
        /// </summary>
        private readonly ClientPropertyDescriptor _primaryTaskQuantitiesReasonCodeDescription = new ClientPropertyDescriptor("quantities_reason_code_description", "PrimaryTaskQuantitiesReasonCodeDescription", "Tasks.QuantitiesReasonCodeDescription", typeof(Order), null)
            {
                Title = ProjectResources.QuantitiesReasonCodeTitle,
                Type = typeof(string)
            };

        private readonly ClientPropertyDescriptor _primaryTaskOverQuantitiesReasonCodeDescription = new ClientPropertyDescriptor("over_quantities_reason_code_description", "PrimaryTaskOverQuantitiesReasonCodeDescription", "Tasks.OverQuantitiesReasonCodeDescription", typeof(Order), null)
            {
                Title = ProjectResources.OverReasonCodeTitle,
                Type = typeof(string)
            };

        private readonly ClientPropertyDescriptor _primaryTaskShortQuantitiesReasonCodeDescription = new ClientPropertyDescriptor("short_quantities_reason_code_description", "PrimaryTaskShortQuantitiesReasonCodeDescription", "Tasks.ShortQuantitiesReasonCodeDescription", typeof(Order), null)
            {
                Title = ProjectResources.ShortReasonCodeTitle,
                Type = typeof(string)
            };

        private readonly ClientPropertyDescriptor _primaryTaskDamagedQuantitiesReasonCodeDescription = new ClientPropertyDescriptor("damaged_quantities_reason_code_description", "PrimaryTaskDamagedQuantitiesReasonCodeDescription", "Tasks.DamagedQuantitiesReasonCodeDescription", typeof(Order), null)
            {
                Title = ProjectResources.DamagedReasonCodeTitle,
                Type = typeof(string)
            };

        /// <summary>
        /// Priority is shown through IPriorityOverrideRenderer. It carries both the DynamicPriority
        /// purchasable feature and the RoutingSensitiveServices purchasable module.
        /// </summary>
        private readonly ClientPropertyDescriptor _priority = new ClientPropertyDescriptor("wrapped_priority", "WrappedPriority", "Priority", typeof(Order), null)
            {
                Title = ProjectResources.PriorityTitle,
                Type = typeof(int),
                IsQueryable = false,
                PlotInfoDisplay = DisplayMode.Show,
                DisplayDataTemplateType = typeof(IPriorityOverrideRenderer),
                PurchasableFeature = PurchasableFeaturesEx.DynamicPriority,
                PurchasableModule = PurchasableModules.RoutingSensitiveServices
            };

        /// <summary>
        /// The container and region context are passed to the base first, then used here to resolve
        /// SystemInfo and the default country. Initialize must run last, once every descriptor has
        /// been collected.
        /// </summary>
        public StopOrderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // Base-class flag, set before any descriptor is built or handed to Initialize.
            AllowCustomPropertiesWithoutSaveOptions = true;
            // Must be assigned before CreateHazmatClassDescriptor is called further down, because
            // that method dereferences _regionContext.
            _regionContext = regionContext;

            // Read once at construction, so a later change to this setting does not add or remove
            // the hazmat column in an existing instance.
            var displayHazmatColumn = container.Resolve<SystemInfo>().DisplayHazmatColumnInGrids();

            // Each call returns a QuantityPropertyDescriptorSet whose Size1, Size2 and Size3
            // become three separate columns. For example, delivery quantities give three entries.
            // Delivery and pickup pass only four arguments.
            var deliveryQuantitiesPropertyDescriptors = CreateQuantitiesPropertyDescriptors("delivery_quantities", "DeliveryQuantities", ProjectResources.DeliveryQuantitiesTitle, false);
            var pickupQuantitiesPropertyDescriptors = CreateQuantitiesPropertyDescriptors("pickup_quantities", "PickupQuantities", ProjectResources.PickupQuantitiesTitle, false);
            // The planned, over, short and damaged sets all pass the same trailing arguments:
            // true, true, "", false, DisplayMode.Show, DisplayMode.Hide. Only the key, property
            // and title change between them.
            var plannedDeliveryQuantitiesDescriptor = CreateQuantitiesPropertyDescriptors("planned_delivery_quantities", "PlannedDeliveryQuantities", ProjectResources.PlannedDeliveryQuantitiesTitle, true, true, "", false, DisplayMode.Show, DisplayMode.Hide);
            var plannedPickupQuantitiesDescriptor = CreateQuantitiesPropertyDescriptors("planned_pickup_quantities", "PlannedPickupQuantities", ProjectResources.PlannedPickupQuantitiesTitle, true, true, "", false, DisplayMode.Show, DisplayMode.Hide);
            var overDeliveryQuantitiesDescriptor = CreateQuantitiesPropertyDescriptors("over_delivery_quantities", "OverDeliveryQuantities", ProjectResources.OverDeliveryQuantitiesTitle, true, true, "", false, DisplayMode.Show, DisplayMode.Hide);
            var shortDeliveryQuantitiesDescriptor = CreateQuantitiesPropertyDescriptors("short_delivery_quantities", "ShortDeliveryQuantities", ProjectResources.ShortDeliveryQuantitiesTitle, true, true, "", false, DisplayMode.Show, DisplayMode.Hide);
            var damagedDeliveryQuantitiesDescriptor = CreateQuantitiesPropertyDescriptors("damaged_delivery_quantities", "DamagedDeliveryQuantities", ProjectResources.DamagedDeliveryQuantitiesTitle, true, true, "", false, DisplayMode.Show, DisplayMode.Hide);
            var overPickupQuantitiesDescriptor = CreateQuantitiesPropertyDescriptors("over_pickup_quantities", "OverPickupQuantities", ProjectResources.OverPickupQuantitiesTitle, true, true, "", false, DisplayMode.Show, DisplayMode.Hide);
            var shortPickupQuantitiesDescriptor = CreateQuantitiesPropertyDescriptors("short_pickup_quantities", "ShortPickupQuantities", ProjectResources.ShortPickupQuantitiesTitle, true, true, "", false, DisplayMode.Show, DisplayMode.Hide);
            var damagedPickupQuantitiesDescriptor = CreateQuantitiesPropertyDescriptors("damaged_pickup_quantities", "DamagedPickupQuantities", ProjectResources.DamagedPickupQuantitiesTitle, true, true, "", false, DisplayMode.Show, DisplayMode.Hide);
            // Category sets are built for category indexes 1 to 3, once for planned delivery and
            // once for planned pickup. They reuse the plain delivery or pickup title and also
            // expose Size1 to Size3.
            var plannedDeliveryCategory1QuantitiesDescriptor = CreateCategoryPropertyDescriptors("planned_delivery_category1_quantities", "PlannedDeliveryCategory1Quantities", ProjectResources.DeliveryQuantitiesTitle, 1, true);
            var plannedDeliveryCategory2QuantitiesDescriptor = CreateCategoryPropertyDescriptors("planned_delivery_category2_quantities", "PlannedDeliveryCategory2Quantities", ProjectResources.DeliveryQuantitiesTitle, 2, true);
            var plannedDeliveryCategory3QuantitiesDescriptor = CreateCategoryPropertyDescriptors("planned_delivery_category3_quantities", "PlannedDeliveryCategory3Quantities", ProjectResources.DeliveryQuantitiesTitle, 3, true);
            var plannedPickupCategory1QuantitiesDescriptor = CreateCategoryPropertyDescriptors("planned_pickup_category1_quantities", "PlannedPickupCategory1Quantities", ProjectResources.PickupQuantitiesTitle, 1, true);
            var plannedPickupCategory2QuantitiesDescriptor = CreateCategoryPropertyDescriptors("planned_pickup_category2_quantities", "PlannedPickupCategory2Quantities", ProjectResources.PickupQuantitiesTitle, 2, true);
            var plannedPickupCategory3QuantitiesDescriptor = CreateCategoryPropertyDescriptors("planned_pickup_category3_quantities", "PlannedPickupCategory3Quantities", ProjectResources.PickupQuantitiesTitle, 3, true);

            // These three stay null unless the business unit uses line items. numberOfLineItems is
            // still placed in the list below either way.
            EntityPropertyDescriptor numberOfLineItems = null;
            QuantityPropertyDescriptorSet restrictivenessPropertyDescriptors = null;
            QuantityPropertyDescriptorSet unassignedRestrictivenessPropertyDescriptors = null;
            // This test must agree with the later UseLineItems test. The restrictiveness sets are
            // dereferenced only in that test's else branch, which runs when line items are on.
            if (SingleRegionContext.Current.BusinessUnit.UseLineItems)
            {
                numberOfLineItems = new EntityPropertyDescriptor("number_of_line_items", "NumberOfLineItems", typeof(StopOrder))
                {
                    Title = ProjectResources.LineItemsTitle,
                    Type = typeof(int),
                    SummaryType = SummaryItemType.Sum,
                    SummaryFormatExpression = OrderBase.NumberOfLineItemsValidator.Expression,
                    AllowMassEdit = false,
                    IsQueryable = false
                };
                // Restrictiveness and unassigned restrictiveness are built with the same options:
                // "", true, DisplayMode.Show, DisplayMode.Hide.
                restrictivenessPropertyDescriptors = CreateRestrictivePropertyDescriptors("restrictiveness", "Restrictiveness", ProjectResources.RestrictivenessTitle, "", true, DisplayMode.Show, DisplayMode.Hide);
                unassignedRestrictivenessPropertyDescriptors = CreateRestrictivePropertyDescriptors("unassignedRestrictiveness", "UnassignedRestrictiveness", ProjectResources.UnassignedRestrictivenessTitle, "", true, DisplayMode.Show, DisplayMode.Hide);
            }

            // Five-slot array filled by the base helper. The list below uses slots 2 and 0 near
            // the address line and slots 1, 3 and 4 further down.
            var addressAdminDivisionDescriptors = new EntityPropertyDescriptor[5];


            // Passed by ref, so the helper may fill or replace the array. The list reads it only
            // after this call returns.
            CreateAddressAdminDivisionDescriptors("Location.Address.Locality", false, ref addressAdminDivisionDescriptors);
            // The postal-code descriptor is built for the business unit's default country, over
            // the same "Location.Address.Locality" path as the admin divisions.
            var postalCodeLocalityDescriptor = EntityPropertyDescriptorList<StopOrder>.CreatePostalCodeDescriptor(regionContext.BusinessUnit.DefaultCountry,
                "Location.Address.Locality", false, false);

            // Order of entries here is the order Initialize receives. Fixed fields, quantity sizes
            // and address slots are interleaved by hand, so moving an entry changes its position
            // in that sequence.
            var descriptors = new List<EntityPropertyDescriptor>
            {
                _identifier,
                _routeId,
                _routeDescription,
                _session,
                _orderClass,
                _localizedState,
                _orderCancelReasonCode,
                _localizedOrderType,
                _location,
                deliveryQuantitiesPropertyDescriptors.Size1,
                deliveryQuantitiesPropertyDescriptors.Size2,
                deliveryQuantitiesPropertyDescriptors.Size3,
                pickupQuantitiesPropertyDescriptors.Size1, 
                pickupQuantitiesPropertyDescriptors.Size2, 
                pickupQuantitiesPropertyDescriptors.Size3,
                _preferredRouteId,
                _locationsAddressLine1, 
                addressAdminDivisionDescriptors[2], 
                addressAdminDivisionDescriptors[0], 
                postalCodeLocalityDescriptor,
                _selector, 
                _uploadSelector,
                _locationZone,
                _openTimeString, 
                _closeTimeString, 
                _timeWindow1OpenTimeString, 
                _timeWindow1CloseTimeString, 
                _timeWindow2OpenTimeString, 
                _timeWindow2CloseTimeString,
                _locationPhoneNumber, 
                _locationContact, 
                _locationAlternateContact,
                _coordinate, 
                _priority, 
                _locationStandardInstructions, 
                _specialInstructions, 
                _beginDate, 
                _endDate,
                _additionalServiceTime, 
                _forceBulkServiceTime, 
                _urgency, 
                _lineItemPreference, 
                _localizedLineItemPreference, 
                _requiredOrigin,
                addressAdminDivisionDescriptors[1], 
                addressAdminDivisionDescriptors[3], 
                addressAdminDivisionDescriptors[4],
                _locationCountry,
                _localizedEntryMethod,
                _takenBy,
                _managedBy,
                numberOfLineItems,
                _locationsAddressLine2,
                _locationCrossStreet,
                plannedDeliveryQuantitiesDescriptor.Size1,
                plannedDeliveryQuantitiesDescriptor.Size2,
                plannedDeliveryQuantitiesDescriptor.Size3,
                plannedPickupQuantitiesDescriptor.Size1,
                plannedPickupQuantitiesDescriptor.Size2,
                plannedPickupQuantitiesDescriptor.Size3,
                _netRevenue,
                overDeliveryQuantitiesDescriptor.Size1,
                overDeliveryQuantitiesDescriptor.Size2,
                overDeliveryQuantitiesDescriptor.Size3,
                shortDeliveryQuantitiesDescriptor.Size1,
                shortDeliveryQuantitiesDescriptor.Size2,
                shortDeliveryQuantitiesDescriptor.Size3,
                damagedDeliveryQuantitiesDescriptor.Size1,
                damagedDeliveryQuantitiesDescriptor.Size2,
                damagedDeliveryQuantitiesDescriptor.Size3,
                overPickupQuantitiesDescriptor.Size1,
                overPickupQuantitiesDescriptor.Size2,
                overPickupQuantitiesDescriptor.Size3,
                shortPickupQuantitiesDescriptor.Size1,
                shortPickupQuantitiesDescriptor.Size2,
                shortPickupQuantitiesDescriptor.Size3,
                damagedPickupQuantitiesDescriptor.Size1,
                damagedPickupQuantitiesDescriptor.Size2,
                damagedPickupQuantitiesDescriptor.Size3,
                plannedDeliveryCategory1QuantitiesDescriptor.Size1,
                plannedDeliveryCategory1QuantitiesDescriptor.Size2,
                plannedDeliveryCategory1QuantitiesDescriptor.Size3,
                plannedDeliveryCategory2QuantitiesDescriptor.Size1,
                plannedDeliveryCategory2QuantitiesDescriptor.Size2,
                plannedDeliveryCategory2QuantitiesDescriptor.Size3,
                plannedDeliveryCategory3QuantitiesDescriptor.Size1,
                plannedDeliveryCategory3QuantitiesDescriptor.Size2,
                plannedDeliveryCategory3QuantitiesDescriptor.Size3,
                plannedPickupCategory1QuantitiesDescriptor.Size1,
                plannedPickupCategory1QuantitiesDescriptor.Size2,
                plannedPickupCategory1QuantitiesDescriptor.Size3,
                plannedPickupCategory2QuantitiesDescriptor.Size1,
                plannedPickupCategory2QuantitiesDescriptor.Size2,
                plannedPickupCategory2QuantitiesDescriptor.Size3,
                plannedPickupCategory3QuantitiesDescriptor.Size1,
                plannedPickupCategory3QuantitiesDescriptor.Size2,
                plannedPickupCategory3QuantitiesDescriptor.Size3
            };

            // Hazmat classification is appended only when the system setting is on. It comes after
            // all fixed descriptors.
            if (displayHazmatColumn)
            {
                descriptors.Add(CreateHazmatClassDescriptor());
            }

            // Custom property descriptors of the associated ServiceLocation entity are appended
            // after the core and hazmat entries and before the line-item-dependent ones.
            descriptors.AddRange(CreateAssociatedEntityCustomPropertyDescriptors(typeof(ServiceLocation)));
            
            // Without line items, the nine primary-task quantity input and reason-code descriptors
            // are added. With line items, the six restrictiveness size columns are added instead.
            if (!SingleRegionContext.Current.BusinessUnit.UseLineItems)
            {
                descriptors.Add(_primaryTaskQuantityInputQuality);
                descriptors.Add(_primaryTaskQuantityInputTime);
                descriptors.Add(_primaryTaskQuantityInputDateTime);
                descriptors.Add(_primaryTaskQuantityInputTimeLocal);
                descriptors.Add(_primaryTaskQuantityInputDateTimeLocal);
                descriptors.Add(_primaryTaskQuantitiesReasonCodeDescription);
                descriptors.Add(_primaryTaskOverQuantitiesReasonCodeDescription);
                descriptors.Add(_primaryTaskShortQuantitiesReasonCodeDescription);
                descriptors.Add(_primaryTaskDamagedQuantitiesReasonCodeDescription);
            }
            else
            {
                // Safe to dereference here only because both sets were created under the same
                // UseLineItems condition earlier in the constructor.
                descriptors.AddRange(new []
                {
                    restrictivenessPropertyDescriptors.Size1, 
                    restrictivenessPropertyDescriptors.Size2,
                    restrictivenessPropertyDescriptors.Size3,
                    unassignedRestrictivenessPropertyDescriptors.Size1, 
                    unassignedRestrictivenessPropertyDescriptors.Size2,
                    unassignedRestrictivenessPropertyDescriptors.Size3
                });
            }

            // Hands the finished list to the base class. Anything added to descriptors after this
            // call would not be part of it.
            Initialize(descriptors);
        }

        /// <summary>
        /// Picks the title from the business unit's default country. A null country or ISO3Abbr
        /// "USA" keeps the hazmat title, and any other code, such as "CAN", switches to the
        /// dangerous-goods title.
        /// </summary>
        private EntityPropertyDescriptor CreateHazmatClassDescriptor()
        {
            var title = ProjectResources.HazmatClassificationsTitle;
            var regionCountry = _regionContext.BusinessUnit.DefaultCountry;
            // The null check comes first so that a missing default country falls back to the
            // hazmat title instead of throwing.
            if (regionCountry != null && !regionCountry.ISO3Abbr.Equals("USA"))
            {
                title = ProjectResources.DangerousGoodsClassificationsTitle;
            }

            // A new descriptor is created on each call. It holds NetworkHazmatTypeFlags, is drawn
            // by IHazmatRenderer, is shown in plot info and cannot be mass-edited.
            return new EntityPropertyDescriptor("hazmat_type_flags", "HazmatTypeFlags", typeof(StopOrder))
            {
                Title = title,
                Type = typeof(NetworkHazmatTypeFlags),
                PlotInfoDisplay = DisplayMode.Show,
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IHazmatRenderer)
            };
        }
    }
}
