/*
 * Describes how each property of a MaintenanceLocation appears in the client's list and detail
 * views. Each field pairs a key string with a property path on the entity, a resource-based title,
 * a value type and flags for filtering, sorting, querying, mass edit and display. The constructor
 * adds address division and postal code descriptors that depend on the region context. It then
 * gathers the descriptors into one ordered list, builds an options object with every property
 * enabled, and hands both to Initialize. C# runs field initializers before any constructor, so all
 * the field descriptors already exist when the constructor body reads them.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Descriptor list bound to MaintenanceLocation, whose container and single-region context are
    /// passed straight to the base class; beyond the constructor, everything is declared in field
    /// initializers.
    /// </summary>
    public class MaintenanceLocationPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<MaintenanceLocation>
    {
        /// <summary>
        /// Identifier and description come from shared factory methods instead of inline settings,
        /// so they are configured the same way as in other descriptor lists.
        /// </summary>
        private EntityPropertyDescriptor _identifier = CreateIdentifierPropertyDescriptor();
        private EntityPropertyDescriptor _description = CreateDescriptionPropertyDescriptor();
        /// <summary>
        /// Delivery days are stored as DayOfWeekFlags and drawn by the days-of-the-week renderer;
        /// auto filter, column filter, sorting and querying are all switched off.
        /// </summary>
        private EntityPropertyDescriptor _deliveryDays = new EntityPropertyDescriptor("delivery_days", "DeliveryDays", typeof(MaintenanceLocation))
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
        /// The dotted path reaches into the nested Address object; address lines are hidden from
        /// plot info and excluded from mass edit.
        /// </summary>
        private EntityPropertyDescriptor _addressLine1 = new EntityPropertyDescriptor("address_line_1", "Address.AddressLine1", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.AddressLine1Title,
            PlotInfoDisplay = DisplayMode.NotDisplayed,
            Type = typeof(string),
            AllowMassEdit = false
        };
        private EntityPropertyDescriptor _addressLine2 = new EntityPropertyDescriptor("address_line_2", "Address.AddressLine2", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.AddressLine2Title,
            PlotInfoDisplay = DisplayMode.NotDisplayed,
            Type = typeof(string),
            AllowMassEdit = false
        };
        /// <summary>
        /// Same settings as the two address lines, for the cross street of the same Address object.
        /// </summary>
        private EntityPropertyDescriptor _addressCrossStreet = new EntityPropertyDescriptor("address_cross_street", "Address.CrossStreet", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.CrossStreetTitle,
            PlotInfoDisplay = DisplayMode.NotDisplayed,
            Type = typeof(string),
            AllowMassEdit = false
        };
        /// <summary>
        /// Unlike a plain EntityPropertyDescriptor, this ClientPropertyDescriptor takes two paths:
        /// "Country" and the locality's ISO3 abbreviation under Address. Its value type is Country.
        /// </summary>
        private EntityPropertyDescriptor _country = new ClientPropertyDescriptor("country", "Country", "Address.Locality.CountryISO3Abbr", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.CountryTitle,
            Type = typeof(Country),
            AllowMassEdit = false
        };
        /// <summary>
        /// Account is a related entity; its describer properties are gathered under the "Account"
        /// prefix, and cells use the generic domain-entity renderer for Account.
        /// </summary>
        private EntityPropertyDescriptor _account = new RelatedEntityPropertyDescriptor("account", "Account", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.AccountTitle,
            Type = typeof(Account),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Account>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<Account>("Account")
        };
        /// <summary>
        /// Coordinates can be grouped on but not sorted or queried, and are excluded from mass
        /// edit.
        /// </summary>
        private EntityPropertyDescriptor _coordinate = new EntityPropertyDescriptor("coordinate", "Coordinate", typeof(MaintenanceLocation))
        {
            AllowGrouping = true,
            Title = ProjectResources.CoordinateTitle,
            Type = typeof(Coordinate),
            AllowMassEdit = false,
            IsQueryable = false,
            AllowSorting = false
        };
        /// <summary>
        /// The ServiceRadius.Value and ServiceRadius paths are both given to the client descriptor.
        /// The format expression is read from Location's service radius validator, so displayed
        /// input follows the same pattern that the validator checks.
        /// </summary>
        private EntityPropertyDescriptor _serviceRadius = new ClientPropertyDescriptor("service_radius", "ServiceRadius.Value", "ServiceRadius", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.ServiceRadiusOverrideTitle,
            Type = typeof(Distance),
            FormatExpression = Location.ServiceRadiusValueValidator.Expression,
        };
        /// <summary>
        /// Declared as LocalizedPropertyDescriptor, unlike the other localized fields. It has a
        /// string display type, an empty final argument and the GeofenceType enum as its Type. The
        /// column filter is explicitly on even though sorting and querying are off.
        /// </summary>
        private LocalizedPropertyDescriptor _geofenceType = new LocalizedPropertyDescriptor("localized_geofence_type", "GeofenceType", typeof(MaintenanceLocation), typeof(string), "")
        {
            Title = ProjectResources.GeofenceTypeTitle,
            Type = typeof(GeofenceType),
            AllowSorting = false,
            IsQueryable = false,
            AllowColumnFilter = true,
            AllowMassEdit = false,
        };
        /// <summary>
        /// Geocode accuracy follows the localized pattern, with a string display type and the
        /// GeocodeAccuracy enum as its Type. Only mass edit is turned off; sorting and querying
        /// keep their defaults.
        /// </summary>
        private EntityPropertyDescriptor _localizedGeocodeAccuracy = new LocalizedPropertyDescriptor("localized_geocode_accuracy", "GeocodeAccuracy", typeof(MaintenanceLocation), typeof(string), "")
        {
            Title = ProjectResources.GeocodeAccuracyTitle,
            Type = typeof(GeocodeAccuracy),
            AllowMassEdit = false,
        };
        /// <summary>
        /// Same localized pattern as geocode accuracy, typed as GeocodeMethod.
        /// </summary>
        private EntityPropertyDescriptor _localizedGeocodeMethod = new LocalizedPropertyDescriptor("localized_geocode_method", "GeocodeMethod", typeof(MaintenanceLocation), typeof(string), "")
        {
            Title = ProjectResources.GeocodeMethodTitle,
            Type = typeof(GeocodeMethod),
            AllowMassEdit = false,
        };
        /// <summary>
        /// Same localized pattern as geocode accuracy, typed as GeocodeAttentionReason.
        /// </summary>
        private EntityPropertyDescriptor _localizedGeocodeAttentionReason = new LocalizedPropertyDescriptor("localized_geocode_attention_reason", "GeocodeAttentionReason", typeof(MaintenanceLocation), typeof(string), "")
        {
            Title = ProjectResources.GeocodeAttentionReasonTitle,
            Type = typeof(GeocodeAttentionReason),
            AllowMassEdit = false,
        };
        /// <summary>
        /// Bound to CountryFormatPhoneNumber rather than a raw number property, while the key stays
        /// "phone_number".
        /// </summary>
        private EntityPropertyDescriptor _phoneNumber = new EntityPropertyDescriptor("phone_number", "CountryFormatPhoneNumber", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.PhoneNumberTitle,
            Type = typeof(string)
        };
        /// <summary>
        /// Also bound to a CountryFormat path, for the alternate phone number.
        /// </summary>
        private EntityPropertyDescriptor _alternatePhoneNumber = new EntityPropertyDescriptor("alternate_phone_number", "CountryFormatAlternatePhoneNumber", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.AlternatePhoneNumberTitle,
            Type = typeof(string)
        };
        /// <summary>
        /// Fax is bound directly to FaxNumber, with no CountryFormat path.
        /// </summary>
        private EntityPropertyDescriptor _faxNumber = new EntityPropertyDescriptor("fax_number", "FaxNumber", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.FaxNumberTitle,
            Type = typeof(string)
        };
        /// <summary>
        /// A composite descriptor for the whole PersonName contact. Its describer properties use
        /// the "Contact" prefix, and it cannot be queried or mass edited. The individual name parts
        /// below are separate descriptors.
        /// </summary>
        private EntityPropertyDescriptor _contact = new CompositePropertyDescriptor("contact", "Contact", typeof(MaintenanceLocation))
        {
            AllowMassEdit = false,
            Title = ProjectResources.ContactTitle,
            Type = typeof(PersonName),
            IsQueryable = false,
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Contact"),
        };
        /// <summary>
        /// Each contact name part is hidden from both list view and plot info, so it appears only
        /// where neither of those display modes applies.
        /// </summary>
        private EntityPropertyDescriptor _contactFirstName = new EntityPropertyDescriptor("contact_first", "Contact.First", typeof(MaintenanceLocation))
        {
            ListViewDisplay = DisplayMode.NotDisplayed,
            PlotInfoDisplay = DisplayMode.NotDisplayed,
            Title = ProjectResources.ContactFirstNameTitle,
            Type = typeof(string)
        };

        /// <summary>
        /// Same hidden settings as the first name, for Contact.Middle.
        /// </summary>
        private EntityPropertyDescriptor _contactMiddleName = new EntityPropertyDescriptor("contact_middle", "Contact.Middle", typeof(MaintenanceLocation))
        {
            ListViewDisplay = DisplayMode.NotDisplayed,
            PlotInfoDisplay = DisplayMode.NotDisplayed,
            Title = ProjectResources.ContactMiddleNameTitle,
            Type = typeof(string)
        };

        /// <summary>
        /// Same hidden settings as the first name, for Contact.Last.
        /// </summary>
        private EntityPropertyDescriptor _contactLastName = new EntityPropertyDescriptor("contact_last", "Contact.Last", typeof(MaintenanceLocation))
        {
            ListViewDisplay = DisplayMode.NotDisplayed,
            PlotInfoDisplay = DisplayMode.NotDisplayed,
            Title = ProjectResources.ContactLastNameTitle,
            Type = typeof(string)
        };
        /// <summary>
        /// Mirrors the contact composite, using the "AlternateContact" prefix and path.
        /// </summary>
        private EntityPropertyDescriptor _alternateContact = new CompositePropertyDescriptor("alternate_contact", "AlternateContact", typeof(MaintenanceLocation))
        {
            AllowMassEdit = false,
            Title = ProjectResources.AlternateContactTitle,
            Type = typeof(PersonName),
            IsQueryable = false,
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("AlternateContact"),
        };
        /// <summary>
        /// Alternate contact name parts copy the hidden display settings of the primary contact
        /// parts.
        /// </summary>
        private EntityPropertyDescriptor _alternateContactFirstName = new EntityPropertyDescriptor("alternate_contact_first", "AlternateContact.First", typeof(MaintenanceLocation))
        {
            ListViewDisplay = DisplayMode.NotDisplayed,
            PlotInfoDisplay = DisplayMode.NotDisplayed,
            Title = ProjectResources.AlternateContactFirstNameTitle,
            Type = typeof(string)
        };
        /// <summary>
        /// Same hidden settings as the alternate contact's first name, for AlternateContact.Middle.
        /// </summary>
        private EntityPropertyDescriptor _alternateContactMiddleName = new EntityPropertyDescriptor("alternate_contact_middle", "AlternateContact.Middle", typeof(MaintenanceLocation))
        {
            ListViewDisplay = DisplayMode.NotDisplayed,
            PlotInfoDisplay = DisplayMode.NotDisplayed,
            Title = ProjectResources.AlternateContactMiddleNameTitle,
            Type = typeof(string)
        };

        /// <summary>
        /// Same hidden settings as the alternate contact's first name, for AlternateContact.Last.
        /// </summary>
        private EntityPropertyDescriptor _alternateContactLastName = new EntityPropertyDescriptor("alternate_contact_last", "AlternateContact.Last", typeof(MaintenanceLocation))
        {
            ListViewDisplay = DisplayMode.NotDisplayed,
            PlotInfoDisplay = DisplayMode.NotDisplayed,
            Title = ProjectResources.AlternateContactLastNameTitle,
            Type = typeof(string)
        };
        /// <summary>
        /// Zone is a plain string property with default flags.
        /// </summary>
        private EntityPropertyDescriptor _zone = new EntityPropertyDescriptor("zone", "Zone", typeof(MaintenanceLocation))
        {
            Type = typeof(string),
            Title = ProjectResources.ZoneTitle,
        };
        /// <summary>
        /// Standard instructions are a plain string property with default flags.
        /// </summary>
        private EntityPropertyDescriptor _standardInstructions = new EntityPropertyDescriptor("standard_instructions", "StandardInstructions", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.StandardInstructionsTitle,
            Type = typeof(string)
        };
        /// <summary>
        /// Time zone is localized to a string for display; its Type is WorldTimeZone.
        /// </summary>
        private EntityPropertyDescriptor _localizedTimeZone = new LocalizedPropertyDescriptor("localized_time_zone", "TimeZone", typeof(MaintenanceLocation), typeof(string), "")
        {
            Title = ProjectResources.TimeZoneTitle,
            Type = typeof(WorldTimeZone),
        };
        /// <summary>
        /// Equipment type restrictions use their own cell renderer and a purchasable-feature column
        /// header tied to AreaMaintenance. Filtering, sorting, querying and mass edit are all off.
        /// </summary>
        private EntityPropertyDescriptor _equipmentTypeRestriction = new EntityPropertyDescriptor("equipment_type_restriction", "EquipmentTypeRestriction", typeof(MaintenanceLocation))
        {
            AllowMassEdit = false,
            IsQueryable = false,
            Title = ProjectResources.EquipmentTypeRestrictionTitle,
            Type = typeof(EquipmentTypeRestriction),
            AllowSorting = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            DisplayDataTemplateType = typeof(IEquipmentTypeRestrictionsRenderer),
            ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
            PurchasableFeature = PurchasableFeaturesEx.AreaMaintenance
        };
        /// <summary>
        /// Configured like the account descriptor, for LocationCategory, with its own describer
        /// prefix and renderer.
        /// </summary>
        private EntityPropertyDescriptor _locationCategory = new RelatedEntityPropertyDescriptor("location_category", "LocationCategory", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.LocationCategoryTitle,
            Type = typeof(LocationCategory),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<LocationCategory>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<LocationCategory>("LocationCategory")
        };

        /// <summary>
        /// The key equals the property path here, unlike the snake-case keys used elsewhere. Mass
        /// edit is set to true explicitly.
        /// </summary>
        private EntityPropertyDescriptor _hosEnableYardMoveIsGeoFence = new EntityPropertyDescriptor("HosEnableYardMoveIsGeoFence", "HosEnableYardMoveIsGeoFence", typeof(MaintenanceLocation))
        {
            Title = ProjectResources.HosEnableYardMoveIsGeoFenceCaption,
            Type = typeof(bool),
            AllowMassEdit = true
        };

        /// <summary>
        /// regionContext must carry a BusinessUnit, because its default country is read below; a
        /// null BusinessUnit throws before Initialize runs.
        /// </summary>
        public MaintenanceLocationPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // The helper fills this array through ref using the "Address.Locality" prefix. It must
            // have five slots, because indexes 0 to 4 are all read when the list is built.
            EntityPropertyDescriptor[] adminDivs = new EntityPropertyDescriptor[5];
            CreateAddressAdminDivisionDescriptors("Address.Locality", true, ref adminDivs);
            // The postal code descriptor depends on the business unit's default country, so it
            // cannot be a field initializer and is built per instance.
            EntityPropertyDescriptor postalCode = CreatePostalCodeDescriptor(regionContext.BusinessUnit.DefaultCountry, "Address.Locality", true, true);
            // List order is the order handed to Initialize. The address divisions are split: slots
            // 2 and 0 sit beside the first address line and postal code, while slots 1, 3 and 4
            // come later next to country and cross street.
            List<EntityPropertyDescriptor> properties = new List<EntityPropertyDescriptor>()
            {
                this._identifier,
                this._description,
                this._addressLine1,
                adminDivs[2],
                adminDivs[0],
                postalCode,
                this._coordinate,
                this._phoneNumber,
                this._account,
                this._zone,
                this._alternatePhoneNumber,
                this._faxNumber,
                this._contact,
                this._alternateContact,
                this._standardInstructions,
                this._equipmentTypeRestriction,
                this._localizedTimeZone,
                this._addressLine2,
                this._country,
                adminDivs[1],
                adminDivs[3],
                adminDivs[4],
                this._addressCrossStreet,
                this._localizedGeocodeMethod,
                this._localizedGeocodeAccuracy,
                this._localizedGeocodeAttentionReason,
                this._contactFirstName,
                this._contactMiddleName,
                this._contactLastName,
                this._alternateContactFirstName,
                this._alternateContactMiddleName,
                this._alternateContactLastName,
                this._serviceRadius,
                this._geofenceType,
                this._locationCategory,
                this._hosEnableYardMoveIsGeoFence
            };

            // The options object is created with every property enabled, then stored in
            // RetrieveListPropertyOptions.
            MaintenanceLocationPropertyOptions options = new MaintenanceLocationPropertyOptions();
            options.EnableAllProperties();
            this.RetrieveListPropertyOptions = options;

            // Initialize runs last, when the list is complete, and receives the same options
            // instance that was assigned just above.
            this.Initialize(properties, options);
        }
    }
}
