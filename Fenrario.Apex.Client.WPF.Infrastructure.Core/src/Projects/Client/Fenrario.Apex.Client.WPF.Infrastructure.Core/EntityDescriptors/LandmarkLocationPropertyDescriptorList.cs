/*
 * Builds the property descriptors that describe LandmarkLocation entities to the base list, which
 * shows them in more than one region. Each field holds one descriptor, created in its field
 * initializer. A descriptor maps a snake_case key to a property path on LandmarkLocation and sets
 * its title from ProjectResources, its value type and flags for sorting, filtering, querying and
 * mass edit. The constructor then adds the address division and postal code descriptors, which
 * depend on the region context. It puts them and most of the fields into one ordered list, enables
 * all options, and passes both to Initialize.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// In C#, instance field initializers run before the base constructor call, so every descriptor
    /// field below already exists when base(container, regionContext) runs and when the constructor
    /// body reads the fields.
    /// </summary>
    public class LandmarkLocationPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<LandmarkLocation>
    {
        /// <summary>
        /// A field initializer cannot use instance members, so both factory methods called here
        /// must be static. The identifier and description descriptors therefore do not depend on
        /// the container or region context.
        /// </summary>
        private EntityPropertyDescriptor _identifier = CreateIdentifierPropertyDescriptor();
        private EntityPropertyDescriptor _description = CreateDescriptionPropertyDescriptor();

        private EntityPropertyDescriptor _deliveryDays = new EntityPropertyDescriptor("delivery_days", "DeliveryDays", typeof(LandmarkLocation))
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
        /// The three address text parts read nested paths under Address rather than top-level
        /// properties. Each is SortOnly in plot info and excluded from mass edit.
        /// </summary>
        private EntityPropertyDescriptor _addressLine1 = new EntityPropertyDescriptor("address_line_1", "Address.AddressLine1", typeof(LandmarkLocation))
        {
            Title = ProjectResources.AddressLine1Title,
            PlotInfoDisplay = DisplayMode.SortOnly,
            Type = typeof(string),
            AllowMassEdit = false
        };

        private EntityPropertyDescriptor _addressLine2 = new EntityPropertyDescriptor("address_line_2", "Address.AddressLine2", typeof(LandmarkLocation))
        {
            Title = ProjectResources.AddressLine2Title,
            PlotInfoDisplay = DisplayMode.SortOnly,
            Type = typeof(string),
            AllowMassEdit = false
        };

        private EntityPropertyDescriptor _addressCrossStreet = new EntityPropertyDescriptor("address_cross_street", "Address.CrossStreet", typeof(LandmarkLocation))
        {
            Title = ProjectResources.CrossStreetTitle,
            PlotInfoDisplay = DisplayMode.SortOnly,
            Type = typeof(string),
            AllowMassEdit = false
        };

        /// <summary>
        /// This ClientPropertyDescriptor takes a display name, "Country", and a separate nested
        /// path into Address.Locality. Mass edit is off.
        /// </summary>
        private EntityPropertyDescriptor _country = new ClientPropertyDescriptor("country", "Country", "Address.Locality.CountryISO3Abbr", typeof(LandmarkLocation), null)
        {
            Title = ProjectResources.CountryTitle,
            Type = typeof(Country),
            AllowMassEdit = false
        };

        /// <summary>
        /// The account column is a related entity, so it is drawn by the Account domain renderer.
        /// Its describer properties come from EntityDescriber under the "Account" prefix, which
        /// ties the nested Account fields to this descriptor.
        /// </summary>
        private EntityPropertyDescriptor _account = new RelatedEntityPropertyDescriptor("account", "Account", typeof(LandmarkLocation), null)
        {
            Title = ProjectResources.AccountTitle,
            Type = typeof(Account),
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Account>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<Account>("Account")
        };

        /// <summary>
        /// Coordinate can be grouped but is neither queryable nor sortable. Queries and sort
        /// requests will not use it, although grouping by it is allowed.
        /// </summary>
        private EntityPropertyDescriptor _coordinate = new EntityPropertyDescriptor("coordinate", "Coordinate", typeof(LandmarkLocation))
        {
            AllowGrouping = true,
            Title = ProjectResources.CoordinateTitle,
            Type = typeof(Coordinate),
            AllowMassEdit = false,
            IsQueryable = false,
            AllowSorting = false
        };

        /// <summary>
        /// The format expression is taken from Location.ServiceRadiusValueValidator, so displayed
        /// values follow the same expression the validator uses. Changing the validator's
        /// expression changes this column's formatting as well.
        /// </summary>
        private EntityPropertyDescriptor _serviceRadius = new ClientPropertyDescriptor("service_radius", "ServiceRadius.Value", "ServiceRadius", typeof(LandmarkLocation), null)
        {
            Title = ProjectResources.ServiceRadiusOverrideTitle,
            Type = typeof(Distance),
            FormatExpression = Location.ServiceRadiusValueValidator.Expression
        };

        /// <summary>
        /// This field is typed as LocalizedPropertyDescriptor, while the other localized fields are
        /// held as EntityPropertyDescriptor. The constructor receives typeof(string) and an empty
        /// string, and Type is then set to GeofenceType. Column filtering is on, but sorting,
        /// querying and mass edit are off.
        /// </summary>
        private LocalizedPropertyDescriptor _geofenceType = new LocalizedPropertyDescriptor("localized_geofence_type", "GeofenceType", typeof(LandmarkLocation), typeof(string), "")
        {
            Title = ProjectResources.GeofenceTypeTitle,
            Type = typeof(GeofenceType),
            AllowSorting = false,
            IsQueryable = false,
            AllowColumnFilter = true,
            AllowMassEdit = false
        };

        /// <summary>
        /// The geocode accuracy, method and attention reason descriptors all follow the same
        /// localized pattern: a "localized_" key, a string type in the constructor, and the model
        /// type set through Type, with mass edit disabled.
        /// </summary>
        private EntityPropertyDescriptor _localizedGeocodeAccuracy = new LocalizedPropertyDescriptor("localized_geocode_accuracy", "GeocodeAccuracy", typeof(LandmarkLocation), typeof(string), "")
        {
            Title = ProjectResources.GeocodeAccuracyTitle,
            Type = typeof(GeocodeAccuracy),
            AllowMassEdit = false
        };

        private EntityPropertyDescriptor _localizedGeocodeMethod = new LocalizedPropertyDescriptor("localized_geocode_method", "GeocodeMethod", typeof(LandmarkLocation), typeof(string), "")
        {
            Title = ProjectResources.GeocodeMethodTitle,
            Type = typeof(GeocodeMethod),
            AllowMassEdit = false
        };

        private EntityPropertyDescriptor _localizedGeocodeAttentionReason = new LocalizedPropertyDescriptor("localized_geocode_attention_reason", "GeocodeAttentionReason", typeof(LandmarkLocation), typeof(string), "")
        {
            Title = ProjectResources.GeocodeAttentionReasonTitle,
            Type = typeof(GeocodeAttentionReason),
            AllowMassEdit = false
        };

        /// <summary>
        /// The two phone descriptors pass two paths, "CountryFormatPhoneNumber" and "PhoneNumber",
        /// unlike fax, which has a single FaxNumber path.
        /// </summary>
        private EntityPropertyDescriptor _phoneNumber = new ClientPropertyDescriptor("phone_number", "CountryFormatPhoneNumber", "PhoneNumber", typeof(LandmarkLocation), null)
        {
            Title = ProjectResources.PhoneNumberTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _alternatePhoneNumber = new ClientPropertyDescriptor("alternate_phone_number", "CountryFormatAlternatePhoneNumber", "AlternatePhoneNumber", typeof(LandmarkLocation), null)
        {
            Title = ProjectResources.AlternatePhoneNumberTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _faxNumber = new EntityPropertyDescriptor("fax_number", "FaxNumber", typeof(LandmarkLocation))
        {
            Title = ProjectResources.FaxNumberTitle,
            Type = typeof(string)
        };

        /// <summary>
        /// The composite contact descriptor covers the whole PersonName. It is not queryable and
        /// not mass-editable, and it gets its describer properties under the "Contact" prefix. The
        /// separate First, Middle and Last descriptors that follow carry the individual name parts.
        /// </summary>
        private EntityPropertyDescriptor _contact = new CompositePropertyDescriptor("contact", "Contact", typeof(LandmarkLocation))
        {
            AllowMassEdit = false,
            Title = ProjectResources.ContactTitle,
            Type = typeof(PersonName),
            IsQueryable = false,
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Contact")
        };

        /// <summary>
        /// Each contact name part is SortOnly in both list view and plot info, with its own title.
        /// </summary>
        private EntityPropertyDescriptor _contactFirstName = new EntityPropertyDescriptor("contact_first", "Contact.First", typeof(LandmarkLocation))
        {
            ListViewDisplay = DisplayMode.SortOnly,
            PlotInfoDisplay = DisplayMode.SortOnly,
            Title = ProjectResources.ContactFirstNameTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _contactMiddleName = new EntityPropertyDescriptor("contact_middle", "Contact.Middle", typeof(LandmarkLocation))
        {
            ListViewDisplay = DisplayMode.SortOnly,
            PlotInfoDisplay = DisplayMode.SortOnly,
            Title = ProjectResources.ContactMiddleNameTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _contactLastName = new EntityPropertyDescriptor("contact_last", "Contact.Last", typeof(LandmarkLocation))
        {
            ListViewDisplay = DisplayMode.SortOnly,
            PlotInfoDisplay = DisplayMode.SortOnly,
            Title = ProjectResources.ContactLastNameTitle,
            Type = typeof(string)
        };

        /// <summary>
        /// Alternate contact mirrors the contact setup with the "AlternateContact" prefix and
        /// paths. Its three name-part descriptors below are configured the same way.
        /// </summary>
        private EntityPropertyDescriptor _alternateContact = new CompositePropertyDescriptor("alternate_contact", "AlternateContact", typeof(LandmarkLocation))
        {
            AllowMassEdit = false,
            Title = ProjectResources.AlternateContactTitle,
            Type = typeof(PersonName),
            IsQueryable = false,
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("AlternateContact")
        };

        private EntityPropertyDescriptor _alternateContactFirstName = new EntityPropertyDescriptor("alternate_contact_first", "AlternateContact.First", typeof(LandmarkLocation))
        {
            ListViewDisplay = DisplayMode.SortOnly,
            PlotInfoDisplay = DisplayMode.SortOnly,
            Title = ProjectResources.AlternateContactFirstNameTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _alternateContactMiddleName = new EntityPropertyDescriptor("alternate_contact_middle", "AlternateContact.Middle", typeof(LandmarkLocation))
        {
            ListViewDisplay = DisplayMode.SortOnly,
            PlotInfoDisplay = DisplayMode.SortOnly,
            Title = ProjectResources.AlternateContactMiddleNameTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _alternateContactLastName = new EntityPropertyDescriptor("alternate_contact_last", "AlternateContact.Last", typeof(LandmarkLocation))
        {
            ListViewDisplay = DisplayMode.SortOnly,
            PlotInfoDisplay = DisplayMode.SortOnly,
            Title = ProjectResources.AlternateContactLastNameTitle,
            Type = typeof(string)
        };

        private EntityPropertyDescriptor _zone = new EntityPropertyDescriptor("zone", "Zone", typeof(LandmarkLocation))
        {
            Type = typeof(string),
            Title = ProjectResources.ZoneTitle
        };

        private EntityPropertyDescriptor _standardInstructions = new EntityPropertyDescriptor("standard_instructions", "StandardInstructions", typeof(LandmarkLocation))
        {
            Title = ProjectResources.StandardInstructionsTitle,
            Type = typeof(string)
        };

        /// <summary>
        /// Time zone uses the localized pattern with WorldTimeZone as its type and, unlike the
        /// geocode descriptors, leaves mass edit at its default.
        /// </summary>
        private EntityPropertyDescriptor _localizedTimeZone = new LocalizedPropertyDescriptor("localized_time_zone", "TimeZone", typeof(LandmarkLocation), typeof(string), "")
        {
            Title = ProjectResources.TimeZoneTitle,
            Type = typeof(WorldTimeZone),
        };
        
        /// <summary>
        /// Runs after the base constructor. regionContext must be non-null and carry a
        /// BusinessUnit, because its DefaultCountry is read below.
        /// </summary>
        public LandmarkLocationPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            // The five slots are filled by CreateAddressAdminDivisionDescriptors. All five indices
            // 0 to 4 are placed in the list below, at different positions.
            EntityPropertyDescriptor[] dependents = new EntityPropertyDescriptor[5];

            // The array is passed by ref, so the method can fill or replace it. The list below
            // reads whatever array the variable holds after this call returns.
            CreateAddressAdminDivisionDescriptors("Address.Locality", true, ref dependents);

            // The postal code descriptor is built for the business unit's default country and the
            // same "Address.Locality" path as the division descriptors.
            var postalCode = CreatePostalCodeDescriptor(regionContext.BusinessUnit.DefaultCountry, "Address.Locality", true, true);

            // Entries appear in this order, not in field declaration order: identity, main address
            // and contact fields first, then secondary address, geocode, name-part, service radius
            // and geofence descriptors. Changing the order changes the sequence handed to
            // Initialize.
            var propertyDescriptorCollection = new System.Collections.Generic.List<EntityPropertyDescriptor>()
            {
                _identifier, _description, _addressLine1, dependents[2], dependents[0], postalCode, _coordinate, _phoneNumber, _account,
                _zone, _alternatePhoneNumber, _faxNumber,  _contact,  _alternateContact, _standardInstructions, _localizedTimeZone,
                _addressLine2, _country, dependents[1], dependents[3], dependents[4], _addressCrossStreet, _localizedGeocodeMethod,
                _localizedGeocodeAccuracy, _localizedGeocodeAttentionReason, _contactFirstName, _contactMiddleName, _contactLastName, 
                _alternateContactFirstName, _alternateContactMiddleName, _alternateContactLastName, _serviceRadius, _geofenceType
            };

            // A fresh LandmarkLocationPropertyOptions is created with every property enabled,
            // using a null argument.
            var options = new LandmarkLocationPropertyOptions();
            options.EnableAllProperties(null);
            // The same options object is stored in RetrieveListPropertyOptions before Initialize
            // receives it, so both refer to one instance.
            RetrieveListPropertyOptions = options;
            // Initialize receives the ordered list, the options and two true flags. It is the last
            // step, after all descriptors and options are set up.
            Initialize(propertyDescriptorCollection, options, true, true);
        }
    }
}
