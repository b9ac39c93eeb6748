/*
 * Builds the column and field descriptors that an order grid and its plot info panel use, as an
 * abstract base for typed order lists. Most descriptors are fixed field initializers. The
 * constructor then adds the ones that depend on the region: eight quantity descriptor sets, a
 * line-item count when the business unit uses line items, a hazmat descriptor when the system info
 * says hazmat columns show, and admin-division and postal-code columns shaped by the business
 * unit's default country. BaseEntityPropertyDescriptors gathers them into one ordered list for
 * subclasses, with the over, short and damaged quantity sets as an option. Several descriptors are
 * only created under conditions, so that list can hold null entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Generic over any OrderBase type, yet the descriptors declare typeof(Order) as their owner
    /// whatever the type argument is; only the admin division descriptors use typeof(OrderBase).
    /// </summary>
    public abstract class OrderBasePropertyDescriptorList<TOrderBaseType>: EntityPropertyDescriptorList<TOrderBaseType>
        where TOrderBaseType: OrderBase
    {
        /// <summary>
        /// Each set exposes Size1, Size2 and Size3 descriptors, built in the constructor through
        /// CreateQuantitiesPropertyDescriptors; all eight sets get the same flag values and
        /// DisplayMode.None for both display modes.
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet DeliveryQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet PickupQuantityDescriptors;

        /// <summary>
        /// These six sets are always built, but they join the list from
        /// BaseEntityPropertyDescriptors only when its includeOverShortDamaged argument is true.
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet OverPickupQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet ShortPickupQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet DamagedPickupQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet OverDeliveryQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet ShortDeliveryQuantityDescriptors;
        protected readonly QuantityPropertyDescriptorSet DamagedDeliveryQuantityDescriptors;

        /// <summary>
        /// Stays null unless the business unit reports UseLineItems at construction time.
        /// </summary>
        protected readonly EntityPropertyDescriptor NumberOfLineItems;

        /// <summary>
        /// Holds five slots, filled in order from the default country's admin division labels;
        /// slots with no label stay null, and all of them stay null when there is no default
        /// country.
        /// </summary>
        protected EntityPropertyDescriptor[]  AddressAdminDivisionDescriptors;
        protected readonly EntityPropertyDescriptor PostalCode;
        protected readonly EntityPropertyDescriptor HazmatTypeFlags;

        /// <summary>
        /// Assigned in the constructor before any helper runs, because the admin division, postal
        /// code and hazmat helpers read the default country from it.
        /// </summary>
        protected readonly SingleRegionContext RegionContext;
        protected readonly IUnityContainer Container;
        /// <summary>
        /// Computed once from a SystemInfo resolved out of the container; when it is false,
        /// HazmatTypeFlags stays null.
        /// </summary>
        protected readonly bool SupportsHazmat;


        #region EntityPropertyDescriptors
        /// <summary>
        /// Fixed first column: pinned left and sorted ascending with sort index 0. It cannot be
        /// edited or mass edited, but it is queryable, filterable and groupable.
        /// </summary>
        protected readonly EntityPropertyDescriptor Identifier =
            new EntityPropertyDescriptor("identifier", "Identifier", typeof (Order))
        {
            AllowAutoFilter = true,
            AllowColumnFilter = true,
            AllowEditing = false,
            AllowGrouping = true,
            AllowSorting = true,
            AllowMassEdit = false,
            DisplayDataTemplateType = null,
            IsQueryable = true,
            Title = ProjectResources.OrderNumberTitle,
            Type = typeof (string),
            ListViewLockMode = DevExpress.Xpf.Grid.FixedStyle.Left,
            ListColumnSortIndex = 0,
            ListColumnSortOrder = SortingDetail.OrderType.Ascending
        };

        /// <summary>
        /// Raw enum descriptor for the State property. The main group of the built list uses
        /// LocalizedState for the same property, while this one is added among the ending fields
        /// with sorting and both filter kinds turned off.
        /// </summary>
        protected readonly EntityPropertyDescriptor OrderState =
            new EntityPropertyDescriptor("order_state", "State", typeof (Order))
        {

            Title = ProjectResources.OrderStateTitle,
            Type = typeof (OrderState),
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            AllowMassEdit = false,
            AllowSorting = false,
            AllowColumnFilter = false,
            AllowAutoFilter = false
        };

        /// <summary>
        /// Reads the same State property as OrderState but passes string as its extra type
        /// argument. It is not queryable, and PlotInfoDisplay is set to GridOnly.
        /// </summary>
        protected readonly LocalizedPropertyDescriptor LocalizedState =
            new LocalizedPropertyDescriptor("localized_state", "State", typeof (Order), typeof( string ))
        {
            Title = ProjectResources.OrderStateTitle,
            Type = typeof (OrderState),
            IsQueryable = false,
            AllowMassEdit = false,
            PlotInfoDisplay = DisplayMode.GridOnly
        };

        /// <summary>
        /// Values are a ComparableList of strings drawn by the vertical values renderer. The second
        /// argument names the order property and the third a dotted path through tasks and routes;
        /// RouteDescription follows the same pattern.
        /// </summary>
        protected readonly ClientPropertyDescriptor RouteId =
            new ClientPropertyDescriptor("route_identifier", "PrimaryTaskRouteIdentifiers", "Tasks.Routes.Identifier", typeof(Order))
        {
            Title = ProjectResources.RouteIDTitle,
            Type = typeof (ComparableList<String>),
            DisplayDataTemplateType = typeof (IVerticalValuesRenderer<string>),
            AllowMassEdit = false
        };

        protected readonly ClientPropertyDescriptor RouteDescription =
            new ClientPropertyDescriptor("route_description", "PrimaryTaskRouteDescriptions", "Tasks.Routes.Description", typeof(Order))
        {
            Title = ProjectResources.RouteDescriptionTitle,
            Type = typeof (ComparableList<String>),
            DisplayDataTemplateType = typeof (IVerticalValuesRenderer<string>),
            AllowMassEdit = false
        };

        /// <summary>
        /// Related entity drawn by the domain entities renderer. Its describer properties come from
        /// EntityDescriber for the OrderClass type and the "OrderClass" property name.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor OrderClass =
            new RelatedEntityPropertyDescriptor("order_class", "OrderClass", typeof(Order))
        {
            Title = ProjectResources.OrderClassTitle,
            Type = typeof (OrderClass),
            DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<OrderClass>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<OrderClass>("OrderClass")
        };

        /// <summary>
        /// List of Location entities that is not queryable, with Tasks.Location.Description passed
        /// as its last argument. It sits right after LocalizedState in the built list.
        /// </summary>
        protected readonly RelatedEntityListPropertyDescriptor LocationCollection =
            new RelatedEntityListPropertyDescriptor("location_collection", "LocationCollection", typeof(Order), typeof(Location), "Tasks.Location.Description")
        {
            Title = ProjectResources.LocationTitle,
            AllowMassEdit = false,
            DisplayDataTemplateType = typeof(IVerticalValuesRenderer<Location>),
            IsQueryable =  false
        };

        /// <summary>
        /// LocationId and LocationDescription read through PrimaryTask.Location but also carry a
        /// Tasks.Location path. Sorting and both filter kinds are off, and they appear only among
        /// the ending fields.
        /// </summary>
        protected readonly ClientPropertyDescriptor LocationId =
            new ClientPropertyDescriptor("location_identifier", "PrimaryTask.Location.Identifier", "Tasks.Location.Identifier", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            AllowMassEdit = false,
            Title = ProjectResources.LocationIdentifierTitle,
            Type = typeof (string),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false
        };

        protected readonly ClientPropertyDescriptor LocationDescription =
            new ClientPropertyDescriptor("location_description", "PrimaryTask.Location.Description", "Tasks.Location.Description", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            AllowMassEdit = false,
            Title = ProjectResources.LocationDescriptionTitle,
            Type = typeof (string),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false
        };

        /// <summary>
        /// Related Account reached through Tasks.Location.Account. Like the other location fields
        /// in the ending group, it cannot be sorted, filtered, queried or mass edited.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor LocationAccount =
            new RelatedEntityPropertyDescriptor("location_account", "Tasks.Location.Account", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            AllowMassEdit = false,
            Title = ProjectResources.AccountTitle,
            Type = typeof (Account),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            IsQueryable = false
        };

        protected RelatedEntityPropertyDescriptor ServiceLocationCategory =
            new RelatedEntityPropertyDescriptor("service_location_service_location_category", "Tasks.Location@ServiceLocation.ServiceLocationCategory", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            AllowMassEdit = false,
            Title = ProjectResources.ServiceLocationCategoryEntityTitleSingular,
            Type = typeof (ServiceLocationCategory),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            IsQueryable = false
        };

        /// <summary>
        /// Selector and UploadSelector are typed as nullable chars; apart from title and type they
        /// keep the descriptor defaults.
        /// </summary>
        protected readonly EntityPropertyDescriptor Selector =
            new EntityPropertyDescriptor("selector", "Selector", typeof(Order))
        {
            Title = ProjectResources.SelectorTitle,
            Type = typeof (char?)
        };

        protected readonly EntityPropertyDescriptor UploadSelector =
            new EntityPropertyDescriptor("upload_selector", "UploadSelector", typeof (Order))
        {
            Title = ProjectResources.UploadSelectorTitle,
            Type = typeof (char?)
        };

        /// <summary>
        /// The address line, cross street, zone, phone and standard instruction collections share
        /// one pattern: a ComparableList of strings over a Tasks.Location path, drawn by the
        /// vertical values renderer and closed to mass edit.
        /// </summary>
        protected readonly ClientPropertyDescriptor LocationsAddressLine1Collection =
            new ClientPropertyDescriptor("location_address_line_1_collection", "LocationAddressLine1Collection", "Tasks.Location.Address.AddressLine1", typeof(Order))
        {
            Title = ProjectResources.LocationAddressLine1Title,
            Type = typeof (ComparableList<String>),
            DisplayDataTemplateType = typeof (IVerticalValuesRenderer<string>),
            AllowMassEdit = false
        };

        protected readonly ClientPropertyDescriptor LocationsAddressLine2Collection =
            new ClientPropertyDescriptor("location_address_line_2_collection", "LocationAddressLine2Collection", "Tasks.Location.Address.AddressLine2", typeof(Order))
        {
            Title = ProjectResources.LocationAddressLine2Title,
            Type = typeof (ComparableList<String>),
            DisplayDataTemplateType = typeof (IVerticalValuesRenderer<string>),
            AllowMassEdit = false
        };

        protected readonly ClientPropertyDescriptor LocationCrossStreetCollection =
            new ClientPropertyDescriptor("location_address_cross_street_collection", "LocationCrossStreetCollection", "Tasks.Location.Address.CrossStreet", typeof(Order))
        {
            Title = ProjectResources.LocationCrossStreetTitle,
            Type = typeof (ComparableList<String>),
            DisplayDataTemplateType = typeof (IVerticalValuesRenderer<string>),
            AllowMassEdit = false
        };

        /// <summary>
        /// Typed as a list of Country rather than strings, even though its path ends at the
        /// locality's CountryISO3Abbr.
        /// </summary>
        protected readonly ClientPropertyDescriptor LocationCountryCollection =
            new ClientPropertyDescriptor("location_country_collection", "LocationCountryCollection", "Tasks.Location.Address.Locality.CountryISO3Abbr", typeof(Order))
        {
            Title = ProjectResources.LocationCountryTitle,
            Type = typeof (ComparableList<Country>),
            DisplayDataTemplateType = typeof (IVerticalValuesRenderer<Country>),
            AllowMassEdit = false
        };

        /// <summary>
        /// Unlike its sibling collections, sets PlotInfoDisplay to GridOnly.
        /// </summary>
        protected readonly ClientPropertyDescriptor LocationZoneCollection =
            new ClientPropertyDescriptor("location_zone_collection", "LocationZoneCollection", "Tasks.Location.Zone", typeof(Order))
        {
            Title = ProjectResources.LocationZoneTitle,
            Type = typeof (ComparableList<String>),
            DisplayDataTemplateType = typeof (IVerticalValuesRenderer<string>),
            AllowMassEdit = false,
            PlotInfoDisplay = DisplayMode.GridOnly
        };

        protected readonly ClientPropertyDescriptor LocationPhoneNumberCollection =
            new ClientPropertyDescriptor("location_phone_number_collection", "LocationPhoneNumberCollection", "Tasks.Location.PhoneNumber", typeof(Order))
        {
            Title = ProjectResources.LocationPhoneNumberTitle,
            Type = typeof (ComparableList<String>),
            DisplayDataTemplateType = typeof (IVerticalValuesRenderer<string>),
            AllowMassEdit = false
        };

        /// <summary>
        /// Composite of PersonName values whose describer properties are taken under
        /// "Tasks.LocationContact", and not queryable. The first, middle and last name lists below
        /// cover the same contact field by field and are added among the ending fields.
        /// </summary>
        protected readonly CompositePropertyDescriptor LocationContactCollection =
            new CompositePropertyDescriptor("location_contact_collection", "LocationContactCollection", typeof(Order))
        {
            AllowMassEdit = false,
            IsQueryable = false,
            Title = ProjectResources.LocationContactTitle,
            Type = typeof (ComparableList<PersonName>),
            DisplayDataTemplateType = typeof (IVerticalValuesRenderer<PersonName>),
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Tasks.LocationContact")
        };

        /// <summary>
        /// No display template type is set on the name part collections, unlike the other string
        /// list descriptors.
        /// </summary>
        protected readonly ClientPropertyDescriptor LocationContactFirstNameCollection =
           new ClientPropertyDescriptor("location_contact_first_collection", "LocationContactFirstCollection", "Tasks.Location.Contact.First", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            Title = ProjectResources.ContactFirstNameTitle,
            Type = typeof (ComparableList<String>),
            AllowMassEdit = false
        };

        protected readonly ClientPropertyDescriptor LocationContactMiddleNameCollection =
            new ClientPropertyDescriptor("location_contact_middle_collection", "LocationContactMiddleCollection", "Tasks.Location.Contact.Middle", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            Title = ProjectResources.ContactMiddleNameTitle,
            Type = typeof (ComparableList<String>),
            AllowMassEdit = false
        };

        protected readonly ClientPropertyDescriptor LocationContactLastNameCollection =
            new ClientPropertyDescriptor("location_contact_last_collection", "LocationContactLastCollection", "Tasks.Location.Contact.Last", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            Title = ProjectResources.ContactLastNameTitle,
            Type = typeof (ComparableList<String>),
            AllowMassEdit = false
        };

        /// <summary>
        /// Mirrors LocationContactCollection for the alternate contact, with matching first, middle
        /// and last name lists after it.
        /// </summary>
        protected readonly CompositePropertyDescriptor LocationAlternateContactCollection =
            new CompositePropertyDescriptor("location_alternate_contact_collection", "LocationAlternateContactCollection", typeof(Order))
        {
            AllowMassEdit = false,
            Title = ProjectResources.LocationAlternateContactTitle,
            Type = typeof (ComparableList<PersonName>),
            IsQueryable = false,
            DisplayDataTemplateType = typeof (IVerticalValuesRenderer<PersonName>),
            DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Tasks.LocationAlternateContact")
        };

        protected readonly ClientPropertyDescriptor LocationAlternateContactFirstNameCollection =
           new ClientPropertyDescriptor("location_alternate_contact_first_collection", "LocationAlternateContactFirstCollection", "Tasks.Location.AlternateContact.First", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            Title = ProjectResources.AlternateContactFirstNameTitle,
            Type = typeof (ComparableList<String>),
            AllowMassEdit = false
        };

        protected readonly ClientPropertyDescriptor LocationAlternateContactMiddleNameCollection =
           new ClientPropertyDescriptor("location_alternate_contact_middle_collection", "LocationAlternateContactMiddleCollection", "Tasks.Location.AlternateContact.Middle", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            Title = ProjectResources.AlternateContactMiddleNameTitle,
            Type = typeof (ComparableList<String>),
            AllowMassEdit = false
        };

        protected readonly ClientPropertyDescriptor LocationAlternateContactLastNameCollection =
            new ClientPropertyDescriptor("location_alternate_contact_last_collection", "LocationAlternateContactLastCollection", "Tasks.Location.AlternateContact.Last", typeof(Order))
        {
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both,
            Title = ProjectResources.AlternateContactLastNameTitle,
            Type = typeof (ComparableList<String>),
            AllowMassEdit = false
        };

        /// <summary>
        /// Unbound object column over StopCoordinate, drawn by ICoordinateOverrideRenderer. It
        /// cannot be sorted, filtered, queried or mass edited.
        /// </summary>
        protected readonly ClientPropertyDescriptor Coordinate =
            new ClientPropertyDescriptor("coordinate", "StopCoordinate", "Coordinate", typeof(Order))
        {
            Title = ProjectResources.CoordinateTitle,
            Type = typeof (Coordinate),
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            AllowSorting = false,
            AllowMassEdit = false,
            IsQueryable = false,
            IsUnbound = true,
            UnboundType = DevExpress.Data.UnboundColumnType.Object,
            DisplayDataTemplateType = typeof (ICoordinateOverrideRenderer)
        };

        protected readonly ClientPropertyDescriptor LocationStandardInstructionCollection =
            new ClientPropertyDescriptor("location_standard_instruction_collection", "LocationStandardInstructionCollection", "Tasks.Location.StandardInstructions", typeof(Order))
        {
            Title = ProjectResources.LocationStandardInstructionsTitle,
            Type = typeof(ComparableList<String>),
            DisplayDataTemplateType = typeof(IVerticalValuesRenderer<string>),
            AllowMassEdit = false
        };

        /// <summary>
        /// Mass edit is allowed only if the current user holds CanModifyServiceTime when this list
        /// instance is created, because field initializers run once per construction. Values are
        /// checked by OrderBase.AdditionalServiceTimeValidator, and the grid summary is custom.
        /// </summary>
        protected readonly EntityPropertyDescriptor AdditionalServiceTime =
            new EntityPropertyDescriptor("additional_service_time", "AdditionalServiceTime", typeof(Order))
        {
            Title = ProjectResources.AdditionalServiceTimeTitle,
            Type = typeof(TimeSpan),
            SummaryType = DevExpress.Data.SummaryItemType.Custom,
            ValidationRule = OrderBase.AdditionalServiceTimeValidator,
            AllowMassEdit = UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime),
        };

        protected readonly EntityPropertyDescriptor ForceBulkServiceTime =
            new EntityPropertyDescriptor("force_bulk_service_time", "ForceBulkServiceTime", typeof(Order))
        {
            Title = ProjectResources.ForceBulkServiceTimeTitle,
            Type =  typeof(bool)
        };

        protected readonly EntityPropertyDescriptor Urgency =
            new EntityPropertyDescriptor("urgency", "Urgency", typeof(Order))
        {
            Title = ProjectResources.UrgencyTitle,
            Type = typeof(int)
        };

        protected readonly EntityPropertyDescriptor UrgencyIncrease =
            new EntityPropertyDescriptor("urgency_increase", "UrgencyIncrease", typeof(Order))
        {
            Title = ProjectResources.UrgencyIncreaseTitle,
            Type = typeof(int)
        };

        /// <summary>
        /// LineItemPreference and LocalizedLineItemPreference read the same property and are added
        /// side by side. The localized one, built with string as its extra type, is neither
        /// queryable nor mass-editable.
        /// </summary>
        protected readonly EntityPropertyDescriptor LineItemPreference =
            new EntityPropertyDescriptor("line_item_preference", "LineItemPreference", typeof(Order))
        {
            Title = ProjectResources.DefaultLineItemTypeCaption,
            Type = typeof(LineItemTypeDefault),
            ListViewDisplay = DisplayMode.Both,
            PlotInfoDisplay = DisplayMode.Both
        };

        protected readonly EntityPropertyDescriptor LocalizedLineItemPreference =
            new LocalizedPropertyDescriptor("localized_line_item_type_default", "LineItemPreference", typeof (Order), typeof(string))
        {
            Title = ProjectResources.DefaultLineItemTypeCaption,
            Type = typeof (LineItemTypeDefault),
            IsQueryable = false,
            AllowMassEdit = false
        };

        /// <summary>
        /// Depot related through RequiredRouteOrigin, drawn by the domain entities renderer, with
        /// describer properties taken for Depot.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor RequiredOrigin =
            new RelatedEntityPropertyDescriptor("required_origin", "RequiredRouteOrigin", typeof(Order))
        {
            Title = ProjectResources.RequiredOriginTitle,
            Type = typeof (Depot),
            DisplayDataTemplateType = typeof (IDomainEntitiesRenderer<Depot>),
            DescriberProperties = EntityDescriber.GetDescriberProperties<Depot>("RequiredRouteOrigin")
        };

        /// <summary>
        /// Uses a purchasable column header and is tied to a purchasable feature and module. Like
        /// WorkerRestrictions, it is not part of the list from BaseEntityPropertyDescriptors, so a
        /// derived list has to add it itself to show the column.
        /// </summary>
        protected readonly ClientPropertyDescriptor EquipmentTypeRestrictions =
            new ClientPropertyDescriptor("equipment_type_restrictions", "WrappedEquipmentTypeRestrictions", "EquipmentTypeRestrictions", typeof(Order))
        {
            AllowMassEdit = false,
            IsQueryable = false,
            Title = ProjectResources.EquipmentTypeRestrictionsTitle,
            Type = typeof (string),
            AllowSorting = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            DisplayDataTemplateType = typeof(IUnassignedOrderGroupEquipmentTypeRestrictionsRenderer),
            ColumnHeaderTemplateType = typeof(Interfaces.IPurchasableColumnHeaderRenderer),
            PurchasableFeature = PurchasableFeaturesEx.OutsourcingModuleAdvOpt,
            PurchasableModule = PurchasableModules.DisabledEquipment
        };

        /// <summary>
        /// Read through the wrapped property and drawn by the worker restrictions renderer;
        /// sorting, filtering, querying and mass edit are all off.
        /// </summary>
        protected readonly ClientPropertyDescriptor WorkerRestrictions =
            new ClientPropertyDescriptor("worker_restrictions", "WrappedWorkerRestrictions", "WorkerRestrictions", typeof(Order))
        {
            AllowMassEdit = false,
            IsQueryable = false,
            Title = ProjectResources.WorkerRestrictionsTitle,
            Type = typeof (string),
            AllowSorting = false,
            AllowAutoFilter = false,
            AllowColumnFilter = false,
            DisplayDataTemplateType = typeof (IUnassignedOrderGroupWorkerRestrictionsRenderer)
        };
        #endregion

        /// <summary>
        /// Field initializers above run before the base constructor, but the fields assigned in
        /// this body stay null until base(container, regionContext) returns. The body sets
        /// RegionContext and SupportsHazmat first because the helpers called later read them.
        /// </summary>
        protected OrderBasePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext) : base(container, regionContext)
        {
            Container = container;
            RegionContext = regionContext;
            // Resolves SystemInfo from the container once; the resulting flag decides below
            // whether HazmatTypeFlags is created.
            SupportsHazmat = SystemInfoExtensions.DisplayHazmatColumnInGrids( container.Resolve<SystemInfo>() );

            AllowCustomPropertiesWithoutSaveOptions = true;

            // Every call passes a key, a property name and a title, then the same flags, the same
            // empty string and DisplayMode.None twice; only names and titles differ between the
            // eight sets.
            DeliveryQuantityDescriptors = CreateQuantitiesPropertyDescriptors(
                "delivery_quantities",
                "DeliveryQuantities",
                ProjectResources.DeliveryQuantitiesTitle,
                true,
                true,
                "",
                true,
                DisplayMode.None,
                DisplayMode.None);

            PickupQuantityDescriptors = CreateQuantitiesPropertyDescriptors(
                "pickup_quantities",
                "PickupQuantities",
                ProjectResources.PickupQuantitiesTitle,
                true,
                true,
                "",
                true,
                DisplayMode.None,
                DisplayMode.None);

            OverPickupQuantityDescriptors = CreateQuantitiesPropertyDescriptors(
                "over_pickup_quantities",
                "OverPickupQuantities",
                ProjectResources.OverPickupQuantitiesTitle,
                true,
                true,
                "",
                true,
                DisplayMode.None,
                DisplayMode.None);

            ShortPickupQuantityDescriptors = CreateQuantitiesPropertyDescriptors(
                "short_pickup_quantities",
                "ShortPickupQuantities",
                ProjectResources.ShortPickupQuantitiesTitle,
                true,
                true,
                "",
                true,
                DisplayMode.None,
                DisplayMode.None);

            DamagedPickupQuantityDescriptors = CreateQuantitiesPropertyDescriptors(
                "damaged_pickup_quantities",
                "DamagedPickupQuantities",
                ProjectResources.DamagedPickupQuantitiesTitle,
                true,
                true,
                "",
                true,
                DisplayMode.None,
                DisplayMode.None);

            OverDeliveryQuantityDescriptors = CreateQuantitiesPropertyDescriptors(
                "over_delivery_quantities",
                "OverDeliveryQuantities",
                ProjectResources.OverDeliveryQuantitiesTitle,
                true,
                true,
                "",
                true,
                DisplayMode.None,
                DisplayMode.None);

            ShortDeliveryQuantityDescriptors = CreateQuantitiesPropertyDescriptors(
                "short_delivery_quantities",
                "ShortDeliveryQuantities",
                ProjectResources.ShortDeliveryQuantitiesTitle,
                true,
                true,
                "",
                true,
                DisplayMode.None,
                DisplayMode.None);

            DamagedDeliveryQuantityDescriptors = CreateQuantitiesPropertyDescriptors(
                "damaged_delivery_quantities",
                "DamagedDeliveryQuantities",
                ProjectResources.DamagedDeliveryQuantitiesTitle,
                true,
                true,
                "",
                true,
                DisplayMode.None,
                DisplayMode.None);

            // Reads the business unit from SingleRegionContext.Current, not from the regionContext
            // argument. When UseLineItems is false, NumberOfLineItems stays null and its slot in
            // the built list is null.
            if (SingleRegionContext.Current.BusinessUnit.UseLineItems)
            {
                // Summed in grid summaries, with the summary format taken from the expression of
                // OrderBase.NumberOfLineItemsValidator.
                NumberOfLineItems = new EntityPropertyDescriptor("number_of_line_items", "NumberOfLineItems", typeof (Order))
                {
                    Title = ProjectResources.LineItemsTitle,
                    Type = typeof (int),
                    SummaryType = DevExpress.Data.SummaryItemType.Sum,
                    SummaryFormatExpression = OrderBase.NumberOfLineItemsValidator.Expression,
                    AllowMassEdit = false
                };
            }

            // Without hazmat support, the last entry of the main group in the built list is null.
            if ( SupportsHazmat )
            {
                HazmatTypeFlags = CreateHazmatClassDescriptor();
            }

            // The size of five set here caps how many admin divisions can appear, and
            // BaseEntityPropertyDescriptors reads indexes 0 through 4 directly, so it relies on
            // this length.
            AddressAdminDivisionDescriptors = new EntityPropertyDescriptor[5];
            CreateMultipleAddressAdminDivisionDescriptors( ref AddressAdminDivisionDescriptors );
            // Null when there is no default country or the country has no postal codes.
            PostalCode = CreateMultiplePostalCodeDescriptor();
        }

        /// <summary>
        /// Returns a new list on each call, in a fixed order: 39 main entries, then 18 over, short
        /// and damaged quantity descriptors (six sets of three sizes) when includeOverShortDamaged
        /// is true, then 11 ending fields. That makes 68 entries by default and 50 without the
        /// optional group. The count does not change with region settings, because descriptors that
        /// were never created are added as null entries.
        /// </summary>
        protected List<EntityPropertyDescriptor > BaseEntityPropertyDescriptors( bool includeOverShortDamaged = true )
        {
            var entityPropertyDescriptors = new List<EntityPropertyDescriptor>
                {
                    Identifier,
                    RouteId,
                    RouteDescription,
                    OrderClass,
                    LocalizedState,
                    LocationCollection,
                    DeliveryQuantityDescriptors.Size1,
                    DeliveryQuantityDescriptors.Size2,
                    DeliveryQuantityDescriptors.Size3,
                    PickupQuantityDescriptors.Size1,
                    PickupQuantityDescriptors.Size2,
                    PickupQuantityDescriptors.Size3,
                    LocationsAddressLine1Collection,
                    AddressAdminDivisionDescriptors[2],
                    AddressAdminDivisionDescriptors[0],
                    PostalCode,
                    Selector,
                    UploadSelector,
                    LocationZoneCollection,
                    LocationPhoneNumberCollection,
                    LocationContactCollection,
                    LocationAlternateContactCollection,
                    Coordinate,
                    LocationStandardInstructionCollection,
                    AdditionalServiceTime,
                    ForceBulkServiceTime,
                    Urgency,
                    UrgencyIncrease,
                    LineItemPreference,
                    LocalizedLineItemPreference,
                    RequiredOrigin,
                    AddressAdminDivisionDescriptors[1],
                    AddressAdminDivisionDescriptors[3],
                    AddressAdminDivisionDescriptors[4],
                    LocationCountryCollection,
                    NumberOfLineItems,
                    LocationsAddressLine2Collection,
                    LocationCrossStreetCollection,
                    HazmatTypeFlags
                };

            // Passing false drops only these 18 quantity descriptors; the ending fields are still
            // added.
            if ( includeOverShortDamaged )
            {
                entityPropertyDescriptors.AddRange (
                    new List<EntityPropertyDescriptor>
                    {
                        OverPickupQuantityDescriptors.Size1,
                        OverPickupQuantityDescriptors.Size2,
                        OverPickupQuantityDescriptors.Size3,
                        ShortPickupQuantityDescriptors.Size1,
                        ShortPickupQuantityDescriptors.Size2,
                        ShortPickupQuantityDescriptors.Size3,
                        DamagedPickupQuantityDescriptors.Size1,
                        DamagedPickupQuantityDescriptors.Size2,
                        DamagedPickupQuantityDescriptors.Size3,
                        OverDeliveryQuantityDescriptors.Size1,
                        OverDeliveryQuantityDescriptors.Size2,
                        OverDeliveryQuantityDescriptors.Size3,
                        ShortDeliveryQuantityDescriptors.Size1,
                        ShortDeliveryQuantityDescriptors.Size2,
                        ShortDeliveryQuantityDescriptors.Size3,
                        DamagedDeliveryQuantityDescriptors.Size1,
                        DamagedDeliveryQuantityDescriptors.Size2,
                        DamagedDeliveryQuantityDescriptors.Size3
                    });
            }

            // Now add the ending fields
            entityPropertyDescriptors.AddRange(
                new List<EntityPropertyDescriptor>
                {
                    OrderState,
                    LocationId,
                    LocationDescription,
                    LocationAccount,
                    ServiceLocationCategory,
                    LocationContactFirstNameCollection,
                    LocationContactMiddleNameCollection,
                    LocationContactLastNameCollection,
                    LocationAlternateContactFirstNameCollection,
                    LocationAlternateContactMiddleNameCollection,
                    LocationAlternateContactLastNameCollection
                });

            // The list is new, but its entries are references to this instance's descriptor
            // fields, so a change made through an entry shows in the field too.
            return entityPropertyDescriptors;
        }

        /// <summary>
        /// Writes into the array it is given. It first clears every slot so that no slot past the
        /// country's label count keeps an earlier value, then builds one descriptor per label, up
        /// to the array length.
        /// </summary>
        private void CreateMultipleAddressAdminDivisionDescriptors( ref EntityPropertyDescriptor []  adminDivisions )
        {
            for ( int i = 0; i < adminDivisions.Length; ++i )
            {
                adminDivisions[ i ] = null;
            }

            // Taken from the RegionContext set in the constructor; a null default country leaves
            // every slot null.
            var country = RegionContext.BusinessUnit.DefaultCountry;

            if ( country != null )
            {
                // Bounded by both sizes. With five slots and three labels, max is 3, so slots 0 to
                // 2 are filled and slots 3 and 4 stay null; with seven labels, only the first five
                // are used.
                var max = Math.Min( adminDivisions.Length, country.AdminDivisionLabels.Length );

                for ( int i = 0; i < max; ++i ) 
                {
                    var label = country.AdminDivisionLabels[ i ];

                    // The key uses the zero-based index, while the property name and path use
                    // index plus one. For example, slot 0 gives
                    // location_admin_division_0_collection, LocationAdminDivision1Collection and
                    // Tasks.Location.Address.Locality.AdminDivision1, titled with the country's
                    // label for that slot.
                    var adminDivision = new ClientPropertyDescriptor(
                        String.Format( "location_admin_division_{0}_collection", i ),
                        String.Format( "LocationAdminDivision{0}Collection", i + 1 ),
                        String.Format( "Tasks.Location.Address.Locality.AdminDivision{0}", i + 1 ),
                        typeof ( OrderBase ) )
                    {
                        Title = label,
                        Type = typeof ( ComparableList< string > ),
                        AllowMassEdit = false,
                        PlotInfoDisplay = DisplayMode.Both,
                        DisplayDataTemplateType = typeof ( IVerticalValuesRenderer<string> ),
                        IsQueryable = true
                    };

                    adminDivisions[ i ] = adminDivision;
                }
            }
        }

        /// <summary>
        /// Returns a queryable descriptor titled with the country's own postal code label, or null
        /// when there is no default country or HasPostalCodes is false.
        /// </summary>
        private EntityPropertyDescriptor CreateMultiplePostalCodeDescriptor()
        {
            EntityPropertyDescriptor postalCode = null;
            var country = RegionContext.BusinessUnit.DefaultCountry;

            if ( country != null  &&  country.HasPostalCodes )
            {
                var label = country.PostalCodeLabel;

                // Uses the ClientPropertyDescriptor overload with a trailing string type, while
                // Type is still set to string.
                postalCode = new ClientPropertyDescriptor( "local_postal_code_collection", "LocationPostalCodeCollection", "Tasks.Location.Address.Locality.PostalCode", typeof (Order), typeof( string ) )
                {
                    Title = label,
                    Type = typeof (string),
                    AllowMassEdit = false,
                    PlotInfoDisplay = DisplayMode.Both,
                    DisplayDataTemplateType = typeof ( IVerticalValuesRenderer<string> ),
                    IsQueryable = true
                };
            }

            return postalCode;
        }

        /// <summary>
        /// Called only from the constructor when SupportsHazmat is true; it builds the hazmat
        /// descriptor with a title chosen from the default country.
        /// </summary>
        private EntityPropertyDescriptor CreateHazmatClassDescriptor ()
        {
            // Regions outside the USA use the dangerous goods title instead of the hazmat title
            var hazmatTypeFlagsTitle = ProjectResources.HazmatClassificationsTitle;
            var country = RegionContext.BusinessUnit.DefaultCountry;

            // Without a default country, the hazmat title is kept. The comparison is ordinal and
            // case-sensitive, so only an exact "USA" keeps the hazmat title.
            if ( country != null && !country.ISO3Abbr.Equals("USA") )
            {
                hazmatTypeFlagsTitle = ProjectResources.DangerousGoodsClassificationsTitle;
            }

            // Typed as NetworkHazmatTypeFlags and drawn by IHazmatRenderer, with PlotInfoDisplay
            // set to GridOnly and mass edit off.
            return new EntityPropertyDescriptor ( "hazmat_type_flags", "HazmatTypeFlags", typeof ( Order ) ) 
            { 
                Title = hazmatTypeFlagsTitle, 
                Type = typeof ( NetworkHazmatTypeFlags ),
                PlotInfoDisplay = DisplayMode.GridOnly,
                AllowMassEdit = false,
                DisplayDataTemplateType = typeof ( IHazmatRenderer )
            };
        }
    }
}
