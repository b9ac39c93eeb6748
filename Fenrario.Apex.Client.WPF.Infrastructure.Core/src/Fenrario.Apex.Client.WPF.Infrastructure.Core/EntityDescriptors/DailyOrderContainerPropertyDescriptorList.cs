/*
 * Builds the complete set of grid property descriptors for DailyOrderContainer rows. Each
 * descriptor pairs a string identifier with a property path on the container, a resource title, a
 * value type and flags that govern editing, querying, sorting, filtering, summaries and rendering.
 * Most descriptors are fixed field initializers. The constructor adds the ones that depend on the
 * region's business unit, on system settings or on shared helper methods, and gathers everything
 * into one ordered list. It then appends entity keys when configured, adds the custom properties
 * of three associated entity types and hands the list to the base Initialize.
 */
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using DevExpress.XtraGrid;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Permissions;
using InfrastructureResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors
{
    /// <summary>
    /// Descriptor catalogue for DailyOrderContainer. C# runs instance field initializers before the
    /// base constructor, so every initialized descriptor already exists when the base constructor
    /// and this constructor's body run. The readonly fields without initializers (postal code,
    /// quantity sets, date-time groups, hazmat flags) are assigned only in the constructor, and
    /// _hazmatTypeFlags can keep its default null. Many paths reach through Location, such as
    /// "Location.Address.AddressLine1", while others name container properties directly. Numeric
    /// and time columns usually take both FormatExpression and ValidationRule from the same domain
    /// validator object, so display format and validation come from one source.
    /// </summary>
    public class DailyOrderContainerPropertyDescriptorList : EntityPropertyDescriptorList<DailyOrderContainer>
    {
        #region Class Member Declarations (Fields)

        /// <summary>
        /// Unique identifier for the Missed Time Window property.
        /// </summary>
        public static readonly string MissedTimeWindowIdentifier = "missed_time_window";

        /// <summary>
        /// Unique identifier for the Missed Time Window Graph property.
        /// </summary>
        public static readonly string MissedTimeWindowGraphIdentifier = "missed_time_window_graph";

        /// <summary>
        /// Unique identifier for the Planned Missed Time Window property.
        /// </summary>
        public static readonly string PlannedMissedTimeWindowIdentifier = "planned_missed_time_window";

        /// <summary>
        /// Unique identifier for the Planned Missed Time Window Graph property.
        /// </summary>
        public static readonly string PlannedMissedTimeWindowGraphIdentifier = "planned_missed_time_window_graph";

        /// <summary>
        /// Whether entity keys are displayed, read from the application settings.
        /// </summary>
        private static readonly bool _displayEntityKeys = Convert.ToBoolean(ConfigurationManager.AppSettings["DisplayEntityKeys"] ?? "false");

        /// <summary>
        /// Region context the descriptors are created for.
        /// </summary>
        private readonly SingleRegionContext _regionContext;

        /// <summary>
        /// Postal code of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _postalCode;
        /// <summary>
        /// Total delivery quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _deliveryQuantities;
        /// <summary>
        /// Total pickup quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _pickupQuantities;
        /// <summary>
        /// Total planned delivery quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedDeliveryQuantities;
        /// <summary>
        /// Total planned pickup quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedPickupQuantities;
        /// <summary>
        /// Planned total delivery category 1 quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory1Quantities;
        /// <summary>
        /// Planned total delivery category 2 quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory2Quantities;
        /// <summary>
        /// Planned total delivery category 3 quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedTotalDeliveryCategory3Quantities;
        /// <summary>
        /// Planned total pickup category 1 quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory1Quantities;
        /// <summary>
        /// Planned total pickup category 2 quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory2Quantities;
        /// <summary>
        /// Planned total pickup category 3 quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedTotalPickupCategory3Quantities;
        /// <summary>
        /// Hazmat classifications of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _hazmatTypeFlags;
        /// <summary>
        /// Planned arrival time display group of the DailyOrderContainer
        /// </summary>
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _plannedArrivalTimeDisplayGroup;
        /// <summary>
        /// Arrival time display group of the DailyOrderContainer
        /// </summary>
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _arrivalTimeDisplayGroup;
        /// <summary>
        /// Planned departure time display group of the DailyOrderContainer
        /// </summary>
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _plannedDepartureTimeDisplayGroup;
        /// <summary>
        /// Departure time display group of the DailyOrderContainer
        /// </summary>
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _departureTimeDisplayGroup;
        /// <summary>
        /// Planned service start time display group of the DailyOrderContainer
        /// </summary>
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _plannedServiceTimeStartDisplayGroup;
        /// <summary>
        /// Service start time display group of the DailyOrderContainer
        /// </summary>
        protected readonly DateTimeDisplayGroupPropertyDescriptorSet _serviceTimeStartDisplayGroup;
        /// <summary>
        /// Remaining quantities of the DailyOrderContainer
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _remainingQuantities;
        
        /// <summary>
        /// Administrative division descriptors of the location address.
        /// </summary>
        protected readonly EntityPropertyDescriptor[] _addressAdminDivisionDescriptors = new EntityPropertyDescriptor[5];

        /// <summary>
        /// Unique identifier for the Entity Key title property
        /// </summary>
        protected readonly EntityPropertyDescriptor _entityKeyDescriptor = new EntityPropertyDescriptor("item_entity_key", "Item.EntityKey", typeof(DailyOrderContainer))
                                                                                {
                                                                                    AllowMassEdit = false,
                                                                                    IsQueryable = false,
                                                                                    Title = ProjectResources.EntityKeyTitle,
                                                                                    ListViewLockMode = FixedStyle.Left,
                                                                                    Type = typeof(long)
                                                                                };
        /// <summary>
        /// Unique identifier for the Location title property.
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _location = new RelatedEntityPropertyDescriptor("location", "Location", typeof(DailyOrderContainer), null)
                                                                                        {
                                                                                            Title = ProjectResources.LocationTitle,
                                                                                            Type = typeof(Location),
                                                                                            AllowMassEdit = false,
                                                                                            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Location>),
                                                                                            IsQueryable = false
                                                                                        };
        /// <summary>
        /// Unique identifier for the Address Line 1 property.
        /// </summary>
        protected readonly ClientPropertyDescriptor _addressLine1 = new ClientPropertyDescriptor("address_line_1", "Location.Address.AddressLine1", string.Empty, typeof(DailyOrderContainer), null)
                                                                                            {
                                                                                                Title = ProjectResources.AddressLine1Title,
                                                                                                Type = typeof(string),
                                                                                                AllowMassEdit = false,
                                                                                                IsQueryable = false
                                                                                            };
        /// <summary>
        /// Unique identifier for the Address Line 2 property.
        /// </summary>
        protected readonly ClientPropertyDescriptor _addressLine2 = new ClientPropertyDescriptor("address_line_2", "Location.Address.AddressLine2", string.Empty, typeof(DailyOrderContainer), null)
                                                                                            {
                                                                                                Title = ProjectResources.AddressLine2Title,
                                                                                                Type = typeof(string),
                                                                                                AllowMassEdit = false,
                                                                                                IsQueryable = false
                                                                                            };
        /// <summary>
        /// Unique identifier for the Cross street property.
        /// </summary>
        protected readonly ClientPropertyDescriptor _crossStreet = new ClientPropertyDescriptor("address_cross_street", "Location.Address.CrossStreet", string.Empty, typeof(DailyOrderContainer), null)
                                                                                        {
                                                                                            Title = ProjectResources.CrossStreetTitle,
                                                                                            Type = typeof(string),
                                                                                            AllowMassEdit = false,
                                                                                            IsQueryable = false
                                                                                        };
        /// <summary>
        /// Unique identifier for the Country property.
        /// </summary>
        protected readonly ClientPropertyDescriptor _country = new ClientPropertyDescriptor("country", "Location.Country", string.Empty, typeof(DailyOrderContainer), null)
                                                                                    {
                                                                                        Title = ProjectResources.CountryTitle,
                                                                                        Type = typeof(Country),
                                                                                        AllowMassEdit = false, 
                                                                                        IsQueryable = false
                                                                                    };
        /// <summary>
        /// Unique identifier for the Contact property.
        /// </summary>
        protected readonly CompositePropertyDescriptor _contact = new CompositePropertyDescriptor("location_contact", "Location.Contact", typeof(DailyOrderContainer))
                                                                                {
                                                                                    AllowMassEdit = false,
                                                                                    Title = ProjectResources.ContactTitle,
                                                                                    Type = typeof(PersonName),
                                                                                    IsQueryable = false,
                                                                                    DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Location.Contact")
                                                                                };
        /// <summary>
        /// Unique identifier for the Alternate Contact property.
        /// </summary>
        protected readonly CompositePropertyDescriptor _alternateContact = new CompositePropertyDescriptor("location_alternate_contact", "Location.AlternateContact", typeof(DailyOrderContainer))
                                                                                {
                                                                                    AllowMassEdit = false,
                                                                                    Title = ProjectResources.AlternateContactTitle,
                                                                                    Type = typeof(PersonName),
                                                                                    IsQueryable = false,
                                                                                    DescriberProperties = CompositeModelDescriber.GetDescriberProperties<PersonName>("Location.AlternateContact")
                                                                                };
        /// <summary>
        /// Unique identifier for the Delivery Days property.
        /// </summary>
        protected readonly EntityPropertyDescriptor _deliveryDays = new EntityPropertyDescriptor("location_delivery_days", "Location.DeliveryDays", typeof(DailyOrderContainer))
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
        /// Delivery Begin Date of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _beginDate = new ClientPropertyDescriptor("begin_date", "BeginDateValue", "BeginDate", typeof(DailyOrderContainer), typeof(DateTime?))
                                                                                {
                                                                                    Title = ProjectResources.BeginDateTitle,
                                                                                    Type = typeof(IDate),
                                                                                    FormatExpression = Order.BeginDateValueValidator.Expression, 
                                                                                    ValidationRule = Order.BeginDateValueValidator
                                                                                };
        /// <summary>
        /// Delivery End Date of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _endDate = new ClientPropertyDescriptor("end_date", "EndDateValue", "EndDate", typeof(DailyOrderContainer), typeof(DateTime?))
                                                                                {
                                                                                    Title = ProjectResources.EndDateTitle,
                                                                                    Type = typeof(IDate), 
                                                                                    FormatExpression = Order.EndDateValueValidator.Expression, 
                                                                                    ValidationRule = Order.EndDateValueValidator
                                                                                };
        /// <summary>
        /// Zone of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _zone = new EntityPropertyDescriptor("location_zone", "Location.Zone", typeof(DailyOrderContainer))
                                                                    {
                                                                        Title = ProjectResources.ZoneTitle, 
                                                                        Type = typeof(string), 
                                                                        IsQueryable = false
                                                                    };
        /// <summary>
        /// Service Time of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _serviceTime = new EntityPropertyDescriptor("total_service_time", "TotalServiceTime", typeof(DailyOrderContainer))
                                                            {
                                                                Title = ProjectResources.TotalServiceTimeTitle,
                                                                Type = typeof(TimeSpan),
                                                                FormatExpression = Route.TotalServiceTimeWithSecondsValidator.Expression,
                                                                AllowMassEdit = false,
                                                                SummaryType = SummaryItemType.Custom,
                                                                ValidationRule = Route.TotalServiceTimeWithSecondsValidator
                                                            };
        /// <summary>
        /// Planned Remaining Quantities property for size1
        /// </summary>
        protected readonly QuantityPropertyDescriptorSet _plannedRemainingQuantities;
        /// <summary>
        /// Number of Orders of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _numberOfOrders = new ClientPropertyDescriptor("number_of_orders", "NumberOfOrders", "NumberOfOrders", typeof(DailyOrderContainer), null)
                                                                                    {
                                                                                        Title = ProjectResources.NumberOfOrdersTitle,
                                                                                        Type = typeof(int),
                                                                                        FormatExpression = ServiceableStop.NumberOfOrdersValidator.Expression,
                                                                                        SummaryType = SummaryItemType.Sum,
                                                                                        SummaryFormatExpression = ServiceableStop.NumberOfOrdersValidator.Expression,
                                                                                        IsQueryable = false
                                                                                    };
        /// <summary>
        /// Preferred Route ID of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _preferredRouteId = new ClientPropertyDescriptor("wrapped_preferred_route_identifier", "WrappedPreferredRouteIdentifier", string.Empty, typeof(DailyOrderContainer), null)
                                                                                        {
                                                                                            Title = ProjectResources.PreferredRouteIDTitle,
                                                                                            Type = typeof(string),
                                                                                            AllowMassEdit = false,
                                                                                            DisplayDataTemplateType = typeof(IPreferredRouteIDRenderer),
                                                                                            PurchasableFeature = PurchasableFeaturesEx.PreferredRouteId,
                                                                                            ConsiderForNumericSort = true
                                                                                        };
        /// <summary>
        /// Open Time of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _openTime = new EntityPropertyDescriptor("open_time", "OpenTimeString", typeof(DailyOrderContainer))
                                                                        {
                                                                            AllowMassEdit = false,
                                                                            Title = ProjectResources.OpenTimeTitle,
                                                                            Type = typeof(string),
                                                                            IsQueryable = false,
                                                                        };
        /// <summary>
        /// Close Time of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _closeTime = new EntityPropertyDescriptor("close_time", "CloseTimeString", typeof(DailyOrderContainer))
                                                                        {
                                                                            AllowMassEdit = false,
                                                                            Title = ProjectResources.CloseTimeTitle,
                                                                            Type = typeof(string),
                                                                            IsQueryable = false,
                                                                        };
        /// <summary>
        /// TimeWindow1 Open Time of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindow1OpenTimeString = new ClientPropertyDescriptor("time_window1_open_time_string", "TimeWindow1OpenTimeString", string.Empty, typeof(DailyOrderContainer), null)
                                                                                        {
                                                                                            AllowMassEdit = false,
                                                                                            Title = ProjectResources.TimeWindow1OpenTimeTitle,
                                                                                            Type = typeof(string),
                                                                                            IsQueryable = false,
                                                                                            AllowSorting = true
                                                                                        };
        /// <summary>
        /// TimeWindow1 Close Time of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindow1CloseTimeString = new ClientPropertyDescriptor("time_window1_close_time_string", "TimeWindow1CloseTimeString", string.Empty, typeof(DailyOrderContainer), null)
                                                                                        {
                                                                                            AllowMassEdit = false,
                                                                                            Title = ProjectResources.TimeWindow1CloseTimeTitle,
                                                                                            Type = typeof(string),
                                                                                            IsQueryable = false,
                                                                                            AllowSorting = true
                                                                                        };
        /// <summary>
        /// TimeWindow2 Open Time of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindow2OpenTimeString = new ClientPropertyDescriptor("time_window2_open_time_string", "TimeWindow2OpenTimeString", string.Empty, typeof(DailyOrderContainer), null)
                                                                                        {
                                                                                            AllowMassEdit = false,
                                                                                            Title = ProjectResources.TimeWindow2OpenTimeTitle,
                                                                                            Type = typeof(string),
                                                                                            IsQueryable = false,
                                                                                            AllowSorting = true
                                                                                        };
        /// <summary>
        /// TimeWindow2 Close Time of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _timeWindow2CloseTimeString = new ClientPropertyDescriptor("time_window2_close_time_string", "TimeWindow2CloseTimeString", string.Empty, typeof(DailyOrderContainer), null)
                                                                                        {
                                                                                            AllowMassEdit = false,
                                                                                            Title = ProjectResources.TimeWindow2CloseTimeTitle,
                                                                                            Type = typeof(string),
                                                                                            IsQueryable = false,
                                                                                            AllowSorting = true
                                                                                        };
        /// <summary>
        /// Coordinate override of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _coordinate = new ClientPropertyDescriptor("stop_coordinate", "StopCoordinate", string.Empty, typeof(DailyOrderContainer), null)
                                                                            {
                                                                                Title = ProjectResources.CoordinateTitle,
                                                                                Type = typeof(Coordinate),
                                                                                AllowMassEdit = false,
                                                                                AllowSorting = false,
                                                                                IsQueryable = false,
                                                                                IsUnbound = true,
                                                                                UnboundType = UnboundColumnType.Object,
                                                                                DisplayDataTemplateType = typeof(ICoordinateOverrideRenderer)
                                                                            };
        /// <summary>
        /// EquipmentTypeRestrictions of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _equipmentTypeRestrictions = new ClientPropertyDescriptor("equipment_type_restrictions", "WrappedEquipmentTypeRestrictions", string.Empty, typeof(DailyOrderContainer), null)
                                                                                    {
                                                                                        AllowMassEdit = false,
                                                                                        IsQueryable = false,
                                                                                        Title = InfrastructureResources.EquipmentTypeRestrictionsTitle,
                                                                                        Type = typeof(string),
                                                                                        AllowSorting = false,
                                                                                        AllowAutoFilter = false,
                                                                                        AllowColumnFilter = false,
                                                                                        DisplayDataTemplateType = typeof(IUnassignedOrderGroupEquipmentTypeRestrictionsRenderer),
                                                                                        ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                                                                                        PurchasableFeature = PurchasableFeaturesEx.EquipmentTypes,
                                                                                        PurchasableModule = PurchasableModules.OrderingAndDispatchers
                                                                                    };
        /// <summary>
        /// The WorkerRestrictions of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _workerRestrictions = new ClientPropertyDescriptor("worker_restrictions", "WrappedWorkerRestrictions", string.Empty, typeof(DailyOrderContainer), null)
                                                                                    {
                                                                                        AllowMassEdit = false,
                                                                                        IsQueryable = false,
                                                                                        Title = InfrastructureResources.WorkerRestrictionsTitle,
                                                                                        Type = typeof(string),
                                                                                        AllowSorting = false,
                                                                                        AllowAutoFilter = false,
                                                                                        AllowColumnFilter = false,
                                                                                        DisplayDataTemplateType = typeof(IUnassignedOrderGroupWorkerRestrictionsRenderer)
                                                                                    };
        /// <summary>
        /// Max Urgency of the DailyOrderContainer.
        /// </summary>
        protected readonly EntityPropertyDescriptor _maxUrgency = new EntityPropertyDescriptor("max_urgency", "MaxUrgency", typeof(DailyOrderContainer))
                                    {
                                        Title = ProjectResources.UrgencyTitle,
                                        Type = typeof(int),
                                        FormatExpression = UnassignedOrderGroup.MaxUrgencyValidator.Expression,
                                        AllowMassEdit = false
                                    };
        /// <summary>
        /// Priority of the DailyOrderContainer.
        /// </summary>
        protected readonly ClientPropertyDescriptor _priority = new ClientPropertyDescriptor("wrapped_priority", "WrappedPriority", string.Empty, typeof(DailyOrderContainer), null)
                                                                        {
                                                                            Title = ProjectResources.PriorityTitle,
                                                                            Type = typeof(int),
                                                                            IsQueryable = false,
                                                                            PurchasableModule = PurchasableModules.OrderingAndDispatchers,
                                                                            PurchasableFeature = PurchasableFeaturesEx.Priorities,
                                                                            ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                                                                            DisplayDataTemplateType = typeof(IPriorityOverrideRenderer)
                                                                        };
        /// <summary>
        /// SpecialInstructions.
        /// </summary>
        protected readonly ClientPropertyDescriptor _specialInstructions = new ClientPropertyDescriptor("special_instructions", "SpecialInstructions", string.Empty, typeof(DailyOrderContainer), null)
                                                                            {
                                                                                Title = ProjectResources.SpecialInstructionsTitle,
                                                                                Type = typeof(string),
                                                                                IsQueryable = false
                                                                            };
        /// <summary>
        /// The Standard Instructions of the DailyOrderContainer.
        /// </summary>
        protected readonly ClientPropertyDescriptor _standardInstructions = new ClientPropertyDescriptor("service_location_standard_instructions", "StandardInstructions", "StandardInstructions", typeof(DailyOrderContainer), null)
                                                                                    {
                                                                                        Title = ProjectResources.StandardInstructionsTitle,
                                                                                        Type = typeof(string),
                                                                                        IsQueryable = false
                                                                                    };

        /// <summary>
        /// Unique identifier for the Selector property.
        /// </summary>
        protected readonly ClientPropertyDescriptor _selector = new ClientPropertyDescriptor("selectors", "Selectors", string.Empty, typeof(DailyOrderContainer), null)
                                                                    {
                                                                        Title = ProjectResources.SelectorsTitle, 
                                                                        Type = typeof(string),
                                                                        IsQueryable = false,
                                                                        AllowSorting = true,
                                                                        AllowColumnFilter = false
                                                                    };
        /// <summary>
        /// The Upload Selector property of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _uploadSelectors = new EntityPropertyDescriptor("upload_selectors", "UploadSelectors", typeof(DailyOrderContainer))
                                                                        {
                                                                            Title = ProjectResources.UploadSelectorsTitle,
                                                                            Type = typeof(string),
                                                                            IsQueryable = false,
                                                                            AllowSorting = true,
                                                                            AllowColumnFilter = false
                                                                        };
        /// <summary>
        /// Net revenue of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _netRevenue = new ClientPropertyDescriptor("net_revenue", "NetRevenue", string.Empty, typeof(DailyOrderContainer), null)
                                                                    {
                                                                        FormatExpression = ServiceableStop.NetRevenueValidator.Expression,
                                                                        Title = ProjectResources.NetRevenueTitle,
                                                                        Type = typeof(double?),
                                                                        AllowMassEdit = false,
                                                                        SummaryType = SummaryItemType.Sum
                                                                    };
        /// <summary>
        /// Total feeof the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _totalFee = new ClientPropertyDescriptor("total_fee", "TotalFee", "TotalFee", typeof(DailyOrderContainer), null)
                                                                            {
                                                                                Title = ProjectResources.TotalFeeTitle,
                                                                                Type = typeof(double),
                                                                                FormatExpression = ServiceableStop.TotalFeeValidator.Expression,
                                                                                SummaryType = SummaryItemType.Sum,
                                                                                SummaryFormatExpression = ServiceableStop.TotalFeeValidator.Expression,
                                                                                IsQueryable = false
                                                                            };
        /// <summary>
        /// Alerts of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _alerts = new EntityPropertyDescriptor("display_alerts_flags", "DisplayAlertsFlags", typeof(DailyOrderContainer))
                                                                    {
                                                                        DisplayDataTemplateType = typeof(IAlertFlagsRenderer),
                                                                        AllowAutoFilter = false,
                                                                        IsQueryable = false,
                                                                        AllowMassEdit = false,
                                                                        Title = ProjectResources.AlertsTitle,
                                                                        Type = typeof(StopAlertFlags),
                                                                        ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                                                                        PurchasableFeature = PurchasableFeaturesEx.Alerts,
                                                                        PurchasableModule = PurchasableModules.OrderingAndDispatchers
                                                                    };
        /// <summary>
        /// Account of the DailyOrderContainer
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _account = new RelatedEntityPropertyDescriptor("service_location_account", "Account", typeof(DailyOrderContainer), null)
                                                                                    {
                                                                                        Title = ProjectResources.AccountTitle,
                                                                                        Type = typeof(Account),
                                                                                        DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<Account>),
                                                                                        DescriberProperties = EntityDescriber.GetDescriberProperties<Account>("Account"),
                                                                                        IsQueryable = false
                                                                                    };
        /// <summary>
        /// LocationCategory
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _locationCategory = new RelatedEntityPropertyDescriptor("service_location_service_location_category", "LocationCategory", typeof(DailyOrderContainer), string.Empty)
                                                                                        {
                                                                                            Title = ProjectResources.LocationCategoryTitle,
                                                                                            Type = typeof(LocationCategory),
                                                                                            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<LocationCategory>),
                                                                                            DescriberProperties = EntityDescriber.GetDescriberProperties<LocationCategory>("LocationCategory"),
                                                                                            IsQueryable = false
                                                                                        };
        /// <summary>
        /// ServiceLocationServiceTimeType
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _serviceLocationServiceTimeType = new RelatedEntityPropertyDescriptor("service_location_service_time_type", "ServiceTimeType", typeof(DailyOrderContainer), string.Empty)
                                                                                                        {
                                                                                                            Title = ProjectResources.ServiceTimeTypeTitle,
                                                                                                            Type = typeof(ServiceTimeType),
                                                                                                            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ServiceTimeType>),
                                                                                                            DescriberProperties = EntityDescriber.GetDescriberProperties<ServiceTimeType>("ServiceTimeType"),
                                                                                                            IsQueryable = false
                                                                                                        };
        /// <summary>
        /// ServiceLocationTimeWindowType
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _serviceLocationTimeWindowType = new RelatedEntityPropertyDescriptor("service_location_time_window_type", "TimeWindowType", typeof(DailyOrderContainer), string.Empty)
                                                                                                        {
                                                                                                            Title = ProjectResources.TimeWindowTypeTitle,
                                                                                                            Type = typeof(TimeWindowType),
                                                                                                            DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<TimeWindowType>),
                                                                                                            DescriberProperties = EntityDescriber.GetDescriberProperties<TimeWindowType>("TimeWindowType"),
                                                                                                            IsQueryable = false
                                                                                                        };
        /// <summary>
        /// ServiceLocationWindowImportance
        /// </summary>
        protected readonly LocalizedPropertyDescriptor _serviceWindowImportance = new LocalizedPropertyDescriptor("localized_time_window_importance", "TimeWindowImportance", typeof(DailyOrderContainer), typeof(string), string.Empty)
                                                                                                    {
                                                                                                        Title = ProjectResources.TimeWindowImportanceTitle,
                                                                                                        Type = typeof(TimeWindowImportance),
                                                                                                        FormatExpression = "G",
                                                                                                        IsQueryable = false
                                                                                                    };
        /// <summary>
        /// Geocode accuracy of the DailyOrderContainer.
        /// </summary>
        protected readonly LocalizedPropertyDescriptor _geocodeAccuracy = new LocalizedPropertyDescriptor("localized_geocode_accuracy", "GeocodeAccuracy", typeof(DailyOrderContainer), typeof(string), string.Empty)
                                                                                    {
                                                                                        Title = ProjectResources.GeocodeAccuracyTitle,
                                                                                        Type = typeof(GeocodeAccuracy),
                                                                                        AllowMassEdit = false,
                                                                                        IsQueryable = false
                                                                                    };
        /// <summary>
        /// ServiceLocation Orders Locked
        /// </summary>
        protected readonly ClientPropertyDescriptor _ordersLocked = new ClientPropertyDescriptor("orders_locked", "OrdersLocked", string.Empty, typeof(DailyOrderContainer), null)
                                                                            {
                                                                                Title = ProjectResources.OrdersLockedToRoute,
                                                                                Type = typeof(bool),
                                                                                IsQueryable = false,
                                                                                ColumnHeaderTemplateType = typeof(IPurchasableColumnHeaderRenderer),
                                                                                PurchasableFeature = PurchasableFeaturesEx.OrdersLockedToRoute
                                                                            };
        /// <summary>
        /// Planned Sequence number of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _plannedSequenceNumber = new ClientPropertyDescriptor("planned_sequence_number", "PlannedSequenceNumber", string.Empty, typeof(DailyOrderContainer), null)
                                                                                            {
                                                                                                Title = ProjectResources.PlannedSequenceTitle,
                                                                                                Type = typeof(int),
                                                                                                ListViewLockMode = FixedStyle.Left,
                                                                                                IsQueryable = false
                                                                                            };
        /// <summary>
        /// BuildingDeliverySequence of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _buildingDeliverySequence = new ClientPropertyDescriptor("service_location_building_delivery_sequence", "BuildingDeliverySequence", string.Empty, typeof(DailyOrderContainer), null)
                                                                                            {
                                                                                                Title = ProjectResources.BuildingDeliverySequenceTitle,
                                                                                                Type = typeof(int),
                                                                                                FormatExpression = ServiceLocation.BuildingDeliverySequenceValidator.Expression,
                                                                                                IsQueryable = false
                                                                                            };
        /// <summary>
        /// Total Planned Service Time of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _totalPlannedServiceTime = new ClientPropertyDescriptor("total_planned_duration", "TotalPlannedDuration", string.Empty, typeof(DailyOrderContainer), null)
                                                                            {
                                                                                AllowMassEdit = false,
                                                                                IsQueryable = false,
                                                                                Title = InfrastructureResources.TotalPlannedServiceTimeTitle,
                                                                                Type = typeof(TimeSpan),
                                                                                FormatExpression = Route.TotalPlannedServiceTimeWithSecondsValidator.Expression,
                                                                                SummaryType = SummaryItemType.Custom,
                                                                                ValidationRule = Route.TotalPlannedServiceTimeWithSecondsValidator
                                                                            };
        /// <summary>
        /// The Total Planned Service Time Graph of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalPlannedServiceTimeGraph = new EntityPropertyDescriptor("total_planned_duration_data", "TotalPlannedDurationData", typeof(DailyOrderContainer))
                                                                                    {
                                                                                        Title = InfrastructureResources.TotalPlannedServiceTimeGraphTitle,
                                                                                        Type = typeof(RunningCapacityData),
                                                                                        AllowAutoFilter = false,
                                                                                        AllowColumnFilter = false,
                                                                                        AllowSorting = false,
                                                                                        AllowMassEdit = false,
                                                                                        IsQueryable = false,
                                                                                        DisplayDataTemplateType = typeof(IRunningCapacityRenderer)
                                                                                    };
        /// <summary>
        /// Total Planned Variable Service Time of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _totalPlannedVariableServiceTime = new ClientPropertyDescriptor("total_planned_variable_service_time", "TotalPlannedVariableServiceTime", string.Empty, typeof(DailyOrderContainer), null)
                                                                                                    {
                                                                                                        AllowMassEdit = false,
                                                                                                        Title = ProjectResources.TotalPlannedVariableServiceTimeTitle,
                                                                                                        Type = typeof(TimeSpan),
                                                                                                        FormatExpression = ServiceableStop.TotalPlannedVariableServiceTimeValidator.Expression,
                                                                                                        SummaryType = SummaryItemType.Custom,
                                                                                                        IsQueryable = false,
                                                                                                        ValidationRule = ServiceableStop.TotalPlannedVariableServiceTimeValidator
                                                                                                    };
        /// <summary>
        /// Planned Missed Time Window of the DailyOrderContainer.
        /// </summary>
        protected readonly EntityPropertyDescriptor _plannedMissedServiceWindowDuration = new EntityPropertyDescriptor(PlannedMissedTimeWindowIdentifier, "PlannedMissedTimeWindowDuration", typeof(DailyOrderContainer))
                                                                                        {
                                                                                            Title = ProjectResources.PlannedMissedTimeWindowTimeTitle,
                                                                                            Type = typeof(TimeSpan),
                                                                                            AllowAutoFilter = false,
                                                                                            AllowColumnFilter = false,
                                                                                            AllowSorting = true,
                                                                                            AllowMassEdit = false,
                                                                                            IsQueryable = false,
                                                                                            IsUnbound = true,
                                                                                            UnboundType = UnboundColumnType.Object,
                                                                                            DisplayDataTemplateType = typeof(IMissedTimeWindowRenderer),
                                                                                            SummaryType = SummaryItemType.Custom,
                                                                                            SummaryPropertyName = "PlannedMissedTimeWindowDurationSummaryValue",
                                                                                            ValidationRule = Route.PlannedMissedTimeWindowTimeValidator
                                                                                        };
        /// <summary>
        /// Planned Missed Time Window Graph of the DailyOrderContainer.
        /// </summary>
        protected readonly EntityPropertyDescriptor _plannedMissedServiceWindowGraph = new EntityPropertyDescriptor(PlannedMissedTimeWindowGraphIdentifier, "PlannedMissedTimeWindowGraph", typeof(DailyOrderContainer))
                                                                                        {
                                                                                            Title = ProjectResources.PlannedTimeWindowGraphTitle,
                                                                                            Type = typeof(DailyOrderContainer),
                                                                                            AllowAutoFilter = false,
                                                                                            AllowColumnFilter = false,
                                                                                            AllowSorting = false,
                                                                                            AllowMassEdit = false,
                                                                                            IsQueryable = false,
                                                                                            IsUnbound = true,
                                                                                            UnboundType = UnboundColumnType.Object,
                                                                                            DisplayDataTemplateType = typeof(ITimeWindowRenderer)
                                                                                        };
        /// <summary>
        /// Planned Travel Time To of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _plannedTravelTimeTo = new EntityPropertyDescriptor("planned_travel_time_to", "PlannedTravelTimeTo", typeof(DailyOrderContainer))
                                                                            {
                                                                                AllowMassEdit = false,
                                                                                Title = ProjectResources.PlannedTravelTimeToTitle,
                                                                                Type = typeof(TimeSpan),
                                                                                FormatExpression = Stop.PlannedTravelTimeToValidator.Expression,
                                                                                SummaryType = SummaryItemType.Custom,
                                                                                ValidationRule = Stop.PlannedTravelTimeToValidator
                                                                            };
        /// <summary>
        /// Planned Distance To of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _plannedDistanceTo = new ClientPropertyDescriptor("planned_distance", "PlannedDistanceTo", string.Empty, typeof(DailyOrderContainer), null)
                                                                        {
                                                                            AllowGrouping = true,
                                                                            Title = ProjectResources.PlannedDistanceToTitle,
                                                                            Type = typeof(Distance),
                                                                            FormatExpression = Stop.PlannedDistanceToValidator.Expression,
                                                                            ValidationRule = Stop.PlannedDistanceToValidator,
                                                                            DisplayDataTemplateType = typeof(IValueEntityRenderer),
                                                                            SummaryType = SummaryItemType.Custom,
                                                                            SummaryFormatExpression = Stop.PlannedDistanceToValidator.Expression
                                                                        };
        /// <summary>
        /// The Planned Distance To Graph of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _plannedDistanceGraph = new EntityPropertyDescriptor("planned_distance_data", "PlannedDistanceData", typeof(DailyOrderContainer))
                                                                            {
                                                                                Title = ProjectResources.PlannedDistanceToGraphTitle,
                                                                                Type = typeof(RunningCapacityData),
                                                                                AllowAutoFilter = false,
                                                                                AllowColumnFilter = false,
                                                                                AllowSorting = false,
                                                                                AllowMassEdit = false,
                                                                                IsQueryable = false,
                                                                                DisplayDataTemplateType = typeof(IRunningCapacityRenderer)
                                                                            };

        /// <summary>
        /// Sequence Number of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _sequenceNumber = new ClientPropertyDescriptor("sequence_number", "SequenceNumber", string.Empty, typeof(DailyOrderContainer), null)
                                        {
                                            Title = ProjectResources.SequenceTitle,
                                            Type = typeof(int),
                                            ListViewLockMode = FixedStyle.Left,
                                            IsQueryable = false
                                        };
        /// <summary>
        /// Total fixed service time of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _totalFixedServiceTime = new ClientPropertyDescriptor("total_fixed_service_time", "TotalFixedServiceTime", string.Empty, typeof(DailyOrderContainer), null)
                                                                        {
                                                                            AllowMassEdit = false,
                                                                            Title = ProjectResources.TotalFixedServiceTimeTitle,
                                                                            Type = typeof(TimeSpan),
                                                                            FormatExpression = ServiceableStop.TotalFixedServiceTimeValidator.Expression,
                                                                            SummaryType = SummaryItemType.Custom,
                                                                            IsQueryable = false,
                                                                            ValidationRule = ServiceableStop.TotalFixedServiceTimeValidator
                                                                        };
        /// <summary>
        /// Total variable service time of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _totalVariableServiceTime = new ClientPropertyDescriptor("total_variable_service_time", "TotalVariableServiceTime", string.Empty, typeof(DailyOrderContainer), null)
                                                                                {
                                                                                    AllowMassEdit = false,
                                                                                    Title = ProjectResources.TotalVariableServiceTimeTitle,
                                                                                    Type = typeof(TimeSpan),
                                                                                    FormatExpression = ServiceableStop.TotalVariableServiceTimeValidator.Expression,
                                                                                    SummaryType = SummaryItemType.Custom,
                                                                                    IsQueryable = false,
                                                                                    ValidationRule = ServiceableStop.TotalVariableServiceTimeValidator
                                                                                };
        /// <summary>
        /// The Total Service Time Graph of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalServiceTimeGraph = new EntityPropertyDescriptor("total_duration_data", "TotalDurationData", typeof(DailyOrderContainer))
                                            {
                                                Title = ProjectResources.TotalServiceTimeGraphTitle,
                                                Type = typeof(RunningCapacityData),
                                                AllowAutoFilter = false,
                                                AllowColumnFilter = false,
                                                AllowSorting = false,
                                                AllowMassEdit = false,
                                                IsQueryable = false,
                                                DisplayDataTemplateType = typeof (IRunningCapacityRenderer)
                                            };
        /// <summary>
        /// The total Service Time Percentage Difference of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _totalServiceTimePercentageDifference = new EntityPropertyDescriptor("total_duration_percentage_difference", "TotalServiceTimePercentageDifference", typeof(DailyOrderContainer))
                                            {
                                                AllowMassEdit = false,
                                                Title = ProjectResources.TotalServiceTimePercentageDifferenceTitle,
                                                Type = typeof(double?),
                                                IsQueryable = false
                                            };
        /// <summary>
        /// Travel Time To of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _travelTimeTo = new EntityPropertyDescriptor("travel_time_to", "TravelTimeTo", typeof(DailyOrderContainer))
                                        {
                                            AllowMassEdit = false,
                                            Title = ProjectResources.TravelTimeToTitle,
                                            Type = typeof(TimeSpan),
                                            FormatExpression = Stop.TravelTimeToValidator.Expression,
                                            SummaryType = SummaryItemType.Custom,
                                            ValidationRule = Stop.TravelTimeToValidator
                                        };
        /// <summary>
        /// Missed Service Window duration of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _missedServiceWindowDuration = new EntityPropertyDescriptor(MissedTimeWindowIdentifier, "MissedTimeWindowDuration", typeof(DailyOrderContainer))
                                                                                {
                                                                                    Title = ProjectResources.MissedTimeWindowTimeTitle,
                                                                                    Type = typeof(TimeSpan),
                                                                                    AllowAutoFilter = false,
                                                                                    AllowColumnFilter = false,
                                                                                    AllowSorting = true,
                                                                                    AllowMassEdit = false,
                                                                                    IsQueryable = false,
                                                                                    IsUnbound = true,
                                                                                    UnboundType = UnboundColumnType.Object,
                                                                                    SortMode = ColumnSortMode.Custom,
                                                                                    DisplayDataTemplateType = typeof(IMissedTimeWindowRenderer),
                                                                                    SummaryType = SummaryItemType.Custom,
                                                                                    SummaryPropertyName = "MissedTimeWindowDurationSummaryValue",
                                                                                    ValidationRule = ServiceableStop.MissedServiceWindowDurationValidator
                                                                                };
        /// <summary>
        /// The Missed Service Time Graph of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _missedServiceWindowGraph = new EntityPropertyDescriptor(MissedTimeWindowGraphIdentifier, "MissedTimeWindowGraph", typeof(DailyOrderContainer))
                                                                                {
                                                                                    Title = ProjectResources.TimeWindowGraphTitle,
                                                                                    Type = typeof(DailyOrderContainer),
                                                                                    AllowAutoFilter = false,
                                                                                    AllowColumnFilter = false,
                                                                                    AllowSorting = false,
                                                                                    AllowMassEdit = false,
                                                                                    IsQueryable = false,
                                                                                    IsUnbound = true,
                                                                                    UnboundType = UnboundColumnType.Object,
                                                                                    DisplayDataTemplateType = typeof(ITimeWindowRenderer)
                                                                                };
        /// <summary>
        /// Distance To of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _distanceTo = new ClientPropertyDescriptor("distance_to", "DistanceTo", string.Empty, typeof(DailyOrderContainer), null)
                                            {
                                                AllowGrouping = true,
                                                Title = ProjectResources.DistanceToTitle,
                                                Type = typeof(QualityPairedDistance),
                                                FormatExpression = Stop.DistanceToValidator.Expression,
                                                ValidationRule = Stop.DistanceToValidator,
                                                DisplayDataTemplateType = typeof(IQualityPairedDistanceRenderer),
                                                SummaryType = SummaryItemType.Custom,
                                                SummaryFormatExpression = Stop.DistanceToValidator.Expression
                                            };
        /// <summary>
        /// Toll Cost of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _tollCost = new EntityPropertyDescriptor("toll_cost", "TollCost", typeof(DailyOrderContainer))
        {
            AllowMassEdit = false,
            Title = ProjectResources.TollCostTitle,
            Type = typeof(double),
            FormatExpression = Stop.TollCostValidator.Expression,
            SummaryType = SummaryItemType.Custom,
            ListViewDisplay = DisplayMode.Always,
            PlotInfoDisplay = DisplayMode.Always,
            ValidationRule = Stop.TollCostValidator
        };
        /// <summary>
        /// Planned Toll Cost of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _plannedTollCost = new EntityPropertyDescriptor("planned_toll_cost", "PlannedTollCost", typeof(DailyOrderContainer))
        {
            AllowMassEdit = false,
            Title = ProjectResources.PlannedTollCostTitle,
            Type = typeof(double),
            FormatExpression = Stop.PlannedTollCostValidator.Expression,
            SummaryType = SummaryItemType.Custom,
            ListViewDisplay = DisplayMode.Always,
            PlotInfoDisplay = DisplayMode.Always,
            ValidationRule = Stop.PlannedTollCostValidator
        };
        /// <summary>
        /// Distance To Difference of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _distanceToDifference = new EntityPropertyDescriptor("distance_to_difference", "DistanceToDifference", typeof(DailyOrderContainer))
                                            {
                                                AllowGrouping = true,
                                                Title = ProjectResources.DistanceToDifferenceTitle,
                                                Type = typeof(Distance),
                                                FormatExpression = Stop.DistanceToDifferenceValidator.Expression,
                                                ValidationRule = Stop.DistanceToDifferenceValidator,
                                                DisplayDataTemplateType = typeof(IValueEntityRenderer),
                                                SummaryType = SummaryItemType.Custom,
                                                SummaryFormatExpression = Stop.DistanceToDifferenceValidator.Expression
                                            };
        /// <summary>
        /// The Distance To Graph of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _distanceToGraph = new EntityPropertyDescriptor("distance_data", "DistanceData", typeof(DailyOrderContainer))
                                            {
                                                Title = ProjectResources.DistanceToGraphTitle,
                                                Type = typeof(RunningCapacityData),
                                                AllowAutoFilter = false,
                                                AllowColumnFilter = false,
                                                AllowSorting = false,
                                                AllowMassEdit = false,
                                                IsQueryable = false,
                                                DisplayDataTemplateType = typeof(IRunningCapacityRenderer)
                                            };
        /// <summary>
        /// Distance To Percentage Difference of the DailyOrderContainer
        /// </summary>
        protected readonly EntityPropertyDescriptor _distanceToPercentageDifference = new EntityPropertyDescriptor("distance_to_percentage_differencee", "DistanceToPercentageDifference", typeof(DailyOrderContainer))
                                                                                        {
                                                                                            AllowMassEdit = false,
                                                                                            ListViewDisplay = DisplayMode.PlotOnly,
                                                                                            PlotInfoDisplay = DisplayMode.PlotOnly,
                                                                                            Title = ProjectResources.DistanceToPercentageDifferenceTitle,
                                                                                            Type = typeof(double?)
                                                                                        };
        /// <summary>
        /// Total Estimated fee of the DailyOrderContainer
        /// </summary>
        protected readonly ClientPropertyDescriptor _totalPlannedFee = new ClientPropertyDescriptor("total_planned_fee", "TotalPlannedFee", string.Empty, typeof(DailyOrderContainer), null)
                                                                            {
                                                                                Title = ProjectResources.TotalPlannedFeeTitle,
                                                                                Type = typeof(double?),
                                                                                FormatExpression = ServiceableStop.TotalPlannedFeeValidator.Expression,
                                                                                SummaryType =  SummaryItemType.Sum,
                                                                                SummaryFormatExpression = ServiceableStop.TotalPlannedFeeValidator.Expression,
                                                                                IsQueryable = false
                                                                            };
        /// <summary>
        /// Remaining Size1 Graph of the Daily Order Container
        /// </summary>
        protected readonly EntityPropertyDescriptor _remainingSize1Graph = new EntityPropertyDescriptor("remaining_size1_data", "RemainingSize1Data", typeof(DailyOrderContainer))
                                                                            {
                                                                                Title = string.Format(ProjectResources.RemainingQuantityCapacityGraphTitle, BusinessUnitAliasTool.Size1),
                                                                                Type = typeof(DailyOrderContainer),
                                                                                AllowAutoFilter = false,
                                                                                AllowColumnFilter = false,
                                                                                AllowSorting = false,
                                                                                AllowMassEdit = false,
                                                                                IsQueryable = false,
                                                                                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                                                                                PlotInfoDisplay = DisplayMode.Always
                                                                            };
        /// <summary>
        /// Remaining Size2 Graph of the Daily Order Container
        /// </summary>
        protected readonly EntityPropertyDescriptor _remainingSize2Graph = new EntityPropertyDescriptor("remaining_size2_data", "RemainingSize2Data", typeof(DailyOrderContainer))
                                                                            {
                                                                                Title = string.Format(ProjectResources.RemainingQuantityCapacityGraphTitle, BusinessUnitAliasTool.Size2),
                                                                                Type = typeof(DailyOrderContainer),
                                                                                AllowAutoFilter = false,
                                                                                AllowColumnFilter = false,
                                                                                AllowSorting = false,
                                                                                AllowMassEdit = false,
                                                                                IsQueryable = false,
                                                                                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                                                                                PlotInfoDisplay = DisplayMode.Always
                                                                            };
        /// <summary>
        /// Remaining Size3 Graph of the Daily Order Container
        /// </summary>
        protected readonly EntityPropertyDescriptor _remainingSize3Graph = new EntityPropertyDescriptor("remaining_size3_data", "RemainingSize3Data", typeof(DailyOrderContainer))
                                                                            {
                                                                                Title = string.Format(ProjectResources.RemainingQuantityCapacityGraphTitle, BusinessUnitAliasTool.Size3),
                                                                                Type = typeof(DailyOrderContainer),
                                                                                AllowAutoFilter = false,
                                                                                AllowColumnFilter = false,
                                                                                AllowSorting = false,
                                                                                AllowMassEdit = false,
                                                                                IsQueryable = false,
                                                                                DisplayDataTemplateType = typeof(IRunningCapacityRenderer),
                                                                                PlotInfoDisplay = DisplayMode.Always
                                                                            };
        /// <summary>
        /// Template Stop Sequence Order of the Daily Order Container
        /// </summary>
        protected readonly EntityPropertyDescriptor _templateStopSequenceNumber = new EntityPropertyDescriptor("template_stop_sequence_number",
                                                                                                               "TemplateStopSequenceNumber",
                                                                                                               typeof (DailyOrderContainer))
                                                                                      {
                                                                                          AllowMassEdit = false,
                                                                                          Title = ProjectResources.TemplateStopSequenceNumberTitle,
                                                                                          Type = typeof (int?),
                                                                                          FormatExpression = Stop.ServiceableStopTemplateValueSequenceNumberValidator.Expression,
                                                                                          SummaryFormatExpression = Stop.ServiceableStopTemplateValueSequenceNumberValidator.Expression,
                                                                                          SummaryType = SummaryItemType.Custom,
                                                                                          ListViewDisplay = DisplayMode.Always,
                                                                                          PlotInfoDisplay = DisplayMode.Always,
                                                                                          ValidationRule = Stop.ServiceableStopTemplateValueSequenceNumberValidator
                                                                                      };
        /// <summary>
        /// Localized order type (stored in stop)
        /// </summary>
        protected readonly ClientPropertyDescriptor _localizedOrderType = new ClientPropertyDescriptor("localized_order_type", "LocalizedOrderType", string.Empty, typeof (DailyOrderContainer), null)
                                                                                {
                                                                                    Title = ProjectResources.TypeTitle,
                                                                                    Type = typeof (string),
                                                                                    AllowMassEdit = false,
                                                                                    IsQueryable = false,
                                                                                    AllowSorting = true,
                                                                                    AllowColumnFilter = false,
                                                                                };
        /// <summary>
        /// Order Number (identifiers string) of daily order container
        /// </summary>
        protected readonly ClientPropertyDescriptor _orderNumber = new ClientPropertyDescriptor("order_identifiers_string", "OrderIdentifiersString", string.Empty, typeof (DailyOrderContainer), null)
                                                                        {
                                                                            AllowMassEdit = false,
                                                                            Title = ProjectResources.OrderTitle,
                                                                            Type = typeof (string),
                                                                            AllowColumnFilter = false
                                                                        };
        /// <summary>
        /// Related-entity list descriptor over the container's OrderClassCollection, with
        /// OrderClass passed as the element type and an empty string as the last constructor
        /// argument. Unlike _productTypeCollection, it sets no Type, display template or describer
        /// properties here, so those keep whatever defaults the descriptor class gives them. Mass
        /// edit and querying are switched off. Its identifier "orderClass_collection" mixes camel
        /// case into the snake-case naming that the other identifiers in this list use, and any
        /// lookup by identifier has to use that exact spelling.
        /// </summary>
        protected readonly RelatedEntityListPropertyDescriptor _orderClassCollection = new RelatedEntityListPropertyDescriptor("orderClass_collection", "OrderClassCollection", typeof (DailyOrderContainer), typeof (OrderClass), string.Empty)
                                                                                                {
                                                                                                    Title = ProjectResources.OrderClassEntityTitlePlural,
                                                                                                    IsQueryable = false,
                                                                                                    AllowMassEdit = false,
                                                                                                };      
        /// <summary>
        /// Mode of the DailyOrderContainer.
        /// </summary>
        protected readonly ClientPropertyDescriptor _mode = new ClientPropertyDescriptor("mode", "SessionMode", string.Empty, typeof(DailyOrderContainer), typeof(SessionMode))
                                                                {
                                                                    ListViewDisplay = DisplayMode.Never,
                                                                    Title = InfrastructureResources.RoutingSessionModeTitle,
                                                                    Type = typeof(SessionMode),
                                                                    AllowMassEdit = false,
                                                                    IsQueryable = false
                                                                };
        /// <summary>
        /// Session associated
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _session = new RelatedEntityPropertyDescriptor("session", "Session", typeof(DailyOrderContainer), null)
                                                                            {
                                                                                Title = ProjectResources.SessionEntityTitleSingular,
                                                                                Type = typeof(DailyRoutingSession),
                                                                                AllowMassEdit = true,
                                                                                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<DailyRoutingSession>),
                                                                                DescriberProperties = EntityDescriber.GetDescriberProperties<DailyRoutingSession>("Session"),
                                                                                IsQueryable = false,
                                                                                PlotInfoDisplay = DisplayMode.Always,
                                                                                SortMode = ColumnSortMode.Custom
                                                                            };

        /// <summary>
        /// Managed by user
        /// </summary>
        protected readonly RelatedEntityPropertyDescriptor _managedByUser = new RelatedEntityPropertyDescriptor("managed_by_user", "ManagedByUser", typeof(DailyOrderContainer), null)
                                                                            {
                                                                                AllowMassEdit = false,
                                                                                Title = ProjectResources.ManagedByTitle,
                                                                                Type = typeof(User),
                                                                                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<User>)
                                                                            };
        /// <summary>
        /// Product Type Collection
        /// </summary>
        protected readonly RelatedEntityListPropertyDescriptor _productTypeCollection = new RelatedEntityListPropertyDescriptor("productType_collection", "ProductTypeCollection", typeof (DailyOrderContainer), typeof (ProductType), string.Empty)
                                                                                            {
                                                                                                Title = InfrastructureResources.ProductTypeTitlePlural,
                                                                                                Type = typeof(ProductType),
                                                                                                IsQueryable = false,
                                                                                                DisplayDataTemplateType = typeof(IDomainEntitiesRenderer<ProductType>),
                                                                                                DescriberProperties = EntityDescriber.GetDescriberProperties<ProductType>("ProductType"),
                                                                                                AllowMassEdit = false,
                                                                                                AllowSorting = false
                                                                                            };
        /// <summary>
        /// Route ID
        /// </summary>
        protected readonly ClientPropertyDescriptor _routeId = new ClientPropertyDescriptor("wrapped_route_identifier", "WrappedRouteIdentifier", string.Empty, typeof(DailyOrderContainer), null)
                                                                        {
                                                                            Title = ProjectResources.RouteIDTitle,
                                                                            Type = typeof(string),
                                                                            AllowMassEdit = false,
                                                                            IsQueryable = false,
                                                                            DisplayDataTemplateType = typeof(IOrderContainerRouteIDRenderer)
                                                                        };
        #endregion

        #region Constructors/Initialization

        /// <summary>
        /// Initializes a new <see cref="DailyOrderContainerPropertyDescriptorList"/>.
        /// </summary>
        /// <param name="container">Instance of a type implementing the <see cref="IUnityContainer"/> interface.</param>
        /// <param name="regionContext">Instance of a type implementing the <see cref="SingleRegionContext"/> interface.</param>
        public DailyOrderContainerPropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // Stores the region context before any helper below runs. CreateHazmatClassDescriptor
            // reads _regionContext.BusinessUnit.DefaultCountry, so if this assignment moved after
            // the hazmat step, that method would dereference a null field and throw
            // NullReferenceException. The same object has already been passed to the base
            // constructor.
            _regionContext = regionContext;

            // Sets this switch to true before any descriptor is created in the constructor body,
            // so the custom property helpers called near the end see it already set when they
            // consult it.
            AllowCustomPropertiesWithoutSaveOptions = true;

            // Fills the five-slot _addressAdminDivisionDescriptors array, passed by ref, with
            // descriptors rooted at the "Location.Address.Locality" path. C# allows a readonly
            // field to be passed by ref only inside a constructor, so this call cannot move into
            // an ordinary method. The list below indexes the array with
            // (int)AdministrativeDivisionLevel.Level1 through Level5, so each of those values must
            // cast to an index from 0 to 4, or building the list throws IndexOutOfRangeException.
            // Any slot the helper leaves unset goes into the list as null.
            CreateAddressAdminDivisionDescriptors("Location.Address.Locality", false, ref _addressAdminDivisionDescriptors);

            // Builds the postal-code descriptor from the business unit's default country and the
            // same locality path used for the division descriptors. This line reads
            // regionContext.BusinessUnit directly, so a region context without a business unit
            // throws NullReferenceException here. A null DefaultCountry is passed on unchanged,
            // unlike CreateHazmatClassDescriptor, which checks for it.
            _postalCode = CreatePostalCodeDescriptor(regionContext.BusinessUnit.DefaultCountry, "Location.Address.Locality", false, false);
            
            // Actual delivery totals: a quantity set whose Size1, Size2 and Size3 members go into
            // the list rather than the set itself. The four total-quantity sets in this block
            // share the trailing arguments ("", false and two DisplayMode.Never values). They
            // differ only in identifier, property path, title and the first boolean, which is
            // false for the actual totals and true for the planned ones. The second boolean is
            // true for all four, while the remaining-quantity sets further down pass false there.
            _deliveryQuantities = CreateQuantitiesPropertyDescriptors("total_delivery_quantities",
                                                                      "TotalDeliveryQuantities",
                                                                      ProjectResources.TotalDeliveryQuantitiesTitle,
                                                                      false, true,
                                                                      "", false,
                                                                      DisplayMode.Never, DisplayMode.Never);

            // Actual pickup totals, built like the delivery set above but with the pickup
            // identifier, the TotalPickupQuantities path and the pickup title. Its three sizes
            // appear in the list directly after the planned pickup sizes.
            _pickupQuantities = CreateQuantitiesPropertyDescriptors("total_pickup_quantities",
                                                                    "TotalPickupQuantities",
                                                                    ProjectResources.TotalPickupQuantitiesTitle, false, true,
                                                                    "", false,
                                                                    DisplayMode.Never, DisplayMode.Never);

            //Planned Total Quantities
            _plannedDeliveryQuantities = CreateQuantitiesPropertyDescriptors("total_planned_delivery_quantities",
                                                                             "TotalPlannedDeliveryQuantities",
                                                                             ProjectResources.TotalPlannedDeliveryQuantitiesTitle, true, true,
                                                                             "", false,
                                                                             DisplayMode.Never, DisplayMode.Never);

            // Planned pickup totals, identical to the actual pickup call except that the first
            // boolean is true. For both delivery and pickup, the planned set is created after its
            // actual counterpart but placed before it in the list, so creation order here does not
            // decide column order.
            _plannedPickupQuantities = CreateQuantitiesPropertyDescriptors("total_planned_pickup_quantities",
                                                                           "TotalPlannedPickupQuantities",
                                                                           ProjectResources.TotalPlannedPickupQuantitiesTitle, true, true,
                                                                           "", false,
                                                                           DisplayMode.Never, DisplayMode.Never);



            //Planned Total Quantity Category Properties 

            _plannedTotalDeliveryCategory1Quantities = CreateCategoryPropertyDescriptors("total_delivery_category1_quantities", "PlannedTotalDeliveryCategory1Quantities", ProjectResources.DeliveryQuantitiesTitle,
                                                                                         (int)QuantityCategory.Category1, true, "", false, DisplayMode.Never, DisplayMode.Never);
            // Category sets take the category as an int cast from QuantityCategory. This call
            // pairs Category2 with the PlannedTotalDeliveryCategory2Quantities path. All three
            // delivery category sets share DeliveryQuantitiesTitle, so only the identifier, path
            // and category number tell them apart. Editing one call means keeping all three in
            // step, for example "total_delivery_category2_quantities", ...Category2Quantities and
            // Category2.
            _plannedTotalDeliveryCategory2Quantities = CreateCategoryPropertyDescriptors("total_delivery_category2_quantities", "PlannedTotalDeliveryCategory2Quantities", ProjectResources.DeliveryQuantitiesTitle,
                                                                                         (int)QuantityCategory.Category2, true, "", false, DisplayMode.Never, DisplayMode.Never);
            // Third delivery category, same shape as the first two. Every category call passes
            // true, "", false and two DisplayMode.Never values. The identifiers follow
            // "total_delivery_categoryN_quantities" without the word "planned", which the property
            // paths do carry.
            _plannedTotalDeliveryCategory3Quantities = CreateCategoryPropertyDescriptors("total_delivery_category3_quantities", "PlannedTotalDeliveryCategory3Quantities", ProjectResources.DeliveryQuantitiesTitle,
                                                                                         (int)QuantityCategory.Category3, true, "", false, DisplayMode.Never, DisplayMode.Never);
            // Pickup category sets mirror the delivery ones, using PickupQuantitiesTitle and
            // PlannedTotalPickupCategoryN paths. In the list, all nine delivery category sizes
            // (three sets of three) come before the nine pickup category sizes.
            _plannedTotalPickupCategory1Quantities = CreateCategoryPropertyDescriptors("total_pickup_category1_quantities", "PlannedTotalPickupCategory1Quantities", ProjectResources.PickupQuantitiesTitle,
                                                                                       (int)QuantityCategory.Category1, true, "", false, DisplayMode.Never, DisplayMode.Never);
            // Pickup category 2, paired with the Category2 property path and the Category2 enum
            // value, and sharing the pickup title with its two siblings.
            _plannedTotalPickupCategory2Quantities = CreateCategoryPropertyDescriptors("total_pickup_category2_quantities", "PlannedTotalPickupCategory2Quantities", ProjectResources.PickupQuantitiesTitle,
                                                                                       (int)QuantityCategory.Category2, true, "", false, DisplayMode.Never, DisplayMode.Never);
            // Pickup category 3, the last of the six category sets, all of which pass the same
            // trailing flags.
            _plannedTotalPickupCategory3Quantities = CreateCategoryPropertyDescriptors("total_pickup_category3_quantities", "PlannedTotalPickupCategory3Quantities", ProjectResources.PickupQuantitiesTitle,
                                                                                       (int)QuantityCategory.Category3, true, "", false, DisplayMode.Never, DisplayMode.Never);

            //Planned Arrival Times

            _plannedArrivalTimeDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("planned_arrival_time", "PlannedArrivalTime", "PlannedArrivalTimeDisplayGroup", true, true, DisplayMode.Never, DisplayMode.Never, false);
            // Planned departure group, built with the same flags as the planned arrival group
            // above: an identifier, a value path and a separate ...DisplayGroup path, followed by
            // true, true, two DisplayMode.Never values and false. Each group supplies four
            // descriptors (RegionDateTime, LocalDateTime, RegionTime and LocalTime), and the list
            // adds all four for every group built here.
            _plannedDepartureTimeDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("planned_departure_time", "PlannedDepartureTime", "PlannedDepartureTimeDisplayGroup", true, true, DisplayMode.Never, DisplayMode.Never, false);

            //Planned Service Time: Created without the Column Timezone as its not getting used
            _plannedServiceTimeStartDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("planned_service_start_time", "PlannedServiceStartTime", "PlannedServiceStartTimeDisplayGroup", true, true, DisplayMode.Never, DisplayMode.Never, false);

            //Planned Remaining Quantities
            _plannedRemainingQuantities = CreateQuantitiesPropertyDescriptors("planned_running_quantity_after", "PlannedRunningQuantityAfter",
                                                                              ProjectResources.PlannedRemainingQuantitiesTitle, true, false,
                                                                              "", false,
                                                                              DisplayMode.Never, DisplayMode.Never);


            // Actual arrival group, built with the same arguments as the planned groups. Its four
            // descriptors appear in the list after the total service time percentage difference,
            // well after the planned arrival ones.
            _arrivalTimeDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("arrival_time", "ArrivalTime", "ArrivalTimeDisplayGroup", true, true, DisplayMode.Never, DisplayMode.Never, false);
            // Actual departure group, built like the arrival group. Among the six date-time
            // groups, only the actual service start group that follows passes DisplayMode.Always
            // in the seventh position instead of Never.
            _departureTimeDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("departure_time", "DepartureTime", "DepartureTimeDisplayGroup", true, true, DisplayMode.Never, DisplayMode.Never, false);
            //Service Time: Created without the Column Timezone as its not getting used
            _serviceTimeStartDisplayGroup = CreateDateTimeDisplayGroupPropertyDescriptorSet("service_start_time", "ServiceStartTime", "ServiceStartTimeDisplayGroup", true, true, DisplayMode.Never, DisplayMode.Always, false);
           
            //Remaining Quantities
            _remainingQuantities = CreateQuantitiesPropertyDescriptors("running_quantity_after", "RunningQuantityAfter",
                                                                       ProjectResources.RemainingQuantitiesTitle, false, false,
                                                                       "", false,
                                                                       DisplayMode.Never, DisplayMode.Never);
            
            // Resolves SystemInfo from the Unity container each time a list is built and asks
            // SystemInfoExtensions whether the hazmat column belongs in grids. Only when the
            // answer is true is the descriptor created. Otherwise the readonly field keeps its
            // default null, which is what the list initializer below receives at the
            // _hazmatTypeFlags position. The call relies on _regionContext having been assigned at
            // the start of the constructor.
            if (SystemInfoExtensions.DisplayHazmatColumnInGrids(container.Resolve<SystemInfo>()))
                _hazmatTypeFlags = CreateHazmatClassDescriptor();
            
            // Gathers the descriptors in the order they are handed to Initialize, grouped by the
            // inline markers into service location, stop, serviceable stop and route data.
            // Quantity sets contribute their Size1 to Size3 members and date-time groups their
            // four variants, never the set objects themselves. Declaring a descriptor field does
            // not place it here. A descriptor reaches this list only by being named in the
            // initializer or added by one of the calls that follow.
            List<EntityPropertyDescriptor> propertyDescriptors = new List<EntityPropertyDescriptor>
            {
                //ServiceLocation,
                _plannedSequenceNumber,
                _sequenceNumber,
                _location,
                _routeId,
                _addressLine1,
                _addressLine2,
                _crossStreet,
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level3],
                _postalCode,
                _deliveryDays,
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level1],
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level2],
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level4],
                _addressAdminDivisionDescriptors[(int)AdministrativeDivisionLevel.Level5],
                _country,
                _contact,
                _alternateContact,
                _beginDate,
                _endDate,
                _zone,
                _serviceTime,
                _numberOfOrders,
                _preferredRouteId,
                _specialInstructions,
                //Stop=
                _selector,
                _uploadSelectors,
                _standardInstructions,
                _openTime,
                _closeTime,
                _timeWindow1OpenTimeString,
                _timeWindow1CloseTimeString,
                _timeWindow2OpenTimeString,
                _timeWindow2CloseTimeString,
                //ServiceableStop,
                _coordinate,
                _equipmentTypeRestrictions,
                _workerRestrictions,
                _maxUrgency,
                _priority,
                _netRevenue,
                _plannedDeliveryQuantities.Size1,
                _plannedDeliveryQuantities.Size2,
                _plannedDeliveryQuantities.Size3,
                _deliveryQuantities.Size1,
                _deliveryQuantities.Size2,
                _deliveryQuantities.Size3,
                _plannedPickupQuantities.Size1,
                _plannedPickupQuantities.Size2,
                _plannedPickupQuantities.Size3,
                _pickupQuantities.Size1,
                _pickupQuantities.Size2,
                _pickupQuantities.Size3,
                _plannedTotalDeliveryCategory1Quantities.Size1,
                _plannedTotalDeliveryCategory1Quantities.Size2,
                _plannedTotalDeliveryCategory1Quantities.Size3,
                _plannedTotalDeliveryCategory2Quantities.Size1,
                _plannedTotalDeliveryCategory2Quantities.Size2,
                _plannedTotalDeliveryCategory2Quantities.Size3,
                _plannedTotalDeliveryCategory3Quantities.Size1,
                _plannedTotalDeliveryCategory3Quantities.Size2,
                _plannedTotalDeliveryCategory3Quantities.Size3,
                _plannedTotalPickupCategory1Quantities.Size1,
                _plannedTotalPickupCategory1Quantities.Size2,
                _plannedTotalPickupCategory1Quantities.Size3,
                _plannedTotalPickupCategory2Quantities.Size1,
                _plannedTotalPickupCategory2Quantities.Size2,
                _plannedTotalPickupCategory2Quantities.Size3,
                _plannedTotalPickupCategory3Quantities.Size1,
                _plannedTotalPickupCategory3Quantities.Size2,
                _plannedTotalPickupCategory3Quantities.Size3,
                _alerts,
                _account,
                _locationCategory,
                _serviceLocationServiceTimeType,
                _serviceLocationTimeWindowType,
                _serviceWindowImportance,
                _geocodeAccuracy,
                _ordersLocked,
                _buildingDeliverySequence,
                _totalPlannedServiceTime,
                _totalPlannedServiceTimeGraph,
                _totalPlannedVariableServiceTime,
                _plannedArrivalTimeDisplayGroup.RegionDateTime,                
                //Planned Arrival Time: Timezone
                _plannedArrivalTimeDisplayGroup.LocalDateTime,                 
                _plannedArrivalTimeDisplayGroup.RegionTime, 
                _plannedArrivalTimeDisplayGroup.LocalTime,
                _plannedDepartureTimeDisplayGroup.RegionDateTime,                
                _plannedDepartureTimeDisplayGroup.LocalDateTime,                 
                _plannedDepartureTimeDisplayGroup.RegionTime,                
                _plannedDepartureTimeDisplayGroup.LocalTime,               
                //Route
                _plannedMissedServiceWindowDuration,
                _plannedServiceTimeStartDisplayGroup.RegionDateTime,         //Planned Service Time Start
                _plannedServiceTimeStartDisplayGroup.LocalDateTime,          //Planned Service Time Start
                _plannedServiceTimeStartDisplayGroup.RegionTime,             //Planned Service Time Start
                _plannedServiceTimeStartDisplayGroup.LocalTime,              //Planned Service Time Start
                _plannedTravelTimeTo,
                _plannedDistanceTo,
                _plannedDistanceGraph,
                _plannedRemainingQuantities.Size1,
                _plannedRemainingQuantities.Size2,
                _plannedRemainingQuantities.Size3,
                _totalFixedServiceTime,
                _totalVariableServiceTime,
                _totalServiceTimeGraph,
                _totalServiceTimePercentageDifference,                
                _arrivalTimeDisplayGroup.RegionDateTime,                
                _arrivalTimeDisplayGroup.LocalDateTime,                 
                _arrivalTimeDisplayGroup.RegionTime,                
                _arrivalTimeDisplayGroup.LocalTime,                
                _departureTimeDisplayGroup.RegionDateTime,                
                _departureTimeDisplayGroup.LocalDateTime,                 
                _departureTimeDisplayGroup.LocalTime, 
                _departureTimeDisplayGroup.RegionTime, 
                _travelTimeTo,
                _distanceTo,
                _distanceToDifference,
                _distanceToGraph,
                _distanceToPercentageDifference,
                _remainingQuantities.Size1,
                _remainingSize1Graph,
                _remainingQuantities.Size2,
                _remainingSize2Graph,
                _remainingQuantities.Size3,
                _remainingSize3Graph,
                _serviceTimeStartDisplayGroup.RegionDateTime,               
                _serviceTimeStartDisplayGroup.LocalDateTime,                 
                _serviceTimeStartDisplayGroup.RegionTime,               
                _serviceTimeStartDisplayGroup.LocalTime,
                _totalPlannedFee,                
                _localizedOrderType,                
                _orderNumber,                
                _orderClassCollection,                
                _mode,
                _session,
                _totalFee,
                _productTypeCollection,
                _managedByUser,
                _hazmatTypeFlags,
                _tollCost,
                _plannedTollCost,
                _templateStopSequenceNumber

            };

            // _displayEntityKeys comes from the DisplayEntityKeys app setting through
            // Convert.ToBoolean, with a missing key read as "false". Parsing ignores case and
            // surrounding white space, so "True" or " true " enable the column. A value such as
            // "yes" throws FormatException inside the static initializer, which surfaces as
            // TypeInitializationException the first time the class is used. The value is read
            // once, so later changes to the setting are not seen by this class.
            if (_displayEntityKeys)
            {
                // Appends the entity-key column after all the fixed descriptors, so it follows
                // _templateStopSequenceNumber but precedes the custom property descriptors. Its
                // path is Item.EntityKey and its type is long. It is locked to the left in the
                // list view and excluded from mass edit and querying.
                propertyDescriptors.Add(_entityKeyDescriptor);
            }

            // Custom property descriptors are appended one associated entity type at a time, and
            // those for ServiceLocation come first. List.AddRange copies whatever sequence the
            // helper returns: an empty result adds nothing, while a null result would make
            // AddRange throw ArgumentNullException.
            propertyDescriptors.AddRange(CreateAssociatedEntityCustomPropertyDescriptors(typeof(ServiceLocation)));

            // ServiceableStop custom properties follow the ServiceLocation ones, keeping the same
            // service-location-then-stop order that the fixed part of the list uses.
            propertyDescriptors.AddRange(CreateAssociatedEntityCustomPropertyDescriptors(typeof(ServiceableStop)));

            // UnassignedOrderGroup custom properties come last, after every fixed, optional and
            // other custom descriptor.
            propertyDescriptors.AddRange(CreateAssociatedEntityCustomPropertyDescriptors(typeof(UnassignedOrderGroup)));

            // Runs as the final step, so every descriptor is already in the list when it is
            // called, including the optional entity key, the hazmat column and all custom ones.
            // The remaining arguments are passed as literals.
            Initialize(propertyDescriptors, null, false, true);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates the hazmat classifications descriptor, titled for dangerous goods outside the USA.
        /// </summary>
        /// <returns>The hazmat classifications descriptor.</returns>
        private EntityPropertyDescriptor CreateHazmatClassDescriptor()
        {
            // Starts from the hazmat title and replaces it only when a known default country is
            // not the United States.
            string title = ProjectResources.HazmatClassificationsTitle;
            // Reads the default country through the field stored in the constructor. BusinessUnit
            // itself is not checked for null here, only the country.
            Country defaultCountry = _regionContext.BusinessUnit.DefaultCountry;
            // string.Equals is an ordinal, case-sensitive comparison. An ISO3Abbr of "CAN" or
            // "DEU" selects the dangerous-goods title, "USA" keeps the hazmat title, and a null
            // default country also keeps the hazmat title. A country whose ISO3Abbr is null throws
            // NullReferenceException at this call, because Equals is invoked on that value.
            if (defaultCountry != null && !defaultCountry.ISO3Abbr.Equals("USA"))
            {
                // Title used for every non-US default country, including a differently cased
                // "usa", since the comparison above is exact.
                title = ProjectResources.DangerousGoodsClassificationsTitle;
            }

            // Builds a new descriptor over HazmatTypeFlags, typed NetworkHazmatTypeFlags and
            // rendered through IHazmatRenderer, with mass edit and querying disabled. The
            // constructor calls this at most once per list, so each list instance gets its own
            // descriptor carrying the title chosen above.
            return new EntityPropertyDescriptor("hazmat_type_flags", "HazmatTypeFlags", typeof(DailyOrderContainer))
                       {
                           Title = title,
                           Type = typeof(NetworkHazmatTypeFlags),
                           AllowMassEdit = false,
                           IsQueryable = false,
                           DisplayDataTemplateType = typeof(IHazmatRenderer)
                       };
        }

        #endregion

    }
}
