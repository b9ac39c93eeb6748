namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Apex.Client.Common.Core.Validation;

    /// <summary>
    /// Represents a stop, which may be associated with a location or order.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ServiceableStop", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class ServiceableStop : Stop, IEntityTypeAttributesAware, IMappablePoint, IMappable
    {
        /// <summary>
        /// Validator for the Total Planned Fixed Service Time property.
        /// </summary>
        public static ServiceTimeValidationRule TotalPlannedFixedServiceTimeValidator = new ServiceTimeWithSecondsValidationRule()
        {
            ValidatedProperty = ProjectResources.TotalPlannedFixedServiceTimeTitle
        };

        /// <summary>
        /// Validator for the Total Fixed Service Time property.
        /// </summary>
        public static ServiceTimeValidationRule TotalFixedServiceTimeValidator = new ServiceTimeWithSecondsValidationRule()
        {
            ValidatedProperty = ProjectResources.TotalFixedServiceTimeTitle
        };

        /// <summary>
        /// Validator for the Total Planned Variable Service Time property.
        /// </summary>
        public static ServiceTimeValidationRule TotalPlannedVariableServiceTimeValidator = new ServiceTimeWithSecondsValidationRule()
        {
            ValidatedProperty = ProjectResources.TotalPlannedVariableServiceTimeTitle
        };

        /// <summary>
        /// Validator for the Total Variable Service Time property.
        /// </summary>
        public static ServiceTimeValidationRule TotalVariableServiceTimeValidator = new ServiceTimeWithSecondsValidationRule()
        {
            ValidatedProperty = ProjectResources.TotalVariableServiceTimeTitle
        };

        /// <summary>
        /// Validator for the Total Planned Fee property.
        /// </summary>
        public static DoubleValidationRule TotalPlannedFeeValidator = new DoubleValidationRule()
        {
            MinValue = 0,
            MaxValue = 9999999.99,
            ValidatedProperty = ProjectResources.TotalPlannedFeeTitle,
            Precision = 2
        };

        /// <summary>
        /// Validator for the Total Fee property.
        /// </summary>
        public static DoubleValidationRule TotalFeeValidator = new DoubleValidationRule()
        {
            MinValue = 0,
            MaxValue = 9999999.99,
            ValidatedProperty = ProjectResources.TotalFeeTitle,
            Precision = 2
        };

        /// <summary>
        /// Validator for the Net Revenue property.
        /// </summary>
        public static CostValidationRule NetRevenueValidator = new CostValidationRule()
        {
            ValidatedProperty = ProjectResources.NetRevenueTitle
        };

        /// <summary>
        /// Validator for the Number of Orders property.
        /// </summary>
        public static IntegerValidationRule NumberOfOrdersValidator = new IntegerValidationRule()
        {
            MinValue = 0,
            MaxValue = 999999999,
            ValidatedProperty = ProjectResources.NumberOfOrdersTitle
        };

        /// <summary>
        /// Validator for the begin date property.
        /// </summary>
        public static ShortDateValidationRule BeginDateValueValidator = new ShortDateValidationRule() { Required = true };

        /// <summary>
        /// Validator for the end date property.
        /// </summary>
        public static ShortDateValidationRule EndDateValueValidator = new ShortDateValidationRule() { Required = false, AllowNullValue = true };

        /// <summary>
        /// Validator for the Missed Service Windows Duration property.
        /// </summary>
        public static ServiceTimeValidationRule MissedServiceWindowDurationValidator = new ServiceTimeValidationRule()
        {
            ValidatedProperty = ProjectResources.MissedServiceWindowDurationTitle
        };

        /// <summary>
        /// Provides the attributes for the Stop entity type.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.ServiceableStopTitlePlural,
            TitleSingular = ProjectResources.ServiceableStopTitleSingular,
            IconImageSmall = ProjectResources.ServiceableStopIconImageSmall,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false,
        };

        /// <summary>
        /// Contains location properties.
        /// </summary>
        private ServiceLocation _serviceLocation;

        /// <summary>
        /// Contains stop orders for the current stop action. 
        /// </summary>
        private List<StopOrder> _stopOrders = null;

        /// <summary>
        /// Gets or sets the action(s) for the Stop.
        /// </summary>
        [DataMember]
        public StopAction[] Actions { get; set; }
        
        /// <summary>
        /// Gets or sets the adjusted fixed service time for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? AdjustedFixedServiceTime { get; set; }
        
        /// <summary>
        /// Gets or sets the adjusted per-unit service time for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? AdjustedPerUnitServiceTime { get; set; }
        
        /// <summary>
        /// Gets or sets the begin date for the Stop.
        /// </summary>
        [DataMember]
        public string BeginDate { get; set; }
        
        /// <summary>
        /// Gets the begin date as a date and time value rather than a string.
        /// </summary>
        public DateTime? BeginDateValue
        {
            get
            {
                DateTime parsedValue;
                // TryParse uses the current culture, so the same BeginDate text can read
                // differently under other regional settings. A null, empty or unreadable string
                // gives null rather than an exception.
                bool succeeded = DateTime.TryParse(this.BeginDate, out parsedValue);

                return succeeded ? parsedValue : (DateTime?)null;
            }
        }

        /// <summary>
        /// Gets or sets the cancelled time for the Stop.
        /// </summary>
        [DataMember]
        public DateTime? CancelledTime { get; set; }

        /// <summary>
        /// Gets or sets the consignee for the Stop.
        /// </summary>
        [DataMember]
        public string Consignee { get; set; }
        
        /// <summary>
        /// Gets or sets the day of week flags for the Stop.
        /// </summary>
        [DataMember]
        public string DayOfWeekFlags_ServiceLocationDeliveryDays { get; set; }
        
        /// <summary>
        /// Gets or sets the delivery rating for the Stop.
        /// </summary>
        [DataMember]
        public short? DeliveryRating { get; set; }
        
        /// <summary>
        /// Gets or sets the end date for the Stop.
        /// </summary>
        [DataMember]
        public string EndDate { get; set; }
        
        /// <summary>
        /// Gets the end date as a date and time value rather than a string.
        /// </summary>
        public DateTime? EndDateValue
        {
            get
            {
                DateTime parsedValue;
                // This follows the same rules as BeginDateValue: parsing depends on the culture,
                // and the result is null when EndDate is missing or unreadable.
                bool succeeded = DateTime.TryParse(this.EndDate, out parsedValue);

                return succeeded ? parsedValue : (DateTime?)null;
            }
        }
        
        /// <summary>
        /// Gets or sets the geocode accuracy for the Stop.
        /// </summary>
        [DataMember]
        public string GeocodeAccuracy_ServiceLocationGeocodeAccuracy { get; set; }
        
        /// <summary>
        /// Gets or sets the geocode attention reason for the Stop.
        /// </summary>
        [DataMember]
        public string GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason { get; set; }
        
        /// <summary>
        /// Gets or sets the geocode method for the Stop.
        /// </summary>
        [DataMember]
        public string GeocodeMethod_ServiceLocationGeocodeMethod { get; set; }
        
        /// <summary>
        /// Gets or sets the group stop entity key for the Stop.
        /// </summary>
        [DataMember]
        public long? GroupStopEntityKey { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Stop has a preferred route identifier override.
        /// </summary>
        [DataMember]
        public bool HasPreferredRouteIdentifierOverride { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Stop has a priority override.
        /// </summary>
        [DataMember]
        public bool HasPriorityOverride { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Stop has a signature.
        /// </summary>
        [DataMember]
        public bool HasSignature { get; set; }

        /// <summary>
        /// Gets or sets the internal scoring for the Stop.
        /// </summary>
        [DataMember]
        public StopScores InternalScoring { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the redelivery for the Stop.
        /// </summary>
        [DataMember]
        public bool IsRedelivery { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Stop is suspended.
        /// </summary>
        [DataMember]
        public bool IsSuspended { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Stop is unserviceable.
        /// </summary>
        [DataMember]
        public bool IsUnserviceable { get; set; }
        
        /// <summary>
        /// Gets or sets the location category entity key for the Stop.
        /// </summary>
        [DataMember]
        public long? LocationCategoryEntityKey { get; set; }
        
        /// <summary>
        /// Gets or sets the maximum urgency for the Stop.
        /// </summary>
        [DataMember]
        public int MaxUrgency { get; set; }
        
        /// <summary>
        /// Gets or sets the missed open close early duration for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? MissedOpenCloseEarlyDuration { get; set; }
        
        /// <summary>
        /// Gets or sets the missed open close late duration for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? MissedOpenCloseLateDuration { get; set; }
        
        /// <summary>
        /// Gets or sets the missed service windows early duration for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? MissedServiceWindowsEarlyDuration { get; set; }
        
        /// <summary>
        /// Gets or sets the missed service windows late duration for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? MissedServiceWindowsLateDuration { get; set; }

        /// <summary>
        /// Gets or sets the missed time window duration for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? MissedTimeWindowDuration { get; set; }
        
        /// <summary>
        /// Gets or sets the missed time window duration type for the Stop.
        /// The following values are valid:
        /// <para/>
        /// - Early
        /// - Late
        /// - Open_Close
        /// - Service_Windows
        /// </summary>
        [DataMember]
        public string MissedTimeWindowType_MissedTimeWindowDurationType { get; set; }
        
        /// <summary>
        /// Gets or sets the planned missed time window duration type for the Stop.
        /// The following values are valid:
        /// <para/>
        /// - Early
        /// - Late
        /// - Open_Close
        /// - Service_Windows
        /// </summary>
        [DataMember]
        public string MissedTimeWindowType_PlannedMissedTimeWindowDurationType { get; set; }
        
        /// <summary>
        /// Gets or sets the mobile quantity item source for the Stop. 
        /// The following values are valid: 
        /// <para/>
        /// - Extended_Properties 
        /// - Overwrite 
        /// - Replace 
        /// - Update
        /// </summary>
        [DataMember]
        public string MobileQuantityItemSource_Source { get; set; }
        
        /// <summary>
        /// Gets or sets the net revenue for the Stop.
        /// </summary>
        [DataMember]
        public double? NetRevenue { get; set; }
        
        /// <summary>
        /// Gets or sets the network hazmat type flags for the Stop.
        /// </summary>
        [DataMember]
        public string NetworkHazmatTypeFlags_HazmatTypeFlags { get; set; }
        
        /// <summary>
        /// Gets or sets the number of orders for the Stop.
        /// </summary>
        [DataMember]
        public int NumberOfOrders { get; set; }

        /// <summary>
        /// Gets or sets the open close details for the Stop.
        /// </summary>
        [DataMember]
        public ServiceableStopOpenCloseDetail[] OpenCloseDetails { get; set; }
        
        /// <summary>
        /// Gets or sets the order class entity key for the Stop.
        /// </summary>
        [DataMember]
        public long[] OrderClassEntityKeys { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the Stop orders are locked.
        /// </summary>
        [DataMember]
        public bool OrdersLocked { get; set; }
        
        /// <summary>
        /// Gets or sets the planned missed open close early duration for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? PlannedMissedOpenCloseEarlyDuration { get; set; }
        
        /// <summary>
        /// Gets or sets the planned missed open close late duration for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? PlannedMissedOpenCloseLateDuration { get; set; }
        
        /// <summary>
        /// Gets or sets the planned missed service windows early duration for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? PlannedMissedServiceWindowsEarlyDuration { get; set; }
        
        /// <summary>
        /// Gets or sets the planned missed service windows late duration for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? PlannedMissedServiceWindowsLateDuration { get; set; }
        
        /// <summary>
        /// Gets or sets the planned missed time window duration for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? PlannedMissedTimeWindowDuration { get; set; }
        
        /// <summary>
        /// Gets or sets the planned running quantity after value for the Stop.
        /// </summary>
        [DataMember]
        public Quantities PlannedRunningQuantityAfter { get; set; }

        /// <summary>
        /// Gets or sets the planned sequence number for the Stop.
        /// </summary>
        [DataMember]
        public int? PlannedSequenceNumber { get; set; }
        
        /// <summary>
        /// Gets or sets the planned service start time for the Stop.
        /// </summary>
        [DataMember]
        public DateTime? PlannedServiceStartTime { get; set; }
        
        /// <summary>
        /// Gets or sets the planned total delivery category 1 quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities PlannedTotalDeliveryCategory1Quantities { get; set; }
        
        /// <summary>
        /// Gets or sets the planned total delivery category 2 quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities PlannedTotalDeliveryCategory2Quantities { get; set; }

        /// <summary>
        /// Gets or sets the planned total delivery category 3 quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities PlannedTotalDeliveryCategory3Quantities { get; set; }
        
        /// <summary>
        /// Gets or sets the planned total pickup category 1 quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities PlannedTotalPickupCategory1Quantities { get; set; }
        
        /// <summary>
        /// Gets or sets the planned total pickup category 2 quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities PlannedTotalPickupCategory2Quantities { get; set; }

        /// <summary>
        /// Gets or sets the planned total pickup category 3 quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities PlannedTotalPickupCategory3Quantities { get; set; }
        
        /// <summary>
        /// Gets or sets the preferred route identifier for the Stop.
        /// </summary>
        [DataMember]
        public string PreferredRouteIdentifier { get; set; }
        
        /// <summary>
        /// Gets or sets the priority for the Stop.
        /// </summary>
        [DataMember]
        public int Priority { get; set; }
        
        /// <summary>
        /// Gets or sets the route identifier for the Stop.
        /// </summary>
        [DataMember]
        public string RouteIdentifier { get; set; }
        
        /// <summary>
        /// Gets or sets the running quantity after for the Stop.
        /// </summary>
        [DataMember]
        public Quantities RunningQuantityAfter { get; set; }
        
        /// <summary>
        /// Gets or sets the selectors for the Stop.
        /// </summary>
        [DataMember]
        public string Selectors { get; set; }

        /// <summary>
        /// Gets or sets the sequence number for the Stop.
        /// </summary>
        [DataMember]
        public int? SequenceNumber { get; set; }
        
        /// <summary>
        /// Gets or sets the service location account entity key for the Stop.
        /// </summary>
        [DataMember]
        public long? ServiceLocationAccountEntityKey { get; set; }
        
        /// <summary>
        /// Gets or sets the service location address for the Stop.
        /// </summary>
        [DataMember]
        public Address ServiceLocationAddress { get; set; }
        
        /// <summary>
        /// Gets or sets the location for the current stop. 
        /// </summary>
        public ServiceLocation ServiceLocation
        {
            // Returns null when Type is not ClientStopType.ServiceableStop, unless a location was
            // assigned first through the setter.
            get
            {
                // Translate stop properties that are part of location onto a separate location object.
                //
                if (this._serviceLocation == null && Type == ClientStopType.ServiceableStop)
                {
                    // The location is copied from the flat properties once and then cached. Later
                    // changes to the flat ServiceLocation* properties do not reach the cached
                    // object until the setter runs again. Reference members such as Address are
                    // shared, not copied.
                    this._serviceLocation = new ServiceLocation
                    {
                        EntityKey = this.ServiceLocationEntityKey,
                        AccountEntityKey = this.ServiceLocationAccountEntityKey,
                        Address = this.ServiceLocationAddress,
                        AlternateContact = this.ServiceLocationAlternateContact,
                        BuildingDeliverySequence = this.ServiceLocationBuildingDeliverySequence,
                        ServiceLocationCategoryEntityKey = this.ServiceLocationCategoryEntityKey,
                        LocationCategoryEntityKey = this.LocationCategoryEntityKey,
                        Contact = this.ServiceLocationContact,
                        DeliveryDays = this.ServiceLocationDeliveryDays,
                        Description = this.ServiceLocationDescription,
                        GeocodeAccuracy = this.ServiceLocationGeocodeAccuracy,
                        GeocodeAttentionReason = this.ServiceLocationGeocodeAttentionReason,
                        GeocodeMethod = this.ServiceLocationGeocodeMethod,
                        Identifier = this.ServiceLocationIdentifier,
                        IsDeleted = this.ServiceLocationIsDeleted,
                        Priority = this.ServiceLocationPriority,
                        PreferredRouteIdentifier = this.ServiceLocationPreferredRouteIdentifier,
                        StandardInstructions = this.ServiceLocationStandardInstructions,
                        TimeWindowImportance = this.ServiceLocationTimeWindowImportance,                     
                        Zone = this.ServiceLocationZone,
                        ServiceTimeTypeEntityKey = ServiceLocationServiceTimeTypeEntityKey,
                        TimeWindowTypeEntityKey = ServiceLocationTimeWindowTypeEntityKey
                    };
                }

                return this._serviceLocation;
            }
            set
            {
                // The field is stored before the flat properties are copied, so the next read
                // returns this same instance instead of building a new one. The value must not be
                // null, because its members are read right after.
                this._serviceLocation = value;

                this.ServiceLocationEntityKey = this._serviceLocation.EntityKey;
                this.ServiceLocationAccountEntityKey = this._serviceLocation.AccountEntityKey;
                this.ServiceLocationAddress = this._serviceLocation.Address;
                this.ServiceLocationAlternateContact = this._serviceLocation.AlternateContact;
                this.ServiceLocationBuildingDeliverySequence = this._serviceLocation.BuildingDeliverySequence;
                this.ServiceLocationCategoryEntityKey = this._serviceLocation.ServiceLocationCategoryEntityKey;
                this.LocationCategoryEntityKey = this._serviceLocation.LocationCategoryEntityKey;
                this.ServiceLocationContact = this._serviceLocation.Contact;
                this.ServiceLocationDeliveryDays = this._serviceLocation.DeliveryDays;               
                this.ServiceLocationDescription = this._serviceLocation.Description;
                this.ServiceLocationEntityKey = this._serviceLocation.EntityKey;
                this.ServiceLocationGeocodeAccuracy = this._serviceLocation.GeocodeAccuracy;
                this.ServiceLocationGeocodeAttentionReason = this._serviceLocation.GeocodeAttentionReason;
                this.ServiceLocationGeocodeMethod = this._serviceLocation.GeocodeMethod;
                this.ServiceLocationIdentifier = this._serviceLocation.Identifier;
                this.ServiceLocationPriority = this._serviceLocation.Priority;
                this.ServiceLocationPreferredRouteIdentifier = this._serviceLocation.PreferredRouteIdentifier;
                this.ServiceLocationStandardInstructions = this._serviceLocation.StandardInstructions;
                this.ServiceLocationTimeWindowImportance = this._serviceLocation.TimeWindowImportance;
                this.ServiceLocationZone = this._serviceLocation.Zone;
                this.ServiceLocationServiceTimeTypeEntityKey = this._serviceLocation.ServiceTimeTypeEntityKey;
                this.ServiceLocationTimeWindowTypeEntityKey = this._serviceLocation.TimeWindowTypeEntityKey;
                // The same instance also becomes the base Location, so both properties point at
                // one object.
                this.Location = value;
            }
        }

        /// <summary>
        /// Gets or sets the service location alternate contact for the Stop.
        /// </summary>
        [DataMember]
        public PersonName ServiceLocationAlternateContact { get; set; }
        
        /// <summary>
        /// Gets or sets the service location building delivery sequence for the Stop.
        /// </summary>
        [DataMember]
        public int ServiceLocationBuildingDeliverySequence { get; set; }
        
        /// <summary>
        /// Gets or sets the service location category entity key for the Stop.
        /// </summary>
        [DataMember]
        public long? ServiceLocationCategoryEntityKey { get; set; }
        
        /// <summary>
        /// Gets or sets the service location contact for the Stop.
        /// </summary>
        [DataMember]
        public PersonName ServiceLocationContact { get; set; }

        /// <summary>
        /// Gets or sets the custom properties values for the Stop.
        /// </summary>
        [DataMember]
        public Dictionary<string, object> ServiceLocationCustomProperties { get; set; }
        
        /// <summary>
        /// Gets or sets the service location description for the Stop.
        /// </summary>
        [DataMember]
        public string ServiceLocationDescription { get; set; }
        
        /// <summary>
        /// Gets or sets the service location entity key for the Stop.
        /// </summary>
        [DataMember]
        public long ServiceLocationEntityKey { get; set; }
        
        /// <summary>
        /// Gets or sets the service location equipment type restrictions for the Stop.
        /// </summary>
        [DataMember]
        public ServiceLocationEquipmentTypeRestriction[] ServiceLocationEquipmentTypeRestrictions { get; set; }
        
        /// <summary>
        /// Gets or sets the service location identifier for the Stop.
        /// </summary>
        [DataMember]
        public string ServiceLocationIdentifier { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether a service location is deleted for the Stop.
        /// </summary>
        [DataMember]
        public bool ServiceLocationIsDeleted { get; set; }
        
        /// <summary>
        /// Gets or sets the service location phone number for the Stop.
        /// </summary>
        [DataMember]
        public string ServiceLocationPhoneNumber { get; set; }
        
        /// <summary>
        /// Gets or sets the service location preferred route identifier for the Stop.
        /// </summary>
        [DataMember]
        public string ServiceLocationPreferredRouteIdentifier { get; set; }
        
        /// <summary>
        /// Gets or sets the service location priority for the Stop.
        /// </summary>
        [DataMember]
        public int ServiceLocationPriority { get; set; }

        /// <summary>
        /// Gets or sets the service location service area override for the Stop.
        /// </summary>
        [DataMember]
        public ServiceAreaBase ServiceLocationServiceAreaOverride { get; set; }
        
        /// <summary>
        /// Gets or sets the service location service radius override for the Stop.
        /// </summary>
        [DataMember]
        public Distance ServiceLocationServiceRadiusOverride { get; set; }
        
        /// <summary>
        /// Gets or sets the service location service time type entity key for the Stop.
        /// </summary>
        [DataMember]
        public long? ServiceLocationServiceTimeTypeEntityKey { get; set; }
        
        /// <summary>
        /// Gets or sets the service location standard instructions for the Stop.
        /// </summary>
        [DataMember]
        public string ServiceLocationStandardInstructions { get; set; }
        
        /// <summary>
        /// Gets or sets the service location time window type entity key for the Stop.
        /// </summary>
        [DataMember]
        public long? ServiceLocationTimeWindowTypeEntityKey { get; set; }
        
        /// <summary>
        /// Gets or sets the service location worker restriction for the Stop.
        /// </summary>
        [DataMember]
        public WorkerRestriction ServiceLocationWorkerRestriction { get; set; }
        
        /// <summary>
        /// Gets or sets the service location zone for the Stop.
        /// </summary>
        [DataMember]
        public string ServiceLocationZone { get; set; }
        
        /// <summary>
        /// Gets or sets the service start time for the Stop.
        /// </summary>
        [DataMember]
        public QualityPairedDateTime ServiceStartTime { get; set; }

        /// <summary>
        /// Gets or sets the service window details for the Stop.
        /// </summary>
        [DataMember]
        public ServiceableStopServiceWindowDetail[] ServiceWindowDetails { get; set; }

        /// <summary>
        /// Gets or sets the signature for the Stop.
        /// </summary>
        [DataMember]
        public byte[] Signature { get; set; }
        
        /// <summary>
        /// Gets or sets the signature capture entity key for the Stop.
        /// </summary>
        [DataMember]
        public long? SignatureCaptureEntityKey { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether the signature is skipped for the Stop.
        /// </summary>
        [DataMember]
        public bool SkipSignature { get; set; }
        
        /// <summary>
        /// Gets or sets the special instructions for the Stop.
        /// </summary>
        [DataMember]
        public string SpecialInstructions { get; set; }
        
        /// <summary>
        /// Gets or sets the stop alert flags for the Stop.
        /// </summary>
        [DataMember]
        public string StopAlertFlags_Alerts { get; set; }

        /// <summary>
        /// Gets the collection of stop orders for this stop.
        /// </summary>
        public List<StopOrder> StopOrders
        {
            get
            {
                // A null Actions clears the cache, so the next non-null Actions array is grouped
                // afresh. In that case the property returns null.
                if (this.Actions == null)
                {
                    this._stopOrders = null;
                }
                else if (this._stopOrders == null)
                {
                    // The list is built only while the cache is empty. Assigning a new non-null
                    // Actions array afterwards does not rebuild it. An empty Actions array yields
                    // an empty list, not null.
                    this._stopOrders = new List<StopOrder>();

                    // GroupBy keeps the order in which each OrderEntityKey first appears, and
                    // keeps the order of actions inside each group. For actions with order keys 5,
                    // 7, 5, this gives two stop orders: the first and third actions, then the
                    // second.
                    var actionsGroupedByOrders = this.Actions.GroupBy(a => a.OrderEntityKey).ToList();
                    foreach (var actionGroupByOrder in actionsGroupedByOrders)
                    {
                        var stopOrder = new StopOrder(actionGroupByOrder.ToList());
                        this._stopOrders.Add(stopOrder);
                    }
                }

                return this._stopOrders;
            }
        }
        
        /// <summary>
        /// Gets or sets the time window importance for the Stop.
        /// </summary>
        [DataMember]
        public string TimeWindowImportance_ServiceLocationTimeWindowImportance { get; set; }
        
        /// <summary>
        /// Gets or sets the total delivery damaged quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalDeliveryDamagedQuantities { get; set; }
        
        /// <summary>
        /// Gets or sets the total delivery over quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalDeliveryOverQuantities { get; set; }
        
        /// <summary>
        /// Gets or sets the total delivery quantities for the Stop. 
        /// </summary>
        [DataMember]
        public Quantities TotalDeliveryQuantities { get; set; }

        /// <summary>
        /// Gets or sets the total delivery quantities difference for the Stop.
        /// This value provides the total delivery quantity difference and indicates whether it was over, short or neither.  This value properly represents the damaged, over and short values reported through the original delivery quantity entries.
        /// <para />
        /// Use this property to readily understand quantities that should have been picked up per Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalDeliveryQuantitiesDifference { get; set; }

        /// <summary>
        /// Gets or sets the total delivery quantities percentage difference for the Stop.
        /// This value provides the total delivery quantity difference expressed and  indicates whether it was over, short or neither as a percentage comparing the total delivery quantity with the total planned delivery quantity.
        /// </summary>
        [DataMember]
        public Quantities TotalDeliveryQuantitiesPercentageDifference { get; set; }
        
        /// <summary>
        /// Gets or sets the total delivery short quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalDeliveryShortQuantities { get; set; }
        
        /// <summary>
        /// Gets or sets the total fee for the Stop.
        /// </summary>
        [DataMember]
        public double? TotalFee { get; set; }
        
        /// <summary>
        /// Gets or sets the total fixed service time for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? TotalFixedServiceTime { get; set; }
        
        /// <summary>
        /// Gets or sets the total pickup damaged quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalPickupDamagedQuantities { get; set; }
        
        /// <summary>
        /// Gets or sets the total pickup over quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalPickupOverQuantities { get; set; }
        
        /// <summary>
        /// Gets or sets the total pickup quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalPickupQuantities { get; set; }

        /// <summary>
        /// Gets or sets the total pickup quantities difference for the Stop.
        /// This value provides the total pickup quantity difference and indicates whether it was over, short or neither.  This value properly represents the damaged, over and short values reported through the original pickup quantity entries.
        /// <para />
        /// Use this property to readily understand a quantity that should have been picked up per Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalPickupQuantitiesDifference { get; set; }

        /// <summary>
        /// Gets or sets the total pickup quantities percentage difference for the Stop.
        /// This value provides the total pickup quantity difference expressed and  indicates whether it was over, short or neither as a percentage comparing the total pickup quantity with the total planned pickup quantity.
        /// </summary>
        [DataMember]
        public Quantities TotalPickupQuantitiesPercentageDifference { get; set; }
        
        /// <summary>
        /// Gets or sets the total pickup short quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalPickupShortQuantities { get; set; }
        
        /// <summary>
        /// Gets or sets the total planned delivery quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalPlannedDeliveryQuantities { get; set; }
        
        /// <summary>
        /// Gets or sets the total planned fee for the Stop.
        /// </summary>
        [DataMember]
        public double? TotalPlannedFee { get; set; }
        
        /// <summary>
        /// Gets or sets the total planned fixed service time for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? TotalPlannedFixedServiceTime { get; set; }
        
        /// <summary>
        /// Gets or sets the total planned pickup quantities for the Stop.
        /// </summary>
        [DataMember]
        public Quantities TotalPlannedPickupQuantities { get; set; }
        
        /// <summary>
        /// Gets or sets the total planned service time for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? TotalPlannedServiceTime { get; set; }
        
        /// <summary>
        /// Gets or sets the total planned variable service time for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? TotalPlannedVariableServiceTime { get; set; }
        
        /// <summary>
        /// Gets or sets the total service time for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? TotalServiceTime { get; set; }
        
        /// <summary>
        /// Gets or sets the total service time difference for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan TotalServiceTimeDifference { get; set; }
        
        /// <summary>
        /// Gets or sets the total service time percentage difference for the Stop.
        /// </summary>
        [DataMember]
        public double TotalServiceTimePercentageDifference { get; set; }
        
        /// <summary>
        /// Gets or sets the total variable service time for the Stop.
        /// </summary>
        [DataMember]
        public TimeSpan? TotalVariableServiceTime { get; set; }
        
        /// <summary>
        /// Gets or sets the unserviceable reason code description for the Stop.
        /// </summary>
        [DataMember]
        public string UnserviceableReasonCodeDescription { get; set; }
        
        /// <summary>
        /// Gets or sets the unserviceable reason code entity key for the Stop.
        /// </summary>
        [DataMember]
        public long? UnserviceableReasonCodeEntityKey { get; set; }
        
        /// <summary>
        /// Gets or sets the unserviceable reason code identifier for the Stop.
        /// </summary>
        [DataMember]
        public string UnserviceableReasonCodeIdentifier { get; set; }
        
        /// <summary>
        /// Gets or sets the upload selectors for the Stop.
        /// </summary>
        [DataMember]
        public string UploadSelectors { get; set; }

        /// <summary>
        /// Gets the open time.
        /// </summary>
        public string OpenTime
        {
            get
            {
                // Only the first open/close detail is used, and later entries are ignored. The
                // result is null when there are no details or the start has no value.
                if ((this.OpenCloseDetails != null) && (this.OpenCloseDetails.Length > 0))
                {
                    if (this.OpenCloseDetails.First().DailyTimePeriod.Start.HasValue)
                    {
                        // DailyTimePeriod on the detail must be non-null, since it is read without
                        // a check. The text layout comes from the shared hour/minute format
                        // resource.
                        return this.OpenCloseDetails.First().DailyTimePeriod.Start.Value.ToString(ProjectResources.HourMinuteStringFormat);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the Close time.
        /// </summary>
        public string CloseTime
        {
            get
            {
                // This reads the end of the first open/close detail only. The result is null when
                // there are no details or the end has no value.
                if ((this.OpenCloseDetails != null) && (this.OpenCloseDetails.Length > 0))
                {
                    if (this.OpenCloseDetails.First().DailyTimePeriod.End.HasValue)
                    {
                        return this.OpenCloseDetails.First().DailyTimePeriod.End.Value.ToString(ProjectResources.HourMinuteStringFormat);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the time window 1 open time.
        /// </summary>
        public string TimeWindow1OpenTime
        {
            get
            {
                // Window 1 is always the first service window detail. The result is null when the
                // array is missing or empty, or the start has no value.
                if ((this.ServiceWindowDetails != null) && (this.ServiceWindowDetails.Length > 0))
                {
                    if (this.ServiceWindowDetails.First().DailyTimePeriod.Start.HasValue)
                    {
                        return this.ServiceWindowDetails.First().DailyTimePeriod.Start.Value.ToString(ProjectResources.HourMinuteStringFormat);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the time window 1 close time.
        /// </summary>
        public string TimeWindow1CloseTime
        {
            get
            {
                // This reads the end of the first service window detail. The result is null under
                // the same conditions as TimeWindow1OpenTime.
                if ((this.ServiceWindowDetails != null) && (this.ServiceWindowDetails.Length > 0))
                {
                    if (this.ServiceWindowDetails.First().DailyTimePeriod.End.HasValue)
                    {
                        return this.ServiceWindowDetails.First().DailyTimePeriod.End.Value.ToString(ProjectResources.HourMinuteStringFormat);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the time window 2 open time.
        /// </summary>
        public string TimeWindow2OpenTime
        {
            get
            {
                // At least two entries are needed because window 2 is read at index 1. With a
                // single window, both window 2 times are null.
                if ((this.ServiceWindowDetails != null) && (this.ServiceWindowDetails.Length > 1))
                {
                    if (this.ServiceWindowDetails[1].DailyTimePeriod.Start.HasValue)
                    {
                        return this.ServiceWindowDetails[1].DailyTimePeriod.Start.Value.ToString(ProjectResources.HourMinuteStringFormat);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the time window 2 close time.
        /// </summary>
        public string TimeWindow2CloseTime
        {
            get
            {
                // This reads the end of the second service window and needs at least two entries,
                // as for TimeWindow2OpenTime.
                if ((this.ServiceWindowDetails != null) && (this.ServiceWindowDetails.Length > 1))
                {
                    if (this.ServiceWindowDetails[1].DailyTimePeriod.End.HasValue)
                    {
                        return this.ServiceWindowDetails[1].DailyTimePeriod.End.Value.ToString(ProjectResources.HourMinuteStringFormat);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets or sets the time window importance for the Stop.
        /// </summary>
        [DataMember]
        public TimeWindowImportance ServiceLocationTimeWindowImportance
        {
            get
            {
                // When the stored string is null, empty, or neither a member name nor a number,
                // TryParse leaves enumResult at the enum's zero value, and that value is returned
                // with no error. This overload matches names case-sensitively.
                Enum.TryParse(this.TimeWindowImportance_ServiceLocationTimeWindowImportance, out TimeWindowImportance enumResult);
                return enumResult;
            }
            set
            {
                // This stores the member name, which the getter parses back. The enum property and
                // the string property both carry DataMember and share the one backing string.
                this.TimeWindowImportance_ServiceLocationTimeWindowImportance = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the stop alert flags for the Stop.
        /// </summary>
        [DataMember]
        public StopAlertFlags Alerts
        {
            get
            {
                // A missing or unreadable string falls back to the zero value, as for the other
                // enum wrappers.
                Enum.TryParse(this.StopAlertFlags_Alerts, out StopAlertFlags enumResult);
                return enumResult;
            }
            set
            {
                // If several flags are combined, ToString writes a comma-separated list of names,
                // which TryParse reads back as the same combination.
                this.StopAlertFlags_Alerts = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the day of week flags for the Stop.
        /// </summary>
        [DataMember]
        public DayOfWeekFlags ServiceLocationDeliveryDays
        {
            get
            {
                // A missing or unreadable string yields the zero value. Combined days are kept as
                // a comma-separated list of names.
                Enum.TryParse(this.DayOfWeekFlags_ServiceLocationDeliveryDays, out DayOfWeekFlags enumResult);
                return enumResult;
            }
            set
            {
                this.DayOfWeekFlags_ServiceLocationDeliveryDays = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the geocode accuracy for the Stop.
        /// </summary>
        [DataMember]
        public GeocodeAccuracy ServiceLocationGeocodeAccuracy
        {
            get
            {
                // A missing or unreadable string yields the zero value.
                Enum.TryParse(this.GeocodeAccuracy_ServiceLocationGeocodeAccuracy, out GeocodeAccuracy enumResult);
                return enumResult;
            }
            set
            {
                this.GeocodeAccuracy_ServiceLocationGeocodeAccuracy = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the geocode attention reason for the Stop.
        /// </summary>
        [DataMember]
        public GeocodeAttentionReason ServiceLocationGeocodeAttentionReason
        {
            get
            {
                // A missing or unreadable string yields the zero value.
                Enum.TryParse(this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason, out GeocodeAttentionReason enumResult);
                return enumResult;
            }
            set
            {
                this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the geocode method  for the Stop.
        /// </summary>
        [DataMember]
        public GeocodeMethod ServiceLocationGeocodeMethod
        {
            get
            {
                // A missing or unreadable string yields the zero value.
                Enum.TryParse(this.GeocodeMethod_ServiceLocationGeocodeMethod, out GeocodeMethod enumResult);
                return enumResult;
            }
            set
            {
                this.GeocodeMethod_ServiceLocationGeocodeMethod = value.ToString();
            }
        }


        /// <summary>
        /// Gets or sets the missed time window duration type for the Stop.
        /// </summary>
        [DataMember]
        public MissedTimeWindowType MissedTimeWindowDurationType
        {
            get
            {
                // A missing or unreadable string yields the zero value, whatever the documented
                // list of valid names.
                Enum.TryParse(this.MissedTimeWindowType_MissedTimeWindowDurationType, out MissedTimeWindowType enumResult);
                return enumResult;
            }
            set
            {
                this.MissedTimeWindowType_MissedTimeWindowDurationType = value.ToString();
            }
        }


        /// <summary>
        /// Gets or sets the planned missed time window duration type for the Stop.
        /// </summary>
        [DataMember]
        public MissedTimeWindowType PlannedMissedTimeWindowDurationType
        {
            get
            {
                // A missing or unreadable string yields the zero value.
                Enum.TryParse(this.MissedTimeWindowType_PlannedMissedTimeWindowDurationType, out MissedTimeWindowType enumResult);
                return enumResult;
            }
            set
            {
                this.MissedTimeWindowType_PlannedMissedTimeWindowDurationType = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the mobile quantity item source for the Stop.
        /// </summary>
        [DataMember]
        public MobileQuantityItemSource Source
        {
            get
            {
                // A missing or unreadable string yields the zero value.
                Enum.TryParse(this.MobileQuantityItemSource_Source, out MobileQuantityItemSource enumResult);
                return enumResult;
            }
            set
            {
                this.MobileQuantityItemSource_Source = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the network hazmat type flags for the Stop.
        /// </summary>
        [DataMember]
        public NetworkHazmatTypeFlags HazmatTypeFlags
        {
            get
            {
                // A missing or unreadable string yields the zero value. Combined flags are kept as
                // a comma-separated list of names.
                Enum.TryParse(this.NetworkHazmatTypeFlags_HazmatTypeFlags, out NetworkHazmatTypeFlags enumResult);
                return enumResult;
            }
            set
            {
                this.NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString();
            }
        }

        /// <summary>
        /// Gets the wrapped Priority.
        /// </summary>
        public PriorityWrapper WrappedPriority
        {
            get
            {
                // A new wrapper is built on every read. It reflects the current Priority and
                // HasPriorityOverride, and it is never the same instance twice.
                return new PriorityWrapper(Priority, HasPriorityOverride);
            }
        }

        public override string ToString()
        {
            // The identifier and description are joined with the shared separator. A null
            // identifier or description becomes empty text in string.Format.
            string description = string.Format(ProjectResources.StandardDescribableEntityDisplayFormat,
                                               ServiceLocationIdentifier,
                                               ProjectResources.StandardDescribableSeparatorString,
                                               ServiceLocationDescription);

            // A stop with no SequenceNumber puts an empty string in that slot, because a nullable
            // with no value converts to an empty string.
            return string.Format(ProjectResources.ServiceableStopDescriptorCaption,
                 SequenceNumber.ToString(),
                 description);
        }
        
        public override string MapDescription
        {
            get
            {
                // Route comes from the base class and must be non-null here, since its ToString is
                // called without a check.
                return string.Format(ProjectResources.ServiceableStopMapDescriptionFormat,
                                     this.ToString(),
                                     this.Route.ToString());
            }
        }
    }
}
