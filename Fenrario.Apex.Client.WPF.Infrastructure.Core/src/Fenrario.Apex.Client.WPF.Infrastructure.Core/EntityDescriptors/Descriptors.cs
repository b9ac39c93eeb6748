/*
 * Builds the grid column descriptor lists for five client entities: route template sets, stop
 * templates, suggest-route unassigned orders, worker mobile credentials and mobile devices. Each
 * class collects EntityPropertyDescriptor objects, each with a key string, a property path, a
 * title and display, filter and edit flags. It then hands them to a base Initialize call during
 * construction. Where a save-options object is passed, it comes from a getter that returns a new
 * object with all properties enabled on every read. The stop template list reads an app setting
 * once per process to decide whether an entity key column is included, and it begins with sorting
 * turned off until EnableSorting is called.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Descriptor list for RouteTemplateSet, holding only the shared identifier and description
    /// columns.
    /// </summary>
    public class RouteTemplateSetPropertyDescriptorList : EntityPropertyDescriptorList<RouteTemplateSet>
    {
        /// <summary>
        /// Instance field initializers run before the base constructor, so this list is already
        /// filled when the constructor body passes it on. Because an initializer cannot reach
        /// instance members, the two factory methods used here must be static.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors = new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor()
        };

        /// <summary>
        /// Both trailing flags are passed as true, as in most lists in this file; the stop template
        /// list passes false for the first of them.
        /// </summary>
        public RouteTemplateSetPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Reading _savePropertyOptions here creates the options object; nothing in this class
            // keeps a reference to it.
            Initialize(_propertyDescriptors, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Recomputed on every read: each access returns a new RouteTemplateSetPropertyOptions with
        /// all properties enabled, so changes to one returned instance do not carry over to the
        /// next.
        /// </summary>
        private RouteTemplateSetPropertyOptions _savePropertyOptions
        {
            get
            {
                var properties = new RouteTemplateSetPropertyOptions();
                properties.EnableAllProperties();
                return properties;
            }
        }
    }

    /// <summary>
    /// Descriptor list for StopTemplate columns. Paths address several kinds of stop value, such as
    /// ServiceableStopTemplateValue, LayoverStopTemplateValue and MidRouteDepotStopTemplateValue,
    /// plus location, address, time window, alert and delivery-day data.
    /// </summary>
    public class StopTemplatePropertyDescriptorList : EntityPropertyDescriptorList<StopTemplate>
    {
        /// <summary>
        /// Set once by the static constructor and shared by every instance for the life of the
        /// process; changing the config setting later has no effect on lists built afterwards.
        /// </summary>
        private static readonly bool _displayEntityKeys;

        static StopTemplatePropertyDescriptorList()
        {
            // A missing key falls back to "false". Convert.ToBoolean accepts only "true" or
            // "false" (any case, surrounding whitespace ignored), so a value such as "1" or "yes"
            // throws FormatException. Because this is a static constructor, that surfaces as
            // TypeInitializationException the first time the type is used.
            _displayEntityKeys = Convert.ToBoolean(ConfigurationManager.AppSettings["DisplayEntityKeys"] ?? "false");
        }

        public StopTemplatePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Unlike the other lists here, this one is built in the constructor, so it can be
            // extended conditionally below before Initialize sees it.
            _propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                new ClientPropertyDescriptor("sequence_number", "ServiceableStopTemplateValue.SequenceNumber", "SequenceNumber", typeof(Stop), null)
                {
                    // The sequence column is an int and is locked to the left of the list view,
                    // alongside the image icon column and, when present, the entity key column.
                    Type = typeof(int),
                    ListViewLockMode = FixedStyle.Left,
                    Title = ProjectResources.SequenceTitle
                },
                new RelatedEntityPropertyDescriptor("location", "Location", typeof(Stop), null)
                {
                    Title = ProjectResources.LocationTitle,
                    Type = typeof(Location),
                    AllowMassEdit = false,
                    DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Location>),
                    IsQueryable = false
                },
                new RelatedEntityPropertyDescriptor("service_location", "ServiceableStopTemplateValue.ServiceLocation", typeof(Stop), null)
                {
                    Title = ProjectResources.ServiceLocationTitle,
                    ListViewDisplay = DisplayMode.NotVisible,
                    PlotInfoDisplay = DisplayMode.NotVisible,
                    Type = typeof(ServiceLocation),
                    AllowMassEdit = false,
                    DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ServiceLocation>),
                    IsQueryable = false
                },
                new RelatedEntityPropertyDescriptor("layover_location", "LayoverStopTemplateValue.LayoverLocation", typeof(Stop), null)
                {
                    Title = ProjectResources.LayoverLocationTitle,
                    ListViewDisplay = DisplayMode.NotVisible,
                    PlotInfoDisplay = DisplayMode.NotVisible,
                    Type = typeof(LayoverLocation),
                    AllowMassEdit = false,
                    DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<LayoverLocation>),
                    IsQueryable = false
                },
                new RelatedEntityPropertyDescriptor("depot", "MidRouteDepotStopTemplateValue.Depot", typeof(Stop), null)
                {
                    Title = ProjectResources.DepotTitle,
                    ListViewDisplay = DisplayMode.NotVisible,
                    PlotInfoDisplay = DisplayMode.NotVisible,
                    Type = typeof(Depot),
                    AllowMassEdit = false,
                    DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Depot>),
                    IsQueryable = false
                },
                new EntityPropertyDescriptor("image_icon", "ImageIcon", typeof(ServiceableStopTemplate))
                {
                    Title = ProjectResources.TypeTitle,
                    Type = typeof(System.Drawing.Bitmap),
                    IsQueryable = false,
                    AllowSorting = false,
                    AllowAutoFilter = false,
                    ListViewLockMode = FixedStyle.Left,
                    DisplayDataTemplateType = typeof(IImageIconRenderer)
                },
                new EntityPropertyDescriptor("service_location_address", "Location.Address", typeof(ServiceableStopTemplate))
                {
                    ListViewDisplay = DisplayMode.NotVisible,
                    AllowMassEdit = false,
                    Title = ProjectResources.ServiceLocationAddressTitle,
                    Type = typeof(Address),
                    IsQueryable = false,
                },
                new EntityPropertyDescriptor("coordinate", "Coordinate", typeof(ServiceableStopTemplate))
                {
                    ListViewDisplay = DisplayMode.NotVisible,
                    PlotInfoDisplay = DisplayMode.NotVisible,
                    Title = ProjectResources.CoordinateTitle,
                    Type = typeof(Coordinate),
                    AllowMassEdit = false,
                    IsQueryable = false,
                },
                new ClientPropertyDescriptor("service_location_address_line_1", "Location.Address.AddressLine1", "ServiceLocation.Address.AddressLine1", typeof(ServiceableStopTemplate), null)
                {
                    Title = ProjectResources.AddressLine1Title,
                    PlotInfoDisplay = DisplayMode.NotVisible,
                    Type = typeof(string),
                    AllowMassEdit = false
                },
                new ClientPropertyDescriptor("service_location_address_line_2", "Location.Address.AddressLine2", "ServiceLocation.Address.AddressLine2", typeof(ServiceableStopTemplate), null)
                {
                    Title = ProjectResources.AddressLine2Title,
                    PlotInfoDisplay = DisplayMode.NotVisible,
                    Type = typeof(string),
                    AllowMassEdit = false
                },
                new ClientPropertyDescriptor("service_location_address_cross_street", "Location.Address.CrossStreet", "ServiceLocation.Address.CrossStreet", typeof(ServiceableStopTemplate), null)
                {
                    Title = ProjectResources.ServiceLocationCrossStreetTitle,
                    PlotInfoDisplay = DisplayMode.NotVisible,
                    Type = typeof(string),
                    AllowMassEdit = false
                },
                new ClientPropertyDescriptor("distance_to", "StopTemplateDistanceTo", "DistanceTo", typeof(ServiceableStopTemplate), null)
                {
                    AllowMassEdit = false,
                    AllowAutoFilter = false,
                    IsQueryable = false,
                    Title = ProjectResources.DistanceToTitle,
                    Type = typeof(Distance),
                    FormatExpression = StopTemplate.DistanceToValidator.Expression,
                    DisplayDataTemplateType =  typeof(IValueEntityRenderer),
                    SummaryType = SummaryItemType.Custom,
                    SummaryFormatExpression = StopTemplate.DistanceToValidator.Expression
                },
                new EntityPropertyDescriptor("service_location_contact", "Contact", typeof(ServiceableStopTemplate))
                {
                    AllowMassEdit = false,
                    Title = ProjectResources.ServiceLocationContactTitle,
                    Type = typeof(PersonName),
                    IsQueryable = false,
                },
                new EntityPropertyDescriptor("service_alternate_location_contact", "AlternateContact", typeof(ServiceableStopTemplate))
                {
                    AllowMassEdit = false,
                    Title = ProjectResources.ServiceLocationAlternateContactTitle,
                    Type = typeof(PersonName),
                    IsQueryable = false,
                },
                new ClientPropertyDescriptor("service_location_priority", "ServiceableStopTemplateValue.ServiceLocation.Priority", "ServiceLocation.Priority", typeof(ServiceableStopTemplate), null)
                {
                    Type = typeof(int),
                    Title = ProjectResources.ServiceLocationPriorityTitle,
                    AllowMassEdit = false,
                    ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                    PurchasableFeature = PurchasableFeaturesEx.ServiceTimesSchedulingLocationPriority
                },
                new EntityPropertyDescriptor("open_time", "ServiceableStopTemplateValue.OpenTime", typeof(ServiceableStopTemplate))
                {
                    AllowMassEdit = false,
                    Title = ProjectResources.OpenTimeTitle,
                    Type = typeof(string),
                    IsQueryable = false,
                    PlotInfoDisplay = DisplayMode.NotEditable
                },
                new EntityPropertyDescriptor("close_time", "ServiceableStopTemplateValue.CloseTime", typeof(ServiceableStopTemplate))
                {
                    AllowMassEdit = false,
                    Title = ProjectResources.CloseTimeTitle,
                    Type = typeof(string),
                    IsQueryable = false,
                    PlotInfoDisplay = DisplayMode.NotEditable
                },
                new EntityPropertyDescriptor("time_window1_open_time", "ServiceableStopTemplateValue.TimeWindow1OpenTime", typeof(ServiceableStopTemplate))
                {
                    AllowMassEdit = false,
                    Title = ProjectResources.TimeWindow1OpenTimeTitle,
                    Type = typeof(string),
                    IsQueryable = false,
                    PlotInfoDisplay = DisplayMode.NotEditable
                },
                new EntityPropertyDescriptor("time_window1_close_time", "ServiceableStopTemplateValue.TimeWindow1CloseTime", typeof(ServiceableStopTemplate))
                {
                    AllowMassEdit = false,
                    Title = ProjectResources.TimeWindow1CloseTimeTitle,
                    Type = typeof(string),
                    IsQueryable = false,
                    PlotInfoDisplay = DisplayMode.NotEditable
                },
                new EntityPropertyDescriptor("time_window2_open_time", "ServiceableStopTemplateValue.TimeWindow2OpenTime", typeof(ServiceableStopTemplate))
                {
                    AllowMassEdit = false,
                    Title = ProjectResources.TimeWindow2OpenTimeTitle,
                    Type = typeof(string),
                    IsQueryable = false,
                    PlotInfoDisplay = DisplayMode.NotEditable
                },
                new EntityPropertyDescriptor("time_window2_close_time", "ServiceableStopTemplateValue.TimeWindow2CloseTime", typeof(ServiceableStopTemplate))
                {
                    AllowMassEdit = false,
                    Title = ProjectResources.TimeWindow2CloseTimeTitle,
                    Type = typeof(string),
                    IsQueryable = false,
                    PlotInfoDisplay = DisplayMode.NotEditable
                },
                new LocalizedPropertyDescriptor("localized_geocode_accuracy", "GeocodeAccuracy", typeof(ServiceableStopTemplate), typeof(string),
                    "ServiceLocation.")
                {
                    Title = ProjectResources.GeocodeAccuracyTitle,
                    Type = typeof(GeocodeAccuracy),
                    AllowMassEdit = false
                },
                new ClientPropertyDescriptor("service_location_building_delivery_sequence", "ServiceableStopTemplateValue.ServiceLocation.BuildingDeliverySequence", "ServiceLocation.BuildingDeliverySequence", typeof(ServiceableStopTemplate), null)
                {
                    Type = typeof(int),
                    Title = ProjectResources.BuildingDeliverySequenceTitle,
                    AllowMassEdit = false,
                    FormatExpression = ServiceLocation.BuildingDeliverySequenceValidator.Expression
                },
                new EntityPropertyDescriptor("last_order_day", "LastOrderDate", typeof(ServiceableStopTemplate))
                {
                    AllowMassEdit = false,
                    Title = ProjectResources.LastOrderDateCaption,
                    Type = typeof(string),
                    IsQueryable = false,
                    PlotInfoDisplay = DisplayMode.NotEditable
                },
                new EntityPropertyDescriptor("display_alerts_flags", "ServiceableStopTemplateValue.DisplayAlertsFlags", typeof(ServiceableStopTemplate))
                {
                    DisplayDataTemplateType = typeof(IAlertFlagsRenderer),
                    AllowAutoFilter = false,
                    IsQueryable = false,
                    AllowMassEdit = false,
                    Title = ProjectResources.AlertsTitle,
                    Type = typeof(StopTemplateAlertFlags),
                    ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                    PurchasableFeature = PurchasableFeaturesEx.AlertsEmailNotifications
                },
                new EntityPropertyDescriptor("service_location_delivery_days", "ServiceableStopTemplateValue.ServiceLocation.DeliveryDays", typeof(StopTemplate))
                {
                    Title = ProjectResources.DeliveryDaysCaption,
                    Type = typeof(DayOfWeekFlags),
                    AllowAutoFilter = false,
                    AllowColumnFilter = false,
                    AllowSorting = false,
                    DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                    IsQueryable = false
                },
            };

            // Always created so the readonly field is set, but it only becomes a column when the
            // DisplayEntityKeys setting is true.
            _entityKeyDescriptor = new EntityPropertyDescriptor("entity_key", "EntityKey", typeof(StopTemplate))
            {
                AllowMassEdit = false,
                IsQueryable = false,
                Title = ProjectResources.EntityKeyTitle,
                ListViewLockMode = FixedStyle.Left,
                Type = typeof(long)
            };

            // With the setting on, the entity key column comes right after the fixed descriptors
            // and before any custom ServiceLocation columns.
            if (_displayEntityKeys)
            {
                _propertyDescriptors.Add(_entityKeyDescriptor);
            }

            // Custom property columns are generated for ServiceLocation, not for StopTemplate, and
            // are appended after every fixed column.
            _propertyDescriptors.AddRange(CreateAssociatedEntityCustomPropertyDescriptors(typeof(ServiceLocation)));

            // Passes false as the third flag, unlike the other lists in this file.
            Initialize(_propertyDescriptors, _savePropertyOptions, false, true);
            // Runs after Initialize and adds locality descriptors for the
            // "Location.Address.Locality" path, with "ServiceLocation.Address.Locality" as the
            // second path, in the same way the ClientPropertyDescriptor columns take two paths.
            CreateLocalityDescriptors("Location.Address.Locality", false, true, "ServiceLocation.Address.Locality");

            // Enumerates the list itself, so it reaches every descriptor added by Initialize and
            // CreateLocalityDescriptors. Every column therefore starts unsortable whatever its own
            // AllowSorting setting was.
            foreach (var propertyDescriptor in this)
            {
                propertyDescriptor.AllowSorting = false;
            }
        }

        /// <summary>
        /// Assigned in the constructor before use and kept after Initialize. It is not read
        /// elsewhere in this class.
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors;

        /// <summary>
        /// Stays assigned even when the column is not added, so it can be referenced regardless of
        /// the config setting.
        /// </summary>
        private readonly EntityPropertyDescriptor _entityKeyDescriptor;

        /// <summary>
        /// Turns sorting back on after the constructor disabled it. It sets AllowSorting to true on
        /// every descriptor currently in the list except those rendered by
        /// IRunningCapacityRenderer, without consulting any earlier per-descriptor value.
        /// </summary>
        public void EnableSorting()
        {
            foreach (EntityPropertyDescriptor descriptor in this)
            {
                // Compares the exact renderer type, so a descriptor with no
                // DisplayDataTemplateType (null) is also made sortable.
                if (descriptor.DisplayDataTemplateType != typeof(IRunningCapacityRenderer))
                {
                    descriptor.AllowSorting = true;
                }
            }
        }

        /// <summary>
        /// Like the other option getters, this returns a new StopTemplatePropertyOptions with all
        /// properties enabled on each read.
        /// </summary>
        private StopTemplatePropertyOptions _savePropertyOptions
        {
            get
            {
                var properties = new StopTemplatePropertyOptions();
                properties.EnableAllProperties();
                return properties;
            }
        }
    }

    /// <summary>
    /// Narrows the unassigned order group columns to a fixed subset for the suggest-route view,
    /// reusing descriptor fields created by the base class.
    /// </summary>
    public class SuggestRouteUnassignedOrderPropertyDescriptorList : UnassignedOrderGroupPropertyDescriptorList
    {
        /// <summary>
        /// The base constructor runs first and sets up the inherited descriptor fields used below;
        /// its own registered columns are discarded by Clear.
        /// </summary>
        public SuggestRouteUnassignedOrderPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {

            // Columns are listed in the order given. Administrative divisions are picked from an
            // array indexed by casting AdministrativeDivisionLevel to int, so Level3 and Level1
            // come after the first address line, while Level2, Level4 and Level5 are near the end.
            List<EntityPropertyDescriptor> properties = new List<EntityPropertyDescriptor>()
            {
                _orderNumber,
                _localizedOrderType,  
                _location,
                _locationAddress1,  
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level3],  
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level1],
                _postalCode,
                _deliveryQuantitiesDescriptors.Size1,
                _deliveryQuantitiesDescriptors.Size2,
                _deliveryQuantitiesDescriptors.Size3,
                _pickupQuantitiesDescriptors.Size1,
                _pickupQuantitiesDescriptors.Size2,
                _pickupQuantitiesDescriptors.Size3,
                _serviceTime,
                _selectors, 
                _uploadSelectors,
                _numberOfOrders,
                _locationZone,
                _openTimeString,
                _closeTimeString,
                _timeWindow1OpenTimeString,
                _timeWindow1CloseTimeString,
                _timeWindow2OpenTimeString,
                _timeWindow2CloseTimeString,
                _locationContact,
                _locationAlternateContact,
                _locationStandardInstructions,
                _totalFee,
                _totalFixedServiceTime,
                _totalVariableServiceTime,
                _beginDate,
                _endDate,
                _coordinate,
                _locationAddress2,
                _locationAddressCrossStreet,
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level2],
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level4],
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level5],
                _locationCountry
            };

            // Removes everything the base constructor registered, so only the subset below
            // remains. Without it the subset would be added to the full base set.
            Clear();
            // No save options are supplied (null), unlike the lists that pass an all-enabled
            // options object.
            Initialize(properties, null, true, true);
        }

        /// <summary>
        /// Adds one column per custom field defined for UnassignedOrderGroup when the base class
        /// invokes this hook.
        /// </summary>
        protected override void AddCustomPropertyDescriptors()
        {
            // Metadata is looked up by the simple type name "UnassignedOrderGroup".
            CustomEntityPropertyMetaData[] customFieldsMetaData = EntityPropertyTool.GetCustomPropertiesMetaData(typeof(UnassignedOrderGroup).Name);
            // A null result means no custom fields, and no columns are added.
            if (customFieldsMetaData != null)
            {
                // Each metadata entry becomes one column; an empty array adds nothing.
                foreach (CustomEntityPropertyMetaData customField in customFieldsMetaData)
                {
                    // The property path is built from the field name, so a custom field named
                    // "Region" gets the key "Region" and the path "CustomProperties.Region". The
                    // stored data type is converted with ToSystemType for the column type, and
                    // length and the calculated flag are copied over.
                    CustomPropertyDescriptor newListViewColumn =
                        new CustomPropertyDescriptor(customField.Name, string.Format("CustomProperties.{0}", customField.Name),
                        typeof(UnassignedOrderGroup), customField.DataType)
                    {
                        Title = customField.DisplayName,
                        Type = customField.DataType.ToSystemType(),
                        Length = customField.Length,
                        IsCalculated = customField.IsCalculated
                    };
                    // Adds directly to this list, so custom columns follow the ones already
                    // registered at the time of the call.
                    Add(newListViewColumn);
                }
            }
        }
    }

    /// <summary>
    /// Descriptor list for WorkerMobileCredentials, exposing just the mobile login column.
    /// </summary>
    public class WorkerMobileCredentialsPropertyDescriptorList : EntityPropertyDescriptorList<WorkerMobileCredentials>
    {
        /// <summary>
        /// The property path is taken from the w =&gt; w.Login lambda, with no instance passed,
        /// instead of a literal string. Renaming Login therefore updates the path at compile time.
        /// </summary>
        private EntityPropertyDescriptor _mobileLogin = new EntityPropertyDescriptor("login",
            ObjectExtensions.GetProperty<WorkerMobileCredentials, String>(null, w => w.Login).Name,
            typeof(WorkerMobileCredentials))
        {
            Title = ProjectResources.MobileLoginCaption,
            AllowMassEdit = false,
            Type = typeof(String)
        };

        /// <summary>
        /// Parameterless, so it uses the base class's parameterless constructor and receives no
        /// container or region context.
        /// </summary>
        public WorkerMobileCredentialsPropertyDescriptorList()
        {
            List<EntityPropertyDescriptor> properties = new List<EntityPropertyDescriptor>
            {
                _mobileLogin            
            };
            // Mass edit is off for the only column, and no save options are passed.
            Initialize(properties, null, true, true);
        }
    }

    /// <summary>
    /// Descriptor list for MobileDevice, built on a base class for lists shown in more than one
    /// region.
    /// </summary>
    public class MobileDevicePropertyDescriptorList : VisibleInMultipleRegionsEntityPropertyDescriptorList<MobileDevice>
    {
        /// <summary>
        /// Filled by a field initializer before the base constructor runs, like the route template
        /// set list. The two localized columns pass an empty string as the last argument, where the
        /// stop template list passes "ServiceLocation.".
        /// </summary>
        private List<EntityPropertyDescriptor> _propertyDescriptors =
            new List<EntityPropertyDescriptor>
        {
            CreateIdentifierPropertyDescriptor(),
            CreateDescriptionPropertyDescriptor(),
            new EntityPropertyDescriptor("device_phone_number", "DevicePhoneNumber", typeof(MobileDevice))
            {
                Title = ProjectResources.PhoneNumberTitle,
                Type = typeof(string)
            },
            new LocalizedPropertyDescriptor("localized_mobile_network_operator", "MobileNetworkOperator", typeof(MobileDevice), typeof(string), "")
            {
                Title = ProjectResources.MobileNetworkOperatorTitle,
                Type = typeof(MobileNetworkOperator)
            },
            new LocalizedPropertyDescriptor("localized_mobile_platform_operator", "MobilePlatform", typeof(MobileDevice), typeof(string), "")
            {
                Title = ProjectResources.MobilePlatformTitle,
                Type = typeof(MobilePlatform)
            },
            new EntityPropertyDescriptor("enable_voice_navigation", "EnableVoiceNavigation", typeof(MobileDevice))
            {
                Title = ProjectResources.EnableVoiceNavigationTitle,
                Type = typeof(Boolean)
            },
            new EntityPropertyDescriptor("enable_belbemex_navigation", "EnableBelbemexNavigation", typeof(MobileDevice))
            {
                Title = ProjectResources.EnableBelbemexNavigationTitle,
                Type = typeof(Boolean)
            },
            new EntityPropertyDescriptor("enable_verizon_navge", "EnableVerizonNavGE", typeof(MobileDevice)) 
            {
                Title = ProjectResources.EnableVerizonNavGETitle,
                Type = typeof(Boolean)
            },
            new EntityPropertyDescriptor("active", "Active", typeof(MobileDevice)) 
            {
                Title = ProjectResources.DeviceActiveTitle,
                Type = typeof(Boolean)
            }
        };

        /// <summary>
        /// Takes the same container and region context as the other region-bound lists and forwards
        /// them to the multi-region base.
        /// </summary>
        public MobileDevicePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // This base Initialize takes two options arguments. Each read of _savePropertyOptions
            // returns its own object, so the two arguments are separate instances that both have
            // every property enabled.
            base.Initialize(_propertyDescriptors, _savePropertyOptions, _savePropertyOptions, true, true);
        }

        /// <summary>
        /// Returns a new MobileDevicePropertyOptions with all properties enabled on every access.
        /// </summary>
        private MobileDevicePropertyOptions _savePropertyOptions
        {
            get
            {
                var properties = new MobileDevicePropertyOptions();
                properties.EnableAllProperties();
                return properties;
            }
        }
    }
}
