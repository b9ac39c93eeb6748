/*
 * Defines the property catalogue for ServiceLocation records in the WPF client. Each private field
 * builds one descriptor, pairing a key and a member path on ServiceLocation with a localized
 * title, a value type, a format expression and switches such as sorting, filtering, querying and
 * mass edit. The constructor adds the address admin-division and postal-code descriptors built by
 * base helpers, then puts every descriptor into one ordered list. It builds a
 * ServiceLocationPropertyOptions object and hands the list and the options to Initialize. Some
 * switches and titles are fixed when the instance is built, from the current user's permissions
 * and from business-unit size aliases, so only a new instance reflects later changes to either.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Every descriptor here is an instance field, so the descriptors these initializers create
    /// with new are separate objects for each list instance.
    /// </summary>
    public class ServiceLocationPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<ServiceLocation>
    {
        #region Identity, Relations, Data, etc.

        // entity properties

        private EntityPropertyDescriptor _identifier =  
            CreateIdentifierPropertyDescriptor();

        /// <summary>
        /// Identifier and description come from helpers called in field initializers; C# does not
        /// let an instance field initializer call instance members, so these helpers must stay
        /// static.
        /// </summary>
        private EntityPropertyDescriptor _description =
            CreateDescriptionPropertyDescriptor();

        /// <summary>
        /// Delivery days are typed as DayOfWeekFlags and drawn with the IDaysOfTheWeekRenderer
        /// template; sorting, both filter switches and querying are all turned off for this column.
        /// </summary>
        private EntityPropertyDescriptor _deliveryDays = new EntityPropertyDescriptor(
            "delivery_days",
            "DeliveryDays",
            typeof(ServiceLocation))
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
        /// The three address-line descriptors reach into the nested Address object through a dotted
        /// member path, defer their plot-info display and turn mass edit off.
        /// </summary>
        private EntityPropertyDescriptor _addressLine1 = new EntityPropertyDescriptor(
            "address_line_1",
            "Address.AddressLine1",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.AddressLine1Title,
            PlotInfoDisplay = DisplayMode.Defer,
            Type = typeof(string),
            AllowMassEdit = false
        };

        private EntityPropertyDescriptor _addressLine2 = new EntityPropertyDescriptor(
            "address_line_2",
            "Address.AddressLine2",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.AddressLine2Title,
            PlotInfoDisplay = DisplayMode.Defer,
            Type = typeof(string),
            AllowMassEdit = false
        };

        private EntityPropertyDescriptor _addressCrossStreet = new EntityPropertyDescriptor(
            "address_cross_street",
            "Address.CrossStreet",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.CrossStreetTitle,
            PlotInfoDisplay = DisplayMode.Defer,
            Type = typeof(string),
            AllowMassEdit = false
        };

        /// <summary>
        /// ClientPropertyDescriptor takes two member paths instead of one, here Country and the
        /// nested Address.Locality.CountryISO3Abbr. Its last argument is null in every use in this
        /// class except _lastOrderDate, which passes typeof(DateTime?).
        /// </summary>
        private EntityPropertyDescriptor _country = new ClientPropertyDescriptor(
            "country",
            "Country",
            "Address.Locality.CountryISO3Abbr",
            typeof(ServiceLocation),
            null)
        {
            Title = ProjectResources.CountryTitle,
            Type = typeof(Country),
            AllowMassEdit = false
        };

        /// <summary>
        /// Related-entity descriptors pair the referenced type with an IDomainEntitiesRenderer of
        /// that same type and with describer properties whose string argument repeats the member
        /// path. Renaming the ServiceLocation member means changing both strings.
        /// </summary>
        private EntityPropertyDescriptor _account = new RelatedEntityPropertyDescriptor(
            "account",
            "Account",
            typeof(ServiceLocation),
            null)
        {
            Title = ProjectResources.AccountTitle,
            Type = typeof(Account),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Account>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<Account>("Account")
        };

        private EntityPropertyDescriptor _locationCategory = new RelatedEntityPropertyDescriptor(
            "location_category",
            "LocationCategory",
            typeof(ServiceLocation),
            null)
        {
            Title = ProjectResources.LocationCategoryTitle,
            Type = typeof(LocationCategory),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<LocationCategory>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<LocationCategory>("LocationCategory")
        };

        /// <summary>
        /// AllowMassEdit is computed from the current user's permissions while the fields are
        /// initialized, once per instance. A permission granted or revoked later does not change
        /// this descriptor. The same CanModifyServiceTime check also gates _serviceTimeOverrides.
        /// </summary>
        private EntityPropertyDescriptor _serviceTimeType = new RelatedEntityPropertyDescriptor(
            "service_time_type",
            "ServiceTimeType",
            typeof(ServiceLocation),
            null)
        {
            Title = ProjectResources.ServiceTimeTypeTitle,
            Type = typeof(ServiceTimeType),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ServiceTimeType>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<ServiceTimeType>("ServiceTimeType"),
            AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime)
        };

        /// <summary>
        /// Mirrors the service-time rule with CanModifyServiceWindow, which also gates
        /// _timeWindowClientDetailOverrides.
        /// </summary>
        private EntityPropertyDescriptor _timeWindowType = new RelatedEntityPropertyDescriptor(
            "time_window_type",
            "TimeWindowType",
            typeof(ServiceLocation),
            null)
        {
            Title = ProjectResources.TimeWindowTypeTitle,
            Type = typeof(TimeWindowType),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<TimeWindowType>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<TimeWindowType>("TimeWindowType"),
            AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow)
        };

        /// <summary>
        /// Localized descriptors pass typeof(string) and string.Empty as extra constructor
        /// arguments, while Type names the underlying TimeWindowImportance type. The
        /// FormatExpression G is the .NET general format specifier.
        /// </summary>
        private EntityPropertyDescriptor _localizedTimeWindowImportance = new LocalizedPropertyDescriptor(
            "localized_time_window_importance",
            "TimeWindowImportance",
            typeof(ServiceLocation),
            typeof(string),
            string.Empty)
        {
            Title = ProjectResources.TimeWindowImportanceTitle,
            Type = typeof(TimeWindowImportance),
            FormatExpression = "G"
        };

        /// <summary>
        /// Coordinate allows grouping but turns off mass edit, querying and sorting.
        /// </summary>
        private EntityPropertyDescriptor _coordinate = new EntityPropertyDescriptor(
            "coordinate",
            "Coordinate",
            typeof(ServiceLocation))
        {
            AllowGrouping = true,
            Title = ProjectResources.CoordinateTitle,
            Type = typeof(Coordinate),
            AllowMassEdit = false,
            IsQueryable = false,
            AllowSorting = false
        };

        /// <summary>
        /// The two paths are ServiceRadius.Value and ServiceRadius. The format expression is taken
        /// from Location.ServiceRadiusValueValidator, so changing that validator's expression
        /// changes this descriptor's FormatExpression too.
        /// </summary>
        private EntityPropertyDescriptor _serviceRadius = new ClientPropertyDescriptor(
            "service_radius",
            "ServiceRadius.Value",
            "ServiceRadius",
            typeof(ServiceLocation),
             null)
        {
            Title = ProjectResources.ServiceRadiusOverrideTitle,
            Type = typeof(Distance),
            FormatExpression = Location.ServiceRadiusValueValidator.Expression,
        };

        /// <summary>
        /// Declared as LocalizedPropertyDescriptor, not as the EntityPropertyDescriptor type used
        /// for the other localized fields. It keeps column filtering on while sorting, querying and
        /// mass edit are off.
        /// </summary>
        private LocalizedPropertyDescriptor _geofenceType = new LocalizedPropertyDescriptor(
            "localized_geofence_type",
            "GeofenceType",
            typeof(ServiceLocation),
            typeof(string),
            string.Empty)
        {
            Title = ProjectResources.GeofenceTypeTitle,
            Type = typeof(GeofenceType),
            AllowSorting = false,
            IsQueryable = false,
            AllowColumnFilter = true,
            AllowMassEdit = false
        };

        /// <summary>
        /// Geocode accuracy, geocode method and geocode attention reason follow the same localized
        /// pattern over their own types, and each one turns mass edit off.
        /// </summary>
        private EntityPropertyDescriptor _localizedGeocodeAccuracy = new LocalizedPropertyDescriptor(
            "localized_geocode_accuracy",
            "GeocodeAccuracy",
            typeof(ServiceLocation),
            typeof(string),
            string.Empty)
        {
            Title = ProjectResources.GeocodeAccuracyTitle,
            Type = typeof(GeocodeAccuracy),
            AllowMassEdit = false
        };
        
        private EntityPropertyDescriptor _localizedGeocodeMethod = new LocalizedPropertyDescriptor(
            "localized_geocode_method",
            "GeocodeMethod",
            typeof(ServiceLocation),
            typeof(string),
            string.Empty)
        {
            Title = ProjectResources.GeocodeMethodTitle,
            Type = typeof(GeocodeMethod),
            AllowMassEdit = false
        };

        private EntityPropertyDescriptor _localizedGeocodeAttentionReason = new LocalizedPropertyDescriptor(
            "localized_geocode_attention_reason",
            "GeocodeAttentionReason",
            typeof(ServiceLocation),
            typeof(string),
            string.Empty)
        {
            Title = ProjectResources.GeocodeAttentionReasonTitle,
            Type = typeof(GeocodeAttentionReason),
            AllowMassEdit = false
        };

        /// <summary>
        /// The phone descriptors pair a country-formatted member path with the raw PhoneNumber
        /// path. The alternate number below uses the same pairing, while fax uses a single plain
        /// path.
        /// </summary>
        private EntityPropertyDescriptor _phoneNumber = new ClientPropertyDescriptor(
            "phone_number",
            "CountryFormatPhoneNumber",
            "PhoneNumber",
            typeof(ServiceLocation),
            null)
        {
            Title = ProjectResources.PhoneNumberTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _alternatePhoneNumber = new ClientPropertyDescriptor(
            "alternate_phone_number",
            "CountryFormatAlternatePhoneNumber",
            "AlternatePhoneNumber",
            typeof(ServiceLocation),
            null)
        {
            Title = ProjectResources.AlternatePhoneNumberTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _faxNumber = new EntityPropertyDescriptor(
            "fax_number",
            "FaxNumber",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.FaxNumberTitle,
            Type = typeof(string)
        };

        /// <summary>
        /// The composite contact carries PersonName describer properties under the prefix Contact,
        /// which matches its path. The First, Middle and Last descriptors below expose the same
        /// name parts one by one, and the constructor lists both the composite and its parts.
        /// </summary>
        private EntityPropertyDescriptor _contact = new CompositePropertyDescriptor(
            "contact",
            "Contact",
            typeof(ServiceLocation))
        {
            AllowMassEdit = false,
            Title = ProjectResources.ContactTitle,
            Type = typeof(PersonName),
            IsQueryable = false,
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Contact")
        };

		/// <summary>
		/// Name-part descriptors defer both list-view and plot-info display. The same three-part
		/// pattern repeats for the alternate contact.
		/// </summary>
		private EntityPropertyDescriptor _contactFirstName = new EntityPropertyDescriptor(
			"contact_first",
			"Contact.First",
			typeof(ServiceLocation))
		{
			ListViewDisplay = DisplayMode.Defer,
			PlotInfoDisplay = DisplayMode.Defer,
			Title = ProjectResources.ContactFirstNameTitle,
			Type = typeof(string)
		};

		private EntityPropertyDescriptor _contactMiddleName = new EntityPropertyDescriptor(
			"contact_middle",
			"Contact.Middle",
			typeof(ServiceLocation))
		{
			ListViewDisplay = DisplayMode.Defer,
			PlotInfoDisplay = DisplayMode.Defer,
			Title = ProjectResources.ContactMiddleNameTitle,
			Type = typeof(string)
		};

		private EntityPropertyDescriptor _contactLastName = new EntityPropertyDescriptor(
		"contact_last",
		"Contact.Last",
		typeof(ServiceLocation))
		{
			ListViewDisplay = DisplayMode.Defer,
			PlotInfoDisplay = DisplayMode.Defer,
			Title = ProjectResources.ContactLastNameTitle,
			Type = typeof(string)
		};

		/// <summary>
		/// Same shape as _contact but keyed to AlternateContact. The describer prefix must track
		/// the member path.
		/// </summary>
		private EntityPropertyDescriptor _alternateContact = new CompositePropertyDescriptor(
			"alternate_contact",
			"AlternateContact",
			typeof(ServiceLocation))
		{
			AllowMassEdit = false,
			Title = ProjectResources.AlternateContactTitle,
			Type = typeof(PersonName),
			IsQueryable = false,
			DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("AlternateContact")
		};

		private EntityPropertyDescriptor _alternateContactFirstName = new EntityPropertyDescriptor(
			"alternate_contact_first",
			"AlternateContact.First",
			typeof(ServiceLocation))
		{
			ListViewDisplay = DisplayMode.Defer,
			PlotInfoDisplay = DisplayMode.Defer,
			Title = ProjectResources.AlternateContactFirstNameTitle,
			Type = typeof(string)
		};

		private EntityPropertyDescriptor _alternateContactMiddleName = new EntityPropertyDescriptor(
			"alternate_contact_middle",
			"AlternateContact.Middle",
			typeof(ServiceLocation))
		{
			ListViewDisplay = DisplayMode.Defer,
			PlotInfoDisplay = DisplayMode.Defer,
			Title = ProjectResources.AlternateContactMiddleNameTitle,
			Type = typeof(string)
		};

		private EntityPropertyDescriptor _alternateContactLastName = new EntityPropertyDescriptor(
		"alternate_contact_last",
		"AlternateContact.Last",
		typeof(ServiceLocation))
		{
			ListViewDisplay = DisplayMode.Defer,
			PlotInfoDisplay = DisplayMode.Defer,
			Title = ProjectResources.AlternateContactLastNameTitle,
			Type = typeof(string)
		};

		/// <summary>
		/// Building delivery sequence, priority and the standing quantities take their format
		/// expressions from ServiceLocation validators. Fees, bulk-threshold sizes, service radius,
		/// last order date and the additional travel time take theirs from Location validators.
		/// </summary>
		private EntityPropertyDescriptor _buildingDeliverySequence = new EntityPropertyDescriptor(
            "building_delivery_sequence",
            "BuildingDeliverySequence",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.BuildingDeliverySequenceTitle,
            Type = typeof(int),
            FormatExpression = ServiceLocation.BuildingDeliverySequenceValidator.Expression
        };

        /// <summary>
        /// Priority sets both a purchasable feature and a purchasable module and uses
        /// IPurchasableColumnHeaderRenderer for its header. _equipmentTypeRestrictions is set up
        /// the same way with its own feature.
        /// </summary>
        private EntityPropertyDescriptor _priority = new EntityPropertyDescriptor(
            "priority",
            "Priority",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.PriorityTitle,
            Type = typeof(int),
            FormatExpression = ServiceLocation.PriorityValidator.Expression,
            ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
            PurchasableFeature = PurchasableFeaturesEx.AlertLocationPriority,
            PurchasableModule = PurchasableModules.CtPlusFullPack
        };

        /// <summary>
        /// Only a purchasable feature is set here. Unlike _priority, there is no purchasable module
        /// and no purchasable header renderer.
        /// </summary>
        private EntityPropertyDescriptor _preferredRouteId = new EntityPropertyDescriptor(
            "preferred_route_id",
            "PreferredRouteIdentifier",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.PreferredRouteIDTitle,
            Type = typeof(string),
            PurchasableFeature = PurchasableFeaturesEx.DrawAndAssignRouteSections
        };

        /// <summary>
        /// Zone, standard instructions and store number are plain string descriptors with only a
        /// title and a type set.
        /// </summary>
        private EntityPropertyDescriptor _zone = new EntityPropertyDescriptor(
            "zone",
            "Zone",
            typeof(ServiceLocation))
        {
            Type = typeof(string),
            Title = ProjectResources.ZoneTitle
        };

        private EntityPropertyDescriptor _standardInstructions = new EntityPropertyDescriptor(
            "standard_instructions",
            "StandardInstructions",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.StandardInstructionsTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _storeNumber = new EntityPropertyDescriptor(
            "store_number",
            "StoreNumber",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.StoreNumberTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _fixedFee = new EntityPropertyDescriptor(
            "fixed_fee",
            "FixedFee",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.FixedFeeTitle,
            Type = typeof(double),
            FormatExpression = Location.FixedFeeValidator.Expression
        };

        private EntityPropertyDescriptor _variableFee = new EntityPropertyDescriptor(
            "variable_fee",
            "VariableFee",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.VariableFeeTitle,
            Type = typeof(double),
            FormatExpression = Location.VariableFeeValidator.Expression
        };

        /// <summary>
        /// Titles for the three bulk-threshold sizes are formatted once, at construction, by
        /// inserting the business unit's size alias into a shared resource format. An alias changed
        /// later appears only in a newly built list. Each size allows grouping and blocks mass
        /// edit.
        /// </summary>
        private EntityPropertyDescriptor _bulkThresholdSize1 = new EntityPropertyDescriptor(
            "bulk_threshold_size1",
            "BulkThreshold.Size1",
            typeof(ServiceLocation))
        {
            AllowGrouping = true,
            AllowMassEdit = false,
            Title = string.Format(ProjectResources.BulkThresholdSizeTitleFormat, BusinessUnitAliasTool.Size1),
            Type = typeof(double),
            FormatExpression = Location.BulkThresholdSize1Validator.Expression
        };

        private EntityPropertyDescriptor _bulkThresholdSize2 = new EntityPropertyDescriptor(
            "bulk_threshold_size2",
            "BulkThreshold.Size2",
            typeof(ServiceLocation))
        {
            AllowGrouping = true,
            AllowMassEdit = false,
            Title = string.Format(ProjectResources.BulkThresholdSizeTitleFormat, BusinessUnitAliasTool.Size2),
            Type = typeof(double),
            FormatExpression = Location.BulkThresholdSize2Validator.Expression
        };

        private EntityPropertyDescriptor _bulkThresholdSize3 = new EntityPropertyDescriptor(
            "bulk_threshold_size3",
            "BulkThreshold.Size3",
            typeof(ServiceLocation))
        {
            AllowGrouping = true,
            AllowMassEdit = false,
            Title = string.Format(ProjectResources.BulkThresholdSizeTitleFormat, BusinessUnitAliasTool.Size3),
            Type = typeof(double),
            FormatExpression = Location.BulkThresholdSize3Validator.Expression
        };

        /// <summary>
        /// Time zone follows the localized pattern with WorldTimeZone as its underlying type, and
        /// no switches are set beyond title and type.
        /// </summary>
        private EntityPropertyDescriptor _localizedTimeZone = new LocalizedPropertyDescriptor(
            "localized_time_zone",
            "TimeZone",
            typeof(ServiceLocation),
            typeof(string),
            string.Empty)
        {
            Title = ProjectResources.TimeZoneTitle,
            Type = typeof(WorldTimeZone)
        };

        /// <summary>
        /// Service-time overrides are typed as IEntityDetails of ServiceLocationServiceTimeDetail,
        /// are not queryable and defer both displays. They share the CanModifyServiceTime mass-edit
        /// gate with _serviceTimeType.
        /// </summary>
        private EntityPropertyDescriptor _serviceTimeOverrides = new EntityPropertyDescriptor(
            "service_time_overrides",
            "ServiceTimeOverrides",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.ServiceTimeOverridesTitle,
            ListViewDisplay = DisplayMode.Defer,
            PlotInfoDisplay = DisplayMode.Defer,
            Type = typeof(IEntityDetails<ServiceLocationServiceTimeDetail>),
            IsQueryable = false,
            AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime)
        };

		/// <summary>
		/// Window overrides hold OrderClassifiedTimeWindowClientDetail entries and mirror the
		/// service-time overrides. They are gated by CanModifyServiceWindow, like _timeWindowType.
		/// </summary>
		private EntityPropertyDescriptor _timeWindowClientDetailOverrides = new EntityPropertyDescriptor(
			"time_window_client_detail_overrides",
			"TimeWindowClientDetailOverrides",
			typeof(ServiceLocation))
		{
			Title = ProjectResources.ServiceWindowOverridesTitle,
			ListViewDisplay = DisplayMode.Defer,
			PlotInfoDisplay = DisplayMode.Defer,
			Type = typeof(IEntityDetails<OrderClassifiedTimeWindowClientDetail>),
			IsQueryable = false,
			AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceWindow)
		};

		/// <summary>
		/// The whole bulk-threshold Quantities value is described here in addition to its three
		/// sizes above. This one is not queryable and defers both displays, while the size
		/// descriptors allow grouping.
		/// </summary>
		private EntityPropertyDescriptor _bulkThreshold = new EntityPropertyDescriptor(
            "bulk_threshold",
            "BulkThreshold",
            typeof(ServiceLocation))
        {
            IsQueryable = false,
            Title = ProjectResources.BulkThresholdTitle,
            Type = typeof(Quantities),
            ListViewDisplay = DisplayMode.Defer,
            PlotInfoDisplay = DisplayMode.Defer
        };

        /// <summary>
        /// Last order date has Type set to IDate. Both FormatExpression and ValidationRule come
        /// from Location.LastOrderDateValidator, so that one validator supplies both settings.
        /// </summary>
        private EntityPropertyDescriptor _lastOrderDate = new ClientPropertyDescriptor(
            "last_order_date_value",
            "LastOrderDateValue",
            "LastOrderDate",
            typeof(ServiceLocation),
            typeof(DateTime?))
        {
            Type = typeof(IDate),
            Title = ProjectResources.LastOrderDateCaption,
            FormatExpression = Location.LastOrderDateValidator.Expression,
            ValidationRule = Location.LastOrderDateValidator,
            AllowMassEdit = false
        };

        /// <summary>
        /// Each standing delivery quantity per size allows grouping. Its title is built once from
        /// the size alias, and its format comes from the matching ServiceLocation validator. The
        /// pickup set below repeats this pattern for sizes 1 to 3.
        /// </summary>
        private EntityPropertyDescriptor _standingDeliveryQuantitiesSize1 = new EntityPropertyDescriptor(
            "standing_delivery_quantities_size1",
            "StandingDeliveryQuantities.Size1",
            typeof(ServiceLocation))
        {
            AllowGrouping = true,
            Title = string.Format(ProjectResources.StandingDeliveryQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size1),
            Type = typeof(double),
            FormatExpression = ServiceLocation.StandingDeliveryQuantitiesSize1Validator.Expression
        };

        private EntityPropertyDescriptor _standingDeliveryQuantitiesSize2 = new EntityPropertyDescriptor(
            "standing_delivery_quantities_size2",
            "StandingDeliveryQuantities.Size2",
            typeof(ServiceLocation))
        {
            AllowGrouping = true,
            Title = string.Format(ProjectResources.StandingDeliveryQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size2),
            Type = typeof(double),
            FormatExpression = ServiceLocation.StandingDeliveryQuantitiesSize2Validator.Expression
        };

        private EntityPropertyDescriptor _standingDeliveryQuantitiesSize3 = new EntityPropertyDescriptor(
            "standing_delivery_quantities_size3",
            "StandingDeliveryQuantities.Size3",
            typeof(ServiceLocation))
        {
            AllowGrouping = true,
            Title = string.Format(ProjectResources.StandingDeliveryQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size3),
            Type = typeof(double),
            FormatExpression = ServiceLocation.StandingDeliveryQuantitiesSize3Validator.Expression
        };

        private EntityPropertyDescriptor _standingPickupQuantitiesSize1 = new EntityPropertyDescriptor(
            "standing_pickup_quantities_size1",
            "StandingPickupQuantities.Size1",
            typeof(ServiceLocation))
        {
            AllowGrouping = true,
            Title = string.Format(ProjectResources.StandingPickupQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size1),
            Type = typeof(double),
            FormatExpression = ServiceLocation.StandingPickupQuantitiesSize1Validator.Expression
        };

        private EntityPropertyDescriptor _standingPickupQuantitiesSize2 = new EntityPropertyDescriptor(
            "standing_pickup_quantities_size2",
            "StandingPickupQuantities.Size2",
            typeof(ServiceLocation))
        {
            AllowGrouping = true,
            Title = string.Format(ProjectResources.StandingPickupQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size2),
            Type = typeof(double),
            FormatExpression = ServiceLocation.StandingPickupQuantitiesSize2Validator.Expression
        };

        private EntityPropertyDescriptor _standingPickupQuantitiesSize3 = new EntityPropertyDescriptor(
            "standing_pickup_quantities_size3",
            "StandingPickupQuantities.Size3",
            typeof(ServiceLocation))
        {
            AllowGrouping = true,
            Title = string.Format(ProjectResources.StandingPickupQuantitiesSizeTitleFormat, BusinessUnitAliasTool.Size3),
            Type = typeof(double),
            FormatExpression = ServiceLocation.StandingPickupQuantitiesSize3Validator.Expression
        };

        /// <summary>
        /// Equipment-type restrictions use a wrapped member path next to the raw
        /// EquipmentTypeRestrictions path and a dedicated renderer. Sorting, both filters, querying
        /// and mass edit are all off. The column is also tied to a purchasable feature and module,
        /// with the purchasable header renderer.
        /// </summary>
        private ClientPropertyDescriptor _equipmentTypeRestrictions = new ClientPropertyDescriptor(
            "equipment_type_restrictions",
            "WrappedEquipmentTypeRestrictions",
            "EquipmentTypeRestrictions",
            typeof(ServiceLocation),
            null)
        {
            AllowMassEdit = false,
            IsQueryable = false,
            Title = ProjectResources.ServiceLocationEquipmentTypeRestrictionsTitle,
            Type = typeof(string),
            AllowSorting = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            DisplayDataTemplateType = typeof(IUnassignedOrderGroupEquipmentTypeRestrictionsRenderer),
            ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
            PurchasableFeature = PurchasableFeaturesEx.AssignOrdersToSpecificEq,
            PurchasableModule = PurchasableModules.CtPlusFullPack
        };

        /// <summary>
        /// Worker restrictions use the same wrapped-path pattern and switches as equipment
        /// restrictions. They carry no purchasable feature, no purchasable module and no
        /// purchasable header renderer.
        /// </summary>
        private ClientPropertyDescriptor _workerRestrictions = new ClientPropertyDescriptor(
            "worker_restrictions",
            "WrappedWorkerRestrictions",
            "WorkerRestrictions",
            typeof(ServiceLocation),
            null)
        {
            AllowMassEdit = false,
            IsQueryable = false,
            Title = ProjectResources.ServiceLocationWorkerRestrictionsTitle,
            Type = typeof(string),
            AllowSorting = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            DisplayDataTemplateType = typeof(IUnassignedOrderGroupWorkerRestrictionsRenderer)
        };
        
        /// <summary>
        /// Additional fixed travel time keeps mass edit on and takes both its format expression and
        /// its validation rule from Location.AdditionalFixedTravelTimeValidator. Both of its member
        /// paths are the same name. Unlike the other descriptor fields, this one is readonly.
        /// </summary>
        private readonly ClientPropertyDescriptor _additionalFixedTravelTime = new ClientPropertyDescriptor(
            "additional_fixed_travel_time",
            "AdditionalFixedTravelTime",
            "AdditionalFixedTravelTime",
            typeof(ServiceLocation),
            null)
        {
            AllowMassEdit = true,
            Type = typeof(TimeSpan),
            Title = ProjectResources.AdditionalFixedTravelTime,
            FormatExpression = Location.AdditionalFixedTravelTimeValidator.Expression,
            ValidationRule = Location.AdditionalFixedTravelTimeValidator,
        };

        /// <summary>
        /// A bool flag with mass edit on. Its key is the PascalCase member name itself rather than
        /// a snake_case key like the other descriptors.
        /// </summary>
        private EntityPropertyDescriptor _hosEnableYardMoveIsGeoFence = new EntityPropertyDescriptor(
            "HosEnableYardMoveIsGeoFence",
            "HosEnableYardMoveIsGeoFence",
            typeof(ServiceLocation))
        {
            Title = ProjectResources.HosEnableYardMoveIsGeoFenceCaption,
            Type = typeof(bool),
            AllowMassEdit = true,
        };

        #endregion

        /// <summary>
        /// C# runs field initializers before the call to the base constructor. So every descriptor
        /// above, including its permission checks and alias-based titles, exists before base runs
        /// and before the body below starts.
        /// </summary>
        public ServiceLocationPropertyDescriptorList(
            IUnityContainer container,
            SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // building address-level property descriptors
            var adl1descs = new EntityPropertyDescriptor[5];
            // The five-slot array is passed by ref to CreateAddressAdminDivisionDescriptors with
            // the Address.Locality path. The body reads slots 0 to 4 directly, so a smaller array
            // would throw IndexOutOfRangeException. Slots 2 and 0 go into the address block near
            // the top, and slots 1, 3 and 4 go later with the other address details.
            CreateAddressAdminDivisionDescriptors("Address.Locality", true, ref adl1descs);

            // The postal-code descriptor reads the business unit's default country, so
            // regionContext and its BusinessUnit must be non-null here or this line throws
            // NullReferenceException. It uses the same Address.Locality path as the admin
            // divisions.
            var postalCodeDescriptor = CreatePostalCodeDescriptor(regionContext.BusinessUnit.DefaultCountry, "Address.Locality", true, true);

            // Every descriptor field above appears exactly once in this list, along with the five
            // admin-division slots and the postal code. Initialize receives them in this order:
            // identity, core address, stop data, then secondary address, contact-name parts,
            // restrictions, overrides and the rest. A new field must be added here as well, or it
            // is built but never passed on.
            var descriptors = new List<EntityPropertyDescriptor>
            {
                // Identity, Descriptive
                _identifier,
                _description,
                  
                // Address
                _addressLine1,
                adl1descs[2],
                adl1descs[0],
                postalCodeDescriptor,
                _localizedGeocodeAccuracy,
                _coordinate,

                // Stop Data
                _deliveryDays,
                _serviceTimeType,
                _timeWindowType,
                _localizedTimeWindowImportance,
                _phoneNumber,
                _priority,
                _preferredRouteId,
                _locationCategory,
                _account,
                _zone,
                _localizedGeocodeAttentionReason,
                _alternatePhoneNumber,
                _faxNumber,
                _contact,
                _alternateContact,
                _buildingDeliverySequence,
                _standardInstructions,
                _storeNumber,
                _fixedFee,
                _variableFee,
                _bulkThresholdSize1,
                _bulkThresholdSize2,
                _bulkThresholdSize3,
                _standingDeliveryQuantitiesSize1,
                _standingDeliveryQuantitiesSize2,
                _standingDeliveryQuantitiesSize3,
                _standingPickupQuantitiesSize1,
                _standingPickupQuantitiesSize2,
                _standingPickupQuantitiesSize3,
                _localizedTimeZone,
                _lastOrderDate,
                _addressLine2,
                _country,
                adl1descs[1],
                adl1descs[3],
                adl1descs[4],
                _addressCrossStreet,
                _localizedGeocodeMethod,
			    _contactFirstName,
				_contactMiddleName,
				_contactLastName,
				_alternateContactFirstName,
				_alternateContactMiddleName,
				_alternateContactLastName,
                _equipmentTypeRestrictions,
                _workerRestrictions,
                _serviceTimeOverrides,
                _timeWindowClientDetailOverrides,
                _bulkThreshold,
                _serviceRadius,
                _geofenceType,
                _additionalFixedTravelTime,
                _hosEnableYardMoveIsGeoFence
            };

            // One options object is both stored in RetrieveListPropertyOptions and passed to
            // Initialize, so both refer to the same instance.
            var locationOptions = new ServiceLocationPropertyOptions();
            // The two alert-subscription members are named with nameof. Renaming either member on
            // ServiceLocation therefore becomes a compile error here, not an unmatched string.
            locationOptions.EnableAllProperties(
                nameof(ServiceLocation.ActiveAlertSubscriptionsEx),
                nameof(ServiceLocation.ActiveAlertSubscriptions));
            RetrieveListPropertyOptions = locationOptions;

            // Initialize is called last, once the descriptor list and the options are complete,
            // and it asks for both standard and custom property options to be added.
            Initialize(
                descriptors,
                locationOptions,
                addStandardPropertyOptions: true,
                addCustomPropertyOptions: true);
        }
    }
}
