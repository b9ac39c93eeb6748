using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;

using Microsoft.Practices.ServiceLocation;

using log4net;

using Fenrario.Base.Persistence;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.Spatial;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Windows.Controls;

    [Serializable]
    [DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract (Name = "OrderBase", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType (typeof (Order))]
    [KnownType (typeof (RecurringOrder))]
    public class OrderBase : RegionBasedAggregateRootEntity
    {
        #region Fields

        [OptionalField]
        private TimeSpan AdditionalServiceTimeField;

        [OptionalField]
        private Coordinate CoordinateField;

        [OptionalField]
        private Quantities DamagedDeliveryQuantitiesField;

        [OptionalField]
        private Quantities DamagedPickupQuantitiesField;

        [OptionalField]
        private Quantities DeliveryQuantitiesField;

        [OptionalField]
        private double FeeField;

        [OptionalField]
        private long FirstOpenCloseDetailEntityKeyField;

        [OptionalField]
        private long FirstServiceWindowDetailEntityKeyField;

        [OptionalField]
        private TimeSpan FixedServiceTimeField;

        [OptionalField]
        private bool ForceBulkServiceTimeField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private bool IsDeletedField;

        [OptionalField]
        private string LineItemTypeDefault_LineItemPreferenceField;

        [OptionalField]
        private LineItem[] LineItemsField;

        [OptionalField]
        private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;

        [OptionalField]
        private int NumberOfLineItemsField;

        [OptionalField]
        private long OrderClassEntityKeyField;

        [OptionalField]
        private string OrderClassIdentifierField;

        [OptionalField]
        private string OrderState_StateField;

        [OptionalField]
        private string OrderType_TypeField;

        [OptionalField]
        private Quantities OverDeliveryQuantitiesField;

        [OptionalField]
        private Quantities OverPickupQuantitiesField;

        [OptionalField]
        private TimeSpan PerUnitVariableServiceTimeField;

        [OptionalField]
        private Quantities PickupQuantitiesField;

        [OptionalField]
        private long PrimaryTaskEntityKeyField;

        [OptionalField]
        private long RegionDeletedEntityKeyField;

        [OptionalField]
        private string RegionIdentifierField;

        [OptionalField]
        private long? RequiredRouteDestinationEntityKeyField;

        [OptionalField]
        private long? RequiredRouteOriginEntityKeyField;

        [OptionalField]
        private string RequiredRouteOriginIdentifierField;

        [OptionalField]
        private char? SelectorField;

        [OptionalField]
        private TimeSpan ServiceTimeField;

        [OptionalField]
        private Quantities ShortDeliveryQuantitiesField;

        [OptionalField]
        private Quantities ShortPickupQuantitiesField;

        [OptionalField]
        private Task[] TasksField;

        [OptionalField]
        private char? UploadSelectorField;

        [OptionalField]
        private int? UrgencyField;

        [OptionalField]
        private int? UrgencyIncreaseField;

        [OptionalField]
        private TimeSpan VariableServiceTimeField;

        private ComparableList<Country> _locationCountryCollection;

        private List<Location> _locationCollection;

        private ServiceLocationEquipmentTypeRestriction[] _equipmentTypeRestrictions;

        private List<bool> _equipmentTypeRestrictionIsOverride;

        private WorkerRestriction[] _workerRestrictions;

        private List<bool> _workerRestrictionIsOverride;

        private List<Route> _routes;

        #endregion

        #region Data Members

        [DataMember]
        public TimeSpan AdditionalServiceTime
        {
            get { return AdditionalServiceTimeField; }
            set { AdditionalServiceTimeField = value; }
        }

        [DataMember]
        public Coordinate Coordinate
        {
            get { return CoordinateField; }
            set { CoordinateField = value; }
        }

        [DataMember]
        public Quantities DamagedDeliveryQuantities
        {
            get { return DamagedDeliveryQuantitiesField; }
            set { DamagedDeliveryQuantitiesField = value; }
        }

        [DataMember]
        public Quantities DamagedPickupQuantities
        {
            get { return DamagedPickupQuantitiesField; }
            set { DamagedPickupQuantitiesField = value; }
        }

        [DataMember]
        public Quantities DeliveryQuantities
        {
            get { return DeliveryQuantitiesField; }
            set { DeliveryQuantitiesField = value; }
        }

        [DataMember]
        public double Fee
        {
            get { return FeeField; }
            set { FeeField = value; }
        }

        [DataMember]
        public long FirstOpenCloseDetailEntityKey
        {
            get { return FirstOpenCloseDetailEntityKeyField; }
            set { FirstOpenCloseDetailEntityKeyField = value; }
        }

        [DataMember]
        public long FirstServiceWindowDetailEntityKey
        {
            get { return FirstServiceWindowDetailEntityKeyField; }
            set { FirstServiceWindowDetailEntityKeyField = value; }
        }

        [DataMember]
        public TimeSpan FixedServiceTime
        {
            get { return FixedServiceTimeField; }
            set { FixedServiceTimeField = value; }
        }

        [DataMember]
        public bool ForceBulkServiceTime
        {
            get { return ForceBulkServiceTimeField; }
            set { ForceBulkServiceTimeField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public bool IsDeleted
        {
            get { return IsDeletedField; }
            set { IsDeletedField = value; }
        }

        [DataMember]
        public string LineItemTypeDefault_LineItemPreference
        {
            get { return LineItemTypeDefault_LineItemPreferenceField; }
            set { LineItemTypeDefault_LineItemPreferenceField = value; }
        }

        [DataMember]
        public LineItem[] LineItems
        {
            get { return LineItemsField; }
            set { LineItemsField = value; }
        }

        [DataMember]
        public string NetworkHazmatTypeFlags_HazmatTypeFlags
        {
            get { return NetworkHazmatTypeFlags_HazmatTypeFlagsField; }
            set { NetworkHazmatTypeFlags_HazmatTypeFlagsField = value; }
        }

        [DataMember]
        public int NumberOfLineItems
        {
            get { return NumberOfLineItemsField; }
            set { NumberOfLineItemsField = value; }
        }

        [DataMember]
        public long OrderClassEntityKey
        {
            get { return OrderClassEntityKeyField; }
            set { OrderClassEntityKeyField = value; }
        }

        [DataMember]
        public string OrderClassIdentifier
        {
            get { return OrderClassIdentifierField; }
            set { OrderClassIdentifierField = value; }
        }

        [DataMember]
        public string OrderState_State
        {
            get { return OrderState_StateField; }
            set { OrderState_StateField = value; }
        }

        [DataMember]
        public string OrderType_Type
        {
            get { return OrderType_TypeField; }
            set { OrderType_TypeField = value; }
        }

        [DataMember]
        public Quantities OverDeliveryQuantities
        {
            get { return OverDeliveryQuantitiesField; }
            set { OverDeliveryQuantitiesField = value; }
        }

        [DataMember]
        public Quantities OverPickupQuantities
        {
            get { return OverPickupQuantitiesField; }
            set { OverPickupQuantitiesField = value; }
        }

        [DataMember]
        public TimeSpan PerUnitVariableServiceTime
        {
            get { return PerUnitVariableServiceTimeField; }
            set { PerUnitVariableServiceTimeField = value; }
        }

        [DataMember]
        public Quantities PickupQuantities
        {
            get { return PickupQuantitiesField; }
            set { PickupQuantitiesField = value; }
        }

        [DataMember]
        public long PrimaryTaskEntityKey
        {
            get { return PrimaryTaskEntityKeyField; }
            set { PrimaryTaskEntityKeyField = value; }
        }

        [DataMember]
        public long RegionDeletedEntityKey
        {
            get { return RegionDeletedEntityKeyField; }
            set { RegionDeletedEntityKeyField = value; }
        }

        [DataMember]
        public string RegionIdentifier
        {
            get { return RegionIdentifierField; }
            set { RegionIdentifierField = value; }
        }

        [DataMember]
        public long? RequiredRouteDestinationEntityKey
        {
            get { return RequiredRouteDestinationEntityKeyField; }
            set { RequiredRouteDestinationEntityKeyField = value; }
        }

        [DataMember]
        public long? RequiredRouteOriginEntityKey
        {
            get { return RequiredRouteOriginEntityKeyField; }
            set { RequiredRouteOriginEntityKeyField = value; }
        }

        [DataMember]
        public string RequiredRouteOriginIdentifier
        {
            get { return RequiredRouteOriginIdentifierField; }
            set { RequiredRouteOriginIdentifierField = value; }
        }

        [DataMember]
        public char? Selector
        {
            get { return SelectorField; }
            set { SelectorField = value; }
        }

        [DataMember]
        public TimeSpan ServiceTime
        {
            get { return ServiceTimeField; }
            set { ServiceTimeField = value; }
        }

        [DataMember]
        public Quantities ShortDeliveryQuantities
        {
            get { return ShortDeliveryQuantitiesField; }
            set { ShortDeliveryQuantitiesField = value; }
        }

        [DataMember]
        public Quantities ShortPickupQuantities
        {
            get { return ShortPickupQuantitiesField; }
            set { ShortPickupQuantitiesField = value; }
        }

        [DataMember]
        public Task[] Tasks
        {
            get { return TasksField; }
            set { TasksField = value; }
        }

        [DataMember]
        public char? UploadSelector
        {
            get { return UploadSelectorField; }
            set { UploadSelectorField = value; }
        }

        [DataMember]
        public int? Urgency
        {
            get { return UrgencyField; }
            set { UrgencyField = value; }
        }

        [DataMember]
        public int? UrgencyIncrease
        {
            get { return UrgencyIncreaseField; }
            set { UrgencyIncreaseField = value; }
        }

        [DataMember]
        public TimeSpan VariableServiceTime
        {
            get { return VariableServiceTimeField; }
            set { VariableServiceTimeField = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new order using the region's default order class.
        /// </summary>
        public OrderBase()
        {
            InitializeLocationCollection();

            long? defaultOrderClassEntityKey = SingleRegionContext.Current.Region.Defaults.OrderClassEntityKey;
            if (defaultOrderClassEntityKey.HasValue)
            {
                OrderClassEntityKey = defaultOrderClassEntityKey.Value;
            }
        }

        /// <summary>
        /// Creates a new order copying the values of the given order.
        /// </summary>
        public OrderBase(OrderBase order)
        {
            Version = order.Version;
            CreatedBy = order.CreatedBy;
            CreatedTime = order.CreatedTime;
            ModifiedBy = order.ModifiedBy;
            ModifiedTime = order.ModifiedTime;
            CustomProperties = order.CustomProperties;
            CustomRelatedEntities = order.CustomRelatedEntities;
            Action = order.Action;
            EntityKey = order.EntityKey;
            Type = order.Type;
            State = order.State;
            Identifier = order.Identifier;
            RegionEntityKey = order.RegionEntityKey;
            OrderClassEntityKey = order.OrderClassEntityKey;
            RequiredRouteOriginEntityKey = order.RequiredRouteOriginEntityKey;
            RequiredRouteDestinationEntityKey = order.RequiredRouteDestinationEntityKey;
            Tasks = order.Tasks;
            PickupQuantities = order.PickupQuantities;
            DeliveryQuantities = order.DeliveryQuantities;
            LineItems = order.LineItems;
            NumberOfLineItems = order.NumberOfLineItems;
            AdditionalServiceTime = order.AdditionalServiceTime;
            Selector = order.Selector;
            UploadSelector = order.UploadSelector;
            ForceBulkServiceTime = order.ForceBulkServiceTime;
            Urgency = order.Urgency;
            UrgencyIncrease = order.UrgencyIncrease;
            Coordinate = order.Coordinate;
            OverDeliveryQuantities = order.OverDeliveryQuantities;
            ShortDeliveryQuantities = order.ShortDeliveryQuantities;
            DamagedDeliveryQuantities = order.DamagedDeliveryQuantities;
            OverPickupQuantities = order.OverPickupQuantities;
            ShortPickupQuantities = order.ShortPickupQuantities;
            DamagedPickupQuantities = order.DamagedPickupQuantities;
            HazmatTypeFlags = order.HazmatTypeFlags;
            FixedServiceTime = order.FixedServiceTime;
            ServiceTime = order.ServiceTime;
            VariableServiceTime = order.VariableServiceTime;
            PerUnitVariableServiceTime = order.PerUnitVariableServiceTime;
            LineItemPreference = order.LineItemPreference;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the primary task of the order.
        /// </summary>
        public Task PrimaryTask
        {
            get
            {
                Task[] tasks = Tasks;
                if (tasks == null)
                {
                    return null;
                }

                return tasks.SingleOrDefault(t => t.IsPrimary);
            }
        }

        /// <summary>
        /// Gets the locations of the order's tasks.
        /// </summary>
        public virtual EntityComparableList<Location> LocationCollection
        {
            get { return new EntityComparableList<Location> { Items = _locationCollection }; }
        }

        public ComparableList<string> LocationAdminDivision1Collection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Address.Locality.AdminDivision1).ToList() }; }
        }

        public ComparableList<string> LocationAdminDivision2Collection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Address.Locality.AdminDivision2).ToList() }; }
        }

        public ComparableList<string> LocationAdminDivision3Collection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Address.Locality.AdminDivision3).ToList() }; }
        }

        public ComparableList<string> LocationAdminDivision4Collection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Address.Locality.AdminDivision4).ToList() }; }
        }

        public ComparableList<string> LocationAdminDivision5Collection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Address.Locality.AdminDivision5).ToList() }; }
        }

        public ComparableList<string> LocationPostalCodeCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Address.Locality.PostalCode).ToList() }; }
        }

        public ComparableList<string> LocationAddressLine1Collection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Address.AddressLine1).ToList() }; }
        }

        public ComparableList<string> LocationAddressLine2Collection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Address.AddressLine2).ToList() }; }
        }

        public ComparableList<string> LocationCrossStreetCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Address.CrossStreet).ToList() }; }
        }

        /// <summary>
        /// Gets or sets the countries of the order's locations.
        /// </summary>
        public ComparableList<Country> LocationCountryCollection
        {
            get
            {
                if (_locationCountryCollection == null)
                {
                    if (LocationCollection.Any(l => l.Address != null))
                    {
                        _locationCountryCollection = new ComparableList<Country> { Items = new List<Country>() };

                        ICountryDataService countryDataService = ServiceLocator.Current.GetInstance<ICountryDataService>();
                        foreach (Location location in LocationCollection)
                        {
                            _locationCountryCollection.Items.Add(location.Address != null ? countryDataService.RetrieveCountryByISO3Abbr(location.Address.Locality.CountryISO3Abbr) : null);
                        }
                    }
                }

                return _locationCountryCollection;
            }
            set
            {
                _locationCountryCollection = value;
            }
        }

        public ComparableList<string> LocationZoneCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Zone).ToList() }; }
        }

        public ComparableList<string> LocationPhoneNumberCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.CountryFormatPhoneNumber).ToList() }; }
        }

        public ComparableList<PersonName> LocationContactCollection
        {
            get { return new ComparableList<PersonName> { Items = LocationCollection.Select(l => l.Contact).ToList() }; }
        }

        public ComparableList<string> LocationContactFirstCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Contact.First).ToList() }; }
        }

        public ComparableList<string> LocationContactMiddleCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Contact.Middle).ToList() }; }
        }

        public ComparableList<string> LocationContactLastCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.Contact.Last).ToList() }; }
        }

        public ComparableList<PersonName> LocationAlternateContactCollection
        {
            get { return new ComparableList<PersonName> { Items = LocationCollection.Select(l => l.AlternateContact).ToList() }; }
        }

        public ComparableList<string> LocationAlternateContactFirstCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.AlternateContact.First).ToList() }; }
        }

        public ComparableList<string> LocationAlternateContactMiddleCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.AlternateContact.Middle).ToList() }; }
        }

        public ComparableList<string> LocationAlternateContactLastCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.AlternateContact.Last).ToList() }; }
        }

        public ComparableList<string> LocationStandardInstructionCollection
        {
            get { return new ComparableList<string> { Items = LocationCollection.Select(l => l.StandardInstructions).ToList() }; }
        }

        /// <summary>
        /// Gets the entity keys of the routes the order's tasks are on.
        /// </summary>
        public IEnumerable<long> RouteEntityKeys
        {
            get
            {
                if (Tasks != null)
                {
                    return Tasks.SelectMany(t => t.RouteHeaders ?? new RouteHeader[0]).Select(r => r.EntityKey);
                }

                return new List<long>();
            }
        }

        public List<Route> Routes
        {
            get
            {
                if (_routes == null)
                {
                    _routes = new List<Route>();
                }

                return _routes;
            }
            set
            {
                _routes = value;
            }
        }

        public OrderClass OrderClass
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<OrderClass>(OrderClassEntityKey, false, false);
            }
            set
            {
                OrderClassEntityKey = value.EntityKey;
                RaisePropertyChanged("OrderClass");
            }
        }

        public Depot RequiredRouteOrigin
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<Depot>(RequiredRouteOriginEntityKey, false, false);
            }
            set
            {
                RequiredRouteOriginEntityKey = value != null ? value.EntityKey : (long?)null;
                RaisePropertyChanged("RequiredRouteOrigin");
            }
        }

        public string LocalizedState
        {
            get { return OrderStateExtensions.ToLocalizedString(State); }
        }

        public QualityPairedSize DeliveryQuantitiesSize1
        {
            get
            {
                if (DeliveryQuantities == null)
                {
                    return null;
                }

                return new QualityPairedSize(DeliveryQuantities.Size1, QualityForSize());
            }
        }

        public QualityPairedSize DeliveryQuantitiesSize2
        {
            get
            {
                if (DeliveryQuantities == null)
                {
                    return null;
                }

                return new QualityPairedSize(DeliveryQuantities.Size2, QualityForSize());
            }
        }

        public QualityPairedSize DeliveryQuantitiesSize3
        {
            get
            {
                if (DeliveryQuantities == null)
                {
                    return null;
                }

                return new QualityPairedSize(DeliveryQuantities.Size3, QualityForSize());
            }
        }

        public QualityPairedSize PickupQuantitiesSize1
        {
            get
            {
                if (PickupQuantities == null)
                {
                    return null;
                }

                return new QualityPairedSize(PickupQuantities.Size1, QualityForSize());
            }
        }

        public QualityPairedSize PickupQuantitiesSize2
        {
            get
            {
                if (PickupQuantities == null)
                {
                    return null;
                }

                return new QualityPairedSize(PickupQuantities.Size2, QualityForSize());
            }
        }

        public QualityPairedSize PickupQuantitiesSize3
        {
            get
            {
                if (PickupQuantities == null)
                {
                    return null;
                }

                return new QualityPairedSize(PickupQuantities.Size3, QualityForSize());
            }
        }

        public ComparableList<string> PrimaryTaskRouteIdentifiers
        {
            get
            {
                return new ComparableList<string>
                {
                    Items = PrimaryTask != null && PrimaryTask.RouteDescriptions != null ? PrimaryTask.RouteIdentifiers : new List<string>()
                };
            }
        }

        public ComparableList<string> PrimaryTaskRouteDescriptions
        {
            get
            {
                return new ComparableList<string>
                {
                    Items = PrimaryTask != null && PrimaryTask.RouteDescriptions != null ? PrimaryTask.RouteDescriptions : new List<string>()
                };
            }
        }

        /// <summary>
        /// Gets the start dates of the primary task's routes, or the order's date when it begins and ends on the same day.
        /// </summary>
        public ComparableList<string> PrimaryTaskRouteStartDates
        {
            get
            {
                List<string> routeStartDates = PrimaryTask != null && PrimaryTask.RouteStartDates != null ? PrimaryTask.RouteStartDates : new List<string>();

                Order order = this as Order;
                string beginDate = order != null ? order.BeginDate : null;
                string endDate = order != null ? order.EndDate : null;

                List<string> dates;
                if (routeStartDates.Count > 0)
                {
                    dates = routeStartDates.Select(dateStr =>
                    {
                        DateTime date;
                        return DateTime.TryParse(dateStr, out date) ? date.ToString("M/d/yyyy") : dateStr;
                    }).ToList();
                }
                else if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate) && beginDate == endDate)
                {
                    DateTime date;
                    dates = DateTime.TryParse(beginDate, out date)
                        ? new List<string> { date.ToString("M/d/yyyy") }
                        : new List<string> { beginDate };
                }
                else
                {
                    dates = new List<string>();
                }

                return new ComparableList<string> { Items = dates };
            }
        }

        public Coordinate StopCoordinate
        {
            get { return Coordinate; }
        }

        public bool HasCoordinateOverride { get; protected set; }

        /// <summary>
        /// Gets the equipment type restrictions of the order's service locations, or those of its order class when there are none.
        /// </summary>
        public ServiceLocationEquipmentTypeRestriction[] EquipmentTypeRestrictions
        {
            get
            {
                if (_equipmentTypeRestrictions == null)
                {
                    var locationRestrictions = new List<ServiceLocationEquipmentTypeRestriction>();
                    foreach (Location location in LocationCollection)
                    {
                        ServiceLocation serviceLocation = location as ServiceLocation;
                        if (serviceLocation != null && serviceLocation.EquipmentTypeRestrictions != null)
                        {
                            locationRestrictions.AddRange(serviceLocation.EquipmentTypeRestrictions);
                        }
                    }

                    var orderClassRestrictions = new List<ServiceLocationEquipmentTypeRestriction>();
                    _equipmentTypeRestrictionIsOverride = new List<bool>();

                    OrderClass orderClass = OrderClass;
                    if (orderClass != null && orderClass.EquipmentTypeRestriction != null)
                    {
                        orderClassRestrictions.Add(new ServiceLocationEquipmentTypeRestriction { OrderClass = orderClass, Restriction = orderClass.EquipmentTypeRestriction });
                    }

                    if (locationRestrictions.Any())
                    {
                        foreach (ServiceLocationEquipmentTypeRestriction restriction in locationRestrictions)
                        {
                            _equipmentTypeRestrictionIsOverride.Add(true);
                        }

                        _equipmentTypeRestrictions = locationRestrictions.ToArray();
                    }
                    else
                    {
                        foreach (ServiceLocationEquipmentTypeRestriction restriction in orderClassRestrictions)
                        {
                            _equipmentTypeRestrictionIsOverride.Add(false);
                        }

                        _equipmentTypeRestrictions = orderClassRestrictions.ToArray();
                    }
                }

                return _equipmentTypeRestrictions;
            }
        }

        public EquipmentTypeRestrictionWrapper WrappedEquipmentTypeRestrictions
        {
            get { return new EquipmentTypeRestrictionWrapper(EquipmentTypeRestrictions, _equipmentTypeRestrictionIsOverride); }
        }

        /// <summary>
        /// Gets the worker restrictions of the order's service locations.
        /// </summary>
        public WorkerRestriction[] WorkerRestrictions
        {
            get
            {
                if (_workerRestrictions == null)
                {
                    var restrictions = new List<WorkerRestriction>();
                    foreach (Location location in LocationCollection)
                    {
                        ServiceLocation serviceLocation = location as ServiceLocation;
                        if (serviceLocation != null && serviceLocation.WorkerRestriction != null)
                        {
                            restrictions.Add(serviceLocation.WorkerRestriction);
                        }
                    }

                    _workerRestrictionIsOverride = new List<bool>();
                    if (restrictions.Any())
                    {
                        foreach (WorkerRestriction restriction in restrictions)
                        {
                            _workerRestrictionIsOverride.Add(true);
                        }

                        _workerRestrictions = restrictions.ToArray();
                    }
                }

                return _workerRestrictions;
            }
        }

        public WorkerRestrictionWrapper WrappedWorkerRestrictions
        {
            get { return new WorkerRestrictionWrapper(WorkerRestrictions, _workerRestrictionIsOverride); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Links the tasks to this order and builds the location collection from them.
        /// </summary>
        public void InitializeLocationCollection()
        {
            if (Tasks != null)
            {
                foreach (Task task in Tasks)
                {
                    task.OrderBase = this;
                }

                _locationCollection = new List<Location>(Tasks.Select(t => t.Location).ToList());
            }
        }

        private DataQuality QualityForSize()
        {
            DataQuality quality = DataQuality.NotSet;

            if (Tasks != null)
            {
                List<StopAction> stopActions = Tasks.Select(task => task == null ? null : task.GetFirstStopActionForSizeQuality()).ToList();

                if (!stopActions.Any() || !stopActions.All(stopAction => stopAction != null))
                {
                    return quality;
                }

                quality = DataQualityExtensions.ToQuantityDataQuality(stopActions.First().ServiceableStop.DepartureTime.Quality);
            }

            return quality;
        }

        #endregion

        #region Enum Serializing Properties

        /// <summary>
        /// Gets or sets the value for <see cref="LineItemTypeDefault"/>
        /// </summary>
        [DataMember]
        public LineItemTypeDefault LineItemPreference
        {
            get
            {
                LineItemTypeDefault lineItemTypeDefault;

                Enum.TryParse(LineItemTypeDefault_LineItemPreference, out lineItemTypeDefault);

                return lineItemTypeDefault;
            }
            set
            {
                LineItemTypeDefault_LineItemPreference = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the value for <see cref="NetworkHazmatTypeFlags"/>
        /// </summary>
        [DataMember]
        public NetworkHazmatTypeFlags HazmatTypeFlags
        {
            get
            {
                NetworkHazmatTypeFlags networkHazmatTypeFlags;

                Enum.TryParse(NetworkHazmatTypeFlags_HazmatTypeFlags, out networkHazmatTypeFlags);

                return networkHazmatTypeFlags;
            }
            set
            {
                NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the value for <see cref="OrderState"/>
        /// </summary>
        [DataMember]
        public OrderState State
        {
            get
            {
                OrderState orderState;

                Enum.TryParse(OrderState_State, out orderState);

                return orderState;
            }
            set
            {
                OrderState_State = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the value for <see cref="OrderType"/>
        /// </summary>
        [DataMember]
        public OrderType Type
        {
            get
            {
                OrderType orderType;

                Enum.TryParse(OrderType_Type, out orderType);

                return orderType;
            }
            set
            {
                OrderType_Type = value.ToString();
            }
        }

        #endregion

        #region Validators

        /// <summary>
        /// The validator for the <see cref="Identifier"/> property.
        /// </summary>
        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule { MaxLength = 64 };

        /// <summary>
        /// The validator for the <see cref="Selector"/> property.
        /// </summary>
        public static StringValidationRule SelectorValidator = new StringValidationRule { MaxLength = 1, CharacterCasing = CharacterCasing.Upper };

        /// <summary>
        /// The validator for the <see cref="UploadSelector"/> property.
        /// </summary>
        public static StringValidationRule UploadSelectorValidator = new StringValidationRule { MaxLength = 1, CharacterCasing = CharacterCasing.Upper };

        /// <summary>
        /// The validator for the <see cref="OrderClassEntityKey"/> property.
        /// </summary>
        public static RequiredValidationRule OrderClassValidator = new RequiredValidationRule{Required = true, ValidatedProperty = ProjectResources.OrderClassTitle};

        /// <summary>
        /// The validator for the <see cref="RequiredRouteOriginEntityKey"/> property.
        /// </summary>
        public static RequiredValidationRule RequiredRouteOriginValidator = new RequiredValidationRule { Required = false, ValidatedProperty = ProjectResources.RequiredOriginTitle };

        /// <summary>
        /// The validator for the <see cref="AdditionalServiceTime"/> property.
        /// </summary>
        public static ServiceTimeValidationRule AdditionalServiceTimeValidator = new ServiceTimeWithSecondsValidationRule{ValidatedProperty = ProjectResources.AdditionalServiceTime};

        /// <summary>
        /// The validator for the <see cref="FixedServiceTime"/> property.
        /// </summary>
        public static FixedServiceTimeValidationRule FixedServiceTimeValidator = new FixedServiceTimeValidationRule { ValidatedProperty = ProjectResources.FixedServiceTimeTitle };

        /// <summary>
        /// The validator for the <see cref="VariableServiceTime"/> property.
        /// </summary>
        public static FixedServiceTimeValidationRule VariableServiceTimeValidator = new FixedServiceTimeValidationRule { ValidatedProperty = ProjectResources.VariableServiceTimeTitle };

        /// <summary>
        /// The validator for the <see cref="ServiceTime"/> property.
        /// </summary>
        public static ServiceTimeValidationRule ServiceTimeValidator = new ServiceTimeValidationRule { ValidatedProperty = ProjectResources.ServiceTimeTitle };

        /// <summary>
        /// The validator for the <see cref="Urgency"/> property.
        /// </summary>
        public static UrgencyValidationRule UrgencyValidator = new UrgencyValidationRule{MinValue = 0, ValidatedProperty = ProjectResources.UrgencyTitle};
        
        /// <summary>
        /// The validator for the <see cref="UrgencyIncrease"/> property.
        /// </summary>
        public static IntegerValidationRule UrgencyIncreaseValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 100, ValidatedProperty = ProjectResources.DailyUrgencyIncreaseTitle };

        /// <summary>
        /// The validator for the <see cref="HazmatTypeFlags"/> property.
        /// </summary>
        public static IntegerValidationRule HazmatTypeFlagsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 9999999, ValidatedProperty = ProjectResources.HazmatClassificationsTitle };

        /// <summary>
        /// The validator for the <see cref="Fee"/> property.
        /// </summary>
        public static DoubleValidationRule FeeValidator = new DoubleValidationRule { MinValue = 0, MaxValue = 9999999.99, ValidatedProperty = ProjectResources.FeeTitle, Precision = 2 };
      
        /// <summary>
        /// The validator for the <see cref="NumberOfLineItems"/> property.
        /// </summary>
        public static IntegerValidationRule NumberOfLineItemsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 9999999, ValidatedProperty = ProjectResources.LineItemsTitle };

        /// <summary>
        /// The validator for the <see cref="DeliveryQuantitiesSize1"/> property.
        /// </summary>
        public static QuantitiesValidationRule DeliveryQuantitiesSize1Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the <see cref="DeliveryQuantitiesSize2"/> property.
        /// </summary>
        public static QuantitiesValidationRule DeliveryQuantitiesSize2Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the <see cref="DeliveryQuantitiesSize3"/> property.
        /// </summary>
        public static QuantitiesValidationRule DeliveryQuantitiesSize3Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the <see cref="PickupQuantitiesSize1"/> property.
        /// </summary>
        public static QuantitiesValidationRule PickupQuantitiesSize1Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the <see cref="PickupQuantitiesSize2"/> property.
        /// </summary>
        public static QuantitiesValidationRule PickupQuantitiesSize2Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the <see cref="PickupQuantitiesSize3"/> property.
        /// </summary>
        public static QuantitiesValidationRule PickupQuantitiesSize3Validator = new QuantitiesValidationRule();
        
        /// <summary>
        /// The validator for the over pickup size 1 quantity.
        /// </summary>
        public static QuantitiesValidationRule OverPickupQuantitiesSize1Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the over pickup size 2 quantity.
        /// </summary>
        public static QuantitiesValidationRule OverPickupQuantitiesSize2Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the over pickup size 3 quantity.
        /// </summary>
        public static QuantitiesValidationRule OverPickupQuantitiesSize3Validator = new QuantitiesValidationRule();
		
        /// <summary>
        /// The validator for the short pickup size 1 quantity.
        /// </summary>
        public static QuantitiesValidationRule ShortPickupQuantitiesSize1Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the short pickup size 2 quantity.
        /// </summary>
        public static QuantitiesValidationRule ShortPickupQuantitiesSize2Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the short pickup size 3 quantity.
        /// </summary>
        public static QuantitiesValidationRule ShortPickupQuantitiesSize3Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the damaged pickup size 1 quantity.
        /// </summary>
        public static QuantitiesValidationRule DamagedPickupQuantitiesSize1Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the damaged pickup size 2 quantity.
        /// </summary>
        public static QuantitiesValidationRule DamagedPickupQuantitiesSize2Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the damaged pickup size 3 quantity.
        /// </summary>
        public static QuantitiesValidationRule DamagedPickupQuantitiesSize3Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the over delivery size 1 quantity.
        /// </summary>
        public static QuantitiesValidationRule OverDeliveryQuantitiesSize1Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the over delivery size 2 quantity.
        /// </summary>
        public static QuantitiesValidationRule OverDeliveryQuantitiesSize2Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the over delivery size 3 quantity.
        /// </summary>
        public static QuantitiesValidationRule OverDeliveryQuantitiesSize3Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the short delivery size 1 quantity.
        /// </summary>
        public static QuantitiesValidationRule ShortDeliveryQuantitiesSize1Validator =new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the short delivery size 2 quantity.
        /// </summary>
        public static QuantitiesValidationRule ShortDeliveryQuantitiesSize2Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the short delivery size 3 quantity.
        /// </summary>
        public static QuantitiesValidationRule ShortDeliveryQuantitiesSize3Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the damaged delivery size 1 quantity.
        /// </summary>
        public static QuantitiesValidationRule DamagedDeliveryQuantitiesSize1Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the damaged delivery size 2 quantity.
        /// </summary>
        public static QuantitiesValidationRule DamagedDeliveryQuantitiesSize2Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the damaged delivery size 3 quantity.
        /// </summary>
        public static QuantitiesValidationRule DamagedDeliveryQuantitiesSize3Validator = new QuantitiesValidationRule();

        /// <summary>
        /// The validator for the primary task location identifier.
        /// </summary>
        public static IdentifierValidationRule PrimaryTaskLocationIdentifierValidator = Location.IdentifierValidator;

        /// <summary>
        /// The validator for the primary task location description.
        /// </summary>
        public static DescriptionValidationRule PrimaryTaskLocationDescriptionValidator = Location.DescriptionValidator;

        /// <summary>
        /// The validator for the <see cref="LocationAdminDivision1Collection"/> property.
        /// </summary>
        public static StringValidationRule LocationAdminDivision1CollectionValidator = Locality.AdminDivision1Validator;

        /// <summary>
        /// The validator for the <see cref="LocationAdminDivision2Collection"/> property.
        /// </summary>
        public static StringValidationRule LocationAdminDivision2CollectionValidator = Locality.AdminDivision1Validator;

        /// <summary>
        /// The validator for the <see cref="LocationAdminDivision3Collection"/> property.
        /// </summary>
        public static StringValidationRule LocationAdminDivision3CollectionValidator = Locality.AdminDivision1Validator;

        /// <summary>
        /// The validator for the <see cref="LocationAdminDivision4Collection"/> property.
        /// </summary>
        public static StringValidationRule LocationAdminDivision4CollectionValidator = Locality.AdminDivision1Validator;

        /// <summary>
        /// The validator for the <see cref="LocationAdminDivision5Collection"/> property.
        /// </summary>
        public static StringValidationRule LocationAdminDivision5CollectionValidator = Locality.AdminDivision1Validator;

        /// <summary>
        /// The validator for the <see cref="LocationAddressLine1Collection"/> property.
        /// </summary>
        public static StringValidationRule LocationAddressLine1CollectionValidator = Location.AddressAddressLine1Validator;

        /// <summary>
        /// The validator for the <see cref="LocationPostalCodeCollection"/> property.
        /// </summary>
        public static StringValidationRule LocationPostalCodeCollectionValidator = Locality.PostalCodeValidator;

        /// <summary>
        /// The validator for the <see cref="LocationAddressLine2Collection"/> property.
        /// </summary>
        public static StringValidationRule LocationAddressLine2CollectionValidator = Location.AddressAddressLine2Validator;

        /// <summary>
        /// The validator for the <see cref="LocationCrossStreetCollection"/> property.
        /// </summary>
        public static StringValidationRule LocationCrossStreetCollectionValidator = Location.AddressCrossStreetValidator;

        /// <summary>
        /// The validator for the <see cref="LocationPhoneNumberCollection"/> property.
        /// </summary>
        public static StringValidationRule LocationPhoneNumberCollectionValidator = Location.PhoneNumberValidator;

        /// <summary>
        /// The validator for the <see cref="LocationZoneCollection"/> property.
        /// </summary>
        public static IdentifierValidationRule LocationZoneCollectionValidator = new IdentifierValidationRule { Required = false, ValidatedProperty = Resources.ProjectResources.ZoneTitle };

        /// <summary>
        /// The validator for the <see cref="LocationStandardInstructionCollection"/> property.
        /// </summary>
        public static StringValidationRule LocationStandardInstructionCollectionValidator = new StringValidationRule { MaxLength = 500 };

        /// <summary>
        /// The validator for the <see cref="LocationContactFirstCollection"/> property.
        /// </summary>
        public static StringValidationRule LocationContactFirstCollectionValidator = new StringValidationRule { MaxLength = 128 };

        /// <summary>
        /// The validator for the <see cref="LocationContactMiddleCollection"/> property.
        /// </summary>
        public static StringValidationRule LocationContactMiddleCollectionValidator = new StringValidationRule { MaxLength = 128 };

        /// <summary>
        /// The validator for the <see cref="LocationContactLastCollection"/> property.
        /// </summary>
        public static StringValidationRule LocationContactLastCollectionValidator = new StringValidationRule { MaxLength = 128 };

        /// <summary>
        /// The validator for the <see cref="LocationAlternateContactFirstCollection"/> property.
        /// </summary>
        public static StringValidationRule LocationAlternateContactFirstCollectionValidator = new StringValidationRule { MaxLength = 128 };

        /// <summary>
        /// The validator for the <see cref="LocationAlternateContactMiddleCollection"/> property.
        /// </summary>
        public static StringValidationRule LocationAlternateContactMiddleCollectionValidator = new StringValidationRule { MaxLength = 128 };

        /// <summary>
        /// The validator for the <see cref="LocationAlternateContactLastCollection"/> property.
        /// </summary>
        public static StringValidationRule LocationAlternateContactLastCollectionValidator = new StringValidationRule { MaxLength = 128 };

        /// <summary>
        /// The validator for the <see cref="PrimaryTaskRouteIdentifiers"/> property.
        /// </summary>
        public static IdentifierValidationRule PrimaryTaskRouteIdentifiersValidator = new IdentifierValidationRule { MaxLength = 32 };

        /// <summary>
        /// The validator for the <see cref="PrimaryTaskRouteDescriptions"/> property.
        /// </summary>
        public static IdentifierValidationRule PrimaryTaskRouteDescriptionsValidator = new IdentifierValidationRule { MaxLength = 128 };

        /// <summary>
        /// The validator for the open time.
        /// </summary>
        public static HourMinuteStringValidationRule OpenTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.TimeWindowOpenTimeTitle };

        /// <summary>
        /// The validator for the close time.
        /// </summary>
        public static HourMinuteStringValidationRule CloseTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.TimeWindowCloseTimeTitle };

        /// <summary>
        /// The validator for the time window open times.
        /// </summary>
        public static HourMinuteStringValidationRule TimeWindowOpenTimesValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.TimeWindowOpenTimeTitle };

        /// <summary>
        /// The validator for the time window close times.
        /// </summary>
        public static HourMinuteStringValidationRule TimeWindowCloseTimesValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.TimeWindowCloseTimeTitle };

        #endregion Validators
    }
}
