/*
 * Builds the ordered set of property descriptors for the LayoverLocation entity and registers it
 * with a base list shared across regions. Most descriptors are instance fields built by
 * initializers, each with a snake_case key, a property path, a resource title, a value type, and
 * flags for sorting, filtering, querying, mass edit and per-view display. The constructor adds the
 * descriptors that need its arguments or a helper call, arranges all of them into one list, and
 * hands that list to Initialize together with a fully enabled options object.
 */
using System;
using System.Collections.Generic;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

using Microsoft.Practices.Unity;

using DisplayMode = Fenrario.Apex.Client.Common.Core.EntityDescriptors.DisplayMode;
using TimeSpan = System.TimeSpan;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
   /// <summary>
   /// Each instance builds its own descriptor objects, so instances share no descriptor state
   /// through these fields.
   /// </summary>
   public class LayoverLocationPropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<LayoverLocation>
   {
      #region Private properties

      /// <summary>
      /// Instance field initializers run before the base constructor, so every field below is
      /// already set when the constructor body reads it.
      /// </summary>
      private EntityPropertyDescriptor _identifier = CreateIdentifierPropertyDescriptor();
      private EntityPropertyDescriptor _description = CreateDescriptionPropertyDescriptor();
      /// <summary>
      /// This ClientPropertyDescriptor takes two path strings, "CountryFormatPhoneNumber" first and
      /// "PhoneNumber" from nameof second; _country and _serviceRadius pass their paths in a
      /// different order, so check the expected order before reordering any of them.
      /// </summary>
      private EntityPropertyDescriptor _phoneNumber = new ClientPropertyDescriptor("phone_number", "CountryFormatPhoneNumber", nameof(Location.PhoneNumber), typeof(LayoverLocation))
      {
         Title = ProjectResources.PhoneNumberTitle,
         Type = typeof(string),
         PlotInfoDisplay = DisplayMode.Show,
      };

      /// <summary>
      /// The format expression comes from the model's FixedFee validator, so the allowed input
      /// format changes with that validator and not here; nameof yields only "FixedFee".
      /// </summary>
      private EntityPropertyDescriptor _fixedFee = new EntityPropertyDescriptor("fixed_fee", nameof(Location.FixedFee), typeof(LayoverLocation))
      {
         Title = ProjectResources.FixedFeeTitle,
         Type = typeof(double),
         FormatExpression = Location.FixedFeeValidator.Expression,
         PlotInfoDisplay = DisplayMode.Show,
      };

      /// <summary>
      /// Address parts use dotted paths into the nested Address object, for example "Address." +
      /// "AddressLine1" gives "Address.AddressLine1"; mass edit is disabled for each of these
      /// address descriptors.
      /// </summary>
      private EntityPropertyDescriptor _addressLine1 = new EntityPropertyDescriptor("address_line_1", "Address." + nameof(Address.AddressLine1), typeof(LayoverLocation))
      {
         Title = ProjectResources.AddressLine1Title,
         PlotInfoDisplay = DisplayMode.Omit,
         Type = typeof(string),
         AllowMassEdit = false,
      };

      private EntityPropertyDescriptor _addressLine2 = new EntityPropertyDescriptor("address_line_2", "Address." + nameof(Address.AddressLine2), typeof(LayoverLocation))
      {
         Title = ProjectResources.AddressLine2Title,
         PlotInfoDisplay = DisplayMode.Omit,
         Type = typeof(string),
         AllowMassEdit = false,
      };

      /// <summary>
      /// Color is drawn through a swatch renderer and has auto filter and querying switched off.
      /// </summary>
      private EntityPropertyDescriptor _color = new EntityPropertyDescriptor("color", nameof(LayoverLocation.Color), typeof(LayoverLocation))
      {
         DisplayDataTemplateType = typeof(IColorSwatchRenderer),
         AllowAutoFilter = false,
         IsQueryable = false,
         Title = ProjectResources.ColorTitle,
         Type = typeof(Common.Core.Models.Color),
      };

      /// <summary>
      /// Account is a related entity, so it uses RelatedEntityPropertyDescriptor with describer
      /// properties taken from Account under the "Account" prefix, and an entity renderer for
      /// display.
      /// </summary>
      private EntityPropertyDescriptor _account = new RelatedEntityPropertyDescriptor("account", nameof(LayoverLocation.Account), typeof(LayoverLocation))
      {
         Title = ProjectResources.AccountTitle,
         Type = typeof(Account),
         DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Account>),
         DescriberProperties = EntityDescriber.GetDescriberProperties<Account>(nameof(LayoverLocation.Account)),
      };

      /// <summary>
      /// Open and close times hold a details collection, so the descriptor is left out of list view
      /// and plot info and is not queryable.
      /// </summary>
      private EntityPropertyDescriptor _openCloseTimes = new EntityPropertyDescriptor("open_close_times", nameof(LayoverLocation.OpenCloseTimes), typeof(LayoverLocation))
      {
         Title = ProjectResources.OpenCloseTimesTitle,
         ListViewDisplay = DisplayMode.Omit,
         PlotInfoDisplay = DisplayMode.Omit,
         Type = typeof(IEntityDetails<LayoverLocationOpenCloseDetail>),
         IsQueryable = false,
      };

      private EntityPropertyDescriptor _addressCrossStreet = new EntityPropertyDescriptor("address_cross_street", "Address." + nameof(Address.CrossStreet), typeof(LayoverLocation))
      {
         Title = ProjectResources.CrossStreetTitle,
         PlotInfoDisplay = DisplayMode.Omit,
         Type = typeof(string),
         AllowMassEdit = false,
      };

      /// <summary>
      /// Country reads its value through the nested path "Address.Locality.CountryISO3Abbr", which
      /// is passed after the "Country" name.
      /// </summary>
      private EntityPropertyDescriptor _country = new ClientPropertyDescriptor("country", nameof(Location.Country), "Address.Locality.CountryISO3Abbr", typeof(LayoverLocation))
      {
         Title = ProjectResources.CountryTitle,
         Type = typeof(Country),
         AllowMassEdit = false,
      };

      /// <summary>
      /// nameof(Coordinate) evaluates to "Coordinate"; grouping is allowed while sorting, querying
      /// and mass edit are off.
      /// </summary>
      private EntityPropertyDescriptor _coordinate = new EntityPropertyDescriptor("coordinate", nameof(Coordinate), typeof(LayoverLocation))
      {
         AllowGrouping = true,
         Title = ProjectResources.CoordinateTitle,
         Type = typeof(Common.Core.Models.Coordinate),
         AllowMassEdit = false,
         IsQueryable = false,
         AllowSorting = false,
      };

      /// <summary>
      /// Each localized descriptor passes typeof(string) and string.Empty as its last two
      /// arguments, while Type is set to the model's own type, here GeocodeAccuracy.
      /// </summary>
      private EntityPropertyDescriptor _localizedGeocodeAccuracy = new LocalizedPropertyDescriptor("localized_geocode_accuracy", nameof(LayoverLocation.GeocodeAccuracy), typeof(LayoverLocation), typeof(string), string.Empty)
      {
         Title = ProjectResources.GeocodeAccuracyTitle,
         Type = typeof(GeocodeAccuracy),
         AllowMassEdit = false,
      };

      private EntityPropertyDescriptor _localizedGeocodeMethod = new LocalizedPropertyDescriptor("localized_geocode_method", nameof(LayoverLocation.GeocodeMethod), typeof(LayoverLocation), typeof(string), string.Empty)
      {
         Title = ProjectResources.GeocodeMethodTitle,
         Type = typeof(GeocodeMethod),
         AllowMassEdit = false,
      };

      private EntityPropertyDescriptor _localizedGeocodeAttentionReason = new LocalizedPropertyDescriptor("localized_geocode_attention_reason", nameof(LayoverLocation.GeocodeAttentionReason), typeof(LayoverLocation), typeof(string), string.Empty)
      {
         Title = ProjectResources.GeocodeAttentionReasonTitle,
         Type = typeof(GeocodeAttentionReason),
         AllowMassEdit = false,
      };
      /// <summary>
      /// The path "ServiceRadius.Value" points at the inner value of the Distance, and its format
      /// comes from the service radius validator on Location.
      /// </summary>
      private EntityPropertyDescriptor _serviceRadius = new ClientPropertyDescriptor("service_radius", "ServiceRadius.Value", nameof(LayoverLocation.ServiceRadius), typeof(LayoverLocation))
      {
         Title = ProjectResources.ServiceRadiusOverrideTitle,
         Type = typeof(Distance),
         FormatExpression = Location.ServiceRadiusValueValidator.Expression,
      };

      /// <summary>
      /// Declared as LocalizedPropertyDescriptor rather than the base type; column filtering is
      /// allowed even though sorting and querying are disabled.
      /// </summary>
      private LocalizedPropertyDescriptor _geofenceType = new LocalizedPropertyDescriptor("localized_geofence_type", nameof(Location.GeofenceType), typeof(LayoverLocation), typeof(string), string.Empty)
      {
         Title = ProjectResources.GeofenceTypeTitle,
         Type = typeof(GeofenceType),
         AllowSorting = false,
         IsQueryable = false,
         AllowColumnFilter = true,
         AllowMassEdit = false,
      };

      /// <summary>
      /// Time zone uses DisplayMode.Hide in plot info, where the address and contact descriptors
      /// use Omit.
      /// </summary>
      private EntityPropertyDescriptor _localizedTimeZone = new LocalizedPropertyDescriptor("localized_time_zone", nameof(LayoverLocation.TimeZone), typeof(LayoverLocation), typeof(string), string.Empty)
      {
         Title = ProjectResources.TimeZoneTitle,
         Type = typeof(WorldTimeZone),
         PlotInfoDisplay = DisplayMode.Hide,
      };

      /// <summary>
      /// The composite Contact descriptor is not queryable; its first, middle and last parts get
      /// their own descriptors below so each part has its own path and title.
      /// </summary>
      private EntityPropertyDescriptor _contact = new CompositePropertyDescriptor("contact", nameof(Location.Contact), typeof(LayoverLocation))
      {
         AllowMassEdit = false,
         Title = ProjectResources.ContactTitle, Type = typeof(PersonName),
         IsQueryable = false,
         DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>(nameof(Location.Contact)),
      };

      /// <summary>
      /// Name parts use paths such as "Contact.First" and are omitted from both list view and plot
      /// info.
      /// </summary>
      private EntityPropertyDescriptor _contactFirstName = new EntityPropertyDescriptor("contact_first", "Contact." + nameof(PersonName.First), typeof(LayoverLocation))
      {
         ListViewDisplay = DisplayMode.Omit,
         PlotInfoDisplay = DisplayMode.Omit,
         Title = ProjectResources.ContactFirstNameTitle,
         Type = typeof(string),
      };

      private EntityPropertyDescriptor _contactMiddleName = new EntityPropertyDescriptor("contact_middle", "Contact." + nameof(PersonName.Middle), typeof(LayoverLocation))
      {
         ListViewDisplay = DisplayMode.Omit,
         PlotInfoDisplay = DisplayMode.Omit,
         Title = ProjectResources.ContactMiddleNameTitle,
         Type = typeof(string),
      };

      private EntityPropertyDescriptor _contactLastName = new EntityPropertyDescriptor("contact_last", "Contact." + nameof(PersonName.Last), typeof(LayoverLocation))
      {
         ListViewDisplay = DisplayMode.Omit,
         PlotInfoDisplay = DisplayMode.Omit,
         Title = ProjectResources.ContactLastNameTitle,
         Type = typeof(string),
      };

      /// <summary>
      /// Mirrors _contact for AlternateContact, with describer properties taken from PersonName
      /// under the "AlternateContact" prefix.
      /// </summary>
      private EntityPropertyDescriptor _alternateContact = new CompositePropertyDescriptor("alternate_contact", nameof(Location.AlternateContact), typeof(LayoverLocation))
      {
         AllowMassEdit = false,
         Title = ProjectResources.AlternateContactTitle,
         Type = typeof(PersonName),
         IsQueryable = false,
         DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>(nameof(Location.AlternateContact)),
      };

      private EntityPropertyDescriptor _alternateContactFirstName = new EntityPropertyDescriptor("alternate_contact_first", "AlternateContact." + nameof(PersonName.First), typeof(LayoverLocation))
      {
         ListViewDisplay = DisplayMode.Omit,
         PlotInfoDisplay = DisplayMode.Omit,
         Title = ProjectResources.AlternateContactFirstNameTitle,
         Type = typeof(string),
      };

      private EntityPropertyDescriptor _alternateContactMiddleName = new EntityPropertyDescriptor("alternate_contact_middle", "AlternateContact." + nameof(PersonName.Middle), typeof(LayoverLocation))
      {
         ListViewDisplay = DisplayMode.Omit,
         PlotInfoDisplay = DisplayMode.Omit,
         Title = ProjectResources.AlternateContactMiddleNameTitle,
         Type = typeof(string),
      };

      private EntityPropertyDescriptor _alternateContactLastName = new EntityPropertyDescriptor("alternate_contact_last", "AlternateContact." + nameof(PersonName.Last), typeof(LayoverLocation))
      {
         ListViewDisplay = DisplayMode.Omit,
         PlotInfoDisplay = DisplayMode.Omit,
         Title = ProjectResources.AlternateContactLastNameTitle,
         Type = typeof(string),
      };

      private EntityPropertyDescriptor _standardInstructions = new EntityPropertyDescriptor("standard_instructions", nameof(Location.StandardInstructions), typeof(LayoverLocation))
      {
         Title = ProjectResources.StandardInstructionsTitle, Type = typeof(string),
      };

      /// <summary>
      /// Equipment type restriction has sorting, filtering, querying and mass edit all off; its
      /// column header uses the purchasable renderer, tied to the DriverSupervising feature.
      /// </summary>
      private EntityPropertyDescriptor _equipmentTypeRestriction = new EntityPropertyDescriptor("equipment_type_restriction", nameof(LayoverLocation.EquipmentTypeRestriction), typeof(LayoverLocation))
      {
         AllowMassEdit = false,
         IsQueryable = false,
         Title = ProjectResources.LayoverLocationEquipmentTypeRestrictionTitle,
         Type = typeof(EquipmentTypeRestriction),
         AllowSorting = false,
         AllowAutoFilter = false,
         AllowColumnFilter = false,
         DisplayDataTemplateType = typeof(IEquipmentTypeRestrictionsRenderer),
         ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
         PurchasableFeature = PurchasableFeaturesEx.DriverSupervising,
      };

      /// <summary>
      /// Both path arguments are the same name, "AdditionalFixedTravelTime"; the validator supplies
      /// the format expression and is also set as the validation rule, and mass edit is explicitly
      /// enabled.
      /// </summary>
      private readonly ClientPropertyDescriptor _additionalFixedTravelTime = new ClientPropertyDescriptor(
         "additional_fixed_travel_time",
         nameof(LayoverLocation.AdditionalFixedTravelTime),
         nameof(LayoverLocation.AdditionalFixedTravelTime),
         typeof(LayoverLocation))
      {
         AllowMassEdit = true,
         Type = typeof(TimeSpan),
         Title = ProjectResources.AdditionalFixedTravelTime,
         FormatExpression = LayoverLocation.AdditionalFixedTravelTimeValidator.Expression,
         ValidationRule = LayoverLocation.AdditionalFixedTravelTimeValidator,
      };

      /// <summary>
      /// The literal "LocationCategory" matches nameof(Location.LocationCategory), so the describer
      /// prefix and the property path stay the same.
      /// </summary>
      private EntityPropertyDescriptor _locationCategory = new RelatedEntityPropertyDescriptor("location_category", nameof(Location.LocationCategory), typeof(LayoverLocation))
      {
         Title = ProjectResources.LocationCategoryTitle,
         Type = typeof(LocationCategory),
         DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<LocationCategory>),
         DescriberProperties = EntityDescriber.GetDescriberProperties<LocationCategory>("LocationCategory"),
      };

      #endregion
      

      /// <summary>
      /// Builds the descriptors that depend on the arguments, orders all of them into one list, and
      /// hands the list and options to Initialize.
      /// </summary>
      public LayoverLocationPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
         : base(container, regionContext)
      {
         // The helper fills the array through ref, so it must have five slots before the call; the
         // list below reads indices 0 to 4.
         EntityPropertyDescriptor[] addressAdminDivisionDescriptors = new EntityPropertyDescriptor[5];
         // All five admin division descriptors are rooted at "Address.Locality", and true is
         // passed as the helper's boolean flag.
         CreateAddressAdminDivisionDescriptors("Address.Locality", true, ref addressAdminDivisionDescriptors);

         // Built here rather than as a field because it needs the business unit's default country
         // from regionContext.
         EntityPropertyDescriptor postalCodeDescriptor = CreatePostalCodeDescriptor(
            regionContext.BusinessUnit.DefaultCountry,
            "Address.Locality",
            isQueryable: true,
            allowMassEdit: true);

         // The five admin division descriptors are placed by index, 2, 0 and then 1, 3, 4, between
         // the field descriptors; each field and constructor-built descriptor appears exactly
         // once.
         List<EntityPropertyDescriptor> propertyList = new List<EntityPropertyDescriptor>
         {
            _identifier,
            _description,
            _addressLine1,
            _addressLine2,
            _color,
            addressAdminDivisionDescriptors[2],
            addressAdminDivisionDescriptors[0],
            postalCodeDescriptor,
            _account, 
            _phoneNumber, 
            _fixedFee, 
            _openCloseTimes, 
            _equipmentTypeRestriction, 
            addressAdminDivisionDescriptors[1],
            addressAdminDivisionDescriptors[3],
            addressAdminDivisionDescriptors[4],
            _addressCrossStreet,
            _contact,
            _alternateContact,
            _serviceRadius,
            _geofenceType,
            _localizedTimeZone,
            _localizedGeocodeAttentionReason,
            _localizedGeocodeMethod,
            _localizedGeocodeAccuracy,
            _standardInstructions,
            _coordinate,
            _country,
            _contactFirstName,
            _contactMiddleName,
            _contactLastName,
            _alternateContactFirstName,
            _alternateContactMiddleName,
            _alternateContactLastName,
            _additionalFixedTravelTime,
            _locationCategory
         };

         // One configured options value is both stored in RetrieveListPropertyOptions and passed
         // to Initialize.
         LayoverLocationPropertyOptions options = new LayoverLocationPropertyOptions();
         // Enabling must happen before the assignment and Initialize so that both of them receive
         // the enabled state.
         options.EnableAllProperties();
         RetrieveListPropertyOptions = options;
         // Initialize runs last, after the list and options are complete.
         Initialize(propertyList, options);
      }      
   }
}
