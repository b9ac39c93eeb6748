/*
 * Builds the descriptor catalogue for UnassignedOrderGroup rows: each field pairs a descriptor
 * name with a binding path, a title resource, a value type, and display, filter, sort, query and
 * mass-edit flags. Most descriptors are fixed field initializers; the constructor adds quantity,
 * category, administrative-division and postal-code descriptors built by base-class helpers. It
 * then gathers all of them into one ordered list and appends descriptors that depend on runtime
 * settings: hazmat, restrictiveness, product types and ServiceLocation custom properties. Finally
 * it hands the list and two option objects to the base Initialize. The region context stored first
 * is read later by the hazmat helper, so the constructor's order of steps matters.
 */
using DevExpress.Data;
using DevExpress.XtraGrid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Extends the generic entity descriptor list for UnassignedOrderGroup. Everything this class
    /// contributes is set up in its constructor; it declares no overrides.
    /// </summary>
    public class UnassignedOrderGroupPropertyDescriptorList : EntityPropertyDescriptorList<UnassignedOrderGroup>
    {
        #region Protected Fields

        /// <summary>
        /// Kept so that CreateHazmatClassDescriptor can read the business unit's default country
        /// after construction has begun. It must be assigned before that helper runs.
        /// </summary>
        protected readonly SingleRegionContext _regionContext;

        /// <summary>
        /// Alerts column bound to DisplayAlertsFlags and drawn by an alert-flags renderer.
        /// Filtering, sorting, querying and mass edit are all off, since only the rendered flags
        /// are shown. It carries both a purchasable feature and a module, and a purchasable header
        /// renderer, so its header can reflect whether that feature is bought.
        /// </summary>
        protected readonly EntityPropertyDescriptor _alerts = new EntityPropertyDescriptor("display_alerts_flags", "DisplayAlertsFlags", typeof(UnassignedOrderGroup))
        {
            DisplayDataTemplateType = typeof(IAlertFlagsRenderer),
            AllowAutoFilter = false,
            AllowSorting = false,
            IsQueryable = false,
            AllowMassEdit = false,
            Title = ProjectResources.AlertsTitle,
            Type = typeof(UnassignedOrderGroupAlertFlags),
            PlotInfoDisplay = DisplayMode.List,
            ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
            PurchasableFeature = PurchasableFeaturesEx.Alerts,
            PurchasableModule = PurchasableModules.AdvancedRouting
        };
        /// <summary>
        /// ClientPropertyDescriptor takes a second path, BeginDate, besides the bound
        /// BeginDateValue, plus a nullable DateTime value type. Display format and validation both
        /// come from Order's begin-date validator, so changing that validator changes this column
        /// too.
        /// </summary>
        protected readonly ClientPropertyDescriptor _beginDate = new ClientPropertyDescriptor("begin_date", "BeginDateValue", "BeginDate", typeof(UnassignedOrderGroup), typeof(DateTime?))
        {
            Title = ProjectResources.BeginDateTitle,
            Type = typeof(IDate),
            FormatExpression = Order.BeginDateValueValidator.Expression,
            ValidationRule = Order.BeginDateValueValidator
        };
        /// <summary>
        /// Coordinate is declared unbound with an Object unbound type. In a DevExpress grid, values
        /// for an unbound column are supplied through the grid's unbound-data handling rather than
        /// read from the row's data source. Every filter, sort, query and mass-edit option is off.
        /// </summary>
        protected readonly EntityPropertyDescriptor _coordinate = new EntityPropertyDescriptor("coordinate", "DisplayCoordinate", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.CoordinateTitle,
            Type = typeof(Coordinate),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            AllowMassEdit = false,
            IsQueryable = false,
            IsUnbound = true,
            UnboundType = UnboundColumnType.Object,
            PlotInfoDisplay = DisplayMode.List
        };
        /// <summary>
        /// Mirrors _beginDate for the end date, with format and validation taken from Order's
        /// end-date validator.
        /// </summary>
        protected readonly ClientPropertyDescriptor _endDate = new ClientPropertyDescriptor("end_date", "EndDateValue", "EndDate", typeof(UnassignedOrderGroup), typeof(DateTime?))
        {
            Title = ProjectResources.EndDateTitle,
            Type = typeof(IDate),
            FormatExpression = Order.EndDateValueValidator.Expression,
            ValidationRule = Order.EndDateValueValidator
        };
        /// <summary>
        /// Created in the constructor, not by an initializer, so it is still null while the base
        /// constructor runs. Its Size1 to Size3 members are read when the list is built.
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _deliveryQuantitiesDescriptors;
        /// <summary>
        /// Equipment type restrictions are typed as string but shown by a dedicated renderer. Its
        /// header uses the purchasable renderer tied to the EquipmentTypeRestrictions feature.
        /// Sorting, filtering, querying and mass edit are all turned off.
        /// </summary>
        private readonly ClientPropertyDescriptor _equipmentTypeRestrictions = new ClientPropertyDescriptor("equipment_type_restrictions", "WrappedEquipmentTypeRestrictions", "EquipmentTypeRestrictions", typeof(UnassignedOrderGroup), null)
        {
            AllowMassEdit = false,
            IsQueryable = false,
            Title = ProjectResources.EquipmentTypeRestrictionsTitle,
            Type = typeof(string),
            AllowSorting = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            DisplayDataTemplateType = typeof(IUnassignedOrderGroupEquipmentTypeRestrictionsRenderer),
            ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
            PurchasableFeature = PurchasableFeaturesEx.EquipmentTypeRestrictions
        };
        /// <summary>
        /// Built the same way as _equipmentTypeRestrictions but with its own renderer. It sets no
        /// purchasable feature and no custom header template.
        /// </summary>
        private readonly ClientPropertyDescriptor _workerRestrictions = new ClientPropertyDescriptor("worker_restrictions", "WrappedWorkerRestrictions", "WorkerRestrictions", typeof(UnassignedOrderGroup), null)
        {
            AllowMassEdit = false,
            IsQueryable = false,
            Title = ProjectResources.WorkerRestrictionsTitle,
            Type = typeof(string),
            AllowSorting = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            DisplayDataTemplateType = typeof(IUnassignedOrderGroupWorkerRestrictionsRenderer)
        };
        /// <summary>
        /// Related Location entity rendered by the generic domain-entity renderer, with describer
        /// properties rooted at the "Location" path. It is the only descriptor in this list that
        /// sets ListColumnSortIndex, to 0.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _location = new RelatedEntityPropertyDescriptor("location", "Location", typeof(UnassignedOrderGroup), null)
        {
            Title = ProjectResources.LocationTitle,
            Type = typeof(Location),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Location>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<Location>("Location"),
            IsQueryable = false,
            ListColumnSortIndex = 0
        };
        /// <summary>
        /// Full address object path; ListViewDisplay None keeps it out of the list view, while its
        /// parts appear as separate descriptors below.
        /// </summary>
        protected readonly EntityPropertyDescriptor _locationAddress = new EntityPropertyDescriptor("location_address", "Location.Address", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.AddressTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.None,
            IsQueryable = false
        };
        protected readonly EntityPropertyDescriptor _locationAddress1 = new EntityPropertyDescriptor("location_address_line_1", "Location.Address.AddressLine1", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.LocationAddressLine1Title,
            Type = typeof(string),
            PlotInfoDisplay = DisplayMode.None,
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _locationAddress2 = new EntityPropertyDescriptor("location_address_line_2", "Location.Address.AddressLine2", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.LocationAddressLine2Title,
            Type = typeof(string),
            PlotInfoDisplay = DisplayMode.None,
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _locationAddressCrossStreet = new EntityPropertyDescriptor("location_address_cross_street", "Location.Address.CrossStreet", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.LocationCrossStreetTitle,
            Type = typeof(string),
            PlotInfoDisplay = DisplayMode.None,
            AllowMassEdit = false
        };
        /// <summary>
        /// Five slots, filled in place by CreateAddressAdminDivisionDescriptors through a ref
        /// argument. The list build indexes it with AdministrativeDivisionLevel values cast to int.
        /// Each such value must be 0 to 4, or building the list throws IndexOutOfRangeException.
        /// </summary>
        protected readonly EntityPropertyDescriptor[] _addressAdminDivisionDescriptors = new EntityPropertyDescriptor[5];
        /// <summary>
        /// Built in the constructor from the business unit's default country, so its setup can
        /// depend on that country.
        /// </summary>
        protected readonly EntityPropertyDescriptor _postalCode;
        /// <summary>
        /// Displayed from the Location.Country path and typed as Country, with the third argument
        /// naming a separate locality-based path.
        /// </summary>
        protected readonly ClientPropertyDescriptor _locationCountry = new ClientPropertyDescriptor("location_country", "Location.Country", "LocationAddress.Locality.CountryISO3Abbr", typeof(UnassignedOrderGroup), null)
        {
            Title = ProjectResources.LocationCountryTitle,
            Type = typeof(Country),
            AllowMassEdit = false,
            PlotInfoDisplay = DisplayMode.None
        };
        /// <summary>
        /// Location description: hidden in both the list and plot info, and excluded from filtering
        /// and sorting. It stays in the descriptor list without occupying a visible column by
        /// default.
        /// </summary>
        protected readonly EntityPropertyDescriptor _locationDescription = new EntityPropertyDescriptor("location_description", "Location.Description", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            AllowMassEdit = false,
            Title = ProjectResources.LocationDescriptionTitle,
            Type = typeof(string),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false
        };
        /// <summary>
        /// Composite PersonName column for the location contact, with describer properties rooted
        /// at "Location.Contact". Its First, Middle and Last parts are also declared as hidden
        /// single-field descriptors below.
        /// </summary>
        protected readonly CompositePropertyDescriptor _locationContact = new CompositePropertyDescriptor("location_contact", "Location.Contact", typeof(UnassignedOrderGroup))
        {
            AllowMassEdit = false,
            Title = ProjectResources.LocationContactTitle,
            Type = typeof(PersonName),
            IsQueryable = false,
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Location.Contact"),
            PlotInfoDisplay = DisplayMode.List
        };
        /// <summary>
        /// Part of a contact name, hidden in both list and plot info; the visible form is the
        /// composite _locationContact. The middle and last name descriptors follow the same
        /// pattern.
        /// </summary>
        protected readonly EntityPropertyDescriptor _locationContactFirstName = new EntityPropertyDescriptor("location_contact_first", "Location.Contact.First", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            Title = ProjectResources.ContactFirstNameTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _locationContactMiddleName = new EntityPropertyDescriptor("location_contact_middle", "Location.Contact.Middle", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            Title = ProjectResources.ContactMiddleNameTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _locationContactLastName = new EntityPropertyDescriptor("location_contact_last", "Location.Contact.Last", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            Title = ProjectResources.ContactLastNameTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };
        /// <summary>
        /// Same composite pattern as _locationContact, rooted at Location.AlternateContact. Its
        /// three part descriptors below are hidden the same way.
        /// </summary>
        protected readonly CompositePropertyDescriptor _locationAlternateContact = new CompositePropertyDescriptor("location_alternate_contact", "Location.AlternateContact", typeof(UnassignedOrderGroup))
        {
            AllowMassEdit = false,
            Title = ProjectResources.LocationAlternateContactTitle,
            Type = typeof(PersonName),
            IsQueryable = false,
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Location.AlternateContact"),
            PlotInfoDisplay = DisplayMode.List
        };
        protected readonly EntityPropertyDescriptor _locationAltContactFirstName = new EntityPropertyDescriptor("location_alternate_contact_first", "Location.AlternateContact.First", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            Title = ProjectResources.AlternateContactFirstNameTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _locationAltContactMiddleName = new EntityPropertyDescriptor("location_alternate_contact_middle", "Location.AlternateContact.Middle", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            Title = ProjectResources.AlternateContactMiddleNameTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _locationAltContactLastName = new EntityPropertyDescriptor("location_alternate_contact_last", "Location.AlternateContact.Last", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            Title = ProjectResources.AlternateContactLastNameTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };
        /// <summary>
        /// Location identifier, hidden by default and excluded from filtering and sorting, like
        /// _locationDescription.
        /// </summary>
        protected readonly EntityPropertyDescriptor _locationIdentifier = new EntityPropertyDescriptor("location_identifier", "Location.Identifier", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            AllowMassEdit = false,
            Title = ProjectResources.LocationIdentifierTitle,
            Type = typeof(string),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false
        };
        protected readonly EntityPropertyDescriptor _locationStandardInstructions = new EntityPropertyDescriptor("location_standard_instructions", "Location.StandardInstructions", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.LocationStandardInstructionsTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };
        protected readonly EntityPropertyDescriptor _locationPriority = new EntityPropertyDescriptor("location_priority", "LocationPriority", typeof(UnassignedOrderGroup))
        {
            AllowMassEdit = false,
            Title = ProjectResources.LocationPriorityTitle,
            Type = typeof(int),
            PlotInfoDisplay = DisplayMode.None
        };
        /// <summary>
        /// Bound to WrappedPriority and drawn by a priority-override renderer. Unlike most
        /// purchasable columns here, it stays queryable. It is gated by the PriorityOverride
        /// feature within the AdvancedRouting module.
        /// </summary>
        private readonly ClientPropertyDescriptor _priority = new ClientPropertyDescriptor("wrapped_priority", "WrappedPriority", "Priority", typeof(UnassignedOrderGroup), null)
        {
            Title = ProjectResources.PriorityTitle,
            Type = typeof(int),
            IsQueryable = true,
            PlotInfoDisplay = DisplayMode.List,
            DisplayDataTemplateType = typeof(IPriorityOverrideRenderer),
            PurchasableFeature = PurchasableFeaturesEx.PriorityOverride,
            PurchasableModule = PurchasableModules.AdvancedRouting
        };
        /// <summary>
        /// Nullable double net revenue with a grid Sum summary; its display format comes from
        /// UnassignedOrderGroup's net-revenue validator.
        /// </summary>
        private readonly EntityPropertyDescriptor _netRevenue = new EntityPropertyDescriptor("net_revenue", "NetRevenue", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.NetRevenueTitle,
            Type = typeof(double?),
            SummaryType = SummaryItemType.Sum,
            FormatExpression = UnassignedOrderGroup.NetRevenueValidator.Expression,
            AllowMassEdit = false,
            IsQueryable = false
        };
        /// <summary>
        /// Special instructions flattened into one string. Column filtering is off, but it stays
        /// queryable and sortable.
        /// </summary>
        protected readonly ClientPropertyDescriptor _orderSpecialInstructions = new ClientPropertyDescriptor("order_special_instructions_string", "OrderSpecialInstructionsString", "OrderSpecialInstructions", typeof(UnassignedOrderGroup), null)
        {
            PlotInfoDisplay = DisplayMode.List,
            AllowMassEdit = false,
            Title = ProjectResources.SpecialInstructionsTitle,
            Type = typeof(string),
            AllowColumnFilter = false,
            IsQueryable = true,
            AllowSorting = true
        };
        /// <summary>
        /// Order identifiers of the group joined into one string (OrderIdentifiersString). It is
        /// first in the descriptor list passed to Initialize.
        /// </summary>
        protected readonly ClientPropertyDescriptor _orderNumber = new ClientPropertyDescriptor("order_identifiers_string", "OrderIdentifiersString", "OrderIdentifiers", typeof(UnassignedOrderGroup), null)
        {
            PlotInfoDisplay = DisplayMode.List,
            AllowMassEdit = false,
            Title = ProjectResources.OrderTitle,
            Type = typeof(string),
            AllowColumnFilter = false
        };
        /// <summary>
        /// List of related OrderClass entities. The last constructor argument points at each
        /// class's Description path.
        /// </summary>
        protected readonly RelatedEntityListPropertyDescriptor _orderClassCollection = new RelatedEntityListPropertyDescriptor("orderClass_collection", "OrderClassCollection", typeof(UnassignedOrderGroup), typeof(OrderClass), "OrderClasses.Description")
        {
            Title = ProjectResources.OrderClassEntityTitlePlural,
            IsQueryable = false,
            AllowMassEdit = false
        };
        /// <summary>
        /// Integer order count, summed across rows by a Sum summary and formatted by its own
        /// validator expression.
        /// </summary>
        protected readonly EntityPropertyDescriptor _numberOfOrders = new EntityPropertyDescriptor("number_of_orders", "NumberOfOrders", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.NumberOfOrdersTitle,
            Type = typeof(int),
            FormatExpression = UnassignedOrderGroup.NumberOfOrdersValidator.Expression,
            SummaryType = SummaryItemType.Sum
        };
        /// <summary>
        /// Integer urgency, formatted by UnassignedOrderGroup's max-urgency validator, with mass
        /// edit disabled.
        /// </summary>
        protected readonly EntityPropertyDescriptor _maxUrgency = new EntityPropertyDescriptor("max_urgency", "MaxUrgency", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.UrgencyTitle,
            Type = typeof(int),
            FormatExpression = UnassignedOrderGroup.MaxUrgencyValidator.Expression,
            AllowMassEdit = false
        };
        /// <summary>
        /// SessionMode value bound through "Mode", shown as an editor in list view and hidden in
        /// plot info. It shares its title with _sessionMode below.
        /// </summary>
        protected readonly ClientPropertyDescriptor _mode = new ClientPropertyDescriptor("mode", "Mode", "SessionMode", typeof(UnassignedOrderGroup), typeof(SessionMode))
        {
            ListViewDisplay = DisplayMode.Editor,
            PlotInfoDisplay = DisplayMode.None,
            Title = ProjectResources.RoutingSessionModeTitle,
            Type = typeof(SessionMode),
            AllowMassEdit = false,
            IsQueryable = false
        };
        /// <summary>
        /// The user the group is managed by, rendered with the domain-entity renderer for User.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _managedByUser = new RelatedEntityPropertyDescriptor("managed_by_user", "ManagedByUser", typeof(UnassignedOrderGroup), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.ManagedByTitle,
            Type = typeof(User),
            PlotInfoDisplay = DisplayMode.List,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<User>)
        };
        /// <summary>
        /// TimeSpan total with a Custom summary type. In DevExpress, a Custom summary is computed
        /// by custom summary handling rather than by the grid's built-in aggregates. The fixed and
        /// variable service-time columns below use the same setting.
        /// </summary>
        protected readonly EntityPropertyDescriptor _serviceTime = new EntityPropertyDescriptor("total_service_time", "TotalServiceTime", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.ServiceTimeTitle,
            Type = typeof(TimeSpan),
            AllowMassEdit = false,
            SummaryType = SummaryItemType.Custom
        };
        /// <summary>
        /// Location zone as a string, shown in plot info lists.
        /// </summary>
        protected readonly EntityPropertyDescriptor _locationZone = new EntityPropertyDescriptor("location_zone", "Location.Zone", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.LocationZoneTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            PlotInfoDisplay = DisplayMode.List
        };
        /// <summary>
        /// Total fee: a Sum summary whose footer and cells both use the fee validator's format
        /// expression, so totals and cells are formatted alike.
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalFee = new EntityPropertyDescriptor("total_fee", "TotalFee", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.FeeTitle,
            Type = typeof(double),
            SummaryType = SummaryItemType.Sum,
            SummaryFormatExpression = OrderBase.FeeValidator.Expression,
            FormatExpression = OrderBase.FeeValidator.Expression,
            AllowMassEdit = false,
            PlotInfoDisplay = DisplayMode.List
        };
        /// <summary>
        /// Upload selectors shown as a plain string, with no other flags changed from the
        /// descriptor defaults.
        /// </summary>
        protected readonly EntityPropertyDescriptor _uploadSelectors = new EntityPropertyDescriptor("upload_selectors_string", "UploadSelectors", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.UploadSelectorsTitle,
            Type = typeof(string),
            PlotInfoDisplay = DisplayMode.List
        };
        /// <summary>
        /// Same shape as _uploadSelectors, bound to Selectors.
        /// </summary>
        protected readonly EntityPropertyDescriptor _selectors = new EntityPropertyDescriptor("selectors_string", "Selectors", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.SelectorsTitle,
            Type = typeof(string),
            PlotInfoDisplay = DisplayMode.List
        };
        /// <summary>
        /// Fixed part of the service time; it uses the same Custom summary as _serviceTime.
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalFixedServiceTime = new EntityPropertyDescriptor("total_fixed_service_time", "TotalFixedServiceTime", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.FixedServiceTimeTitle,
            Type = typeof(TimeSpan),
            AllowMassEdit = false,
            SummaryType = SummaryItemType.Custom,
            PlotInfoDisplay = DisplayMode.List
        };
        protected readonly EntityPropertyDescriptor _totalVariableServiceTime = new EntityPropertyDescriptor("total_variable_service_time", "TotalVariableServiceTime", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.VariableServiceTimeTitle,
            Type = typeof(TimeSpan),
            AllowMassEdit = false,
            SummaryType = SummaryItemType.Custom,
            PlotInfoDisplay = DisplayMode.List
        };
        /// <summary>
        /// Related routing session; one of the few descriptors here with mass edit turned on.
        /// Sorting uses ColumnSortMode.Custom, which in DevExpress hands row comparison to custom
        /// sort logic instead of the grid's own value comparison.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _session = new RelatedEntityPropertyDescriptor("session", "Session", typeof(UnassignedOrderGroup), null)
        {
            Title = ProjectResources.SessionEntityTitleSingular,
            Type = typeof(DailyRoutingSession),
            AllowMassEdit = true,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<DailyRoutingSession>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<DailyRoutingSession>("Session"),
            IsQueryable = false,
            PlotInfoDisplay = DisplayMode.List,
            SortMode = ColumnSortMode.Custom
        };
        /// <summary>
        /// Session date, hidden by default and formatted with the routing session's date validator;
        /// it cannot be filtered or sorted.
        /// </summary>
        protected readonly EntityPropertyDescriptor _sessionDate = new EntityPropertyDescriptor("session_date", "SessionDate", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            Title = ProjectResources.RoutingSessionDateTitle,
            Type = typeof(IDate),
            AllowMassEdit = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            FormatExpression = DailyRoutingSession.SessionDateValidator.Expression
        };
        protected readonly EntityPropertyDescriptor _sessionDescription = new EntityPropertyDescriptor("session_description", "SessionDescription", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            Title = ProjectResources.RoutingSessionDescriptionTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            FormatExpression = DailyRoutingSession.DescriptionValidator.Expression
        };
        /// <summary>
        /// Hidden, non-filterable session mode bound to SessionMode. The visible, editable mode
        /// column is _mode.
        /// </summary>
        protected readonly EntityPropertyDescriptor _sessionMode = new EntityPropertyDescriptor("session_mode", "SessionMode", typeof(UnassignedOrderGroup))
        {
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None,
            Title = ProjectResources.RoutingSessionModeTitle,
            Type = typeof(SessionMode),
            AllowMassEdit = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false
        };
        /// <summary>
        /// Delivery days as DayOfWeekFlags, drawn by a days-of-week renderer. Filtering, sorting
        /// and querying are off because the value is a flag set.
        /// </summary>
        private EntityPropertyDescriptor _deliveryDays = new EntityPropertyDescriptor("location_delivery_days", "Location.DeliveryDays", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.DeliveryDaysCaption,
            Type = typeof(DayOfWeekFlags),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
            IsQueryable = false
        };
        /// <summary>
        /// Typed time-of-day open time, hidden in list and plot info. It is declared with Order
        /// rather than UnassignedOrderGroup as its owner type, and with a path into the daily
        /// open/close period. _openTimeString shares that same path.
        /// </summary>
        protected readonly ClientPropertyDescriptor _openTime = new ClientPropertyDescriptor("open_time", "OpenTime", "OpenCloseDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.OpenTimeTitle,
            FormatExpression = OrderBase.OpenTimeValidator.Expression,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None
        };
        /// <summary>
        /// String form of the open time, shown in plot info lists but not sortable or queryable. It
        /// shares its path with _openTime.
        /// </summary>
        protected readonly ClientPropertyDescriptor _openTimeString = new ClientPropertyDescriptor("open_time_string", "OpenTimeString", "OpenCloseDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.OpenTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false,
            PlotInfoDisplay = DisplayMode.List
        };
        /// <summary>
        /// Counterpart of _openTime for the end of the open/close period; _closeTimeString below
        /// shares its path.
        /// </summary>
        protected readonly ClientPropertyDescriptor _closeTime = new ClientPropertyDescriptor("close_time", "CloseTime", "OpenCloseDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.CloseTimeTitle,
            FormatExpression = OrderBase.CloseTimeValidator.Expression,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None
        };
        protected readonly ClientPropertyDescriptor _closeTimeString = new ClientPropertyDescriptor("close_time_string", "CloseTimeString", "OpenCloseDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.CloseTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false,
            PlotInfoDisplay = DisplayMode.List
        };
        /// <summary>
        /// Hidden typed service-window open time. The two string time-window open descriptors below
        /// point at the same start-time path.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindowOpenTimes = new ClientPropertyDescriptor("time_window_open_times", "TimeWindowOpenTimes", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.TimeWindowOpenTimeTitle,
            FormatExpression = OrderBase.TimeWindowOpenTimesValidator.Expression,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None
        };
        protected readonly ClientPropertyDescriptor _timeWindowCloseTimes = new ClientPropertyDescriptor("time_window_close_times", "TimeWindowCloseTimes", "ServiceWindowDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
        {
            Type = typeof(ITimeOfDay),
            Title = ProjectResources.TimeWindowCloseTimeTitle,
            FormatExpression = OrderBase.TimeWindowCloseTimesValidator.Expression,
            AllowMassEdit = false,
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None
        };
        /// <summary>
        /// String descriptor for time window 1. It and the window 2 descriptors use only the
        /// StartTime or EndTime path with no window index in it. Which window each shows depends on
        /// the TimeWindow1 or TimeWindow2 property it binds to.
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindow1OpenTimeString = new ClientPropertyDescriptor("time_window1_open_time_string", "TimeWindow1OpenTimeString", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow1OpenTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false
        };
        protected readonly ClientPropertyDescriptor _timeWindow1CloseTimeString = new ClientPropertyDescriptor("time_window1_close_time_string", "TimeWindow1CloseTimeString", "ServiceWindowDetails.DailyTimePeriod.EndTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow1CloseTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false
        };
        protected readonly ClientPropertyDescriptor _timeWindow2OpenTimeString = new ClientPropertyDescriptor("time_window2_open_time_string", "TimeWindow2OpenTimeString", "ServiceWindowDetails.DailyTimePeriod.StartTime.Value", typeof(Order), null)
        {
            AllowMassEdit = false,
            Title = ProjectResources.TimeWindow2OpenTimeTitle,
            Type = typeof(string),
            IsQueryable = false,
            AllowSorting = false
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
        /// Localized text of the orders' type for display and sorting. _orderType below binds the
        /// raw OrderType value at the same Orders.Type path and stays hidden.
        /// </summary>
        protected readonly ClientPropertyDescriptor _localizedOrderType = new ClientPropertyDescriptor("localized_order_type", "LocalizedOrderType", "Orders.Type", typeof(UnassignedOrderGroup), null)
        {
            Title = ProjectResources.TypeTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            IsQueryable = false,
            PlotInfoDisplay = DisplayMode.List,
            AllowSorting = true,
            AllowColumnFilter = false
        };
        /// <summary>
        /// Raw OrderType value, hidden in list and plot info.
        /// </summary>
        protected readonly EntityPropertyDescriptor _orderType = new EntityPropertyDescriptor("order_type", "Orders.Type", typeof(UnassignedOrderGroup))
        {
            Title = ProjectResources.TypeTitle,
            Type = typeof(OrderType),
            ListViewDisplay = DisplayMode.None,
            PlotInfoDisplay = DisplayMode.None
        };
        /// <summary>
        /// Preferred route identifier, typed as string and drawn by its own renderer. It is marked
        /// ConsiderForNumericSort for sorting. QueryField repeats the third constructor argument,
        /// so both must change together if the path changes.
        /// </summary>
        protected readonly ClientPropertyDescriptor _preferredRouteId = new ClientPropertyDescriptor("wrapped_preferred_route_identifier", "WrappedPreferredRouteIdentifier", "Orders.PreferredRouteIdentifier", typeof(UnassignedOrderGroup), null)
        {
            Title = ProjectResources.PreferredRouteIDTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            DisplayDataTemplateType = typeof(IPreferredRouteIDRenderer),
            PurchasableFeature = PurchasableFeaturesEx.PreferredRoute,
            AllowSorting = true,
            AllowAutoFilter = true,
            AllowColumnFilter = false,
            IsQueryable = true,
            QueryField = "Orders.PreferredRouteIdentifier",
            ConsiderForNumericSort = true
        };
        /// <summary>
        /// Pickup quantity sizes, created in the constructor with the same flags as the delivery
        /// set.
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _pickupQuantitiesDescriptors;
        /// <summary>
        /// The six category sets cover delivery and pickup for categories 1 to 3. All are assigned
        /// in the constructor before the list reads their Size members.
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory1QuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory2QuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory3QuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory1QuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory2QuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory3QuantityDescriptors;
        /// <summary>
        /// Restrictiveness sets are created only when the business unit uses line items. Otherwise
        /// they stay null, and their descriptors are never added.
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _restrictivenessPropertyDescriptors;
        protected readonly QuantityPropertyDescriptorSet _unassignedRestrictivenessPropertyDescriptors;
        /// <summary>
        /// Product types shown through the domain-entity renderer. It joins the list only when
        /// UserPermissions.IncludeProductTypes is true.
        /// </summary>
        protected readonly RelatedEntityListPropertyDescriptor _productTypeCollection = new RelatedEntityListPropertyDescriptor("productType_collection", "ProductTypeCollection", typeof(UnassignedOrderGroup), typeof(ProductType), "ProductTypes")
        {
            Title = ProjectResources.ProductTypeTitlePlural,
            Type = typeof(ProductType),
            IsQueryable = false,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ProductType>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<ProductType>("ProductType"),
            AllowMassEdit = false,
            AllowSorting = false
        };

        #endregion Protected Fields

        #region Public Constructor

        /// <summary>
        /// C# runs the field initializers above before the base constructor, so those descriptors
        /// already exist when base(container, regionContext) runs. The descriptor sets and
        /// _postalCode assigned here are still null at that point.
        /// </summary>
        public UnassignedOrderGroupPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Must come before CreateHazmatClassDescriptor, which reads
            // _regionContext.BusinessUnit.
            _regionContext = regionContext;
            // SystemInfo is resolved from the Unity container; here it supplies only the hazmat
            // display setting.
            var systemInfo = container.Resolve<SystemInfo>();

            // Read once at construction. A later change to this setting does not add or remove the
            // hazmat column from this instance.
            bool displayHazmatColumn = systemInfo.DisplayHazmatColumnInGrids();

            // Delivery and pickup totals use identical flags and differ only in names and title.
            // They must be created before the list below dereferences Size1 to Size3, or building
            // it throws NullReferenceException.
            _deliveryQuantitiesDescriptors = CreateQuantitiesPropertyDescriptors("total_delivery_quantities", "TotalDeliveryQuantities", ProjectResources.DeliveryQuantitiesTitle, true, true, "", true,
                DisplayMode.Editor, DisplayMode.Editor);
            _pickupQuantitiesDescriptors = CreateQuantitiesPropertyDescriptors("total_pickup_quantities", "TotalPickupQuantities", ProjectResources.PickupQuantitiesTitle, true, true, "", true,
                DisplayMode.Editor, DisplayMode.Editor);

            // Each category set passes its QuantityCategory value cast to int and repeats the
            // property name as a later argument. All three delivery categories share
            // DeliveryQuantitiesTitle; all three pickup categories below share
            // PickupQuantitiesTitle.
            _plannedTotalDeliveryCategory1QuantityDescriptors = CreateCategoryPropertyDescriptors("total_delivery_category1_quantities", "PlannedTotalDeliveryCategory1Quantities", ProjectResources.DeliveryQuantitiesTitle,
                (int)QuantityCategory.Category1, true, "PlannedTotalDeliveryCategory1Quantities", false, DisplayMode.List, DisplayMode.Editor);
            _plannedTotalDeliveryCategory2QuantityDescriptors = CreateCategoryPropertyDescriptors("total_delivery_category2_quantities", "PlannedTotalDeliveryCategory2Quantities", ProjectResources.DeliveryQuantitiesTitle,
                (int)QuantityCategory.Category2, true, "PlannedTotalDeliveryCategory2Quantities", false, DisplayMode.List, DisplayMode.Editor);
            _plannedTotalDeliveryCategory3QuantityDescriptors = CreateCategoryPropertyDescriptors("total_delivery_category3_quantities", "PlannedTotalDeliveryCategory3Quantities", ProjectResources.DeliveryQuantitiesTitle,
                (int)QuantityCategory.Category3, true, "PlannedTotalDeliveryCategory3Quantities", false, DisplayMode.List, DisplayMode.Editor);
            _plannedTotalPickupCategory1QuantityDescriptors = CreateCategoryPropertyDescriptors("total_pickup_category1_quantities", "PlannedTotalPickupCategory1Quantities", ProjectResources.PickupQuantitiesTitle,
                (int)QuantityCategory.Category1, true, "PlannedTotalPickupCategory1Quantities", false, DisplayMode.List, DisplayMode.Editor);
            _plannedTotalPickupCategory2QuantityDescriptors = CreateCategoryPropertyDescriptors("total_pickup_category2_quantities", "PlannedTotalPickupCategory2Quantities", ProjectResources.PickupQuantitiesTitle,
                (int)QuantityCategory.Category2, true, "PlannedTotalPickupCategory2Quantities", false, DisplayMode.List, DisplayMode.Editor);
            _plannedTotalPickupCategory3QuantityDescriptors = CreateCategoryPropertyDescriptors("total_pickup_category3_quantities", "PlannedTotalPickupCategory3Quantities", ProjectResources.PickupQuantitiesTitle,
                (int)QuantityCategory.Category3, true, "PlannedTotalPickupCategory3Quantities", false, DisplayMode.List, DisplayMode.Editor);

            // Fills the five-slot array in place through the ref parameter, using
            // Location.Address.Locality as the path root.
            CreateAddressAdminDivisionDescriptors("Location.Address.Locality", true, ref _addressAdminDivisionDescriptors);

            // Reads regionContext.BusinessUnit.DefaultCountry, the same country the hazmat title
            // check reads later.
            _postalCode = CreatePostalCodeDescriptor(regionContext.BusinessUnit.DefaultCountry, "Location.Address.Locality", true, true);

            // Order of entries is kept as written when passed to Initialize. Conditional and
            // custom descriptors are appended after this fixed block. Administrative levels 3 and
            // 1 come before the postal code, and levels 2, 4 and 5 come later with the other
            // address parts.
            List<EntityPropertyDescriptor> propertyDescriptors = new List<EntityPropertyDescriptor>()
            {
                _orderNumber,
                _localizedOrderType,
                _location,
                _session,
                _deliveryQuantitiesDescriptors.Size1,
                _deliveryQuantitiesDescriptors.Size2,
                _deliveryQuantitiesDescriptors.Size3,
                _plannedTotalDeliveryCategory1QuantityDescriptors.Size1,
                _plannedTotalDeliveryCategory1QuantityDescriptors.Size2,
                _plannedTotalDeliveryCategory1QuantityDescriptors.Size3,
                _plannedTotalDeliveryCategory2QuantityDescriptors.Size1,
                _plannedTotalDeliveryCategory2QuantityDescriptors.Size2,
                _plannedTotalDeliveryCategory2QuantityDescriptors.Size3,
                _plannedTotalDeliveryCategory3QuantityDescriptors.Size1,
                _plannedTotalDeliveryCategory3QuantityDescriptors.Size2,
                _plannedTotalDeliveryCategory3QuantityDescriptors.Size3,
                _plannedTotalPickupCategory1QuantityDescriptors.Size1,
                _plannedTotalPickupCategory1QuantityDescriptors.Size2,
                _plannedTotalPickupCategory1QuantityDescriptors.Size3,
                _plannedTotalPickupCategory2QuantityDescriptors.Size1,
                _plannedTotalPickupCategory2QuantityDescriptors.Size2,
                _plannedTotalPickupCategory2QuantityDescriptors.Size3,
                _plannedTotalPickupCategory3QuantityDescriptors.Size1,
                _plannedTotalPickupCategory3QuantityDescriptors.Size2,
                _plannedTotalPickupCategory3QuantityDescriptors.Size3,
                _serviceTime,
                _locationAddress1,
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level3],
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level1],
                _postalCode,
                _numberOfOrders,
                _maxUrgency,            
                _pickupQuantitiesDescriptors.Size1,
                _pickupQuantitiesDescriptors.Size2,
                _pickupQuantitiesDescriptors.Size3,
                _selectors,
                _uploadSelectors,           
                _orderClassCollection,           
                _locationZone,
                _openTimeString,
                _closeTimeString,
                _timeWindow1OpenTimeString,
                _timeWindow1CloseTimeString,
                _timeWindow2OpenTimeString,
                _timeWindow2CloseTimeString,
                _locationStandardInstructions,
                _orderSpecialInstructions,
                _locationContact,
                _locationAlternateContact,
                _managedByUser,
                _totalFee,
                _netRevenue,
                _totalFixedServiceTime,
                _totalVariableServiceTime,
                _beginDate,
                _endDate,
                _coordinate,
                _deliveryDays,
                _locationAddress2,
                _locationCountry,
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level2],
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level4],
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level5],
                _locationAddressCrossStreet,
                _mode,
                _preferredRouteId,
                _sessionDate,
                _sessionDescription,
                _sessionMode,
                _openTime,
                _closeTime,
                _timeWindowOpenTimes,
                _timeWindowCloseTimes,
                _locationIdentifier,
                _locationDescription,
                _locationAddress,
                _locationContactFirstName,
                _locationContactMiddleName,
                _locationContactLastName,
                _locationAltContactFirstName,
                _locationAltContactMiddleName,
                _locationAltContactLastName,
                _orderType,
                _equipmentTypeRestrictions,
                _workerRestrictions,
                _priority,
                _alerts
            };

            // Hazmat column is appended only when SystemInfo enables it, after the fixed
            // descriptors.
            if (displayHazmatColumn)
            {
                propertyDescriptors.Add(CreateHazmatClassDescriptor());
            }

            // This check reads the static SingleRegionContext.Current rather than the
            // regionContext argument.
            if (SingleRegionContext.Current.BusinessUnit.UseLineItems)
            {
                // Both restrictiveness sets are built with the same flags. Only their names and
                // titles differ.
                _restrictivenessPropertyDescriptors = CreateRestrictivePropertyDescriptors("restrictiveness", "Restrictiveness", ProjectResources.RestrictivenessTitle, "", true, DisplayMode.List, DisplayMode.Editor);
                _unassignedRestrictivenessPropertyDescriptors = CreateRestrictivePropertyDescriptors("unassignedRestrictiveness", "UnassignedRestrictiveness", ProjectResources.UnassignedRestrictivenessTitle, "", true, DisplayMode.List, DisplayMode.Editor);
                // Sizes 1 to 3 of restrictiveness are added first, then sizes 1 to 3 of unassigned
                // restrictiveness.
                propertyDescriptors.AddRange(new EntityPropertyDescriptor[] { _restrictivenessPropertyDescriptors.Size1, _restrictivenessPropertyDescriptors.Size2, _restrictivenessPropertyDescriptors.Size3,
                _unassignedRestrictivenessPropertyDescriptors.Size1, _unassignedRestrictivenessPropertyDescriptors.Size2, _unassignedRestrictivenessPropertyDescriptors.Size3 });
            }

            // Permission checked once at construction; the product type column is added only when
            // it is true.
            if (UserPermissions.IncludeProductTypes)
            {
                // Single-element array passed to AddRange; the effect is the same as one Add.
                propertyDescriptors.AddRange(new RelatedEntityListPropertyDescriptor[] { _productTypeCollection });
            }

            // Custom property descriptors for the associated ServiceLocation entity are appended
            // last, after every conditional descriptor.
            propertyDescriptors.AddRange(CreateAssociatedEntityCustomPropertyDescriptors(typeof(ServiceLocation)));

            // All properties are enabled on this object, including RegionEntityKey, which the
            // _retrieveListPropertyOptions getter turns off.
            var retrieveListPropertyOptions = new UnassignedOrderGroupPropertyOptions();
            retrieveListPropertyOptions.EnableAllProperties();
            // Assigned before Initialize is called. Initialize itself receives the separate
            // options returned by _retrieveListPropertyOptions.
            RetrieveListPropertyOptions = retrieveListPropertyOptions;

            // Each options property getter builds a new object, so Initialize receives two fresh
            // instances. A change to one of them does not affect the other or the object assigned
            // to RetrieveListPropertyOptions.
            Initialize(propertyDescriptors, _retrieveListPropertyOptions, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Computed property, not a field: every read returns a new options object with all
        /// properties enabled.
        /// </summary>
        private UnassignedOrderGroupPropertyOptions _savePropertyOptions
        {
            get
            {
                var options = new UnassignedOrderGroupPropertyOptions();
                options.EnableAllProperties();
                return options;
            }
        }

        /// <summary>
        /// Every read returns a new options object; it differs from the save options only by having
        /// RegionEntityKey turned off.
        /// </summary>
        private UnassignedOrderGroupPropertyOptions _retrieveListPropertyOptions
        {
            get
            {
                var options = new UnassignedOrderGroupPropertyOptions();
                options.EnableAllProperties();
                options.RegionEntityKey = false; // eliminate redundant property equivalent to model identifier
                return options;
            }
        }

        #endregion Public Constructor

        #region Private Methods

        private EntityPropertyDescriptor CreateHazmatClassDescriptor()
        {
            string title = ProjectResources.HazmatClassificationsTitle;
            // Country comes from the region context stored at the start of the constructor; it may
            // be null.
            Country country = _regionContext.BusinessUnit.DefaultCountry;
            // Title defaults to the hazmat wording. It switches to the dangerous-goods wording
            // only when the country is not null and its ISO3Abbr is not exactly "USA". For
            // example, "CAN" gives the dangerous-goods title, a null country keeps the hazmat
            // title, and "usa" gives dangerous-goods because string.Equals is case-sensitive.
            if (country != null && !country.ISO3Abbr.Equals("USA"))
            {
                title = ProjectResources.DangerousGoodsClassificationsTitle;
            }

            // A new descriptor is built on each call; it shows network hazmat flags through a
            // hazmat renderer in plot info lists.
            return new EntityPropertyDescriptor("hazmat_type_flags", "HazmatTypeFlags", typeof(UnassignedOrderGroup))
            {
                Title = title,
                Type = typeof(NetworkHazmatTypeFlags),
                PlotInfoDisplay = DisplayMode.List,
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof(IHazmatRenderer)
            };
        }

        #endregion Private Methods
    }
}
