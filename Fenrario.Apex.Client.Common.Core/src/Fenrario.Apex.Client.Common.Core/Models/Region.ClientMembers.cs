/*
 * Client-side members of the Region entity. The constructor creates each settings sub-object and a
 * default set of geocode accuracies. Most entity-valued properties store only a key, in the region
 * or in one of its settings objects, and resolve the full entity through EntityLookupTool on every
 * read; their setters write the key and raise a property-changed notification. Enum-valued
 * properties are kept as strings in backing string properties and parsed back on each read.
 * CreateChild builds a sub-region and copies from the parent every value reachable through the
 * OverriddenProperties tree, using reflection.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
	#region

	using Fenrario.Apex.Client.Common.Core.Interfaces;
	using Fenrario.Apex.Client.Common.Core.Resources;
	using Fenrario.Apex.Client.Common.Core.Tools;
	using Fenrario.Apex.Client.Common.Core.Validation;
	using Fenrario.Base.SystemExtensions;
	using Microsoft.Practices.ServiceLocation;
	using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using PhoneNumbers;
    using static Fenrario.Apex.Client.Common.Core.Models.Region;
    using System.Drawing;

    #endregion

	public partial class Region
		: BusinessUnitBasedAggregateRootEntity, IStandardDescribableEntity
	{
		#region Constructors

		public Region()
		{
			// The accuracies flagged by default are medium and low street and rooftop, postal
			// detail, postal and city; the setter stores them as the string form of the flags.
			GeocodeAccuraciesRequiringAttention =
				GeocodeAccuracyFlags.StreetMedium
				| GeocodeAccuracyFlags.RooftopMedium
				| GeocodeAccuracyFlags.StreetLow
				| GeocodeAccuracyFlags.RooftopLow
				| GeocodeAccuracyFlags.PostalDetail
				| GeocodeAccuracyFlags.Postal
				| GeocodeAccuracyFlags.City;

            // The settings objects are created here so that later members such as DefaultDepot,
            // DefaultCountry and DefaultReportingLocation can dereference Defaults, Hos and
            // Performance without null checks.
            AutoArriveDepart = new AutoArriveDepartSettings();
			CombineOrders = new CombineOrdersSettings();
			ComplianceAddress = new ComplianceAddressSettings();
			DriverRouteCompliance = new DriverRouteComplianceSettings();
			Defaults = new DefaultSettings();
            Dispatch = new DispatchSettings();
			AutonomousOptimization = new AutonomousOptimizationSettings();
            DVIR = new DVIRSettings();
            StrategicPlanning = new StrategicPlanningSettings();
			Hos = new HosSettings();
			Ifta = new IftaSettings();
			MobileDevice = new MobileDeviceSettings();
			BelbemexNavigation = new BelbemexNavigationSettings();
			// OverriddenProperties is the tree that CreateChild walks to decide which values a
			// child copies from this region.
			OverriddenProperties = new OverridableRegionProperties();
			Performance = new PerformanceSettings();
			RoutingSessions = new RoutingSessionSettings();
			Search = new SearchSettings();
			StationaryEvent = new StationaryEventSettings();
			StreetSideTravelRules = new StreetSideLocationTravelRules();
			Telematics = new TelematicsSettings();
			TravelPathCalculator = new TravelPathCalculatorSettings();
			Video = new VideoSettings();
		    ActiveAlert = new ActiveAlertSettings();
            // An empty array rather than null, so a new region's child keys can be enumerated at
            // once.
            ChildRegionEntityKeys = new long[0];
			MeasurementOptions = new MeasurementOptionsSettings();
			StopQuantityRoundToWholeNumber = new StopQuantityRoundToWholeNumberSettings();
		    SmsProviderSettings = new MessagingProviderSettings();

		    // The constructor changes IdentifierValidator.MaxLength to 20 when the user has
		    // compliance permission; otherwise the limit is left as it is.
		    if ( UserPermissions.HasCompliance )
		    {
		        IdentifierValidator.MaxLength = 20;
		    }
		}

		#endregion

		#region Public Static Properties

		/// <summary>
		/// Each read builds a new options object, so a caller that changes a flag does not alter
		/// what the next caller gets.
		/// </summary>
		public static RegionPropertyOptions PropertyOptionsForRoutingAndDispatching => new RegionPropertyOptions
			{
				Identifier = true,
				Description = true,
				BusinessUnitEntityKey = true,
				MeasurementOptions = true,
				Defaults = true,
				RoutingSessions = true,
				BusinessWeek = true,
				RouteAlertOptions = true,
				StopAlertOptions = true,
				StopTemplateAlertOptions = true,
				UnassignedOrderGroupAlertOptions = true,
				WarnBeforeDispatchingRouteWithNoWorker = true,
				WarnBeforeDispatchingRouteWithNoEquipment = true,
				CombineOrders = true,
				UseLineItemsToCalculateOrderSizes = true,
				MobileDevice = true,
				ShortestDistance = true,
				MaxUrgency = true,
                Dispatch = true,
			    ServiceRadius = true,
                StrategicPlanning = true,
                Hos = true
			};

		#endregion

        #region Properties

        /// <summary>
        /// The ParentRegion getter sets this to true on the placeholder region it builds when the
        /// lookup fails.
        /// </summary>
        public bool DoNoAllowEditOnGrid { get; set; }
        public BusinessUnit BusinessUnit
		{
			set
			{
				BusinessUnitEntityKey = value.EntityKey;
				RaisePropertyChanged("BusinessUnit");
			}
			// Nothing is cached: every read repeats the lookup by BusinessUnitEntityKey.
			get { return EntityLookupTool.LookupEntityByKey<BusinessUnit>(BusinessUnitEntityKey); }
		}

		public Carrier Carrier
		{
			set
            {
				// Assigning null clears the carrier key, so later reads look up a null key.
				CarrierEntityKey = value?.EntityKey;
				RaisePropertyChanged("Carrier");
			}
			get { return EntityLookupTool.LookupEntityByKey<Carrier>(CarrierEntityKey); }
		}

		public Region ParentRegion
		{
			set
			{
			    // Identifier and description are copied as well, so the getter can still build a
			    // placeholder if a later lookup by key finds nothing.
			    _parentRegion = value;
				if (_parentRegion != null)
				{
					ParentRegionEntityKey = _parentRegion.EntityKey;
					ParentRegionIdentifier = _parentRegion.Identifier;
					ParentRegionDescription = _parentRegion.Description;
				}
				else
				{
					// Only the key is cleared; the getter checks the key first, so the stale
					// identifier and description are never used.
					ParentRegionEntityKey = null;
				}

				RaisePropertyChanged("ParentRegion");
			}
			get
			{
				// The key, not the cached field, decides the result: with no key the getter
				// returns null even if a region is cached.
				if (ParentRegionEntityKey.HasValue)
				{
				    if (_parentRegion == null)
				    {
				        // A lookup happens only once; after that the cached region is returned
				        // while the key stays set.
				        _parentRegion = EntityLookupTool.LookupEntityByKey<Region>(ParentRegionEntityKey);
				        if (_parentRegion == null)
				        {
				            // When the lookup finds nothing, a read-only placeholder is built from
				            // the stored key, identifier and description and cached, so later
				            // reads do not repeat the lookup.
				            _parentRegion = new Region
				            {
				                EntityKey = (long)ParentRegionEntityKey,
				                Description = ParentRegionDescription,
				                Identifier = ParentRegionIdentifier,
				                DoNoAllowEditOnGrid = true
				            };
				        }
				    }

				    return _parentRegion;
				}

				return null;
			}
		}

		public string DefaultDistanceUnit => MeasurementOptions.DistanceUnit.ToLocalizedString();

		public string DefaultLengthUnit => MeasurementOptions.LengthUnit.ToLocalizedString();

		public string DefaultSpeedUnit => MeasurementOptions.SpeedUnit.ToLocalizedString();

		public string DefaultWeightUnit => MeasurementOptions.WeightUnit.ToLocalizedString();

		public string DefaultLiquidVolumeUnit => MeasurementOptions.LiquidVolumeUnit.ToLocalizedString();

		public string DefaultFuelEconomyUnit => MeasurementOptions.FuelEconomyUnit.ToLocalizedString();

		public string DefaultTemperatureUnit => MeasurementOptions.TemperatureUnit.ToLocalizedString();

		public Depot DefaultDepot
		{
			set
			{
				Defaults.DepotEntityKey = value?.EntityKey;
				RaisePropertyChanged("DefaultDepot");
			}
			get
			{
				// The last argument is true only when this region is not the one in
				// SingleRegionContext.Current; the other Default* and reporting-location lookups
				// pass the same pair of arguments.
				return EntityLookupTool.LookupEntityByKey<Depot>(Defaults.DepotEntityKey, false, EntityKey != SingleRegionContext.Current.RegionEntityKey);
			}
		}

		public EquipmentType DefaultEquipmentType
		{
			set
			{
				Defaults.EquipmentTypeEntityKey = value?.EntityKey;
				RaisePropertyChanged("DefaultEquipmentType");
			}
			get
			{
				return EntityLookupTool.LookupEntityByKey<EquipmentType>(Defaults.EquipmentTypeEntityKey,
					false, EntityKey != SingleRegionContext.Current.RegionEntityKey);
			}
		}

		public OrderClass DefaultOrderClass
		{
			set
			{
				Defaults.OrderClassEntityKey = value?.EntityKey;
				RaisePropertyChanged("DefaultOrderClass");
			}
			get
			{
				return EntityLookupTool.LookupEntityByKey<OrderClass>(Defaults.OrderClassEntityKey,
					false, EntityKey != SingleRegionContext.Current.RegionEntityKey);
			}
		}

		public LocationCategory DefaultLocationCategory
		{
			set
			{
				Defaults.LocationCategoryEntityKey = value?.EntityKey;
				RaisePropertyChanged("DefaultLocationCategory");
			}
			get
			{
				return EntityLookupTool.LookupEntityByKey<LocationCategory>(Defaults.LocationCategoryEntityKey,
					false, EntityKey != SingleRegionContext.Current.RegionEntityKey);
			}
		}

		public ServiceTimeType DefaultServiceTimeType
		{
			set
			{
				Defaults.ServiceTimeTypeEntityKey = value?.EntityKey;
				RaisePropertyChanged("DefaultServiceTimeType");
			}
			get
			{
				return EntityLookupTool.LookupEntityByKey<ServiceTimeType>(Defaults.ServiceTimeTypeEntityKey,
					false, EntityKey != SingleRegionContext.Current.RegionEntityKey);
			}
		}

		public TimeWindowType DefaultTimeWindowType
		{
			set
			{
				Defaults.TimeWindowTypeEntityKey = value?.EntityKey;
				RaisePropertyChanged("DefaultTimeWindowType");
			}
			get
			{
				return EntityLookupTool.LookupEntityByKey<TimeWindowType>(Defaults.TimeWindowTypeEntityKey,
					false, EntityKey != SingleRegionContext.Current.RegionEntityKey);
			}
		}

		public PackageType DefaultPackageType
		{
			set
			{
				// Null is ignored, so the default package type cannot be cleared through this
				// property, and no notification is raised.
				if (value != null)
				{
					_defaultPackageType = value;
					Defaults.PackageTypeEntityKey = _defaultPackageType.EntityKey;
					Defaults.PackageTypeIdentifier = _defaultPackageType.Identifier;
					Defaults.PackageTypeDescription = _defaultPackageType.Description;
					RaisePropertyChanged("DefaultPackageType");
				}
			}

			get
			{
				// The result is rebuilt from the key, identifier and description stored in
				// Defaults, not looked up, so only those three fields are filled; with no key it
				// stays null.
				if (_defaultPackageType == null)
				{
					if (Defaults.PackageTypeEntityKey.HasValue)
					{
						_defaultPackageType = new PackageType
						{
							EntityKey = Defaults.PackageTypeEntityKey.Value,
							Identifier = Defaults.PackageTypeIdentifier,
							Description = Defaults.PackageTypeDescription
						};
					}
				}
				return _defaultPackageType;
			}
		}

		public string DefaultTimeWindowImportance => Defaults.TimeWindowImportance.ToLocalizedString();

		public string DefaultTimeZoneDescription => Defaults.TimeZone.GetAttributes().Description;

        public Country DefaultCountry
        {
            set
            {
                // The check uses reference equality, so assigning the same instance raises no
                // notification. Assigning null clears the abbreviation, and the next read then
                // falls back to USA.
                if (!ReferenceEquals(_country, value))
                {
                    _country = value;
                    Defaults.CountryISO3Abbr = _country?.ISO3Abbr;
                    RaisePropertyChanged("DefaultCountry");
                }
            }
            get
            {
                // The value is resolved on first read through the service locator. For example,
                // with CountryISO3Abbr null or empty, the country for "USA" is fetched and cached
                // until a new value is assigned.
                if (_country == null)
                {
                    var countryDataService = ServiceLocator.Current.GetInstance<ICountryDataService>();
                    _country = string.IsNullOrEmpty(Defaults.CountryISO3Abbr)
                                   ? countryDataService.RetrieveCountryByISO3Abbr("USA")
                                   : countryDataService.RetrieveCountryByISO3Abbr(Defaults.CountryISO3Abbr);
                }

                return _country;
            }
        }
		public Depot DefaultReportingLocation
		{
			set
			{
				Hos.DefaultReportingLocationEntityKey = value?.EntityKey;
				RaisePropertyChanged("DefaultReportingLocation");
			}
			get
			{
				return EntityLookupTool.LookupEntityByKey<Depot>(Hos.DefaultReportingLocationEntityKey,
					false, EntityKey != SingleRegionContext.Current.RegionEntityKey);
			}
		}

		public SpeedBracketSet PerformanceSpeedBracketSet
		{
			set
			{
				Performance.SpeedBracketSetEntityKey = value?.EntityKey;
				RaisePropertyChanged("PerformanceSpeedBracketSet");
			}
			get
			{
				return EntityLookupTool.LookupEntityByKey<SpeedBracketSet>(Performance.SpeedBracketSetEntityKey);
			}
		}

		public bool AutoGenerateRoutingSession
		{
			get { return RoutingSessions.AutoCreateSession; }
			set { RoutingSessions.AutoCreateSession = value; }
		}

		public DateTime? TransitMatrixBuildStartTime
		{
			set
			{
				// The comparison uses the getter, so the current value comes from the stored XSD
				// time string, not from the field.
				if (TransitMatrixBuildStartTime != value)
				{
					_transitMatrixBuildStartTime = value;

					// The XSD time string is the real storage; the DateTime field only mirrors it.
					TransitMatrixTimeOfDayToSendBuildRequest = value.DateTimeToXsdTime();
				}
			}
			get
			{
				// Each read rebuilds the value from the string and overwrites the field, so the
				// field never outlives the string.
				_transitMatrixBuildStartTime = TransitMatrixTimeOfDayToSendBuildRequest.XsdTimeToDateTime();

				return _transitMatrixBuildStartTime;
			}
		}

		/// <summary>
		/// The result is null when no build start time is stored.
		/// </summary>
		public string TransitMatrixStartTimeString => TransitMatrixBuildStartTime?.ToString(ProjectResources.HourMinuteStringFormat);

		[DataMember]
		public PreferredFuelPriceSortOptions PreferredFuelPriceSortOption
		{
			get
			{
				PreferredFuelPriceSortOptions option;
				// The boolean result of TryParse is ignored: a null, empty or unknown string gives
				// the enum's zero value. The other string-backed enum properties below behave the
				// same way.
				Enum.TryParse(PreferredFuelPriceSortOptions_PreferredFuelPriceSortOption, out option);
				return option;
			}
			set { PreferredFuelPriceSortOptions_PreferredFuelPriceSortOption = value.ToString(); }
		}

		[DataMember]
		public Quantities.Field UnitOfRestrictiveness
		{
			get
			{
				Quantities.Field @field;
				Enum.TryParse(Quantities_Field_UnitOfRestrictiveness, out @field);
				return @field;
			}
			set { Quantities_Field_UnitOfRestrictiveness = value.ToString(); }
		}

		[DataMember]
		public Quantities.Field UnitOfSplitLineItemsOnWholeNumbers
		{
			get
			{
				Quantities.Field @field;
				Enum.TryParse(Quantities_Field_UnitOfSplitLineItemsOnWholeNumbers, out @field);
				return @field;
			}
			set { Quantities_Field_UnitOfSplitLineItemsOnWholeNumbers = value.ToString(); }
		}

		[DataMember]
		public RushHourOverrides RushHourOverride
		{
			get
			{
				RushHourOverrides rushHourOverride;
				Enum.TryParse(RushHourOverrides_RushHourOverride, out rushHourOverride);
				return rushHourOverride;
			}
			set { RushHourOverrides_RushHourOverride = value.ToString(); }
		}

		[DataMember]
		public TransitMatrixBuildStatus TransitMatrixBuildStatus
		{
			get
			{
				TransitMatrixBuildStatus status;
				Enum.TryParse(TransitMatrixBuildStatus_TransitMatrixBuildStatus, out status);
				return status;
			}
			set { TransitMatrixBuildStatus_TransitMatrixBuildStatus = value.ToString(); }
		}

		[DataMember]
		public DayOfWeekFlags BusinessWeek
		{
			get
			{
				DayOfWeekFlags days;
				// The ToString output, whether names joined by commas or a number, parses back to
				// the same combination of days.
				Enum.TryParse(DayOfWeekFlags_BusinessWeek, out days);
				return days;
			}
			set { DayOfWeekFlags_BusinessWeek = value.ToString(); }
		}

		[DataMember]
		public GeocodeAccuracyFlags GeocodeAccuraciesRequiringAttention
		{
			get
			{
				GeocodeAccuracyFlags accuracies;
				Enum.TryParse(GeocodeAccuracyFlags_GeocodeAccuraciesRequiringAttention, out accuracies);
				return accuracies;
			}
			set { GeocodeAccuracyFlags_GeocodeAccuraciesRequiringAttention = value.ToString(); }
		}

		[DataMember]
		public CoPilotMapDataRegionsEx[] CoPilotUSACANMapDataRegions
		{
			get
			{
				// A null list stays null rather than becoming an empty array, and the setter maps
				// null back to null.
				if (ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegions == null)
				{
					return null;
				}

				return ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegions
					.Select(text =>
					{
						CoPilotMapDataRegionsEx mapDataRegion;
						// An entry that does not parse becomes the enum's zero value instead of
						// being dropped, so the array length always matches the list.
						Enum.TryParse(text, out mapDataRegion);
						return mapDataRegion;
					})
					.ToArray();
			}
			set
			{
				ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegions = value?.Select(mapDataRegion => mapDataRegion.ToString()).ToArray();
			}
		}

        #endregion

        #region Methods

        public Region CreateChild()
        {
            // The ParentRegion setter copies this region's key, identifier and description into
            // the child; the business unit is copied by key.
            var child = new Region { ParentRegion = this, BusinessUnit = BusinessUnit };
            // The walk starts at the root of the override tree with an empty path.
            SetOverridablePropertyFromParent(this, child, OverriddenProperties, new List<PropertyInfo>());
            return child;
        }

		public override string ToString()
		{
			// The text comes from EntityDescriber rather than from any field of the region.
			return EntityDescriber.Describe(this);
		}
        
        /// <summary>
        /// settingPath is the chain of properties from the region down to the current node of the
        /// override tree. A value-type node is a leaf: the parent's value at that path is copied
        /// into the child. For any other node, each of its properties is matched by name, or by
        /// name plus "EntityKey", on the parent's object at the current path, and the walk recurses
        /// into it.
        /// </summary>
        private static void SetOverridablePropertyFromParent(Region parent, Region child, object settingObject, List<PropertyInfo> settingPath)
		{
			// Whether a node is a leaf depends on the runtime type of the override object's value,
			// not on the type of the matching region property.
			if(settingObject.GetType().IsValueType)
			{
				var parentPropetyValue = parent.GetPropertyValue(settingPath);
				child.SetPropertyValue(settingPath, parentPropetyValue);
			}
			else
			{
				foreach(var propertyInfo in settingObject.GetType().GetProperties())
				{
					var subSettingObject = propertyInfo.GetValue(settingObject, null);

				    // For example, an override property X on a settings type that has only
				    // XEntityKey matches XEntityKey, so the key is what gets copied.
				    var subProperty = parent.GetPropertyValue(settingPath).GetType().GetProperty(propertyInfo.Name)
				                      ?? parent.GetPropertyValue(settingPath).GetType().GetProperty(propertyInfo.Name + "EntityKey");

                    if (subProperty != null)
				    {
				        // Each branch gets its own copy of the path, so sibling properties never
				        // share or extend one another's path.
				        var newSettingPath = new List<PropertyInfo>(settingPath) { subProperty };
				        SetOverridablePropertyFromParent(parent, child, subSettingObject, newSettingPath);
				    }
				    else
				    {
				        // A name with no match is written to the console and skipped; the rest of
				        // the copy continues.
				        Console.WriteLine("Region property name does not match override name: {0}", propertyInfo.Name);
				    }
				}
			}
		}
		#endregion
	}
}
