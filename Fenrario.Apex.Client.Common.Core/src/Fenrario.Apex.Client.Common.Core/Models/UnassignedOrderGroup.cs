using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Measurement;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Regional;
using Fenrario.Apex.Client.Common.Foundation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Aggregate root entity grouping unassigned orders by their location.<br />
	/// When <b>SessionEntityKey</b> is set, the <b>Session</b> property holds a <b>DailyRoutingSession</b>
	/// built from the session fields.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "UnassignedOrderGroup", Namespace = "http://fenrario.com/apex/DataContracts/")]
	public class UnassignedOrderGroup : RegionBasedAggregateRootEntity, IEntityTypeAttributesAware, IDepotContextAwareEntity, IOrderContainer, IMappable, IMasterEntity
	{
		 #region Properties
		[OptionalField]
		private string BeginDateField;

		[DataMember]
		public string BeginDate
		{
			get { return BeginDateField; }
			set { BeginDateField = value; }
		}

		[OptionalField]
		private Coordinate CoordinateField;

		[DataMember]
		public Coordinate Coordinate
		{
			get { return CoordinateField; }
			set { CoordinateField = value; }
		}

		[OptionalField]
		private Coordinate CoordinateOverrideField;

		[DataMember]
		public Coordinate CoordinateOverride
		{
			get { return CoordinateOverrideField; }
			set { CoordinateOverrideField = value; }
		}

		[OptionalField]
		private string DayOfWeekFlags_LocationDeliveryDaysField;

		[DataMember]
		public string DayOfWeekFlags_LocationDeliveryDays
		{
			get { return DayOfWeekFlags_LocationDeliveryDaysField; }
			set { DayOfWeekFlags_LocationDeliveryDaysField = value; }
		}

		/// <summary>
		/// Gets the <see cref="DayOfWeekFlags"/> value corresponding to <b>DayOfWeekFlags_LocationDeliveryDays</b><br />
		/// Sets the <b>DayOfWeekFlags_LocationDeliveryDays</b> value from a <see cref="DayOfWeekFlags"/> instance
		/// </summary>
		[DataMember]
		public DayOfWeekFlags LocationDeliveryDays
		{
			get
			{
				DayOfWeekFlags returnValue;
				Enum.TryParse(DayOfWeekFlags_LocationDeliveryDays, out returnValue);
				return returnValue;
			}
			set
			{
				DayOfWeekFlags_LocationDeliveryDays = value.ToString();
			}
		}

		[OptionalField]
		private string EndDateField;

		[DataMember]
		public string EndDate
		{
			get { return EndDateField; }
			set { EndDateField = value; }
		}

		[OptionalField]
		private bool HasPendingOrderAssignmentSuggestionField;

		[DataMember]
		public bool HasPendingOrderAssignmentSuggestion
		{
			get { return HasPendingOrderAssignmentSuggestionField; }
			set { HasPendingOrderAssignmentSuggestionField = value; }
		}

		[OptionalField]
		private bool HasPriorityOverrideField;

		[DataMember]
		public bool HasPriorityOverride
		{
			get { return HasPriorityOverrideField; }
			set { HasPriorityOverrideField = value; }
		}

		[OptionalField]
		private bool IsDeletedField;

		[DataMember]
		public bool IsDeleted
		{
			get { return IsDeletedField; }
			set { IsDeletedField = value; }
		}

		[OptionalField]
		private DateTime? LastAutonomousPlacementAttemptTimeField;

		[DataMember]
		public DateTime? LastAutonomousPlacementAttemptTime
		{
			get { return LastAutonomousPlacementAttemptTimeField; }
			set { LastAutonomousPlacementAttemptTimeField = value; }
		}

		[OptionalField]
		private TransferErrorCode LastAutonomousPlacementManipulationErrorField;

		[DataMember]
		public TransferErrorCode LastAutonomousPlacementManipulationError
		{
			get { return LastAutonomousPlacementManipulationErrorField; }
			set { LastAutonomousPlacementManipulationErrorField = value; }
		}

		[OptionalField]
		private Address LocationAddressField;

		[DataMember]
		public Address LocationAddress
		{
			get { return LocationAddressField; }
			set { LocationAddressField = value; }
		}

		[OptionalField]
		private PersonName LocationAlternateContactField;

		[DataMember]
		public PersonName LocationAlternateContact
		{
			get { return LocationAlternateContactField; }
			set { LocationAlternateContactField = value; }
		}

		[OptionalField]
		private PersonName LocationContactField;

		[DataMember]
		public PersonName LocationContact
		{
			get { return LocationContactField; }
			set { LocationContactField = value; }
		}

		[OptionalField]
		private string LocationDescriptionField;

		[DataMember]
		public string LocationDescription
		{
			get { return LocationDescriptionField; }
			set { LocationDescriptionField = value; }
		}

		[OptionalField]
		private long LocationEntityKeyField;

		[DataMember]
		public long LocationEntityKey
		{
			get { return LocationEntityKeyField; }
			set { LocationEntityKeyField = value; }
		}

		[OptionalField]
		private string LocationIdentifierField;

		[DataMember]
		public string LocationIdentifier
		{
			get { return LocationIdentifierField; }
			set { LocationIdentifierField = value; }
		}

		[OptionalField]
		private bool LocationIsDeletedField;

		[DataMember]
		public bool LocationIsDeleted
		{
			get { return LocationIsDeletedField; }
			set { LocationIsDeletedField = value; }
		}

		[OptionalField]
		private int LocationPriorityField;

		[DataMember]
		public int LocationPriority
		{
			get { return LocationPriorityField; }
			set { LocationPriorityField = value; }
		}

		[OptionalField]
		private string LocationStandardInstructionsField;

		[DataMember]
		public string LocationStandardInstructions
		{
			get { return LocationStandardInstructionsField; }
			set { LocationStandardInstructionsField = value; }
		}

		[OptionalField]
		private LocationType LocationTypeField;

		[DataMember]
		public LocationType LocationType
		{
			get { return LocationTypeField; }
			set { LocationTypeField = value; }
		}

		[OptionalField]
		private long LocationVersionField;

		[DataMember]
		public long LocationVersion
		{
			get { return LocationVersionField; }
			set { LocationVersionField = value; }
		}

		[OptionalField]
		private string LocationZoneField;

		[DataMember]
		public string LocationZone
		{
			get { return LocationZoneField; }
			set { LocationZoneField = value; }
		}

		[OptionalField]
		private long ManagedByUserEntityKeyField;

		[DataMember]
		public long ManagedByUserEntityKey
		{
			get { return ManagedByUserEntityKeyField; }
			set { ManagedByUserEntityKeyField = value; }
		}

		[OptionalField]
		private int MaxUrgencyField;

		[DataMember]
		public int MaxUrgency
		{
			get { return MaxUrgencyField; }
			set { MaxUrgencyField = value; }
		}

		[OptionalField]
		private double? NetRevenueField;

		[DataMember]
		public double? NetRevenue
		{
			get { return NetRevenueField; }
			set { NetRevenueField = value; }
		}

		[OptionalField]
		private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;

		[DataMember]
		public string NetworkHazmatTypeFlags_HazmatTypeFlags
		{
			get { return NetworkHazmatTypeFlags_HazmatTypeFlagsField; }
			set { NetworkHazmatTypeFlags_HazmatTypeFlagsField = value; }
		}

		/// <summary>
		/// Gets the <see cref="NetworkHazmatTypeFlags"/> value corresponding to <b>NetworkHazmatTypeFlags_HazmatTypeFlags</b><br />
		/// Sets the <b>NetworkHazmatTypeFlags_HazmatTypeFlags</b> value from a <see cref="NetworkHazmatTypeFlags"/> instance
		/// </summary>
		[DataMember]
		public NetworkHazmatTypeFlags HazmatTypeFlags
		{
			get
			{
				NetworkHazmatTypeFlags returnValue;
				Enum.TryParse(NetworkHazmatTypeFlags_HazmatTypeFlags, out returnValue);
				return returnValue;
			}
			set
			{
				NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString();
			}
		}

		[OptionalField]
		private int NumberOfAutonomousPlacementAttemptsField;

		[DataMember]
		public int NumberOfAutonomousPlacementAttempts
		{
			get { return NumberOfAutonomousPlacementAttemptsField; }
			set { NumberOfAutonomousPlacementAttemptsField = value; }
		}

		[OptionalField]
		private int NumberOfOrdersField;

		[DataMember]
		public int NumberOfOrders
		{
			get { return NumberOfOrdersField; }
			set { NumberOfOrdersField = value; }
		}

		[OptionalField]
		private UnassignedOrderGroupOpenCloseDetail[] OpenCloseDetailsField;

		[DataMember]
		public UnassignedOrderGroupOpenCloseDetail[] OpenCloseDetails
		{
			get { return OpenCloseDetailsField; }
			set { OpenCloseDetailsField = value; }
		}

		[OptionalField]
		private OrderClass[] OrderClassesField;

		[DataMember]
		public OrderClass[] OrderClasses
		{
			get { return OrderClassesField; }
			set { OrderClassesField = value; }
		}

		[OptionalField]
		private long[] OrderEntityKeysField;

		[DataMember]
		public long[] OrderEntityKeys
		{
			get { return OrderEntityKeysField; }
			set { OrderEntityKeysField = value; }
		}

		[OptionalField]
		private OrderHeader[] OrderHeadersField;

		[DataMember]
		public OrderHeader[] OrderHeaders
		{
			get { return OrderHeadersField; }
			set { OrderHeadersField = value; }
		}

		[OptionalField]
		private string[] OrderIdentifiersField;

		[DataMember]
		public string[] OrderIdentifiers
		{
			get { return OrderIdentifiersField; }
			set { OrderIdentifiersField = value; }
		}

		[OptionalField]
		private string[] OrderSpecialInstructionsField;

		[DataMember]
		public string[] OrderSpecialInstructions
		{
			get { return OrderSpecialInstructionsField; }
			set { OrderSpecialInstructionsField = value; }
		}

		[OptionalField]
		private Quantities PlannedTotalDeliveryCategory1QuantitiesField;

		[DataMember]
		public Quantities PlannedTotalDeliveryCategory1Quantities
		{
			get { return PlannedTotalDeliveryCategory1QuantitiesField; }
			set { PlannedTotalDeliveryCategory1QuantitiesField = value; }
		}

		[OptionalField]
		private Quantities PlannedTotalDeliveryCategory2QuantitiesField;

		[DataMember]
		public Quantities PlannedTotalDeliveryCategory2Quantities
		{
			get { return PlannedTotalDeliveryCategory2QuantitiesField; }
			set { PlannedTotalDeliveryCategory2QuantitiesField = value; }
		}

		[OptionalField]
		private Quantities PlannedTotalDeliveryCategory3QuantitiesField;

		[DataMember]
		public Quantities PlannedTotalDeliveryCategory3Quantities
		{
			get { return PlannedTotalDeliveryCategory3QuantitiesField; }
			set { PlannedTotalDeliveryCategory3QuantitiesField = value; }
		}

		[OptionalField]
		private Quantities PlannedTotalPickupCategory1QuantitiesField;

		[DataMember]
		public Quantities PlannedTotalPickupCategory1Quantities
		{
			get { return PlannedTotalPickupCategory1QuantitiesField; }
			set { PlannedTotalPickupCategory1QuantitiesField = value; }
		}

		[OptionalField]
		private Quantities PlannedTotalPickupCategory2QuantitiesField;

		[DataMember]
		public Quantities PlannedTotalPickupCategory2Quantities
		{
			get { return PlannedTotalPickupCategory2QuantitiesField; }
			set { PlannedTotalPickupCategory2QuantitiesField = value; }
		}

		[OptionalField]
		private Quantities PlannedTotalPickupCategory3QuantitiesField;

		[DataMember]
		public Quantities PlannedTotalPickupCategory3Quantities
		{
			get { return PlannedTotalPickupCategory3QuantitiesField; }
			set { PlannedTotalPickupCategory3QuantitiesField = value; }
		}

		[OptionalField]
		private int? PriorityField;

		[DataMember]
		public int? Priority
		{
			get { return PriorityField; }
			set { PriorityField = value; }
		}

		[OptionalField]
		private ProductType[] ProductTypesField;

		[DataMember]
		public ProductType[] ProductTypes
		{
			get { return ProductTypesField; }
			set { ProductTypesField = value; }
		}

		[OptionalField]
		private Quantities RestrictivenessField;

		[DataMember]
		public Quantities Restrictiveness
		{
			get { return RestrictivenessField; }
			set { RestrictivenessField = value; }
		}

		[OptionalField]
		private string RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncounteredField;

		[DataMember]
		public string RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncountered
		{
			get { return RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncounteredField; }
			set { RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncounteredField = value; }
		}

		/// <summary>
		/// Gets the <see cref="RouteConstraintFlags"/> value corresponding to <b>RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncountered</b><br />
		/// Sets the <b>RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncountered</b> value from a <see cref="RouteConstraintFlags"/> instance
		/// </summary>
		[DataMember]
		public RouteConstraintFlags LastAutonomousPlacementAttemptConstraintsEncountered
		{
			get
			{
				RouteConstraintFlags returnValue;
				Enum.TryParse(RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncountered, out returnValue);
				return returnValue;
			}
			set
			{
				RouteConstraintFlags_LastAutonomousPlacementAttemptConstraintsEncountered = value.ToString();
			}
		}

		[OptionalField]
		private string SelectorsField;

		[DataMember]
		public string Selectors
		{
			get { return SelectorsField; }
			set { SelectorsField = value; }
		}

		[OptionalField]
		private Dictionary<string, object> ServiceLocationCustomPropertiesField;

		[DataMember]
		public Dictionary<string, object> ServiceLocationCustomProperties
		{
			get { return ServiceLocationCustomPropertiesField; }
			set { ServiceLocationCustomPropertiesField = value; }
		}

		[OptionalField]
		private ServiceLocationEquipmentTypeRestriction[] ServiceLocationEquipmentTypeRestrictionsField;

		[DataMember]
		public ServiceLocationEquipmentTypeRestriction[] ServiceLocationEquipmentTypeRestrictions
		{
			get { return ServiceLocationEquipmentTypeRestrictionsField; }
			set { ServiceLocationEquipmentTypeRestrictionsField = value; }
		}

		[OptionalField]
		private WorkerRestriction ServiceLocationWorkerRestrictionField;

		[DataMember]
		public WorkerRestriction ServiceLocationWorkerRestriction
		{
			get { return ServiceLocationWorkerRestrictionField; }
			set { ServiceLocationWorkerRestrictionField = value; }
		}

		[OptionalField]
		private UnassignedOrderGroupServiceWindowDetail[] ServiceWindowDetailsField;

		[DataMember]
		public UnassignedOrderGroupServiceWindowDetail[] ServiceWindowDetails
		{
			get { return ServiceWindowDetailsField; }
			set { ServiceWindowDetailsField = value; }
		}

		[OptionalField]
		private string SessionDateField;

		[DataMember]
		public string SessionDate
		{
			get { return SessionDateField; }
			set { SessionDateField = value; }
		}

		[OptionalField]
		private string SessionDescriptionField;

		[DataMember]
		public string SessionDescription
		{
			get { return SessionDescriptionField; }
			set { SessionDescriptionField = value; }
		}

		[OptionalField]
		private long? SessionEntityKeyField;

		[DataMember]
		public long? SessionEntityKey
		{
			get { return SessionEntityKeyField; }
			set { SessionEntityKeyField = value; }
		}

		[OptionalField]
		private string SessionMode_SessionModeField;

		[DataMember]
		public string SessionMode_SessionMode
		{
			get { return SessionMode_SessionModeField; }
			set { SessionMode_SessionModeField = value; }
		}

		/// <summary>
		/// Gets the <see cref="SessionMode"/> value corresponding to <b>SessionMode_SessionMode</b><br />
		/// Sets the <b>SessionMode_SessionMode</b> value from a <see cref="SessionMode"/> instance
		/// </summary>
		[DataMember]
		public SessionMode SessionMode
		{
			get
			{
				SessionMode returnValue;
				Enum.TryParse(SessionMode_SessionMode, out returnValue);
				return returnValue;
			}
			set
			{
				SessionMode_SessionMode = value.ToString();
			}
		}

		[OptionalField]
		private Quantities TotalDeliveryQuantitiesField;

		[DataMember]
		public Quantities TotalDeliveryQuantities
		{
			get { return TotalDeliveryQuantitiesField; }
			set { TotalDeliveryQuantitiesField = value; }
		}

		[OptionalField]
		private double TotalFeeField;

		[DataMember]
		public double TotalFee
		{
			get { return TotalFeeField; }
			set { TotalFeeField = value; }
		}

		[OptionalField]
		private TimeSpan TotalFixedServiceTimeField;

		[DataMember]
		public TimeSpan TotalFixedServiceTime
		{
			get { return TotalFixedServiceTimeField; }
			set { TotalFixedServiceTimeField = value; }
		}

		[OptionalField]
		private Quantities TotalPickupQuantitiesField;

		[DataMember]
		public Quantities TotalPickupQuantities
		{
			get { return TotalPickupQuantitiesField; }
			set { TotalPickupQuantitiesField = value; }
		}

		[OptionalField]
		private TimeSpan TotalServiceTimeField;

		[DataMember]
		public TimeSpan TotalServiceTime
		{
			get { return TotalServiceTimeField; }
			set { TotalServiceTimeField = value; }
		}

		[OptionalField]
		private TimeSpan TotalVariableServiceTimeField;

		[DataMember]
		public TimeSpan TotalVariableServiceTime
		{
			get { return TotalVariableServiceTimeField; }
			set { TotalVariableServiceTimeField = value; }
		}

		[OptionalField]
		private string UnassignedOrderGroupAlertFlags_AlertsField;

		[DataMember]
		public string UnassignedOrderGroupAlertFlags_Alerts
		{
			get { return UnassignedOrderGroupAlertFlags_AlertsField; }
			set { UnassignedOrderGroupAlertFlags_AlertsField = value; }
		}

		/// <summary>
		/// Gets the <see cref="UnassignedOrderGroupAlertFlags"/> value corresponding to <b>UnassignedOrderGroupAlertFlags_Alerts</b><br />
		/// Sets the <b>UnassignedOrderGroupAlertFlags_Alerts</b> value from a <see cref="UnassignedOrderGroupAlertFlags"/> instance
		/// </summary>
		[DataMember]
		public UnassignedOrderGroupAlertFlags Alerts
		{
			get
			{
				UnassignedOrderGroupAlertFlags returnValue;
				Enum.TryParse(UnassignedOrderGroupAlertFlags_Alerts, out returnValue);
				return returnValue;
			}
			set
			{
				UnassignedOrderGroupAlertFlags_Alerts = value.ToString();
			}
		}

		[OptionalField]
		private Quantities UnassignedRestrictivenessField;

		[DataMember]
		public Quantities UnassignedRestrictiveness
		{
			get { return UnassignedRestrictivenessField; }
			set { UnassignedRestrictivenessField = value; }
		}

		[OptionalField]
		private string UploadSelectorsField;

		[DataMember]
		public string UploadSelectors
		{
			get { return UploadSelectorsField; }
			set { UploadSelectorsField = value; }
		}

		#endregion Properties

		#region Computed Properties

		private Country _locationCountry;
		private TimeWindowClientDetail[] _timeWindowClientDetails;
		private Location _location;
		private DailyRoutingSession _routingSession;
		private bool _preferredRouteIdIsOverride;
		private ServiceLocationEquipmentTypeRestriction[] _equipmentTypeRestrictions;
		private List<bool> _equipmentTypeRestrictionIsOverride;
		private WorkerRestriction[] _workerRestrictions;
		private List<bool> _workerRestrictionIsOverride;

		public Location Location
		{
			get
			{
				if (_location == null)
				{
					if (LocationType == LocationType.ServiceLocation)
					{
						_location = new ServiceLocation
						{
							DeliveryDays = LocationDeliveryDays,
							Priority = LocationPriority
						};
					}
					else
					{
						_location = new Depot();
					}
					_location.EntityKey = LocationEntityKey;
					_location.Address = LocationAddress;
					_location.AlternateContact = LocationAlternateContact;
					_location.Contact = LocationContact;
					_location.Country = LocationCountry;
					_location.Description = LocationDescription;
					_location.Identifier = LocationIdentifier;
					_location.StandardInstructions = LocationStandardInstructions;
					_location.Zone = LocationZone;
					_location.IsDeleted = LocationIsDeleted;
				}
				return _location;
			}
			set
			{
				_location = value;
				LocationEntityKey = _location.EntityKey;
				LocationAddress = _location.Address;
				LocationAlternateContact = _location.AlternateContact;
				LocationContact = _location.Contact;
				LocationCountry = _location.Country;
				LocationDescription = _location.Description;
				LocationIdentifier = _location.Identifier;
				LocationStandardInstructions = _location.StandardInstructions;
				LocationZone = _location.Zone;
				var serviceLocation = _location as ServiceLocation;
				if (serviceLocation != null)
				{
					LocationPriority = serviceLocation.Priority;
				}
				RaisePropertyChanged("ServiceLocation");
			}
		}

		public string OrderIdentifiersString
		{
			get
			{
				if (OrderHeaders == null || OrderHeaders.Length == 0)
				{
					return string.Empty;
				}
				if (OrderHeaders.Length == 1)
				{
					return OrderHeaders[0].Identifier;
				}
				return string.Join(",", OrderHeaders.Select(o => o.Identifier));
			}
		}

		public string LocalizedOrderType
		{
			get
			{
				if (OrderHeaders == null || OrderHeaders.Length == 0)
				{
					return string.Empty;
				}
				return OrderTypeExtensions.ToLocalizedString(OrderHeaders[0].Type);
			}
		}

		public string OrderSpecialInstructionsString
		{
			get
			{
				if (OrderSpecialInstructions == null || !OrderSpecialInstructions.Any())
				{
					return string.Empty;
				}
				IEnumerable<string> instructions = OrderSpecialInstructions.Where(s => !string.IsNullOrEmpty(s)).Distinct();
				int count = instructions.Count();
				if (count == 0)
				{
					return string.Empty;
				}
				if (count == 1)
				{
					return instructions.FirstOrDefault();
				}
				return ProjectResources.MultipleOrdersSeeDetailsCaption;
			}
		}

		public Coordinate DisplayCoordinate
		{
			get
			{
				if (HasCoordinateOverride)
				{
					return CoordinateOverride;
				}
				if (OrderHeaders == null || !OrderHeaders.Any() || OrderHeaders.First() == null || !OrderHeaders.First().TaskHeaders.Any())
				{
					return Coordinate;
				}
				return OrderHeaders.First().TaskHeaders.First().Coordinate;
			}
		}

		public DailyRoutingSession Session
		{
			get
			{
				if (_routingSession == null && SessionEntityKey.HasValue)
				{
					_routingSession = new DailyRoutingSession
					{
						EntityKey = SessionEntityKey.Value,
						StartDate = SessionDate,
						Description = SessionDescription,
						Mode = SessionMode
					};
				}
				return _routingSession;
			}
			set
			{
				if (value != null)
				{
					_routingSession = value;
					SessionEntityKey = _routingSession.EntityKey;
					SessionDate = _routingSession.StartDate;
					SessionDescription = _routingSession.Description;
					SessionMode = _routingSession.Mode;
					RaisePropertyChanged("Session");
				}
			}
		}

		public SessionMode? Mode
		{
			get
			{
				if (SessionEntityKey.HasValue)
				{
					return SessionMode;
				}
				return null;
			}
		}

		public DateTime BeginDateValue
		{
			get
			{
				DateTime beginDate;
				DateTime.TryParse(BeginDate, out beginDate);
				return beginDate;
			}
			set
			{
				BeginDate = DateTimeExtensions.ToServerFormat(value.Date);
			}
		}

		public DateTime? EndDateValue
		{
			get
			{
				DateTime endDate;
				if (DateTime.TryParse(EndDate, out endDate))
				{
					return endDate;
				}
				return null;
			}
			set
			{
				if (value.HasValue)
				{
					EndDate = DateTimeExtensions.ToServerFormat(value.Value.Date);
					return;
				}
				EndDate = null;
			}
		}

		public Country LocationCountry
		{
			get
			{
				if (_locationCountry == null && LocationAddress != null)
				{
					ICountryDataService countryDataService = ServiceLocator.Current.GetInstance<ICountryDataService>();
					_locationCountry = countryDataService.RetrieveCountryByISO3Abbr(LocationAddress.Locality.CountryISO3Abbr);
				}
				return _locationCountry;
			}
			set
			{
				_locationCountry = value;
			}
		}

		public TimeWindowClientDetail[] TimeWindowClientDetails
		{
			get
			{
				if (_timeWindowClientDetails == null)
				{
					_timeWindowClientDetails = TimeWindowClientDetailConverter<UnassignedOrderGroupOpenCloseDetail, UnassignedOrderGroupServiceWindowDetail>.GetClientDetails(OpenCloseDetails, ServiceWindowDetails);
				}
				return _timeWindowClientDetails;
			}
		}

		public bool HasCoordinateOverride
		{
			get { return CoordinateOverride != null; }
		}

		public User ManagedByUser
		{
			get
			{
				return EntityLookupTool.LookupEntityByKey<User>(ManagedByUserEntityKey, false, false);
			}
			set
			{
				ManagedByUserEntityKey = value == null ? 0L : value.EntityKey;
				RaisePropertyChanged("ManagedByUser");
			}
		}

		public DateTime? OpenTime
		{
			get
			{
				if (OpenCloseDetails != null && OpenCloseDetails.Length != 0)
				{
					return OpenCloseDetails.First().DailyTimePeriod.Start;
				}
				return null;
			}
		}

		public string OpenTimeString
		{
			get
			{
				if (!OpenTime.HasValue)
				{
					return null;
				}
				return OpenTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public DateTime? CloseTime
		{
			get
			{
				if (OpenCloseDetails != null && OpenCloseDetails.Length != 0)
				{
					return OpenCloseDetails.First().DailyTimePeriod.End;
				}
				return null;
			}
		}

		public string CloseTimeString
		{
			get
			{
				if (!CloseTime.HasValue)
				{
					return null;
				}
				return CloseTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public IEnumerable<DateTime?> TimeWindowOpenTimes
		{
			get
			{
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length != 0)
				{
					return ServiceWindowDetails.Select(detail => detail.DailyTimePeriod.Start);
				}
				return null;
			}
		}

		public IEnumerable<DateTime?> TimeWindowCloseTimes
		{
			get
			{
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length != 0)
				{
					return ServiceWindowDetails.Select(detail => detail.DailyTimePeriod.End);
				}
				return null;
			}
		}

		public DateTime? TimeWindow1OpenTime
		{
			get
			{
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length != 0)
				{
					return ServiceWindowDetails.First().DailyTimePeriod.Start;
				}
				return null;
			}
		}

		public string TimeWindow1OpenTimeString
		{
			get
			{
				if (!TimeWindow1OpenTime.HasValue)
				{
					return null;
				}
				return TimeWindow1OpenTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public DateTime? TimeWindow1CloseTime
		{
			get
			{
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length != 0)
				{
					return ServiceWindowDetails.First().DailyTimePeriod.End;
				}
				return null;
			}
		}

		public string TimeWindow1CloseTimeString
		{
			get
			{
				if (!TimeWindow1CloseTime.HasValue)
				{
					return null;
				}
				return TimeWindow1CloseTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public DateTime? TimeWindow2OpenTime
		{
			get
			{
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length > 1)
				{
					return ServiceWindowDetails[1].DailyTimePeriod.Start;
				}
				return null;
			}
		}

		public string TimeWindow2OpenTimeString
		{
			get
			{
				if (!TimeWindow2OpenTime.HasValue)
				{
					return null;
				}
				return TimeWindow2OpenTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public DateTime? TimeWindow2CloseTime
		{
			get
			{
				if (ServiceWindowDetails != null && ServiceWindowDetails.Length > 1)
				{
					return ServiceWindowDetails[1].DailyTimePeriod.End;
				}
				return null;
			}
		}

		public string TimeWindow2CloseTimeString
		{
			get
			{
				if (!TimeWindow2CloseTime.HasValue)
				{
					return null;
				}
				return TimeWindow2CloseTime.Value.ToString(ProjectResources.HourMinuteStringFormat);
			}
		}

		public string PreferredRouteIdentifier
		{
			get
			{
				if (OrderHeaders == null || OrderHeaders.Length == 0)
				{
					return string.Empty;
				}
				IGrouping<string, OrderHeader> mostCommonOverride = OrderHeaders
					.Where(o => !string.IsNullOrEmpty(o.PreferredRouteIdentifier) && o.IsOverride)
					.Distinct()
					.GroupBy(o => o.PreferredRouteIdentifier)
					.OrderByDescending(o => o.Count())
					.FirstOrDefault();
				if (mostCommonOverride != null && !mostCommonOverride.Key.Equals(string.Empty))
				{
					_preferredRouteIdIsOverride = true;
					return mostCommonOverride.Key;
				}
				_preferredRouteIdIsOverride = false;
				return OrderHeaders[0].PreferredRouteIdentifier;
			}
		}

		public PreferredRouteIdentifierWrapper WrappedPreferredRouteIdentifier
		{
			get { return new PreferredRouteIdentifierWrapper(PreferredRouteIdentifier, _preferredRouteIdIsOverride); }
		}

		public PriorityWrapper WrappedPriority
		{
			get
			{
				if (Priority.HasValue)
				{
					return new PriorityWrapper(Priority.Value, HasPriorityOverride);
				}
				return new PriorityWrapper();
			}
		}

		public ServiceLocationEquipmentTypeRestriction[] EquipmentTypeRestrictions
		{
			get
			{
				if (_equipmentTypeRestrictions != null)
				{
					return _equipmentTypeRestrictions;
				}
				List<ServiceLocationEquipmentTypeRestriction> orderRestrictions = (OrderHeaders ?? new OrderHeader[0])
					.Select(orderHeader => DataTransferObjectExtensions.DeepCopy(orderHeader.EquipmentTypeRestriction))
					.ToList();
				List<ServiceLocationEquipmentTypeRestriction> locationRestrictions = new List<ServiceLocationEquipmentTypeRestriction>();
				if (Location is ServiceLocation && ServiceLocationEquipmentTypeRestrictions != null)
				{
					locationRestrictions = ServiceLocationEquipmentTypeRestrictions.ToList();
				}
				_equipmentTypeRestrictionIsOverride = new List<bool>();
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
					foreach (ServiceLocationEquipmentTypeRestriction restriction in orderRestrictions)
					{
						_equipmentTypeRestrictionIsOverride.Add(true);
					}
					_equipmentTypeRestrictions = orderRestrictions.ToArray();
				}
				return _equipmentTypeRestrictions;
			}
		}

		public EquipmentTypeRestrictionWrapper WrappedEquipmentTypeRestrictions
		{
			get { return new EquipmentTypeRestrictionWrapper(EquipmentTypeRestrictions, _equipmentTypeRestrictionIsOverride); }
		}

		public WorkerRestriction[] WorkerRestrictions
		{
			get
			{
				if (_workerRestrictions != null)
				{
					return _workerRestrictions;
				}
				List<WorkerRestriction> locationRestrictions = new List<WorkerRestriction>();
				if (Location is ServiceLocation && ServiceLocationWorkerRestriction != null)
				{
					locationRestrictions.Add(ServiceLocationWorkerRestriction);
				}
				_workerRestrictionIsOverride = new List<bool>();
				if (locationRestrictions.Any())
				{
					foreach (WorkerRestriction restriction in locationRestrictions)
					{
						_workerRestrictionIsOverride.Add(true);
					}
					_workerRestrictions = locationRestrictions.ToArray();
				}
				return _workerRestrictions;
			}
		}

		public WorkerRestrictionWrapper WrappedWorkerRestrictions
		{
			get { return new WorkerRestrictionWrapper(WorkerRestrictions, _workerRestrictionIsOverride); }
		}

		public EntityComparableList<OrderClass> OrderClassCollection
		{
			get { return new EntityComparableList<OrderClass> { Items = OrderClasses.ToList() }; }
		}

		public EntityComparableList<ProductType> ProductTypeCollection
		{
			get { return new EntityComparableList<ProductType> { Items = ProductTypes.ToList() }; }
		}

		public AlertFlagDisplayList DisplayAlertsFlags
		{
			get { return UnassignedOrderGroupAlertFlagsExtensions.ToAlertFlagDisplayList(Alerts, Priority.GetValueOrDefault(), MaxUrgency); }
		}

		public string MapDescription
		{
			get
			{
				if (OrderHeaders != null && OrderHeaders.Any() && OrderHeaders[0].Type == OrderType.Transfer)
				{
					OrderHeader transferOrder = OrderHeaders[0];
					if (transferOrder.TaskHeaders == null || transferOrder.TaskHeaders.Length != 2)
					{
						return OrderIdentifiersString;
					}
					string firstLocation = string.Format(ProjectResources.UnassignedOrderGroupStringFormat, transferOrder.TaskHeaders[0].LocationIdentifier, transferOrder.TaskHeaders[0].LocationDescription);
					string secondLocation = string.Format(ProjectResources.UnassignedOrderGroupStringFormat, transferOrder.TaskHeaders[1].LocationIdentifier, transferOrder.TaskHeaders[1].LocationDescription);
					return string.Format(ProjectResources.UnassignedOrderGroupTransferOrdersMapDescriptionFormat,
						TaskTypeExtensions.ToLocalizedString(transferOrder.TaskHeaders[0].Type), firstLocation,
						TaskTypeExtensions.ToLocalizedString(transferOrder.TaskHeaders[1].Type), secondLocation);
				}
				return string.Format(ProjectResources.UnassignedOrderMapDescriptionFormat, Location);
			}
		}

		public long[] DetailEntityKeys
		{
			get { return (OrderHeaders ?? new OrderHeader[0]).Select(o => o.EntityKey).ToArray(); }
		}

		#endregion Computed Properties

		#region Methods

		public override string ToString()
		{
			if (OrderHeaders != null && OrderHeaders.Any() && OrderHeaders[0].Type == OrderType.Transfer)
			{
				OrderHeader transferOrder = OrderHeaders[0];
				if (transferOrder.TaskHeaders == null || transferOrder.TaskHeaders.Length != 2)
				{
					return OrderIdentifiersString;
				}
				string firstLocation = string.Format(ProjectResources.UnassignedOrderGroupStringFormat, transferOrder.TaskHeaders[0].LocationIdentifier, transferOrder.TaskHeaders[0].LocationDescription);
				string secondLocation = string.Format(ProjectResources.UnassignedOrderGroupStringFormat, transferOrder.TaskHeaders[1].LocationIdentifier, transferOrder.TaskHeaders[1].LocationDescription);
				return string.Format(ProjectResources.UnassignedOrderGroupTransferOrdersStringFormat,
					OrderIdentifiersString,
					TaskTypeExtensions.ToLocalizedString(transferOrder.TaskHeaders[0].Type), firstLocation,
					TaskTypeExtensions.ToLocalizedString(transferOrder.TaskHeaders[1].Type), secondLocation);
			}
			return string.Format(ProjectResources.UnassignedOrderGroupStringFormat, LocationIdentifier, LocationDescription);
		}

		public SimpleExpressionBase GetDepotContextServerFilterExpression(long depotContextEntityKey)
		{
			return new EqualToExpression
			{
				Left = new PropertyExpression { Name = "Session.Depot.EntityKey" },
				Right = new ValueExpression { Value = depotContextEntityKey }
			};
		}

		#endregion Methods

		#region Entity Type Attributes and Validators

		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			TitlePlural = ProjectResources.UnassignedOrderGroupEntityTitlePlural,
			TitleSingular = ProjectResources.UnassignedOrderGroupEntityTitleSingular,
			IconImageSmall = ProjectResources.UnassignedOrderGroupIconImageSmall,
			FunctionalGroup = EntityFunctionalGroup.Orders,
			HasPermissions = false,
			HasImportOptions = false,
			IsCacheable = false,
			HasImportPermission = false,
			IsSmartSearchable = true
		};

		public static QuantitiesValidationRule TotalDeliveryQuantitiesSize1Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule TotalDeliveryQuantitiesSize2Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule TotalDeliveryQuantitiesSize3Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule TotalPickupQuantitiesSize1Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule TotalPickupQuantitiesSize2Validator = new QuantitiesValidationRule();
		public static QuantitiesValidationRule TotalPickupQuantitiesSize3Validator = new QuantitiesValidationRule();
		public static DoubleValidationRule TotalFeeValidator = new DoubleValidationRule { MinValue = 0d, MaxValue = 99999999.99, Precision = 2 };
		public static CostValidationRule NetRevenueValidator = new CostValidationRule();
		public static IdentifierValidationRule LocationIdentifierValidator = Location.IdentifierValidator;
		public static DescriptionValidationRule LocationDescriptionValidator = Location.DescriptionValidator;
		public static StringValidationRule LocationAddressAddressLine1Validator = Address.AddressLine1Validator;
		public static StringValidationRule LocationAddressAddressLine2Validator = Address.AddressLine1Validator;
		public static StringValidationRule LocationAddressCrossStreetValidator = Address.CrossStreetValidator;
		public static AdminDivisionValidationRule LocationAddressLocalityAdminDivision1Validator = Locality.AdminDivision1Validator;
		public static AdminDivisionValidationRule LocationAddressLocalityAdminDivision2Validator = Locality.AdminDivision2Validator;
		public static AdminDivisionValidationRule LocationAddressLocalityAdminDivision3Validator = Locality.AdminDivision3Validator;
		public static AdminDivisionValidationRule LocationAddressLocalityAdminDivision4Validator = Locality.AdminDivision4Validator;
		public static AdminDivisionValidationRule LocationAddressLocalityAdminDivision5Validator = Locality.AdminDivision5Validator;
		public static StringValidationRule LocationAddressLocalityPostalCodeValidator = new StringValidationRule { MaxLength = 15 };
		public static StringValidationRule LocationPhoneNumberValidator = Location.PhoneNumberValidator;
		public static StringValidationRule LocationStandardInstructionsValidator = Location.StandardInstructionsValidator;
		public static StringValidationRule LocationContactFirstValidator = new StringValidationRule { MaxLength = 128 };
		public static StringValidationRule LocationContactMiddleValidator = new StringValidationRule { MaxLength = 128 };
		public static StringValidationRule LocationContactLastValidator = new StringValidationRule { MaxLength = 128 };
		public static StringValidationRule LocationAlternateContactFirstValidator = new StringValidationRule { MaxLength = 128 };
		public static StringValidationRule LocationAlternateContactMiddleValidator = new StringValidationRule { MaxLength = 128 };
		public static StringValidationRule LocationAlternateContactLastValidator = new StringValidationRule { MaxLength = 128 };
		public static IdentifierValidationRule LocationZoneValidator = new IdentifierValidationRule { Required = false, ValidatedProperty = ProjectResources.ServiceLocationZoneTitle };
		public static FixedServiceTimeValidationRule TotalServiceTimeValidator = new FixedServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalServiceTimeTitle };
		public static FixedServiceTimeValidationRule TotalFixedServiceTimeValidator = new FixedServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalFixedServiceTimeTitle };
		public static FixedServiceTimeValidationRule TotalVariableServiceTimeValidator = new FixedServiceTimeValidationRule { ValidatedProperty = ProjectResources.TotalVariableServiceTimeTitle };
		public static IntegerValidationRule NumberOfOrdersValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfOrdersTitle };
		public static StringValidationRule SelectorsValidator = new StringValidationRule { MaxLength = 256, CharacterCasing = CharacterCasing.Upper };
		public static StringValidationRule UploadSelectorsValidator = new StringValidationRule { MaxLength = 256, CharacterCasing = CharacterCasing.Upper };
		public static UrgencyValidationRule MaxUrgencyValidator = new UrgencyValidationRule { MinValue = 0, ValidatedProperty = ProjectResources.UrgencyTitle };
		public static StringValidationRule OrderIdentifiersStringValidator = new StringValidationRule { MaxLength = 256, CharacterCasing = CharacterCasing.Upper };
		public static StringValidationRule OrderSpecialInstructionsStringValidator = new StringValidationRule { MaxLength = 500 };
		public static HourMinuteStringValidationRule OpenTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.TimeWindowOpenTimeTitle };
		public static HourMinuteStringValidationRule CloseTimeValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.TimeWindowCloseTimeTitle };
		public static HourMinuteStringValidationRule TimeWindowOpenTimesValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.TimeWindowOpenTimeTitle };
		public static HourMinuteStringValidationRule TimeWindowCloseTimesValidator = new HourMinuteStringValidationRule { ValidatedProperty = ProjectResources.TimeWindowCloseTimeTitle };
		public static DescriptionValidationRule SessionDescriptionValidator = new DescriptionValidationRule();
		public static IdentifierValidationRule WrappedPreferredRouteIdentifierValidator = new IdentifierValidationRule { Required = false };
		public static IntegerValidationRule LocationPriorityValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 9, ValidatedProperty = ProjectResources.ServiceLocationPriorityTitle };
		public static IntegerValidationRule WrappedPriorityValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 10, ValidatedProperty = ProjectResources.PriorityTitle };
		public static DoubleValidationRule RestrictivenessSize1Validator = new DoubleValidationRule { Precision = 6 };
		public static DoubleValidationRule RestrictivenessSize2Validator = new DoubleValidationRule { Precision = 6 };
		public static DoubleValidationRule RestrictivenessSize3Validator = new DoubleValidationRule { Precision = 6 };
		public static DoubleValidationRule UnassignedRestrictivenessSize1Validator = new DoubleValidationRule { Precision = 6 };
		public static DoubleValidationRule UnassignedRestrictivenessSize2Validator = new DoubleValidationRule { Precision = 6 };
		public static DoubleValidationRule UnassignedRestrictivenessSize3Validator = new DoubleValidationRule { Precision = 6 };

		#endregion Entity Type Attributes and Validators
	}
}
