/*
 * Assembles the column descriptors for tasks: the owning order, the task type, the localized
 * state, the routes the task belongs to, and its location with address, contact and zone details.
 * It also covers quantity and planned-quantity columns, a coordinate override and additional
 * service time. Fixed descriptors live in fields. The quantity sets, the address administrative
 * divisions and the postal code are built in the constructor because they come from base-class
 * helpers and the region's business unit. The constructor then lists everything in one sequence
 * and passes it to Initialize with no save options.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using DevExpress.Data;
using System.Collections.Generic;
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// The list of descriptors for Task entity
    /// </summary>
    public class TaskPropertyDescriptorList : EntityPropertyDescriptorList<Task>
    {
        #region descriptors

        /// <summary>
        /// Sets grouping index 0 on the order column. Total summaries are off here, as on most
        /// descriptors in this list.
        /// </summary>
        private readonly EntityPropertyDescriptor _orderDescriptor = new EntityPropertyDescriptor("order", "Order", typeof(Task))
        {
            Title = Resources.ProjectResources.OrderTitle,
            Type = typeof(Order),
            ColumnGroupingIndex = 0,
            ShowTotalSummary = false
        };

        private readonly EntityPropertyDescriptor _taskTypeDescriptor = new EntityPropertyDescriptor("type", "Type", typeof(Task))
        {
            Title = Resources.ProjectResources.TaskTypeTitle,
            Type = typeof(TaskType),
            AllowMassEdit = false,
            ShowTotalSummary = false
        };

        /// <summary>
        /// Reads State through a LocalizedPropertyDescriptor with string as its value type. It is
        /// kept out of queries and always shown in plot info.
        /// </summary>
        private readonly LocalizedPropertyDescriptor _localizedState = new LocalizedPropertyDescriptor("localized_state", "State", typeof(Task), typeof(string), "")
        {
            Title = Resources.ProjectResources.TaskStateTitle,
            Type = typeof(TaskState),
            IsQueryable = false,
            AllowMassEdit = false,
            ShowTotalSummary = false,
            PlotInfoDisplay = DisplayMode.Always
        };

        /// <summary>
        /// A client descriptor that pairs the RouteIdentifiers property with the Routes.Identifier
        /// path. Its type is List&lt;string&gt;, so several values are drawn by a vertical values
        /// renderer.
        /// </summary>
        private readonly ClientPropertyDescriptor _routeId = new ClientPropertyDescriptor("route_identifier", "RouteIdentifiers", "Routes.Identifier", typeof(Task), null)
        {
            Title = Resources.ProjectResources.RouteIDTitle,
            Type = typeof(List<string>),
            DisplayDataTemplateType = typeof(IVerticalValuesRenderer<string>),
            ShowTotalSummary = false,
            AllowMassEdit = false
        };

        /// <summary>
        /// Same shape as the route identifier entry, but over Routes.Description.
        /// </summary>
        private readonly ClientPropertyDescriptor _routeDescription = new ClientPropertyDescriptor("route_description", "RouteDescriptions", "Routes.Description", typeof(Task), null)
        {
            Title = Resources.ProjectResources.RouteDescriptionTitle,
            Type = typeof(List<string>),
            DisplayDataTemplateType = typeof(IVerticalValuesRenderer<string>),
            ShowTotalSummary = false,
            AllowMassEdit = false
        };

        /// <summary>
        /// A related-entity descriptor for the task's Location. Its describer properties come from
        /// Location under the prefix Location, and it renders through the domain-entities renderer.
        /// </summary>
        private readonly RelatedEntityPropertyDescriptor _location = new RelatedEntityPropertyDescriptor("location", "Location", typeof(Task), null)
        {
            Title = Resources.ProjectResources.LocationTitle,
            Type = typeof(Location),
            AllowMassEdit = false,
            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Location>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<Location>("Location"),
            ShowTotalSummary = false
        };

        private readonly EntityPropertyDescriptor _locationAddressLine1 = new EntityPropertyDescriptor("location_address_line_1", "Location.Address.AddressLine1", typeof(Task))
        {
            Title = Resources.ProjectResources.LocationAddressLine1Title,
            Type = typeof(string),
            AllowMassEdit = false,
            ShowTotalSummary = false
        };

        private readonly EntityPropertyDescriptor _locationAddressLine2 = new EntityPropertyDescriptor("location_address_line_2", "Location.Address.AddressLine2", typeof(Task))
        {
            Title = Resources.ProjectResources.LocationAddressLine2Title,
            Type = typeof(string),
            AllowMassEdit = false,
            ShowTotalSummary = false
        };

        private readonly EntityPropertyDescriptor _locationAddressCrossStreet = new EntityPropertyDescriptor("location_cross_street", "Location.Address.CrossStreet", typeof(Task))
        {
            Title = Resources.ProjectResources.LocationCrossStreetTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            ShowTotalSummary = false
        };

        /// <summary>
        /// A client descriptor whose property name is LocationCountry and whose path runs through
        /// LocationAddress.Locality.CountryISO3Abbr. Its Type is Country.
        /// </summary>
        private readonly ClientPropertyDescriptor _locationCountry = new ClientPropertyDescriptor("location_country", "LocationCountry", "LocationAddress.Locality.CountryISO3Abbr", typeof(Task), null)
        {
            Title = Resources.ProjectResources.LocationCountryTitle,
            Type = typeof(Country),
            AllowMassEdit = false
        };

        /// <summary>
        /// Always shown in plot info, like the localized state.
        /// </summary>
        private readonly EntityPropertyDescriptor _locationZone = new EntityPropertyDescriptor("location_zone", "LocationZone", typeof(Task))
        {
            Title = Resources.ProjectResources.LocationZoneTitle,
            Type = typeof(string),
            AllowMassEdit = false,
            PlotInfoDisplay = DisplayMode.Always
        };

        private readonly EntityPropertyDescriptor _locationPhoneNumber = new EntityPropertyDescriptor("location_phone_number", "Location.PhoneNumber", typeof(Task))
        {
            Title = Resources.ProjectResources.LocationPhoneNumberTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };

        /// <summary>
        /// A composite over PersonName that is kept out of queries, with describer properties built
        /// under the prefix LocationContact. Its first, middle and last parts follow as separate
        /// descriptors that are optional in list and plot views.
        /// </summary>
        private readonly CompositePropertyDescriptor _locationContact = new CompositePropertyDescriptor("location_contact", "Location.Contact", typeof(Task))
        {
            AllowMassEdit = false,
            IsQueryable = false,
            Title = Resources.ProjectResources.LocationContactTitle,
            Type = typeof(PersonName),
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("LocationContact")
        };

        private readonly EntityPropertyDescriptor _locationContactFirstName = new EntityPropertyDescriptor("location_contact_first", "Location.Contact.First", typeof(Task))
        {
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = Resources.ProjectResources.ContactFirstNameTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };

        private readonly EntityPropertyDescriptor _locationContactMiddleName = new EntityPropertyDescriptor("location_contact_middle", "Location.Contact.Middle", typeof(Task))
        {
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = Resources.ProjectResources.ContactMiddleNameTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };

        private readonly EntityPropertyDescriptor _locationContactLastName = new EntityPropertyDescriptor("location_contact_last", "Location.Contact.Last", typeof(Task))
        {
            ListViewDisplay = DisplayMode.Optional,
            PlotInfoDisplay = DisplayMode.Optional,
            Title = Resources.ProjectResources.ContactLastNameTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };

        /// <summary>
        /// Composite like the main contact, under the prefix LocationAlternateContact, but this
        /// list has no separate name-part descriptors for it.
        /// </summary>
        private readonly CompositePropertyDescriptor _locationAlternateContact = new CompositePropertyDescriptor("location_alternate_contact", "Location.AlternateContact", typeof(Task))
        {
            AllowMassEdit = false,
            Title = Resources.ProjectResources.LocationAlternateContactTitle,
            Type = typeof(PersonName),
            IsQueryable = false,
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("LocationAlternateContact")
        };

        /// <summary>
        /// An unbound DevExpress column of object type, so its value does not come straight from a
        /// bound property. Sorting, both filter kinds, mass edit and queries are all off, and a
        /// coordinate-override renderer displays it.
        /// </summary>
        private readonly EntityPropertyDescriptor _coordinateOverride = new EntityPropertyDescriptor("coordinate_override", "CoordinateOverride", typeof(Task))
        {
            Title = Resources.ProjectResources.CoordinateTitle,
            Type = typeof(Coordinate),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            AllowMassEdit = false,
            IsQueryable = false,
            IsUnbound = true,
            UnboundType = UnboundColumnType.Object,
            DisplayDataTemplateType = typeof(ICoordinateOverrideRenderer)
        };

        /// <summary>
        /// Reads the location's standard instructions through the Location path; mass edit is off.
        /// </summary>
        private readonly EntityPropertyDescriptor _locationStandardInstructions = new EntityPropertyDescriptor("location_standard_instructions", "Location.StandardInstructions", typeof(Task))
        {
            Title = Resources.ProjectResources.LocationStandardInstructionsTitle,
            Type = typeof(string),
            AllowMassEdit = false
        };

        /// <summary>
        /// The only descriptor here with a validation rule, Task's AdditionalServiceTimeValidator.
        /// It is also the only one with a custom summary type, which DevExpress computes through a
        /// custom summary handler rather than a built-in aggregate.
        /// </summary>
        private EntityPropertyDescriptor _additionalServiceTime = new EntityPropertyDescriptor("additional_service_time", "AdditionalServiceTime", typeof(Task))
        {
            Title = Resources.ProjectResources.AdditionalServiceTimeTitle,
            Type = typeof(TimeSpan),
            SummaryType = SummaryItemType.Custom,
            ValidationRule = Task.AdditionalServiceTimeValidator
        };

        #endregion //descriptors

        /// <summary>
        /// Initializes new instance of TaskPropertyDescriptorList
        /// </summary>
        /// <param name="container">Unity container instance</param>
        /// <param name="regionContext">Region context to get selected unit of measurement</param>
        public TaskPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Both quantity sets come from the same helper. They differ in the fourth argument
            // (false here, true for planned) and in the eighth, a display mode (Never here, Always
            // for planned). Only Size1 to Size3 of each set are placed in the list below.
            QuantityPropertyDescriptorSet quantitiesDescriptorSet = CreateQuantitiesPropertyDescriptors("quantities", "Quantities", Resources.ProjectResources.QuantitiesTitle,
                false, true, "", true, DisplayMode.Never, DisplayMode.Never);
            QuantityPropertyDescriptorSet plannedQuantitiesDescriptorSet = CreateQuantitiesPropertyDescriptors("planned_quantities", "PlannedQuantities", Resources.ProjectResources.PlannedQuantitiesTitle,
                true, true, "", true, DisplayMode.Always, DisplayMode.Never);

            // The helper fills this five-slot array through ref under the
            // Location.Address.Locality path. Its slots are read back below in the order 2, 0, 1,
            // 3, 4, so the postal code sits between the admin division and division 1.
            EntityPropertyDescriptor[] addressAdminDivisions = new EntityPropertyDescriptor[5];
            CreateAddressAdminDivisionDescriptors("Location.Address.Locality", true, ref addressAdminDivisions);
            
            // regionContext and its BusinessUnit must be non-null here, because the default
            // country is read from them to build the postal code descriptor.
            EntityPropertyDescriptor postalCode = CreatePostalCodeDescriptor(regionContext.BusinessUnit.DefaultCountry, "Location.Address.Locality", false, true);

            // Fields and constructor-built locals are combined into one list, and Initialize
            // receives them in exactly this sequence, with the address parts grouped together
            // after the quantity columns.
            var descriptors = new List<EntityPropertyDescriptor>()
            {
                _orderDescriptor,
                _taskTypeDescriptor,
                _localizedState,
                _routeId,
                _routeDescription,
                _location,
                quantitiesDescriptorSet.Size1,
                quantitiesDescriptorSet.Size2,
                quantitiesDescriptorSet.Size3,
                plannedQuantitiesDescriptorSet.Size1,
                plannedQuantitiesDescriptorSet.Size2,
                plannedQuantitiesDescriptorSet.Size3,
                _locationAddressLine1,
                addressAdminDivisions[2], //locality descriptor
                addressAdminDivisions[0], //admin division descriptor
                postalCode, 
                addressAdminDivisions[1], //administrative division 1
                addressAdminDivisions[3], //administrative division 2
                addressAdminDivisions[4], //administrative division 3
                _locationAddressLine2,
                _locationAddressCrossStreet,
                _locationCountry,
                _locationZone,
                _locationPhoneNumber,
                _locationContact,
                _locationContactFirstName,
                _locationContactMiddleName,
                _locationContactLastName,
                _locationAlternateContact,
                _coordinateOverride,
                _locationStandardInstructions,
                _additionalServiceTime
            };

            // Passes null save options, unlike the lists that pass a fully enabled options object;
            // both flags are true.
            Initialize(descriptors, null, true, true); 
        }
    }
}
