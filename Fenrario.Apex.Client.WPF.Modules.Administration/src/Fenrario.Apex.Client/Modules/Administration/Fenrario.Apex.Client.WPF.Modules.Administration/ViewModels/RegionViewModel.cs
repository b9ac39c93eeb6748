/*
 * Backs the region editor. Populate copies a Region entity into many bindable properties and into
 * child settings view models. The user edits those properties through data binding. Validate
 * checks them in a fixed order and returns the first failure, and PrepareItem writes everything
 * back into a Region. Flat properties and their aggregates are kept in step by raising change
 * notices for both, for example each worker cost field with NonHelperWorkerCost, or each
 * road-class speed with RestrictedTravelSpeeds. Four alert lists are rebuilt from the entity's
 * option arrays, and this object serves as their drop handler. Populate takes snapshots (loaded
 * speeds and unit, restricted operating time keys, override state) that PrepareItem compares
 * against, so Populate must run first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone;
using Distance = Fenrario.Apex.Client.Common.Core.Models.Distance;
using DistanceCost = Fenrario.Apex.Client.Common.Core.Models.DistanceCost;
using AdministrationResources = Fenrario.Apex.Client.WPF.Modules.Administration.Resources.ProjectResources;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Edits one Region entity and implements IDropViewModel, so the four alert drag/drop lists
    /// send their drop checks and drops back to this instance. Child settings view models are
    /// registered with AddChild in the constructor, and Populate and PrepareItem then drive each of
    /// them section by section.
    /// </summary>
    public class RegionViewModel : EntityViewModel<Region>, IDropViewModel
    {
        #region Private fields

        /// <summary>
        /// Created in Populate from the entity's parent region and its overridden-property flags.
        /// The business week and bulk threshold override models are copied from it, and each
        /// settings child view model receives it in its Populate call. PrepareItem reads its
        /// IsOverriddenFlags back into the entity.
        /// </summary>
        private OverrideViewModel _regionOverrideViewModel;
        /// <summary>
        /// Copy of the region override model bound to BulkThresholdViewModel's Quantities property,
        /// made after the bulk threshold has been populated.
        /// </summary>
        private OverrideViewModel _bulkThresholdOverrideViewModel;
        /// <summary>
        /// Copy of the region override model bound to BusinessWeekViewModel's DaysOfWeek property,
        /// made after the business week has been set in Populate.
        /// </summary>
        private OverrideViewModel _businessWeekOverrideViewModel;
        private BusinessUnit _businessUnit;
        private string _description;
        private string _identifier;
        private Region _parentRegion;
        private bool _hasChildRegion;
        private DateTime? _transitMatrixBuildStartTime;
        private bool _shortestDistance;
        /// <summary>
        /// Read from the entity in Populate and written back unchanged in PrepareItem; nothing in
        /// this class edits it.
        /// </summary>
        private string _businessDisplayName;
        private bool _isDisabledItemLableVisible;
        private bool _allowDefaultEntitySelection;
        private bool _acknowledgeRouteExceptionsOnArchive;
        private bool _acknowledgeRouteNotesOnArchive;
        private bool _allowIdentifierEdit;
        private bool _displayInternationalTimeZones;
        private Depot _depot;
        private EquipmentType _equipmentType;
        private LocationCategory _locationCategory;
        private OrderClass _orderClass;
        private ServiceTimeType _serviceTimeType;
        private TimeWindowImportance _timeWindowImportance;
        private TimeWindowType _timeWindowType;
        private PackageType _packageType;
        private WorldTimeZone _timeZone;
        private Country _defaultCountry;
        private bool _useSingleFixedServiceTimeForSameCoordinateStops;
        private bool _useLineItemsToCalculateOrderSizes;
        private double _costOfFuel;
        private RushHourOverrides _rushHourOverrides;

        private double? _interstateValue;
        private double? _primaryValue;
        private double? _secondaryValue;
        private double? _localValue;
        private double? _rampValue;
        private double? _unpavedValue;

        /// <summary>
        /// Carried from the entity's defaults to PrepareItem without a property, so the editor
        /// cannot change it.
        /// </summary>
        private long? _workflowConfigurationEntityKey;

        /// <summary>
        /// These six mobile-device limits are filled in Populate only when the user has dispatch.
        /// PrepareItem writes them back into item.MobileDevice.
        /// </summary>
        private int? _mobileDeviceMaximumPercentAbovePlannedSize1;
        private int? _mobileDeviceMaximumPercentAbovePlannedSize2;
        private int? _mobileDeviceMaximumPercentAbovePlannedSize3;

        private int? _mobileDeviceMaximumQuantitySize1;
        private int? _mobileDeviceMaximumQuantitySize2;
        private int? _mobileDeviceMaximumQuantitySize3;

        private bool _geocodeAccuracyStreetExact;
        private bool _geocodeAccuracyRooftopExact;
        private bool _geocodeAccuracyStreetHigh;
        private bool _geocodeAccuracyRooftopHigh;
        private bool _geocodeAccuracyStreetMedium;
        private bool _geocodeAccuracyRooftopMedium;
        private bool _geocodeAccuracyStreetLow;
        private bool _geocodeAccuracyRooftopLow;
        private bool _geocodeAccuracyPostalDetail;
        private bool _geocodeAccuracyPostal;
        private bool _geocodeAccuracyCity;

        private double _serviceRadiusValue;
        private DistanceUnit _serviceRadiusUnit;

        private double _nonHelperCostsFixedRouteCost;
        private double _nonHelperCostsMinDistanceValue;
        private double _nonHelperCostsMinSizeCount;
        private TimeSpan _nonHelperCostsMinTime;
        private int _nonHelperCostsMinStops;
        private TimeSpan _nonHelperCostsOvertimeHoursBegin;
        private double _nonHelperCostsOvertimePayRate;
        private double _nonHelperCostsPerDistanceRateValue;
        private double _nonHelperCostsPerSizeOverMin;
        private double _nonHelperCostsPerStopRate;
        private double _nonHelperCostsRegularPayRate;

        private double _helperCostsFixedRouteCost;
        private double _helperCostsMinDistanceValue;
        private double _helperCostsMinSizeCount;
        private TimeSpan _helperCostsMinTime;
        private int _helperCostsMinStops;
        private TimeSpan _helperCostsOvertimeHoursBegin;
        private double _helperCostsOvertimePayRate;
        private double _helperCostsPerDistanceRateValue;
        private double _helperCostsPerSizeOverMin;
        private double _helperCostsPerStopRate;
        private double _helperCostsRegularPayRate;

        private string _size1Alias;
        private string _size2Alias;
        private string _size3Alias;

        private bool _combineOrdersEnabled;
        private bool _splitOrdersEnabled;
        private bool _combineOrdersWithDifferentLineItemType;
        private bool _combineOrdersWithDifferentOrderClass;
        private bool _combineOrdersWithDifferentSelector;
        private bool _combineOrdersWithDifferentTimeWindow;
        private bool _combineOrdersWithDifferentBeginDate;
        private bool _combineOrdersWithDifferentEndDate;
        private bool _combineOrdersWithDifferentUrgency;

        private string _autoCreateSessionDescription;
        private bool _autoGenerateRoutingSession;
        private Region.RoutingSessionDay _routingSessionDay;

        private int? _maxFriendDistance;
        private int? _maxFriendCount;
        private int? _maxDepotDistance;

        private TimeSpan _timeLimitToArchivePlannedRoutes;
        private TimeSpan _timeLimitToArchiveCompletedRoutes;

        private ObservableCollection<RouteAlertOptionViewModel> _routeAlerts;
        private ObservableCollection<StopAlertOptionViewModel> _stopAlerts;
        private ObservableCollection<StopTemplateAlertOptionViewModel> _stopTemplateAlerts;
        private ObservableCollection<UnassignedOrderGroupAlertOptionViewModel> _unassignedOrderGroupAlerts;

        private TimeSpan _leftTurnsPenalty;
        private TimeSpan _rightTurnsPenalty;
        private TimeSpan _additionalTimeToAvoidLeftTurns;
        private TimeSpan _additionalTimeToAvoidRightTurns;
        private bool _applyStreetSideTravelRulesToLocalRoads;

        private SearchableEntities _searchOptions;

        private bool _warnBeforeDispatchingRouteWithNoWorker;
        private bool _warnBeforeDispatchingRouteWithNoEquipment;

        /// <summary>
        /// Whether restricted operating times were marked as overridden when the entity was loaded.
        /// PrepareRestrictedOperatingTimeDetails compares it with the flag at save time to detect
        /// that the override was switched off.
        /// </summary>
        private bool _valueIsOverriddenWhenPopulate;
        private int _maxUrgency;
        /// <summary>
        /// Serves as the MaxUrgency default for new top-level regions and as the 100 cap that
        /// ValidateMinAndMaxSpeed applies to speeds in units other than km/h.
        /// </summary>
        private const int DefaultMaxUrgency = 100;

        private bool _splitOnWholeNumbers;
        private Quantities.Field _splitOnSize;

        private Quantities.Field _restrictivenessSize;
        /// <summary>
        /// Snapshot of RestrictedTravelSpeeds taken at the end of Populate.
        /// CompareRestrictedTravelSpeeds tests the edited speeds against it during PrepareItem.
        /// </summary>
        private Region.RestrictedTravelSpeedsByRoadClass _originalRestrictedTravelSpeeds;
        /// <summary>
        /// Unit of the loaded interstate speed, captured at the end of Populate.
        /// ValidateRestrictedTravelSpeed uses it to pick which unit label to apply.
        /// </summary>
        private SpeedUnit _originalSpeedUnit;
        /// <summary>
        /// Speed unit in effect at the end of Populate, taken from the business unit's measurement
        /// options when present and otherwise from the context.
        /// </summary>
        private SpeedUnit _newSpeedUnit;
        /// <summary>
        /// Cache for SpeedUnitToDisplay. It stays null until the first read builds the caption.
        /// </summary>
        private string _speedUnitToDisplay;
        private bool _allowLineItems;
        private bool _stopQuantityRoundToWholeNumberSize1;
        private bool _stopQuantityRoundToWholeNumberSize2;
        private bool _stopQuantityRoundToWholeNumberSize3;

        /// <summary>
        /// Entity keys of the restricted operating times that were present when Populate ran. If a
        /// save has to replace the whole set, delete markers are generated from these keys.
        /// </summary>
        public List<long> OverridenRegionRestrictedOperatingTimeDetailKeys = new List<long>();

        #endregion

        #region Constructor
		
		/// <summary>
		/// Receives every child view model already built. Most are registered with AddChild, while
		/// the four alert lists are wired to this object as their drop target instead. The
		/// permission and feature checks here set visibility flags once for the life of the
		/// instance.
		/// </summary>
		public RegionViewModel(IDaysOfTheWeekViewModel daysOfTheWeekViewModel,
		                       INullableQuantitiesViewModel nullableQuantitiesViewModel,
		                       IDragDropListViewModel routeAlertsListViewModel,
		                       IDragDropListViewModel stopAlertsListViewModel,
		                       IDragDropListViewModel stopTemplateAlertsListViewModel,
		                       IDragDropListViewModel unassignedOrderGroupAlertsListViewModel,
		                       DispatchSettingsViewModel dispatchSettingsViewModel,
		                       RegionDVIRSettingsViewModel dvirSettingsViewModel,
		                       ComplianceAddressViewModel complianceAddressViewModel,
		                       HosSettingsViewModel hosSettingsViewModel,
		                       IftaSettingsViewModel iftaSettingsViewModel,
		                       PerformanceSettingsViewModel performanceSettingsViewModel,
		                       RegionPlanningOptionsViewModel regionPlanningOptionsViewModel,
		                       IEntityDetailListViewModel<RegionRestrictedOperatingTimeDetail> restrictedOperatingHoursListViewModel,
		                       RegionVideoSettingsViewModel regionVideoSettingsViewModel,
		                       RegionMeasurementUnitsViewModel regionMeasurementUnitsViewModel)
		{
			// Read once at construction; the property is a plain auto property, so a later change
			// in permissions is not reflected.
			UserHasConfidentialPermission = UserPermissions.Current.HasPermission(Permission.CanAccessConfidentialRegionFields);

			BusinessWeekViewModel = daysOfTheWeekViewModel;
            AddChild(BusinessWeekViewModel);

			BulkThresholdViewModel = nullableQuantitiesViewModel;
            AddChild(BulkThresholdViewModel);

			// Each alert list calls back into DropAllowed and ExecuteDrop on this instance. None
			// of the four alert lists is added as a child.
			RouteAlertsListViewModel = routeAlertsListViewModel;
			RouteAlertsListViewModel.DropViewModel = this;
			
			StopAlertsListViewModel = stopAlertsListViewModel;
			StopAlertsListViewModel.DropViewModel = this;

			StopTemplateAlertsListViewModel = stopTemplateAlertsListViewModel;
			StopTemplateAlertsListViewModel.DropViewModel = this;
			
			UnassignedOrderGroupAlertsListViewModel = unassignedOrderGroupAlertsListViewModel;
			UnassignedOrderGroupAlertsListViewModel.DropViewModel = this;
			
			RestrictedOperatingHoursListViewModel = restrictedOperatingHoursListViewModel;
			// The restricted operating hours list allows edits only when the current user may save
			// Region entities.
			RestrictedOperatingHoursListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof(Region));
						
			// Relays the list's Items change as RestrictedOperatingHoursListViewModelItems, so
			// bindings to the items re-read them.
			RestrictedOperatingHoursListViewModel.PropertyChanged += RestrictedOperatingTimeDetailViewModelPropertyChanged;
			AddChild(RestrictedOperatingHoursListViewModel);

			DispatchSettingsViewModel = dispatchSettingsViewModel;
            AddChild(DispatchSettingsViewModel);

			ComplianceAddressViewModel = complianceAddressViewModel;
            AddChild(ComplianceAddressViewModel);

			DVIRSettingsViewModel = dvirSettingsViewModel;
            AddChild(DVIRSettingsViewModel);

			HosSettingsViewModel = hosSettingsViewModel;
            AddChild(HosSettingsViewModel);

			IftaSettingsViewModel = iftaSettingsViewModel;
            AddChild(IftaSettingsViewModel);

			RegionMeasurementUnitsViewModel = regionMeasurementUnitsViewModel;
            AddChild(RegionMeasurementUnitsViewModel);
			
			PerformanceSettingsViewModel = performanceSettingsViewModel;
            AddChild(PerformanceSettingsViewModel);

			RegionPlanningOptionsViewModel = regionPlanningOptionsViewModel;
            AddChild(RegionPlanningOptionsViewModel);

			RegionVideoSettingsViewModel = regionVideoSettingsViewModel;
			AddChild(RegionVideoSettingsViewModel);
            
            // Dispatch users start with both archive acknowledgements on. Populate later
            // overwrites them, from the entity for existing or child regions, or back to true for
            // new top-level regions.
            if (UserPermissions.HasDispatch)
			{
				_acknowledgeRouteExceptionsOnArchive = true;
				_acknowledgeRouteNotesOnArchive = true;
			}

			// Alert options are shown if the Dialogs feature is purchased, if the user has
			// planning, or if purchasable features are shown anyway.
			if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Dialogs)
			    || UserPermissions.HasPlanning
			    || PurchasableFeatureSettings.ShowPurchasableFeatures)
			{
				ShowAlertOptions = true;
			}

			if (UserPermissions.HasTelematics)
			{
				ShowRestrictedOperatingHours = true;
			}
			// Controls whether the video settings child is validated and prepared. Its Populate
			// call at the end of Populate runs regardless.
			IsCriticalEventVideoPurchased = PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Safety);

            // Taken from the current context's business unit, not from the business unit later
            // chosen for this region.
            AllowLineItems = SingleRegionContext.Current.BusinessUnit.UseLineItems;
		}

        #endregion

        #region Properties

        public bool IsCriticalEventVideoPurchased { get; set; }

        public bool UserHasConfidentialPermission { get; set; }

        /// <summary>
        /// UseLineItemsToCalculateOrderSizes is ANDed with this value, so while it is false that
        /// property reads false whatever was stored.
        /// </summary>
        public bool AllowLineItems
		{
			get { return _allowLineItems; }
			set
			{
				if (_allowLineItems == value) return;
				_allowLineItems = value;
				OnPropertyChanged("AllowLineItems", false, false);
			}
		}

		public IDaysOfTheWeekViewModel BusinessWeekViewModel { get; set; }

		public INullableQuantitiesViewModel BulkThresholdViewModel { get; set; }

		public DispatchSettingsViewModel DispatchSettingsViewModel { get; set; }

		public RegionDVIRSettingsViewModel DVIRSettingsViewModel { get; set; }

		public ComplianceAddressViewModel ComplianceAddressViewModel { get; set; }

		public HosSettingsViewModel HosSettingsViewModel { get; set; }

		public IftaSettingsViewModel IftaSettingsViewModel { get; set; }

		public RegionMeasurementUnitsViewModel RegionMeasurementUnitsViewModel { get; set; }

		public PerformanceSettingsViewModel PerformanceSettingsViewModel { get; set; }

		public RegionPlanningOptionsViewModel RegionPlanningOptionsViewModel { get; set; }

		public RegionVideoSettingsViewModel RegionVideoSettingsViewModel { get; set; }

		public Region.ActiveAlertSettings ActiveAlertSettings { get; set; }

		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				if (_description != value)
				{
					_description = value;
					OnPropertyChanged("Description");
				}
			}
		}

		public string Identifier
		{
			get
			{
				return _identifier;
			}
			set
			{
				if (_identifier != value)
				{
					_identifier = value;
					OnPropertyChanged("Identifier");
				}
			}
		}

		/// <summary>
		/// Reference comparison only. Setting ParentRegion does not itself re-run the
		/// default-entity or business-unit enablement checks that depend on it.
		/// </summary>
		public Region ParentRegion
		{
			get
			{
				return _parentRegion;
			}
			set
			{
				if (ReferenceEquals(_parentRegion, value))
					return;

				_parentRegion = value;
				OnPropertyChanged("ParentRegion");
			}
		}

		public bool HasChildRegion
		{
			get
			{
				return _hasChildRegion;
			}
			set
			{
				if (_hasChildRegion != value)
				{
					_hasChildRegion = value;
					OnPropertyChanged("HasChildRegion");
				}
			}
		}

		public BusinessUnit BusinessUnit
		{
			get
			{
				return _businessUnit;
			}
			// Runs the default-entity gate only when the reference changes. The lookup text and
			// service radius unit are refreshed for any non-null value, even the same one.
			set
			{
				if (!ReferenceEquals(_businessUnit, value))
				{
					_businessUnit = value;
					
					// Default entities are cleared and locked when the chosen unit is not the
					// context's business unit, or when the region is not an existing one and has
					// no parent. Otherwise selection is enabled; the selections already made are
					// kept.
					if (!ReferenceEquals(_businessUnit, SingleRegionContext.Current.BusinessUnit) ||
					    (EditState != EntityEditState.Existing && ParentRegion == null))
					{
						ClearAndDisableDefaultEntities();
					}
					else
					{
						AllowDefaultEntitySelection = true;
					}

					OnPropertyChanged("BusinessUnit");
				}

				if (value != null)
				{
					// Writes the backing field directly, so no change notice is raised for
					// BusinessUnitLookupText. Validate compares this text with BusinessUnit to
					// catch a typed name that matched no unit.
					_businessUnitLookupText = value.ToString();

					// The service radius unit follows the context's current distance unit, not the
					// chosen unit. The localized unit caption is raised so its label updates.
					_serviceRadiusUnit = SingleRegionContext.CurrentDistanceUnit;
					OnPropertyChanged("ServiceRadiusLocalizedUnit");
				}
			}
		}

		public Depot Depot
		{
			get
			{
				return _depot;
			}
			// The same pattern repeats for each default-entity lookup below. A changed reference
			// raises the entity's own notice, and a non-null value refreshes the lookup text
			// silently. Null leaves the old text in place, which lets Validate report text that no
			// longer names an entity.
			set
			{
				if (!ReferenceEquals(Depot, value))
				{
					_depot = value;
					OnPropertyChanged("Depot");
				}
				if (value != null)
				{
					_depotLookupText = value.ToString();
				}
			}
		}

		public EquipmentType EquipmentType
		{
			get
			{
				return _equipmentType;
			}
			set
			{
				if (!ReferenceEquals(EquipmentType, value))
				{
					_equipmentType = value;
					OnPropertyChanged("EquipmentType");
				}
				if (value != null)
				{
					_equipmentTypeLookupText = value.ToString();
				}
			}
		}

		public OrderClass OrderClass
		{
			get
			{
				return _orderClass;
			}
			set
			{
				if (!ReferenceEquals(OrderClass, value))
				{
					_orderClass = value;
					OnPropertyChanged("OrderClass");
				}
				if (value != null)
				{
					_orderClassLookupText = value.ToString();
				}
			}
		}

		public LocationCategory LocationCategory
		{
			get
			{
				return _locationCategory;
			}
			set
			{
				if (!ReferenceEquals(LocationCategory, value))
				{
					_locationCategory = value;
					OnPropertyChanged("LocationCategory");
				}
				if (value != null)
				{
					_locationCategoryLookupText = value.ToString();
				}
			}
		}

		public ServiceTimeType ServiceTimeType
		{
			get
			{
				return _serviceTimeType;
			}
			set
			{
				if (!ReferenceEquals(ServiceTimeType, value))
				{
					_serviceTimeType = value;
					OnPropertyChanged("ServiceTimeType");
				}
				if (value != null)
				{
					_serviceTimeTypeLookupText = value.ToString();
				}
			}
		}
		
		public TimeWindowImportance TimeWindowImportance
		{
			get
			{
				return _timeWindowImportance;
			}
			set
			{
				if (TimeWindowImportance != value)
				{
					_timeWindowImportance = value;
					OnPropertyChanged("TimeWindowImportance");
				}
			}
		}

		public TimeWindowType TimeWindowType
		{
			get
			{
				return _timeWindowType;
			}
			set
			{
				if (!ReferenceEquals(TimeWindowType, value))
				{
					_timeWindowType = value;
					OnPropertyChanged("TimeWindowType");
				}
				if (value != null)
				{
					_timeWindowTypeLookupText = value.ToString();
				}
			}
		}
		
		public PackageType PackageType
		{
			get
			{
				return _packageType;
			}
			set
			{
				if (!ReferenceEquals(PackageType, value))
				{
					_packageType = value;
					OnPropertyChanged("PackageType");
				}
				if (value != null)
				{
					_packageTypeLookupText = value.ToString();
				}
			}
		}
		
		public WorldTimeZone TimeZone
		{
			get
			{
				return _timeZone;
			}
			set
			{
				if (TimeZone != value)
				{
					_timeZone = value;
					OnPropertyChanged("TimeZone");
				}
			}
		}

		public Country Country
		{
			get
			{
				return _defaultCountry;
			}
			set
			{
				if (!ReferenceEquals(Country, value))
				{
					_defaultCountry = value;
					OnPropertyChanged("Country");
				}
			}
		}

		public DateTime? TransitMatrixBuildStartTime
		{
			get
			{
				return _transitMatrixBuildStartTime;
			}
			set
			{
				if (_transitMatrixBuildStartTime != value)
				{
					_transitMatrixBuildStartTime = value;
					OnPropertyChanged("TransitMatrixBuildStartTime");
				}
			}
		}

		public bool ShortestDistance
		{
			get
			{
				return _shortestDistance;
			}
			set
			{
				if (ShortestDistance != value)
				{
					_shortestDistance = value;
					OnPropertyChanged("ShortestDistance");
				}
			}
		}

		public bool AutoGenerateRoutingSession
		{
			get
			{
				return _autoGenerateRoutingSession;
			}
			set
			{
				if (AutoGenerateRoutingSession != value)
				{
					_autoGenerateRoutingSession = value;
					OnPropertyChanged("AutoGenerateRoutingSession");
				}
			}
		}

		public Region.RoutingSessionDay RoutingSessionDay
		{
			get
			{
				return _routingSessionDay;
			}
			set
			{
				if (RoutingSessionDay != value)
				{
					_routingSessionDay = value;
					OnPropertyChanged("RoutingSessionDay");
				}
			}
		}

		public string AutoCreateSessionDescription
		{
			get
			{
				return _autoCreateSessionDescription;
			}
			set
			{
				if (AutoCreateSessionDescription !=  value)
				{
					_autoCreateSessionDescription = value;
					OnPropertyChanged("AutoCreateSessionDescription");
				}
			}
		}

		public int? MaxFriendDistance
		{
			get
			{
				return _maxFriendDistance;
			}
			set
			{
				if (MaxFriendDistance != value)
				{
					_maxFriendDistance = value;
					OnPropertyChanged("MaxFriendDistance");
				}
			}
		}

		public int? MaxFriendCount
		{
			get
			{
				return _maxFriendCount;
			}
			set
			{
				if (MaxFriendCount != value)
				{
					_maxFriendCount = value;
					OnPropertyChanged("MaxFriendCount");
				}
			}
		}

		public int? MaxDepotDistance
		{
			get
			{
				return _maxDepotDistance;
			}
			set
			{
				if (MaxDepotDistance != value)
				{
					_maxDepotDistance = value;
					OnPropertyChanged("MaxDepotDistance");
				}
			}
		}

		/// <summary>
		/// Builds a new WorkerCosts from the flat fields on every read, so edits made to the
		/// returned object are not kept. Change the flat properties or assign a whole object.
		/// </summary>
		public WorkerCosts NonHelperWorkerCost
		{
			get
			{
				return new WorkerCosts
				{
					FixedRouteCost = NonHelperCostsFixedRouteCost,
					MinimumStops = NonHelperCostsMinStops,
					MinSizeCount = NonHelperCostsMinSizeCount,
					MinTime = NonHelperCostsMinTime,
					OvertimeHoursBegin = NonHelperCostsOvertimeHoursBegin,
					OvertimePayRate = NonHelperCostsOvertimePayRate,
					PerSizeOverMin = NonHelperCostsPerSizeOverMin,
					PerStopRate = NonHelperCostsPerStopRate,
					RegularPayRate = NonHelperCostsRegularPayRate,
					MinDistance = new Distance { Value = NonHelperCostsMinDistance },
					PerDistanceRate = new DistanceCost { Value = NonHelperCostsPerDistanceRateValue }
				};
			}
			// Spreads an incoming WorkerCosts over the flat non-helper properties. Each of those
			// properties raises its own notice and this aggregate's.
			set
			{
				if (value == null)
				{
					// A null assignment resets every field to a default-constructed WorkerCosts
					// instead of leaving the old values.
					value = new WorkerCosts();
				}
				NonHelperCostsFixedRouteCost = value.FixedRouteCost;
				NonHelperCostsMinSizeCount = value.MinSizeCount;
				NonHelperCostsMinStops = value.MinimumStops;
				NonHelperCostsMinTime = value.MinTime;
				NonHelperCostsOvertimeHoursBegin = value.OvertimeHoursBegin;
				NonHelperCostsOvertimePayRate = value.OvertimePayRate;
				NonHelperCostsPerSizeOverMin = value.PerSizeOverMin;
				NonHelperCostsPerStopRate = value.PerStopRate;
				NonHelperCostsRegularPayRate = value.RegularPayRate;
				// A missing MinDistance or PerDistanceRate falls back to the value of a
				// default-constructed Distance or DistanceCost.
				NonHelperCostsMinDistance = value.MinDistance != null ? value.MinDistance.Value : new Distance().Value;
				NonHelperCostsPerDistanceRateValue = value.PerDistanceRate != null ? value.PerDistanceRate.Value : new DistanceCost().Value;
			}
		}

		/// <summary>
		/// Mirrors NonHelperWorkerCost over the helper fields: a fresh object on each read, and a
		/// null assignment resets to defaults.
		/// </summary>
		public WorkerCosts HelperWorkerCost
		{
			get
			{
				return new WorkerCosts
				{
					FixedRouteCost = HelperCostsFixedRouteCost,
					MinimumStops = HelperCostsMinStops,
					MinSizeCount = HelperCostsMinSizeCount,
					MinTime = HelperCostsMinTime,
					OvertimeHoursBegin = HelperCostsOvertimeHoursBegin,
					OvertimePayRate = HelperCostsOvertimePayRate,
					PerSizeOverMin = HelperCostsPerSizeOverMin,
					PerStopRate = HelperCostsPerStopRate,
					RegularPayRate = HelperCostsRegularPayRate,
					MinDistance = new Distance { Value = HelperCostsMinDistance },
					PerDistanceRate = new DistanceCost { Value = HelperCostsPerDistanceRateValue }
				};
			}
			set
			{
				if (value == null)
				{
					value = new WorkerCosts();
				}
				HelperCostsFixedRouteCost = value.FixedRouteCost;
				HelperCostsMinSizeCount = value.MinSizeCount;
				HelperCostsMinStops = value.MinimumStops;
				HelperCostsMinTime = value.MinTime;
				HelperCostsOvertimeHoursBegin = value.OvertimeHoursBegin;
				HelperCostsOvertimePayRate = value.OvertimePayRate;
				HelperCostsPerSizeOverMin = value.PerSizeOverMin;
				HelperCostsPerStopRate = value.PerStopRate;
				HelperCostsRegularPayRate = value.RegularPayRate;
				HelperCostsMinDistance = value.MinDistance != null ? value.MinDistance.Value : new Distance().Value;
				HelperCostsPerDistanceRateValue = value.PerDistanceRate != null ? value.PerDistanceRate.Value : new DistanceCost().Value;
			}
		}

		/// <summary>
		/// Raises its own name and NonHelperWorkerCost so bindings to the aggregate re-read. Every
		/// non-helper cost field below does the same, and every helper field raises
		/// HelperWorkerCost.
		/// </summary>
		public double NonHelperCostsFixedRouteCost
		{
			get { return _nonHelperCostsFixedRouteCost; }
			set
			{
				if (NonHelperCostsFixedRouteCost != value)
				{
					_nonHelperCostsFixedRouteCost = value;
					OnPropertyChanged("NonHelperCostsFixedRouteCost");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public double NonHelperCostsMinDistance
		{
			get { return _nonHelperCostsMinDistanceValue; }
			set
			{
				if (NonHelperCostsMinDistance != value)
				{
					_nonHelperCostsMinDistanceValue = value;
					OnPropertyChanged("NonHelperCostsMinDistance");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public double NonHelperCostsMinSizeCount
		{
			get { return _nonHelperCostsMinSizeCount; }
			set
			{
				if (NonHelperCostsMinSizeCount != value)
				{
					_nonHelperCostsMinSizeCount = value;
					OnPropertyChanged("NonHelperCostsMinSizeCount");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public TimeSpan NonHelperCostsMinTime
		{
			get { return _nonHelperCostsMinTime; }
			set
			{
				if (NonHelperCostsMinTime != value)
				{
					_nonHelperCostsMinTime = value;
					OnPropertyChanged("NonHelperCostsMinTime");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public int NonHelperCostsMinStops
		{
			get { return _nonHelperCostsMinStops; }
			set
			{
				if (NonHelperCostsMinStops != value)
				{
					_nonHelperCostsMinStops = value;
					OnPropertyChanged("NonHelperCostsMinStops");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public TimeSpan NonHelperCostsOvertimeHoursBegin
		{
			get { return _nonHelperCostsOvertimeHoursBegin; }
			set
			{
				if (NonHelperCostsOvertimeHoursBegin != value)
				{
					_nonHelperCostsOvertimeHoursBegin = value;
					OnPropertyChanged("NonHelperCostsOvertimeHoursBegin");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public double NonHelperCostsOvertimePayRate
		{
			get { return _nonHelperCostsOvertimePayRate; }
			set
			{
				if (NonHelperCostsOvertimePayRate != value)
				{
					_nonHelperCostsOvertimePayRate = value;
					OnPropertyChanged("NonHelperCostsOvertimePayRate");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public double NonHelperCostsPerDistanceRateValue
		{
			get { return _nonHelperCostsPerDistanceRateValue; }
			set
			{
				if (NonHelperCostsPerDistanceRateValue != value)
				{
					_nonHelperCostsPerDistanceRateValue = value;
					OnPropertyChanged("NonHelperCostsPerDistanceRateValue");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public double NonHelperCostsPerSizeOverMin
		{
			get { return _nonHelperCostsPerSizeOverMin; }
			set
			{
				if (NonHelperCostsPerSizeOverMin != value)
				{
					_nonHelperCostsPerSizeOverMin = value;
					OnPropertyChanged("NonHelperCostsPerSizeOverMin");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public double NonHelperCostsPerStopRate
		{
			get { return _nonHelperCostsPerStopRate; }
			set
			{
				if (NonHelperCostsPerStopRate != value)
				{
					_nonHelperCostsPerStopRate = value;
					OnPropertyChanged("NonHelperCostsPerStopRate");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public double NonHelperCostsRegularPayRate
		{
			get { return _nonHelperCostsRegularPayRate; }
			set
			{
				if (NonHelperCostsRegularPayRate != value)
				{
					_nonHelperCostsRegularPayRate = value;
					OnPropertyChanged("NonHelperCostsRegularPayRate");
					OnPropertyChanged("NonHelperWorkerCost");
				}
			}
		}

		public double HelperCostsFixedRouteCost
		{
			get { return _helperCostsFixedRouteCost; }
			set
			{
				if (HelperCostsFixedRouteCost != value)
				{
					_helperCostsFixedRouteCost = value;
					OnPropertyChanged("HelperCostsFixedRouteCost");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}

		public double HelperCostsMinDistance
		{
			get { return _helperCostsMinDistanceValue; }
			set
			{
				if (HelperCostsMinDistance != value)
				{
					_helperCostsMinDistanceValue = value;
					OnPropertyChanged("HelperCostsMinDistance");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}

		public double HelperCostsMinSizeCount
		{
			get { return _helperCostsMinSizeCount; }
			set
			{
				if (HelperCostsMinSizeCount != value)
				{
					_helperCostsMinSizeCount = value;
					OnPropertyChanged("HelperCostsMinSizeCount");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}
		
		public TimeSpan HelperCostsMinTime
		{
			get { return _helperCostsMinTime; }
			set
			{
				if (HelperCostsMinTime != value)
				{
					_helperCostsMinTime = value;
					OnPropertyChanged("HelperCostsMinTime");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}

		public int HelperCostsMinStops
		{
			get { return _helperCostsMinStops; }
			set
			{
				if (HelperCostsMinStops != value)
				{
					_helperCostsMinStops = value;
					OnPropertyChanged("HelperCostsMinStops");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}

		public TimeSpan HelperCostsOvertimeHoursBegin
		{
			get { return _helperCostsOvertimeHoursBegin; }
			set
			{
				if (HelperCostsOvertimeHoursBegin != value)
				{
					_helperCostsOvertimeHoursBegin = value;
					OnPropertyChanged("HelperCostsOvertimeHoursBegin");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}

		public double HelperCostsOvertimePayRate
		{
			get { return _helperCostsOvertimePayRate; }
			set
			{
				if (HelperCostsOvertimePayRate != value)
				{
					_helperCostsOvertimePayRate = value;
					OnPropertyChanged("HelperCostsOvertimePayRate");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}

		public double HelperCostsPerDistanceRateValue
		{
			get { return _helperCostsPerDistanceRateValue; }
			set
			{
				if (HelperCostsPerDistanceRateValue != value)
				{
					_helperCostsPerDistanceRateValue = value;
					OnPropertyChanged("HelperCostsPerDistanceRateValue");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}

		public double HelperCostsPerSizeOverMin
		{
			get { return _helperCostsPerSizeOverMin; }
			set
			{
				if (HelperCostsPerSizeOverMin != value)
				{
					_helperCostsPerSizeOverMin = value;
					OnPropertyChanged("HelperCostsPerSizeOverMin");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}

		public double HelperCostsPerStopRate
		{
			get { return _helperCostsPerStopRate; }
			set
			{
				if (HelperCostsPerStopRate != value)
				{
					_helperCostsPerStopRate = value;
					OnPropertyChanged("HelperCostsPerStopRate");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}

		public double HelperCostsRegularPayRate
		{
			get { return _helperCostsRegularPayRate; }
			set
			{
				if (HelperCostsRegularPayRate != value)
				{
					_helperCostsRegularPayRate = value;
					OnPropertyChanged("HelperCostsRegularPayRate");
					OnPropertyChanged("HelperWorkerCost");
				}
			}
		}

		public bool CombineOrdersEnabled
		{
			get
			{
				return _combineOrdersEnabled;
			}
			set
			{
				if (CombineOrdersEnabled != value)
				{
					_combineOrdersEnabled = value;
					OnPropertyChanged("CombineOrdersEnabled");
				}
			}
		}

		public bool SplitOrdersEnabled
		{
			get
			{
				return _splitOrdersEnabled;
			}
			set
			{
				if (SplitOrdersEnabled != value)
				{
					_splitOrdersEnabled = value;
					OnPropertyChanged("SplitOrdersEnabled");
				}
			}
		}

		public bool SplitLineItemsOnWholeNumbers
		{
			get { return _splitOnWholeNumbers; }
			set
			{
				if (SplitLineItemsOnWholeNumbers != value)
				{
					_splitOnWholeNumbers = value;
					OnPropertyChanged("SplitLineItemsOnWholeNumbers");
				}
			}
		}

		public Quantities.Field UnitOfSplitLineItemsOnWholeNumbers
		{
			get { return _splitOnSize; }
			set
			{
				if (UnitOfSplitLineItemsOnWholeNumbers != value)
				{
					_splitOnSize = value;
					OnPropertyChanged("UnitOfSplitLineItemsOnWholeNumbers");
				}
			}
		}

		public Quantities.Field UnitOfRestrictiveness
		{
			get { return _restrictivenessSize; }
			set
			{
				if (UnitOfRestrictiveness != value)
				{
					_restrictivenessSize = value;
					OnPropertyChanged("UnitOfRestrictiveness");
				}
			}
		}

		public bool CombineOrdersWithDifferentLineItemType
		{
			get
			{
				return _combineOrdersWithDifferentLineItemType;
			}
			set
			{
				if (CombineOrdersWithDifferentLineItemType != value)
				{
					_combineOrdersWithDifferentLineItemType = value;
					OnPropertyChanged("CombineOrdersWithDifferentLineItemType");
				}
			}
		}

		public bool CombineOrdersWithDifferentOrderClass
		{
			get
			{
				return _combineOrdersWithDifferentOrderClass;
			}
			set
			{
				if (CombineOrdersWithDifferentOrderClass != value)
				{
					_combineOrdersWithDifferentOrderClass = value;
					OnPropertyChanged("CombineOrdersWithDifferentOrderClass");
				}
			}
		}

		public bool CombineOrdersWithDifferentSelector
		{
			get
			{
				return _combineOrdersWithDifferentSelector;
			}
			set
			{
				if (CombineOrdersWithDifferentSelector != value)
				{
					_combineOrdersWithDifferentSelector = value;
					OnPropertyChanged("CombineOrdersWithDifferentSelector");
				}
			}
		}

		public bool CombineOrdersWithDifferentTimeWindow
		{
			get
			{
				return _combineOrdersWithDifferentTimeWindow;
			}
			set
			{
				if (CombineOrdersWithDifferentTimeWindow != value)
				{
					_combineOrdersWithDifferentTimeWindow = value;
					OnPropertyChanged("CombineOrdersWithDifferentTimeWindow");
				}
			}
		}

		public bool CombineOrdersWithDifferentBeginDate
		{
			get
			{
				return _combineOrdersWithDifferentBeginDate;
			}
			set
			{
				if (CombineOrdersWithDifferentBeginDate != value)
				{
					_combineOrdersWithDifferentBeginDate = value;
					OnPropertyChanged("CombineOrdersWithDifferentBeginDate");
				}
			}
		}

		public bool CombineOrdersWithDifferentEndDate
		{
			get
			{
				return _combineOrdersWithDifferentEndDate;
			}
			set
			{
				if (CombineOrdersWithDifferentEndDate != value)
				{
					_combineOrdersWithDifferentEndDate = value;
					OnPropertyChanged("CombineOrdersWithDifferentEndDate");
				}
			}
		}

		public bool CombineOrdersWithDifferentUrgency
		{
			get
			{
				return _combineOrdersWithDifferentUrgency;
			}
			set
			{
				if (CombineOrdersWithDifferentUrgency != value)
				{
					_combineOrdersWithDifferentUrgency = value;
					OnPropertyChanged("CombineOrdersWithDifferentUrgency");
				}
			}
		}

		/// <summary>
		/// Returns a new object on each read, built from the Speed wrappers, so a missing
		/// road-class value reads as a speed of 0.
		/// </summary>
		public Region.RestrictedTravelSpeedsByRoadClass RestrictedTravelSpeeds
		{
			get
			{
				return new Region.RestrictedTravelSpeedsByRoadClass
				{
					Interstate = Interstate,
					Local = Local,
					Primary = Primary,
					Ramp = Ramp,
					Secondary = Secondary,
					Unpaved = Unpaved
				};
			}
			// Null is ignored. Otherwise every road class is replaced, and each value is clamped
			// through ValidateMinAndMaxSpeed in the unit chosen below.
			set
			{
				if (value != null)
				{
					// Uses the business unit's measurement options when the context has them, and
					// otherwise the context's current speed unit. Validate and Populate choose the
					// unit the same way.
					var measurementUnit = SingleRegionContext.CurrentSpeedUnit;
					if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
					{
						measurementUnit = SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit;
					}

					// For example, in mph an interstate speed of 100.5 becomes 100, 0 becomes null
					// (no restriction) and 0.5 becomes 1. A null road class stays null.
					InterstateValue = value.Interstate == null
						? (double?)null
						: ValidateMinAndMaxSpeed(value.Interstate.Value, measurementUnit);

					PrimaryValue = value.Primary == null
						? (double?)null
						: ValidateMinAndMaxSpeed(value.Primary.Value, measurementUnit);

					SecondaryValue = value.Secondary == null
						? (double?)null
						: ValidateMinAndMaxSpeed(value.Secondary.Value, measurementUnit);

					LocalValue = value.Local == null
						? (double?)null
						: ValidateMinAndMaxSpeed(value.Local.Value, measurementUnit);

					RampValue = value.Ramp == null
						? (double?)null
						: ValidateMinAndMaxSpeed(value.Ramp.Value, measurementUnit);

					UnpavedValue = value.Unpaved == null
						? (double?)null
						: ValidateMinAndMaxSpeed(value.Unpaved.Value, measurementUnit);
				}
			}
		}

		/// <summary>
		/// Computed from the speed unit on the first read and cached. A later change of unit is not
		/// reflected unless the property is set explicitly.
		/// </summary>
		public string SpeedUnitToDisplay
		{
			get
			{
				if (_speedUnitToDisplay == null)
				{
					var measurementUnit = SingleRegionContext.CurrentSpeedUnit;
					if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
					{
						measurementUnit = SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit;
					}

					// Any unit other than km/h gets the miles caption, which is then placed into
					// the SpeedMeasurementCaption format.
					string measurementLabel = measurementUnit == SpeedUnit.KilometersPerHour
						? ProjectResources.KilometersCaption
						: ProjectResources.MilesCaption;

					_speedUnitToDisplay = string.Format(ProjectResources.SpeedMeasurementCaption, measurementLabel);

					return _speedUnitToDisplay;
				}
				return _speedUnitToDisplay;
			}
			set
			{
				if (_speedUnitToDisplay != value)
				{
					_speedUnitToDisplay = value;
					OnPropertyChanged("SpeedUnitToDisplay", false, false);
				}
			}
		}

		/// <summary>
		/// Reads a missing InterstateValue as 0. The setter ignores null and, unlike
		/// RestrictedTravelSpeeds, stores the number without clamping. The other five road-class
		/// wrappers behave the same way.
		/// </summary>
		public Speed Interstate
		{
			get
			{
				return new Speed
				{
					Value = InterstateValue ?? 0
				};
			}
			set
			{
				if (value != null)
				{
					InterstateValue = value.Value;
				}
			}
		}

		public Speed Primary
		{
			get
			{
				return new Speed
				{
					Value = PrimaryValue ?? 0
				};
			}
			set
			{
				if (value != null)
				{
					PrimaryValue = value.Value;
				}
			}
		}

		public Speed Secondary
		{
			get
			{
				return new Speed
				{
					Value = SecondaryValue ?? 0
				};
			}
			set
			{
				if (value != null)
				{
					SecondaryValue = value.Value;
				}
			}
		}

		public Speed Unpaved
		{
			get
			{
				return new Speed
				{
					Value = UnpavedValue ?? 0
				};
			}
			set
			{
				if (value != null)
				{
					UnpavedValue = value.Value;
				}
			}
		}

		public Speed Local
		{
			get
			{
				return new Speed
				{
					Value = LocalValue ?? 0
				};
			}
			set
			{
				if (value != null)
				{
					LocalValue = value.Value;
				}
			}
		}

		public Speed Ramp
		{
			get
			{
				return new Speed
				{
					Value = RampValue ?? 0
				};
			}
			set
			{
				if (value != null)
				{
					RampValue = value.Value;
				}
			}
		}

		/// <summary>
		/// Raises the wrapper name, its own name and RestrictedTravelSpeeds, so views bound to any
		/// of the three forms refresh. The other five road-class values do the same.
		/// </summary>
		public double? InterstateValue
		{
			get { return _interstateValue; }
			set
			{
				if (InterstateValue != value)
				{
					_interstateValue = value;
					OnPropertyChanged("Interstate");
					OnPropertyChanged("InterstateValue");
					OnPropertyChanged("RestrictedTravelSpeeds");
				}
			}
		}

		public double? PrimaryValue
		{
			get { return _primaryValue; }
			set
			{
				if (PrimaryValue != value)
				{
					_primaryValue = value;
					OnPropertyChanged("Primary");
					OnPropertyChanged("PrimaryValue");
					OnPropertyChanged("RestrictedTravelSpeeds");
				}
			}
		}

		public double? SecondaryValue
		{
			get { return _secondaryValue; }
			set
			{
				if (SecondaryValue != value)
				{
					_secondaryValue = value;
					OnPropertyChanged("Secondary");
					OnPropertyChanged("SecondaryValue");
					OnPropertyChanged("RestrictedTravelSpeeds");
				}
			}
		}

		public double? LocalValue
		{
			get { return _localValue; }
			set
			{
				if (LocalValue != value)
				{
					_localValue = value;
					OnPropertyChanged("Local");
					OnPropertyChanged("LocalValue");
					OnPropertyChanged("RestrictedTravelSpeeds");
				}
			}
		}

		public double? RampValue
		{
			get { return _rampValue; }
			set
			{
				if (RampValue != value)
				{
					_rampValue = value;
					OnPropertyChanged("Ramp");
					OnPropertyChanged("RampValue");
					OnPropertyChanged("RestrictedTravelSpeeds");
				}
			}
		}

		public double? UnpavedValue
		{
			get { return _unpavedValue; }
			set
			{
				if (UnpavedValue != value)
				{
					_unpavedValue = value;
					OnPropertyChanged("Unpaved");
					OnPropertyChanged("UnpavedValue");
					OnPropertyChanged("RestrictedTravelSpeeds");
				}
			}
		}

		public bool UseSingleFixedServiceTimeForSameCoordinateStops
		{
			get { return _useSingleFixedServiceTimeForSameCoordinateStops; }
			set
			{
				if (UseSingleFixedServiceTimeForSameCoordinateStops != value)
				{
					_useSingleFixedServiceTimeForSameCoordinateStops = value;
					OnPropertyChanged("UseSingleFixedServiceTimeForSameCoordinateStops");
				}
			}
		}

		public bool UseLineItemsToCalculateOrderSizes
		{
			get
			{
				return AllowLineItems && _useLineItemsToCalculateOrderSizes;
			}
			// The equality test uses the masked getter. So while AllowLineItems is false,
			// assigning false is a no-op even if the backing field holds true.
			set
			{
				if (UseLineItemsToCalculateOrderSizes != value)
				{
					_useLineItemsToCalculateOrderSizes = value;
					OnPropertyChanged("UseLineItemsToCalculateOrderSizes");
				}
			}
		}

		/// <summary>
		/// Null until a business unit is chosen. Supplies a context so lookups can run against the
		/// region being edited.
		/// </summary>
		public SingleRegionContext RegionContextOverride
		{
			get
			{
				if (BusinessUnit != null)
				{
					return new SingleRegionContext
					{
						BusinessUnitEntityKey = BusinessUnit.EntityKey,
						RegionEntityKey = (EntityKey <= 0 && ParentRegion != null) ? ParentRegion.EntityKey : EntityKey
					};
				}
				return null;
			}
		}

		public TimeSpan TimeLimitToArchivePlannedRoutes
		{
			get { return _timeLimitToArchivePlannedRoutes; }
			// Has no equality check, so every assignment raises the total and both split views.
			set
			{
				_timeLimitToArchivePlannedRoutes = value;
				OnPropertyChanged("TimeLimitToArchivePlannedRoutes");
				OnPropertyChanged("DaysToArchivePlannedRoutes");
				OnPropertyChanged("HoursMinutesToArchivePlannedRoutes");
			}
		}

		/// <summary>
		/// Split view of the planned-route limit: this gives the day part, and
		/// HoursMinutesToArchivePlannedRoutes gives the time of day.
		/// </summary>
		public int DaysToArchivePlannedRoutes
		{
			get { return _timeLimitToArchivePlannedRoutes.Days; }
			set
			{
				if (_timeLimitToArchivePlannedRoutes.Days != value)
				{
					// Rebuilds the span with the new days, keeping hours and minutes and dropping
					// seconds. For example, 1.05:30 with Days set to 3 becomes 3.05:30.
					_timeLimitToArchivePlannedRoutes = new TimeSpan(value, _timeLimitToArchivePlannedRoutes.Hours, _timeLimitToArchivePlannedRoutes.Minutes, 0);
					OnPropertyChanged("DaysToArchivePlannedRoutes");
					OnPropertyChanged("TimeLimitToArchivePlannedRoutes");
				}
			}
		}

		public TimeSpan HoursMinutesToArchivePlannedRoutes
		{
			// Seconds of the stored span are dropped from this view.
			get { return new TimeSpan(_timeLimitToArchivePlannedRoutes.Hours, _timeLimitToArchivePlannedRoutes.Minutes, 0); }
			set
			{
				if (!HoursMinutesToArchivePlannedRoutes.Equals(value))
				{
					// Keeps the days and takes only hours and minutes from the value. For example,
					// 2.03:00 with 07:45 assigned becomes 2.07:45, and a value of 1.02:00
					// contributes only 02:00.
					_timeLimitToArchivePlannedRoutes = new TimeSpan(_timeLimitToArchivePlannedRoutes.Days, value.Hours, value.Minutes, 0);
					OnPropertyChanged("HoursMinutesToArchivePlannedRoutes");
					OnPropertyChanged("TimeLimitToArchivePlannedRoutes");
				}
			}
		}

		public TimeSpan TimeLimitToArchiveCompletedRoutes
		{
			get { return _timeLimitToArchiveCompletedRoutes; }
			// Works like the planned-route limit: no equality check, and two split views that
			// rebuild the span without seconds.
			set
			{
				_timeLimitToArchiveCompletedRoutes = value;
				OnPropertyChanged("TimeLimitToArchiveCompletedRoutes");
				OnPropertyChanged("DaysToArchiveCompletedRoutes");
				OnPropertyChanged("HoursMinutesToArchiveCompletedRoutes");
			}
		}

		public int DaysToArchiveCompletedRoutes
		{
			get { return _timeLimitToArchiveCompletedRoutes.Days; }
			set
			{
				if (_timeLimitToArchiveCompletedRoutes.Days != value)
				{
					_timeLimitToArchiveCompletedRoutes = new TimeSpan(value, _timeLimitToArchiveCompletedRoutes.Hours, _timeLimitToArchiveCompletedRoutes.Minutes, 0);
					OnPropertyChanged("DaysToArchiveCompletedRoutes");
					OnPropertyChanged("TimeLimitToArchiveCompletedRoutes");
				}
			}
		}

		public TimeSpan HoursMinutesToArchiveCompletedRoutes
		{
			get { return new TimeSpan(_timeLimitToArchiveCompletedRoutes.Hours, _timeLimitToArchiveCompletedRoutes.Minutes, 0); }
			set
			{
				if (!HoursMinutesToArchiveCompletedRoutes.Equals(value))
				{
					_timeLimitToArchiveCompletedRoutes = new TimeSpan(_timeLimitToArchiveCompletedRoutes.Days, value.Hours, value.Minutes, 0);
					OnPropertyChanged("HoursMinutesToArchiveCompletedRoutes");
					OnPropertyChanged("TimeLimitToArchiveCompletedRoutes");
				}
			}
		}

		public ObservableCollection<RouteAlertOptionViewModel> RouteAlerts
		{
			get { return _routeAlerts; }
			set
			{
				if (!ReferenceEquals(_routeAlerts, value))
				{
					_routeAlerts = value;
					OnPropertyChanged("RouteAlerts");
				}
			}
		}

		public ObservableCollection<StopAlertOptionViewModel> StopAlerts
		{
			get { return _stopAlerts; }
			set
			{
				if (!ReferenceEquals(_stopAlerts, value))
				{
					_stopAlerts = value;
					OnPropertyChanged("StopAlerts");
				}
			}
		}

		public ObservableCollection<StopTemplateAlertOptionViewModel> StopTemplateAlerts
		{
			get { return _stopTemplateAlerts; }
			set
			{
				if (!ReferenceEquals(_stopTemplateAlerts, value))
				{
					_stopTemplateAlerts = value;
					OnPropertyChanged("StopTemplateAlerts");
				}
			}
		}

		public ObservableCollection<UnassignedOrderGroupAlertOptionViewModel> UnassignedOrderGroupAlerts
		{
			get { return _unassignedOrderGroupAlerts; }
			set
			{
				if (!ReferenceEquals(_unassignedOrderGroupAlerts, value))
				{
					_unassignedOrderGroupAlerts = value;
					OnPropertyChanged("UnassignedOrderGroupAlerts");
				}
			}
		}

		/// <summary>
		/// Builds a new array in the current list order by letting each view model fill an option.
		/// Drag-and-drop order in RouteAlerts therefore decides the saved order.
		/// </summary>
		public RouteAlertOption[] RouteAlertOptions
		{
			get
			{
				var options = new RouteAlertOption[RouteAlerts.Count];
				for (int i = 0; i < RouteAlerts.Count; i++)
				{
					var option = new RouteAlertOption();
					RouteAlerts[i].PrepareItem(ref option);
					options[i] = option;
				}
				return options;
			}
			// Rebuilds the view models from the array's flags, then copies the saved values in. A
			// null or empty array yields one disabled entry per flag.
			set
			{
				CreateRouteAlertViewModels(value);
				PopulateRouteAlertViewModels(value);
			}
		}

		public StopAlertOption[] StopAlertOptions
		{
			get
			{
				var options = new StopAlertOption[StopAlerts.Count];
				for (int i = 0; i < StopAlerts.Count; i++)
				{
					var option = new StopAlertOption();
					StopAlerts[i].PrepareItem(ref option);
					options[i] = option;
				}
				return options;
			}
			set
			{
				CreateStopAlertViewModels(value);
				PopulateStopAlertViewModels(value);
			}
		}

		public StopTemplateAlertOption[] StopTemplateAlertOptions
		{
			get
			{
				var options = new StopTemplateAlertOption[StopTemplateAlerts.Count];
				for (int i = 0; i < StopTemplateAlerts.Count; i++)
				{
					var option = new StopTemplateAlertOption();
					StopTemplateAlerts[i].PrepareItem(ref option);
					options[i] = option;
				}
				return options;
			}
			set
			{
				CreateStopTemplateAlertViewModels(value);
				PopulateStopTemplateAlertViewModels(value);
			}
		}

		public UnassignedOrderGroupAlertOption[] UnassignedOrderGroupAlertOptions
		{
			get
			{
				var options = new UnassignedOrderGroupAlertOption[UnassignedOrderGroupAlerts.Count];
				for (int i = 0; i < UnassignedOrderGroupAlerts.Count; i++)
				{
					var option = new UnassignedOrderGroupAlertOption();
					UnassignedOrderGroupAlerts[i].PrepareItem(ref option);
					options[i] = option;
				}
				return options;
			}
			set
			{
				CreateUnassignedOrderGroupAlertViewModels(value);
				PopulateUnassignedOrderGroupAlertViewModels(value);
			}
		}

		public IDragDropListViewModel RouteAlertsListViewModel { get; private set; }
		public IDragDropListViewModel StopAlertsListViewModel { get; private set; }
		public IDragDropListViewModel StopTemplateAlertsListViewModel { get; private set; }
		public IDragDropListViewModel UnassignedOrderGroupAlertsListViewModel { get; private set; }
		public IEntityDetailListViewModel<RegionRestrictedOperatingTimeDetail> RestrictedOperatingHoursListViewModel { get; private set; }

		public IEnumerable<RegionRestrictedOperatingTimeDetail> RestrictedOperatingHoursListViewModelItems
		{
			get
			{
				// The getter tolerates a missing list view model, but the setter does not check it
				// and passes the current EditState to its Populate.
				return RestrictedOperatingHoursListViewModel == null ? null : RestrictedOperatingHoursListViewModel.Items;
			}
			set
			{
				RestrictedOperatingHoursListViewModel.Populate(value, EditState);

			}
		}

		/// <summary>
		/// True only for a region without a parent when compliance and the region hierarchy are
		/// both enabled. Populate uses the entity's own flag of this name to decide whether the
		/// identifier is editable.
		/// </summary>
		public bool IsTopLevelComplianceRegion
		{
			get { return UserPermissions.HasCompliance && UserPermissions.HasRegionHierarchy && ParentRegion == null; }
		}

		public bool ShowTelematicsSettings
		{
			get { return UserPermissions.HasTelematics; }
		}

		public bool ShowPlanningOptions
		{
			get { return UserPermissions.HasPlanning; }
		}

		public bool ShowDVIRSettings
		{
			get { return UserPermissions.HasDVIR && UserPermissions.HasCompliance; }
		}

		public bool ShowIftaSettings
		{
			get { return UserPermissions.HasIfta && UserPermissions.HasCompliance; }
		}

		public bool ShowPerformanceSettings
		{
			get { return UserPermissions.HasPerformanceMonitoring; }
		}

		public bool ShowRegionHierarchyControls
		{
			get { return UserPermissions.HasRegionHierarchy; }
		}

		public bool IsBusinessUnitEnabled
		{
			// The business unit can be chosen only for new or cloned regions without a parent.
			// Child regions take the parent's unit.
			get { return (EditState == EntityEditState.New || EditState == EntityEditState.Cloned) && ParentRegion == null; }
		}

		public GeocodeAccuracyFlags GeocodeAccuraciesRequiringAttention
		{
			get
			{
				// Starts with no flags and ORs in one flag per checked box. For example,
				// StreetExact and City checked give StreetExact | City, and nothing checked gives
				// 0.
				GeocodeAccuracyFlags geocodeAccuraciesRequiringAttention = 0;

				if (GeocodeAccuracyStreetExact)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.StreetExact;
				}
				if (GeocodeAccuracyRooftopExact)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.RooftopExact;
				}
				if (GeocodeAccuracyStreetHigh)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.StreetHigh;
				}
				if (GeocodeAccuracyRooftopHigh)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.RooftopHigh;
				}
				if (GeocodeAccuracyStreetMedium)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.StreetMedium;
				}
				if (GeocodeAccuracyRooftopMedium)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.RooftopMedium;
				}
				if (GeocodeAccuracyStreetLow)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.StreetLow;
				}
				if (GeocodeAccuracyRooftopLow)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.RooftopLow;
				}
				if (GeocodeAccuracyPostalDetail)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.PostalDetail;
				}
				if (GeocodeAccuracyPostal)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.Postal;
				}
				if (GeocodeAccuracyCity)
				{
					geocodeAccuraciesRequiringAttention |= GeocodeAccuracyFlags.City;
				}

				return geocodeAccuraciesRequiringAttention;
			}
			set
			{
				// Each box is set from its flag independently, and each one that changes raises
				// GeocodeAccuraciesRequiringAttention again.
				GeocodeAccuracyStreetExact = value.HasFlag(GeocodeAccuracyFlags.StreetExact);
				GeocodeAccuracyRooftopExact = value.HasFlag(GeocodeAccuracyFlags.RooftopExact);
				GeocodeAccuracyStreetHigh = value.HasFlag(GeocodeAccuracyFlags.StreetHigh);
				GeocodeAccuracyRooftopHigh = value.HasFlag(GeocodeAccuracyFlags.RooftopHigh);
				GeocodeAccuracyStreetMedium = value.HasFlag(GeocodeAccuracyFlags.StreetMedium);
				GeocodeAccuracyRooftopMedium = value.HasFlag(GeocodeAccuracyFlags.RooftopMedium);
				GeocodeAccuracyStreetLow = value.HasFlag(GeocodeAccuracyFlags.StreetLow);
				GeocodeAccuracyRooftopLow = value.HasFlag(GeocodeAccuracyFlags.RooftopLow);
				GeocodeAccuracyPostalDetail = value.HasFlag(GeocodeAccuracyFlags.PostalDetail);
				GeocodeAccuracyPostal = value.HasFlag(GeocodeAccuracyFlags.Postal);
				GeocodeAccuracyCity = value.HasFlag(GeocodeAccuracyFlags.City);
			}
		}

		/// <summary>
		/// Filled in Populate with the colours of every alert view model, in list order.
		/// </summary>
		public ObservableCollection<Color> AdditionalColors { get; set; }

		public bool AllowIdentifierEdit
		{
			get { return _allowIdentifierEdit; }
			set
			{
				if (_allowIdentifierEdit != value)
				{
					_allowIdentifierEdit = value;
					OnPropertyChanged("AllowIdentifierEdit");
				}
			}
		}

		public bool AllowDefaultEntitySelection
		{
			get { return _allowDefaultEntitySelection; }
			set
			{
				if (_allowDefaultEntitySelection != value)
				{
					_allowDefaultEntitySelection = value;
					OnPropertyChanged("AllowDefaultEntitySelection");
				}
			}
		}

		public Region.RestrictedTravelSpeedsByRoadClass OriginalRestrictedTravelSpeeds
		{
			get { return _originalRestrictedTravelSpeeds; }
			set
			{
				if (!ReferenceEquals(_originalRestrictedTravelSpeeds, value))
				{
					_originalRestrictedTravelSpeeds = value;
				}
			}
		}

		public SpeedUnit OriginalSpeedUnit
		{
			get { return _originalSpeedUnit; }
			set
			{
				if (_originalSpeedUnit != value)
				{
					_originalSpeedUnit = value;
				}
			}
		}

		public SpeedUnit NewSpeedUnit
		{
			get { return _newSpeedUnit; }
			set
			{
				if (_newSpeedUnit != value)
				{
					_newSpeedUnit = value;
				}
			}
		}

		public bool IsDisabledItemsLableVisible
		{
			get { return _isDisabledItemLableVisible; }
			set
			{
				if (_isDisabledItemLableVisible != value)
				{
					_isDisabledItemLableVisible = value;
					OnPropertyChanged("IsDisabledItemsLableVisible");
				}
			}
		}

		public bool AcknowledgeRouteExceptionsOnArchive
		{
			get { return _acknowledgeRouteExceptionsOnArchive; }
			set
			{
				if (_acknowledgeRouteExceptionsOnArchive != value)
				{
					_acknowledgeRouteExceptionsOnArchive = value;
					OnPropertyChanged("AcknowledgeRouteExceptionsOnArchive");
				}
			}
		}

		public bool AcknowledgeRouteNotesOnArchive
		{
			get { return _acknowledgeRouteNotesOnArchive; }
			set
			{
				if (_acknowledgeRouteNotesOnArchive != value)
				{
					_acknowledgeRouteNotesOnArchive = value;
					OnPropertyChanged("AcknowledgeRouteNotesOnArchive");
				}
			}
		}

		public string Size1Alias
		{
			get { return _size1Alias; }
			set
			{
				if (_size1Alias != value)
				{
					_size1Alias = value;
					OnPropertyChanged("Size1Alias");
				}
			}
		}

		public string Size2Alias
		{
			get { return _size2Alias; }
			set
			{
				if (_size2Alias != value)
				{
					_size2Alias = value;
					OnPropertyChanged("Size2Alias");
				}
			}
		}

		public string Size3Alias
		{
			get { return _size3Alias; }
			set
			{
				if (_size3Alias != value)
				{
					_size3Alias = value;
					OnPropertyChanged("Size3Alias");
				}
			}
		}

		public bool DisplayInternationalTimeZones
		{
			get { return _displayInternationalTimeZones; }
			set
			{
				if (_displayInternationalTimeZones != value)
				{
					_displayInternationalTimeZones = value;
					OnPropertyChanged("DisplayInternationalTimeZones");
				}
			}
		}


		/// <summary>
		/// The lookup texts start empty. They are refreshed silently by the matching entity setters
		/// and set by the view through the public properties, which raise their own notices.
		/// </summary>
		private string _depotLookupText = string.Empty;
		public string DepotLookupText
		{
			get
			{
				return _depotLookupText;
			}
			set
			{
				if (_depotLookupText != value)
				{
					_depotLookupText = value;
					OnPropertyChanged("DepotLookupText", false, false);
				}
			}
		}

		private string _equipmentTypeLookupText = string.Empty;
		public string EquipmentTypeLookupText
		{
			get
			{
				return _equipmentTypeLookupText;
			}
			set
			{
				if (_equipmentTypeLookupText != value)
				{
					_equipmentTypeLookupText = value;
					OnPropertyChanged("EquipmentTypeLookupText", false, false);
				}
			}
		}


		private string _locationCategoryLookupText = string.Empty;
		public string LocationCategoryLookupText
		{
			get
			{
				return _locationCategoryLookupText;
			}
			set
			{
				if (_locationCategoryLookupText != value)
				{
					_locationCategoryLookupText = value;
					OnPropertyChanged("LocationCategoryLookupText", false, false);
				}
			}
		}


		private string _timeWindowTypeLookupText = string.Empty;
		public string TimeWindowTypeLookupText
		{
			get
			{
				return _timeWindowTypeLookupText;
			}
			set
			{
				if (_timeWindowTypeLookupText != value)
				{
					_timeWindowTypeLookupText = value;
					OnPropertyChanged("TimeWindowTypeLookupText", false, false);
				}
			}
		}


		private string _serviceTimeTypeLookupText = string.Empty;
		public string ServiceTimeTypeLookupText
		{
			get
			{
				return _serviceTimeTypeLookupText;
			}
			set
			{
				if (_serviceTimeTypeLookupText != value)
				{
					_serviceTimeTypeLookupText = value;
					OnPropertyChanged("ServiceTimeTypeLookupText", false, false);
				}
			}
		}


		private string _packageTypeLookupText = string.Empty;
		public string PackageTypeLookupText
		{
			get
			{
				return _packageTypeLookupText;
			}
			set
			{
				if (_packageTypeLookupText != value)
				{
					_packageTypeLookupText = value;
					OnPropertyChanged("PackageTypeLookupText", false, false);
				}
			}
		}


		private string _orderClassLookupText = string.Empty;
		public string OrderClassLookupText
		{
			get
			{
				return _orderClassLookupText;
			}
			set
			{
				if (_orderClassLookupText != value)
				{
					_orderClassLookupText = value;
					OnPropertyChanged("OrderClassLookupText", false, false);
				}
			}
		}


		private string _businessUnitLookupText = string.Empty;
		public string BusinessUnitLookupText
		{
			get
			{
				return _businessUnitLookupText;
			}
			set
			{
				if (_businessUnitLookupText != value)
				{
					_businessUnitLookupText = value;
					OnPropertyChanged("BusinessUnitLookupText", false, false);
				}
			}
		}

		/// <summary>
		/// Set in the constructor only; plain auto properties raise no change notice.
		/// </summary>
		public bool ShowAlertOptions { get; set; }

		public bool ShowRestrictedOperatingHours { get; set; }

		public double CostOfFuel
		{
			get { return _costOfFuel; }
			set
			{
				if (_costOfFuel != value)
				{
					_costOfFuel = value;
					OnPropertyChanged("CostOfFuel");
				}
			}
		}

		public RushHourOverrides RushHourOverride
		{
			get { return _rushHourOverrides; }
			set
			{
				// Rejects options the user's purchased features don't cover. PlanToScale needs
				// Anyroute, EmbeddedAV needs Routing, and any other value is stored as given.
				if (_rushHourOverrides != value)
				{
					_rushHourOverrides = value;
					if (_rushHourOverrides == RushHourOverrides.PlanToScale &&
						!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Anyroute))
					{
						// Falls back to None instead of ignoring the assignment, so a value loaded
						// from an entity is downgraded as well.
						_rushHourOverrides = RushHourOverrides.None;
					}
					else if (_rushHourOverrides == RushHourOverrides.EmbeddedAV &&
							 !PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Routing))
					{
						_rushHourOverrides = RushHourOverrides.None;
					}
					// Raised even when the downgrade leaves the field at its previous value. For
					// example, None followed by PlanToScale without Anyroute still raises.
					OnPropertyChanged("RushHourOverride");
				}
			}
		}

		public bool WarnBeforeDispatchingRouteWithNoWorker
		{
			get { return _warnBeforeDispatchingRouteWithNoWorker; }
			set
			{
				if (_warnBeforeDispatchingRouteWithNoWorker != value)
				{
					_warnBeforeDispatchingRouteWithNoWorker = value;
					OnPropertyChanged("WarnBeforeDispatchingRouteWithNoWorker");
				}
			}
		}

		public bool WarnBeforeDispatchingRouteWithNoEquipment
		{
			get { return _warnBeforeDispatchingRouteWithNoEquipment; }
			set
			{
				if (_warnBeforeDispatchingRouteWithNoEquipment != value)
				{
					_warnBeforeDispatchingRouteWithNoEquipment = value;
					OnPropertyChanged("WarnBeforeDispatchingRouteWithNoEquipment");
				}
			}
		}

		public OverrideViewModel BusinessWeekOverrideViewModel
		{
			get
			{
				return _businessWeekOverrideViewModel;
			}
			set
			{
				// The three override model setters have no equality check and raise on every
				// assignment.
				_businessWeekOverrideViewModel = value;
				OnPropertyChanged("BusinessWeekOverrideViewModel");
			}
		}

		public OverrideViewModel BulkThresholdOverrideViewModel
		{
			get
			{
				return _bulkThresholdOverrideViewModel;
			}
			set
			{
				_bulkThresholdOverrideViewModel = value;
				OnPropertyChanged("BulkThresholdOverrideViewModel");
			}
		}

		public OverrideViewModel RegionOverrideViewModel
		{
			get
			{
				return _regionOverrideViewModel;
			}
			set
			{
				_regionOverrideViewModel = value;
				OnPropertyChanged("RegionOverrideViewModel", false, false);
			}
		}

		public int MaxUrgency
		{
			get
			{
				return _maxUrgency;
			}
			set
			{
				if (_maxUrgency != value)
				{
					_maxUrgency = value;
					OnPropertyChanged("MaxUrgency");
				}
			}
		}

		public TimeSpan LeftTurnsPenalty
		{
			get { return _leftTurnsPenalty; }
			set
			{
				if (_leftTurnsPenalty != value)
				{
					_leftTurnsPenalty = value;
					OnPropertyChanged("LeftTurnsPenalty");
				}
			}
		}

		public TimeSpan RightTurnsPenalty
		{
			get { return _rightTurnsPenalty; }
			set
			{
				if (_rightTurnsPenalty != value)
				{
					_rightTurnsPenalty = value;
					OnPropertyChanged("RightTurnsPenalty");
				}
			}
		}

		public TimeSpan AdditionalTimeToAvoidLeftTurns
		{
			get { return _additionalTimeToAvoidLeftTurns; }
			set
			{
				if (_additionalTimeToAvoidLeftTurns != value)
				{
					_additionalTimeToAvoidLeftTurns = value;
					OnPropertyChanged("AdditionalTimeToAvoidLeftTurns");
				}
			}
		}

		public TimeSpan AdditionalTimeToAvoidRightTurns
		{
			get { return _additionalTimeToAvoidRightTurns; }
			set
			{
				if (_additionalTimeToAvoidRightTurns != value)
				{
					_additionalTimeToAvoidRightTurns = value;
					OnPropertyChanged("AdditionalTimeToAvoidRightTurns");
				}
			}
		}

		public bool ApplyStreetSideTravelRulesToLocalRoads
		{
			get { return _applyStreetSideTravelRulesToLocalRoads; }
			set
			{
				if (_applyStreetSideTravelRulesToLocalRoads != value)
				{
					_applyStreetSideTravelRulesToLocalRoads = value;
					OnPropertyChanged("ApplyStreetSideTravelRulesToLocalRoads");
				}
			}
		}

		public bool GeocodeAccuracyStreetExact
		{
			get { return _geocodeAccuracyStreetExact; }
			set
			{
				if (_geocodeAccuracyStreetExact == value) return;
				_geocodeAccuracyStreetExact = value;
				OnPropertyChanged("GeocodeAccuracyStreetExact");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public bool GeocodeAccuracyRooftopExact
		{
			get { return _geocodeAccuracyRooftopExact; }
			set
			{
				if (_geocodeAccuracyRooftopExact == value) return;
				_geocodeAccuracyRooftopExact = value;
				OnPropertyChanged("GeocodeAccuracyRooftopExact");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public bool GeocodeAccuracyStreetHigh
		{
			get { return _geocodeAccuracyStreetHigh; }
			set
			{
				if (_geocodeAccuracyStreetHigh == value) return;
				_geocodeAccuracyStreetHigh = value;
				OnPropertyChanged("GeocodeAccuracyStreetHigh");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public bool GeocodeAccuracyRooftopHigh
		{
			get { return _geocodeAccuracyRooftopHigh; }
			set
			{
				if (_geocodeAccuracyRooftopHigh == value) return;
				_geocodeAccuracyRooftopHigh = value;
				OnPropertyChanged("GeocodeAccuracyRooftopHigh");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public bool GeocodeAccuracyStreetMedium
		{
			get { return _geocodeAccuracyStreetMedium; }
			set
			{
				if (_geocodeAccuracyStreetMedium == value) return;
				_geocodeAccuracyStreetMedium = value;
				OnPropertyChanged("GeocodeAccuracyStreetMedium");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public bool GeocodeAccuracyRooftopMedium
		{
			get { return _geocodeAccuracyRooftopMedium; }
			set
			{
				if (_geocodeAccuracyRooftopMedium == value) return;
				_geocodeAccuracyRooftopMedium = value;
				OnPropertyChanged("GeocodeAccuracyRooftopMedium");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public bool GeocodeAccuracyStreetLow
		{
			get { return _geocodeAccuracyStreetLow; }
			set
			{
				if (_geocodeAccuracyStreetLow == value) return;
				_geocodeAccuracyStreetLow = value;
				OnPropertyChanged("GeocodeAccuracyStreetLow");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public bool GeocodeAccuracyRooftopLow
		{
			get { return _geocodeAccuracyRooftopLow; }
			set
			{
				if (_geocodeAccuracyRooftopLow == value) return;
				_geocodeAccuracyRooftopLow = value;
				OnPropertyChanged("GeocodeAccuracyRooftopLow");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public bool GeocodeAccuracyPostalDetail
		{
			get { return _geocodeAccuracyPostalDetail; }
			set
			{
				if (_geocodeAccuracyPostalDetail == value) return;
				_geocodeAccuracyPostalDetail = value;
				OnPropertyChanged("GeocodeAccuracyPostalDetail");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public bool GeocodeAccuracyPostal
		{
			get { return _geocodeAccuracyPostal; }
			set
			{
				if (_geocodeAccuracyPostal == value) return;
				_geocodeAccuracyPostal = value;
				OnPropertyChanged("GeocodeAccuracyPostal");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public bool GeocodeAccuracyCity
		{
			get { return _geocodeAccuracyCity; }
			set
			{
				if (_geocodeAccuracyCity == value) return;
				_geocodeAccuracyCity = value;
				OnPropertyChanged("GeocodeAccuracyCity");
				OnPropertyChanged("GeocodeAccuraciesRequiringAttention");
			}
		}

		public Common.Core.Models.Distance ServiceRadius
		{
			get
			{
				// Pairs the stored number with _serviceRadiusUnit. The unit is set from the
				// context's distance unit, never from the assigned Distance.
				return new Common.Core.Models.Distance(_serviceRadiusValue, _serviceRadiusUnit);
			}
			set
			{
				// Only the number is taken from the assigned Distance. Its unit is ignored.
				ServiceRadiusValue = value.Value;
			}
		}

		public double ServiceRadiusValue
		{
			get { return _serviceRadiusValue; }
			set
			{
				if (_serviceRadiusValue != value)
				{
					_serviceRadiusValue = value;
					OnPropertyChanged("ServiceRadiusValue");
					OnPropertyChanged("ServiceRadius");
				}
			}
		}

		public string ServiceRadiusLocalizedUnit
		{
			// Reflects _serviceRadiusUnit, which changes without notice in Populate. The
			// BusinessUnit setter raises this name explicitly.
			get { return _serviceRadiusUnit.ToLocalizedString(); }
		}

		/// <summary>
		/// Copied from the entity in Populate and written back in PrepareItem unchanged.
		/// </summary>
		public long RegionLevelEntityKey { get; private set; }

		public bool MatrixOptionsEditable
		{
			get
			{
				// Outside a super-user context this is false. Inside one, it reduces to: hierarchy
				// disabled, or the region has no child regions. Both ParentRegion branches only
				// test HasChildRegion.
				if (IsSuperUserContext)
				{
					if (!IsRegionHierarchyEnabled)
					{
						return true; 
					}
					if (ParentRegion == null && !HasChildRegion)
					{
						return true;
					}
					if (ParentRegion != null && !HasChildRegion)
					{
						return true;
					}
				}

				return false;
			}
		}

		public Region.StopQuantityRoundToWholeNumberSettings StopQuantityRoundToWholeNumber
		{
			get
			{
				return new Region.StopQuantityRoundToWholeNumberSettings()
				{
					Size1 = StopQuantityRoundToWholeNumberSize1,
					Size2 = StopQuantityRoundToWholeNumberSize2,
					Size3 = StopQuantityRoundToWholeNumberSize3,
				};
			}
			set
			{
				// Null is ignored. Otherwise each of the three size flags is set through its own
				// property, and the aggregate is raised once more at the end.
				if (value != null)
				{
					StopQuantityRoundToWholeNumberSize1 = value.Size1;
					StopQuantityRoundToWholeNumberSize2 = value.Size2;
					StopQuantityRoundToWholeNumberSize3 = value.Size3;

					OnPropertyChanged("StopQuantityRoundToWholeNumber");
				}
			}
		}

		public bool StopQuantityRoundToWholeNumberSize1
		{
			get { return _stopQuantityRoundToWholeNumberSize1; }
			set
			{
				if (value != _stopQuantityRoundToWholeNumberSize1)
				{
					_stopQuantityRoundToWholeNumberSize1 = value;
					OnPropertyChanged("StopQuantityRoundToWholeNumberSize1");
					OnPropertyChanged("StopQuantityRoundToWholeNumber");
				}
			}
		}

		public bool StopQuantityRoundToWholeNumberSize2
		{
			get { return _stopQuantityRoundToWholeNumberSize2; }
			set
			{
				if (value != _stopQuantityRoundToWholeNumberSize2)
				{
					_stopQuantityRoundToWholeNumberSize2 = value;
					OnPropertyChanged("StopQuantityRoundToWholeNumberSize2");
					OnPropertyChanged("StopQuantityRoundToWholeNumber");
				}
			}
		}

		public bool StopQuantityRoundToWholeNumberSize3
		{
			get { return _stopQuantityRoundToWholeNumberSize3; }
			set
			{
				if (value != _stopQuantityRoundToWholeNumberSize3)
				{
					_stopQuantityRoundToWholeNumberSize3 = value;
					OnPropertyChanged("StopQuantityRoundToWholeNumberSize3");
					OnPropertyChanged("StopQuantityRoundToWholeNumber");
				}
			}
		}

		public SearchableEntities SearchOptions
		{
			get { return _searchOptions; }
			set
			{
				// The equality test runs on the incoming value before it is adjusted. After the
				// adjustment the result may equal the old value, and it is still stored and
				// raised.
				if (_searchOptions != value)
				{
					// Removing Order also removes both dropped flags. For example, going from
					// Order | Dropped to Dropped alone leaves no flags at all.
					if (!value.HasFlag(SearchableEntities.Order)
						&& _searchOptions.HasFlag(SearchableEntities.Order))
					{
						if (value.HasFlag(SearchableEntities.Dropped))
						{
							value &= ~SearchableEntities.Dropped;
						}
						if (value.HasFlag(SearchableEntities.ArchivedDropped))
						{
							value &= ~SearchableEntities.ArchivedDropped;
						}
					}

					// A dropped flag cannot stand without Order. For example, Dropped assigned
					// from nothing becomes Order | Dropped.
					if ((value.HasFlag(SearchableEntities.Dropped) || value.HasFlag(SearchableEntities.ArchivedDropped)) && !value.HasFlag(SearchableEntities.Order))
					{
						value |= SearchableEntities.Order;
					}

					_searchOptions = value;
					OnPropertyChanged("SearchOptions");
				}
			}
		}

        #endregion

        #region Methods

        /// <summary>
        /// Enabled or Color edits on any alert view model are republished as the matching options
        /// array name, because those arrays are rebuilt on each read and bindings need a notice to
        /// re-read.
        /// </summary>
        private void AlertOptionViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			if (args.PropertyName == "Enabled" || args.PropertyName == "Color")
			{
				if (sender is RouteAlertOptionViewModel)
				{
					OnPropertyChanged("RouteAlertOptions");
				}
				else if (sender is StopAlertOptionViewModel)
				{
					OnPropertyChanged("StopAlertOptions");
				}
				else if (sender is StopTemplateAlertOptionViewModel)
				{
					OnPropertyChanged("StopTemplateAlertOptions");
				}
				else if (sender is UnassignedOrderGroupAlertOptionViewModel)
				{
					OnPropertyChanged("UnassignedOrderGroupAlertOptions");
				}
			}
		}

		/// <summary>
		/// Normalises one restricted speed: 0 means no restriction and maps to null, fractions
		/// between 0 and 1 round up to 1, and values near or above the cap are pulled to it. A null
		/// input falls through every comparison and is returned as null.
		/// </summary>
		private double? ValidateMinAndMaxSpeed(double? restrictedTravelSpeed, SpeedUnit speedUnit)
		{
			if (restrictedTravelSpeed == 0)
			{
				return null;
			}
			else if (speedUnit != SpeedUnit.KilometersPerHour)
			{
				// Any unit except km/h: values above 99 and below 101, or above 100, become 100.
				// For example, 99.5 gives 100, 100.4 gives 100, 250 gives 100, and 99 stays 99.
				if (restrictedTravelSpeed > 99 && restrictedTravelSpeed < 101 || restrictedTravelSpeed > DefaultMaxUrgency)
				{
					return DefaultMaxUrgency;
				}
				else if (restrictedTravelSpeed > 0 && restrictedTravelSpeed < 1)
				{
					// For example, 0.3 gives 1 in either unit.
					return 1;
				}
			}
			else
			{
				// In km/h, only values strictly between 160 and 161 are pulled down. For example,
				// 160.5 gives 160.
				if (restrictedTravelSpeed > 160 && restrictedTravelSpeed < 161)
				{
					return 160;
				}
				else if (restrictedTravelSpeed > 0 && restrictedTravelSpeed < 1)
				{
					return 1;
				}
			}
			return restrictedTravelSpeed;
		} //end validate RestrictedTravelSpeed

		/// <summary>
		/// Called from PrepareItem. It acts only when the loaded unit differs from NewSpeedUnit and
		/// some speed differs from the loaded snapshot. It mutates the argument in place and
		/// returns the same object.
		/// </summary>
		public Region.RestrictedTravelSpeedsByRoadClass ValidateRestrictedTravelSpeed(Region.RestrictedTravelSpeedsByRoadClass RestrictedTravelSpeed)
		{
			var usersOriginalSpeedUnit = NewSpeedUnit;

			if (OriginalSpeedUnit != usersOriginalSpeedUnit && CompareRestrictedTravelSpeeds(RestrictedTravelSpeed))
			{
				if (OriginalSpeedUnit == SpeedUnit.KilometersPerHour)
				{
					// From km/h the numbers are clamped with NewSpeedUnit's rule and relabelled as
					// mph without arithmetic conversion. A null clamp result (speed 0) is stored
					// as 0.
					RestrictedTravelSpeed.Interstate = new Speed(ValidateMinAndMaxSpeed(RestrictedTravelSpeed.Interstate.Value, usersOriginalSpeedUnit) ?? 0, SpeedUnit.MilesPerHour);

					RestrictedTravelSpeed.Primary = new Speed(ValidateMinAndMaxSpeed(RestrictedTravelSpeed.Primary.Value, usersOriginalSpeedUnit) ?? 0, SpeedUnit.MilesPerHour);

					RestrictedTravelSpeed.Secondary = new Speed(ValidateMinAndMaxSpeed(RestrictedTravelSpeed.Secondary.Value, usersOriginalSpeedUnit) ?? 0, SpeedUnit.MilesPerHour);

					RestrictedTravelSpeed.Local = new Speed(ValidateMinAndMaxSpeed(RestrictedTravelSpeed.Local.Value, usersOriginalSpeedUnit) ?? 0, SpeedUnit.MilesPerHour);

					RestrictedTravelSpeed.Ramp = new Speed(ValidateMinAndMaxSpeed(RestrictedTravelSpeed.Ramp.Value, usersOriginalSpeedUnit) ?? 0, SpeedUnit.MilesPerHour);

					RestrictedTravelSpeed.Unpaved = new Speed(ValidateMinAndMaxSpeed(RestrictedTravelSpeed.Unpaved.Value, usersOriginalSpeedUnit) ?? 0, SpeedUnit.MilesPerHour);
				}
				else
				{
					// From any other unit the numbers are relabelled as km/h unchanged and
					// unclamped.
					RestrictedTravelSpeed.Interstate = new Speed(RestrictedTravelSpeed.Interstate.Value, SpeedUnit.KilometersPerHour);
					RestrictedTravelSpeed.Primary = new Speed(RestrictedTravelSpeed.Primary.Value, SpeedUnit.KilometersPerHour);
					RestrictedTravelSpeed.Secondary = new Speed(RestrictedTravelSpeed.Secondary.Value, SpeedUnit.KilometersPerHour);
					RestrictedTravelSpeed.Local = new Speed(RestrictedTravelSpeed.Local.Value, SpeedUnit.KilometersPerHour);
					RestrictedTravelSpeed.Ramp = new Speed(RestrictedTravelSpeed.Ramp.Value, SpeedUnit.KilometersPerHour);
					RestrictedTravelSpeed.Unpaved = new Speed(RestrictedTravelSpeed.Unpaved.Value, SpeedUnit.KilometersPerHour);
				}
			}
			return RestrictedTravelSpeed;
		} //end ValidateRestrictedTravelSpeed

		public bool CompareRestrictedTravelSpeeds(Region.RestrictedTravelSpeedsByRoadClass RestrictedTravelSpeeds)
		{
			// True when any of the six road classes differs from OriginalRestrictedTravelSpeeds
			// under Speed's != operator. The snapshot must have been set by Populate, otherwise
			// these member accesses have nothing to read.
			if (OriginalRestrictedTravelSpeeds.Interstate != RestrictedTravelSpeeds.Interstate || 
			    OriginalRestrictedTravelSpeeds.Primary != RestrictedTravelSpeeds.Primary || 
			    OriginalRestrictedTravelSpeeds.Secondary != RestrictedTravelSpeeds.Secondary || 
			    OriginalRestrictedTravelSpeeds.Local != RestrictedTravelSpeeds.Local || 
			    OriginalRestrictedTravelSpeeds.Ramp != RestrictedTravelSpeeds.Ramp || 
			    OriginalRestrictedTravelSpeeds.Unpaved != RestrictedTravelSpeeds.Unpaved)
			{
				return true;
			}
			return false;
		}

		private void RestrictedOperatingTimeDetailViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// Only the list's Items change is forwarded; other property changes on the list are
			// ignored here.
			if (args.PropertyName == "Items")
			{
				OnPropertyChanged("RestrictedOperatingHoursListViewModelItems");
			}
		}

		/// <summary>
		/// Replaces RouteAlerts with new, disabled view models with random colours. It makes one
		/// per flag in the given options or, if options is null or empty, one per RouteAlertFlags
		/// value. The matching Populate method then copies saved settings in.
		/// </summary>
		private void CreateRouteAlertViewModels(RouteAlertOption[] options)
		{
			var flagsList = new List<RouteAlertFlags>();

			if (options != null && options.Any())
			{
				foreach (var option in options)
				{
					flagsList.Add(option.Flag);
				}
			}
			else
			{ // using all alert flags
				foreach (var flag in Enum.GetValues(typeof(RouteAlertFlags)))
				{
					flagsList.Add((RouteAlertFlags)flag);
				}
			}

			// The setter raises RouteAlerts while the collection is still empty; the notice at the
			// end of the method follows once it is filled.
			RouteAlerts = new ObservableCollection<RouteAlertOptionViewModel>();
			foreach (var flag in flagsList)
			{
				// skip "All", "None", or "Unspecified"
				if ((int)flag == (int)RouteAlertFlags.All 
				    || flag == RouteAlertFlags.None 
				    || (int)flag == (int)RouteAlertFlags.Unspecified)
				{
				    continue;
				}

				var vm = new RouteAlertOptionViewModel
				{
					Flag = flag,
					Color = Color.ChooseRandomColor(),
					Enabled = false,
				};
				
				// Subscribing here lets Enabled and Color edits surface as RouteAlertOptions
				// changes through AlertOptionViewModelPropertyChanged.
				vm.PropertyChanged += AlertOptionViewModelPropertyChanged;
				
			    RouteAlerts.Add(vm);
				// Registered as a child of this view model, next to the settings children added in
				// the constructor.
				AddChild(vm);
			}

			OnPropertyChanged("RouteAlerts");
		} //end CreateRouteAlertViewModels

		/// <summary>
		/// Works like CreateRouteAlertViewModels for stop alerts. It also attaches a parameter
		/// object to flags that need extra settings.
		/// </summary>
		private void CreateStopAlertViewModels(StopAlertOption[] options)
		{
			var flagsList = new List<StopAlertFlags>();

			if (options != null && options.Any())
			{
				foreach (var option in options)
				{
					flagsList.Add(option.Flag);
				}
			}
			else
			{ // using all alert flags
				foreach (StopAlertFlags flag in Enum.GetValues(typeof(StopAlertFlags)))
				{
					// Urgency is left out of the default set. It can still arrive through saved
					// options, and PrepareItem strips it again before saving.
					if (flag != StopAlertFlags.Urgency)
					{
						flagsList.Add(flag);
					}
				}
			}

			StopAlerts = new ObservableCollection<StopAlertOptionViewModel>();
			foreach (var flag in flagsList)
			{	// skip "All" or "None" 
			    if ((int)flag == 425983 || flag == StopAlertFlags.None)
				{
				    continue;
				}

				var vm = new StopAlertOptionViewModel
				{
					Flag = flag,
					Color = Color.ChooseRandomColor(),
					Enabled = false,
				};

				//if we encounter a Priority/TWI/Urgency stop alert create the corresponding parameter viewmodle for the dialog window
				if ((int)flag == (int)StopAlertFlags.Priority)
				{
					vm.AlertParameter = new PriorityAlertParameter();
				}
				if ((int)flag == (int)StopAlertFlags.TimeWindowImportance)
				{
					vm.AlertParameter = new TimeWindowImportanceAlertParameter();
				}
				// Priority, TimeWindowImportance and Urgency each get their own parameter object.
				// Since the default list has no Urgency, this branch is reached only from saved
				// options.
				if ((int)flag == (int)StopAlertFlags.Urgency)
				{
					vm.AlertParameter = new UrgencyAlertParameter();
				}

				vm.PropertyChanged += AlertOptionViewModelPropertyChanged;
				
			    StopAlerts.Add(vm);
				AddChild(vm);
			}

			OnPropertyChanged("StopAlerts");
		} //end CreateStopAlertViewModels

		/// <summary>
		/// Works like CreateRouteAlertViewModels for stop template alerts. Only the Priority flag
		/// gets a parameter object.
		/// </summary>
		private void CreateStopTemplateAlertViewModels(StopTemplateAlertOption[] options)
		{
			var flagsList = new List<StopTemplateAlertFlags>();

			if (options != null && options.Any())
			{
				foreach (var option in options)
				{
					flagsList.Add(option.Flag);
				}
			}
			else
			{ // using all alert flags
				foreach (var flag in Enum.GetValues(typeof(StopTemplateAlertFlags)))
				{
					flagsList.Add((StopTemplateAlertFlags)flag);
				}
			}

			StopTemplateAlerts = new ObservableCollection<StopTemplateAlertOptionViewModel>();
			foreach (var flag in flagsList)
			{
				if (flag == StopTemplateAlertFlags.All || // "All"
				    flag == StopTemplateAlertFlags.None) // or "None"
				{
				    continue;
				}

				var vm = new StopTemplateAlertOptionViewModel
				{
					Flag = flag,
					Color = Color.ChooseRandomColor(),
					Enabled = false,
				};

				//if we encounter a Priority alert create the corresponding parameter viewmodle for the dialog window
				if (flag == StopTemplateAlertFlags.Priority)
				{
					vm.AlertParameter = new PriorityAlertParameter();
				}

				vm.PropertyChanged += AlertOptionViewModelPropertyChanged;

			    StopTemplateAlerts.Add(vm);
				AddChild(vm);
			}

			OnPropertyChanged("StopTemplateAlerts");
		} //end CreateStopTemplateAlertViewModels

		/// <summary>
		/// Works like CreateRouteAlertViewModels for unassigned order group alerts.
		/// </summary>
		private void CreateUnassignedOrderGroupAlertViewModels(UnassignedOrderGroupAlertOption[] options)
		{
			var flagsList = new List<UnassignedOrderGroupAlertFlags>();

			if (options != null && options.Any())
			{
				foreach (var option in options)
				{
					flagsList.Add(option.Flag);
				}
			}
			else
			{ // using all alert flags
				foreach (var flag in Enum.GetValues(typeof(UnassignedOrderGroupAlertFlags)))
				{
					flagsList.Add((UnassignedOrderGroupAlertFlags)flag);
				}
			}

			UnassignedOrderGroupAlerts = new ObservableCollection<UnassignedOrderGroupAlertOptionViewModel>();
			foreach (var flag in flagsList)
			{
				if (flag == UnassignedOrderGroupAlertFlags.All || // "All"
				    flag == UnassignedOrderGroupAlertFlags.None) // or "None"
				{
				    continue;
				}

				var vm = new UnassignedOrderGroupAlertOptionViewModel
				{
					Flag = flag,
					Color = Color.ChooseRandomColor(),
					Enabled = false,
				};

				//if we encounter a Priority/Urgency alert create the corresponding parameter viewmodle for the dialog window
				if (flag == UnassignedOrderGroupAlertFlags.Priority)
				{
					// This view model keeps separate Priority and Urgency parameter properties
					// instead of the single AlertParameter used for stop alerts.
					vm.PriorityParameter = new PriorityAlertParameter();
				}
				if (flag == UnassignedOrderGroupAlertFlags.Urgency)
				{
					vm.UrgencyParameter = new UrgencyAlertParameter();
				}

				vm.PropertyChanged += AlertOptionViewModelPropertyChanged;

			    UnassignedOrderGroupAlerts.Add(vm);
				AddChild(vm);
			}

			OnPropertyChanged("UnassignedOrderGroupAlerts");
		} //end CreateUnassignedOrderGroupAlertViewModels

		/// <summary>
		/// Copies saved settings into the first view model with the same flag. Options without a
		/// matching view model, such as skipped flags, are ignored, and view models without an
		/// option keep their defaults.
		/// </summary>
		private void PopulateRouteAlertViewModels(RouteAlertOption[] options)
		{
			if (options != null)
			{
				foreach (var option in options)
				{
					var vm = RouteAlerts.FirstOrDefault(a => a.Flag == option.Flag);
					if (vm != null)
					{
						vm.Populate(option);
					}
				}
			}
		} //end PopulateRouteAlertViewModels

		/// <summary>
		/// Same matching rule as PopulateRouteAlertViewModels, applied to stop alerts.
		/// </summary>
		private void PopulateStopAlertViewModels(StopAlertOption[] options)
		{
			if (options != null)
			{
				foreach (var option in options)
				{
					var vm = StopAlerts.FirstOrDefault(a => a.Flag == option.Flag);
					if (vm != null)
					{
						vm.Populate(option);
					}
				}
			}
		}

		/// <summary>
		/// Same matching rule as PopulateRouteAlertViewModels, applied to stop template alerts.
		/// </summary>
		private void PopulateStopTemplateAlertViewModels(StopTemplateAlertOption[] options)
		{
			if (options != null)
			{
				foreach (var option in options)
				{
					var vm = StopTemplateAlerts.FirstOrDefault(a => a.Flag == option.Flag);
					if (vm != null)
					{
						vm.Populate(option);
					}
				}
			}
		}

		/// <summary>
		/// Same matching rule as PopulateRouteAlertViewModels, applied to unassigned order group
		/// alerts.
		/// </summary>
		private void PopulateUnassignedOrderGroupAlertViewModels(UnassignedOrderGroupAlertOption[] options)
		{
			if (options != null)
			{
				foreach (var option in options)
				{
					var vm = UnassignedOrderGroupAlerts.FirstOrDefault(a => a.Flag == option.Flag);
					if (vm != null)
					{
						vm.Populate(option);
					}
				}
			}
		}

		/// <summary>
		/// Nulls six default-entity lookups through their setters; PackageType and
		/// TimeWindowImportance are left as they are. It then blocks selection and shows the
		/// disabled-items label. Lookup texts keep their content because the entity setters only
		/// refresh text for non-null values.
		/// </summary>
		private void ClearAndDisableDefaultEntities()
		{
			EquipmentType = null;
			LocationCategory = null;
			TimeWindowType = null;
			ServiceTimeType = null;
			OrderClass = null;
			Depot = null;
			AllowDefaultEntitySelection = false;
			IsDisabledItemsLableVisible = true;
		}

		/// <summary>
		/// Turns the list's edit actions into the detail array to save. Deletions come first, then
		/// additions with shared time ranges merged. Edits become a delete of the old row plus an
		/// add of a new one.
		/// </summary>
		private RegionRestrictedOperatingTimeDetail[] PrepareRestrictedOperatingTimeDetails(bool restrictedOparatingTimesAreOverridden)
		{
			List<RegionRestrictedOperatingTimeDetail> removed = new List<RegionRestrictedOperatingTimeDetail>();
			List<RegionRestrictedOperatingTimeDetail> modified = new List<RegionRestrictedOperatingTimeDetail>();

			foreach (var detail in RestrictedOperatingHoursListViewModel.Items)
			{

			    // A row the user deleted keeps its key so the delete targets it.
			    if (detail.Action == ActionType.Delete)
			    {
			        removed.Add(detail);
			    }
			    else if (detail.Action == ActionType.Edit)
			    {
			        //need to mark it as a deletion and insert a new (already prepared) detail
			        detail.Action = ActionType.Delete;
			        removed.Add(detail);
			        var newDetail = new RegionRestrictedOperatingTimeDetail()
			            {
			                RestrictedTimePeriod = detail.RestrictedTimePeriod,
			                Action = ActionType.Add
			            };

			        modified.Add(newDetail);
			    }
			    else
			    {
			        // Every remaining row, including ones the user did not touch, is sent as an
			        // Add with key 0.
			        detail.EntityKey = 0;
			        detail.Action = ActionType.Add;
			        modified.Add(detail);
			    }
			}

			// Deletions are replaced by delete markers for every key loaded in Populate in two
			// cases. First, when restricted times were overridden at load and are not overridden
			// now. Second, when some deleted key was not among the loaded keys. For example,
			// loaded keys {5,6} and a deletion of key 9 yield deletes for 5 and 6 only.
			if ((!restrictedOparatingTimesAreOverridden && _valueIsOverriddenWhenPopulate) ||
				(removed.Any() && removed.Select(d => d.EntityKey).ToList().Except(OverridenRegionRestrictedOperatingTimeDetailKeys).Any()))
			{
				removed.Clear();
				foreach (long key in OverridenRegionRestrictedOperatingTimeDetailKeys)
				{
					removed.Add(new RegionRestrictedOperatingTimeDetail()
					{
						EntityKey = key,
						Action = ActionType.Delete,
					});
				}
			}

			// Deletions go first in the array, then the merged additions.
			var details = new List<RegionRestrictedOperatingTimeDetail>();
			details.AddRange(removed);
			details.AddRange(CondenseTimeDetails(modified));
			return details.ToArray();
		}

		/// <summary>
		/// Merges entries with the same start and end into the first one by ORing their days. For
		/// example, Mon 08:00–10:00 and Wed 08:00–10:00 become one entry for Mon | Wed 08:00–10:00.
		/// The list passed in is changed in place.
		/// </summary>
		private RegionRestrictedOperatingTimeDetail[] CondenseTimeDetails(List<RegionRestrictedOperatingTimeDetail> detailsToSave)
		{
			for (var i = 0; i < detailsToSave.Count; i++)
			{
				var duplicatesToAdd = new List<RegionRestrictedOperatingTimeDetail>();
				for (var j = i + 1; j < detailsToSave.Count; j++)
				{
					if (detailsToSave[i].RestrictedTimePeriod.Start == detailsToSave[j].RestrictedTimePeriod.Start &&
						detailsToSave[i].RestrictedTimePeriod.End == detailsToSave[j].RestrictedTimePeriod.End)
					{
						// The earlier entry absorbs the later one's days, and the later one is
						// removed after the inner loop so indexes stay valid while scanning.
						detailsToSave[i].RestrictedTimePeriod.DaysOfWeek = detailsToSave[i].RestrictedTimePeriod.DaysOfWeek |
																		   detailsToSave[j].RestrictedTimePeriod.DaysOfWeek;
						duplicatesToAdd.Add(detailsToSave[j]);
					}
				}

				foreach (var detail in duplicatesToAdd)
				{
					detailsToSave.Remove(detail);
				}
			}

			return detailsToSave.ToArray();
		}

		/// <summary>
		/// Copies a Region into this editor. The order of steps matters: the override model must
		/// exist before child models are populated, ParentRegion and HasChildRegion must be set
		/// before MatrixOptionsEditable is read, and the speed and key snapshots are taken for
		/// PrepareItem. Missing sub-settings on the entity are replaced in place with empty
		/// objects.
		/// </summary>
		public override void Populate(Region item, EntityEditState editState, Collection<Region> existingEntities)
		{
			base.Populate(item, editState, null);

			// Goes through the clamping setter, so loaded speeds are normalised. For example, a
			// stored 0 becomes no restriction.
			RestrictedTravelSpeeds = item.RestrictedTravelSpeeds ?? new Region.RestrictedTravelSpeedsByRoadClass();

			RegionLevelEntityKey = item.RegionLevelEntityKey;

			var overridableProperties = item.OverriddenProperties ?? new OverridableRegionProperties();

			// Built from the parent region and the overridden flags; child models receive it or a
			// copy of it below.
			RegionOverrideViewModel = new OverrideViewModel(this, item.ParentRegion, overridableProperties);

			if (editState == EntityEditState.Existing)
			{
				Identifier = item.Identifier ?? string.Empty;
				// The identifier validator is swapped on Region each time an entity is loaded.
				// Existing regions keep the base rule, while new and cloned regions get the nested
				// rule that allows alphanumerics under compliance. Validate reads whichever was
				// set last.
				Region.IdentifierValidator = new IdentifierValidationRule();
			}
			else
			{
				// New and cloned regions start with a blank identifier, so a clone does not carry
				// its source's identifier.
				Identifier = string.Empty;
				Region.IdentifierValidator = new RegionIdentifierValidationRule();
			}

		    // Identifier editing is blocked for a region the entity marks as top-level compliance.
		    AllowIdentifierEdit = !item.IsTopLevelComplianceRegion;

			// Existing, cloned or new child regions take their settings from the entity. A new
			// top-level region takes defaults from the current context in the else branch.
			if ((editState != EntityEditState.New) || item.ParentRegion != null)
			{
				// A new child region prefers its parent's country and falls back to the entity's.
				// Existing and cloned regions use the entity's own.
				Country = (editState != EntityEditState.New)
					? item.DefaultCountry
					: item.ParentRegion?.DefaultCountry ?? item.DefaultCountry;

			    DisplayInternationalTimeZones = (editState != EntityEditState.New)
			        ? item.DisplayInternationalTimeZones
			        : item.ParentRegion?.DisplayInternationalTimeZones ?? item.DisplayInternationalTimeZones;
			    
				TimeZone = item.Defaults.TimeZone;
				// Rebuilt from days, hours and minutes, so seconds in the stored limit are
				// dropped.
				TimeLimitToArchivePlannedRoutes = new TimeSpan(item.TimeLimitToArchivePlannedRoutes.Days, item.TimeLimitToArchivePlannedRoutes.Hours, item.TimeLimitToArchivePlannedRoutes.Minutes, 0);
				TimeLimitToArchiveCompletedRoutes = new TimeSpan(item.TimeLimitToArchiveCompletedRoutes.Days, item.TimeLimitToArchiveCompletedRoutes.Hours, item.TimeLimitToArchiveCompletedRoutes.Minutes, 0);
				if (UserPermissions.HasDispatch)
				{
					AcknowledgeRouteExceptionsOnArchive = item.AcknowledgeRouteExceptionsOnArchive;
					AcknowledgeRouteNotesOnArchive = item.AcknowledgeRouteNotesOnArchive;
				}

				LeftTurnsPenalty = item.StreetSideTravelRules.LeftSidePenalty;
				AdditionalTimeToAvoidLeftTurns = item.StreetSideTravelRules.LeftSideAvoidanceTime;
				RightTurnsPenalty = item.StreetSideTravelRules.RightSidePenalty;
				AdditionalTimeToAvoidRightTurns = item.StreetSideTravelRules.RightSideAvoidanceTime;
				ApplyStreetSideTravelRulesToLocalRoads = item.StreetSideTravelRules.ApplyToLocalRoads;

				BusinessWeekViewModel.DaysOfWeek = item.BusinessWeek;

				MaxUrgency = item.MaxUrgency;
				SplitLineItemsOnWholeNumbers = item.SplitLineItemsOnWholeNumbers;
				UnitOfSplitLineItemsOnWholeNumbers = item.UnitOfSplitLineItemsOnWholeNumbers;
				UnitOfRestrictiveness = item.UnitOfRestrictiveness;
			}
			else
			{
				// A new top-level region takes the country from the context's business unit, or
				// from the current region if the business unit has none. The time-zone display
				// choice follows the same fallback.
				Country = SingleRegionContext.Current.BusinessUnit?.DefaultCountry
				          ?? SingleRegionContext.Current.Region.DefaultCountry;

			    DisplayInternationalTimeZones = SingleRegionContext.Current.BusinessUnit?.DisplayInternationalTimeZones
			        ?? SingleRegionContext.Current.Region.DisplayInternationalTimeZones;

				TimeZone = SingleRegionContext.Current.Region.Defaults.TimeZone;				
				// New top-level defaults: planned routes archive after 1 day and completed routes
				// after 5 hours, so both pass the non-zero check in Validate.
				TimeLimitToArchivePlannedRoutes = new TimeSpan(1, 0, 0, 0); // 1 days
				TimeLimitToArchiveCompletedRoutes = new TimeSpan(0, 5, 0, 0); // 5 hours
				if (UserPermissions.HasDispatch)
				{
					AcknowledgeRouteExceptionsOnArchive = true;
					AcknowledgeRouteNotesOnArchive = true;
				}

				LeftTurnsPenalty = new TimeSpan();
				RightTurnsPenalty = new TimeSpan();
				AdditionalTimeToAvoidLeftTurns = new TimeSpan();
				AdditionalTimeToAvoidRightTurns = new TimeSpan();
				ApplyStreetSideTravelRulesToLocalRoads = false;

				BusinessWeekViewModel.DaysOfWeek = (DayOfWeekFlags.Monday
				                                    | DayOfWeekFlags.Tuesday
				                                    | DayOfWeekFlags.Wednesday
				                                    | DayOfWeekFlags.Thursday
				                                    | DayOfWeekFlags.Friday);

				// New top-level regions also get a Monday–Friday business week, urgency cap 100,
				// and Size1 as the unit for line-item splitting and restrictiveness.
				MaxUrgency = DefaultMaxUrgency;
				SplitLineItemsOnWholeNumbers = false;
				UnitOfSplitLineItemsOnWholeNumbers = Quantities.FieldSize1;
				UnitOfRestrictiveness = Quantities.FieldSize1;
			}
			// Copied only after DaysOfWeek has been set in either branch, so the override model
			// starts from the loaded week.
			BusinessWeekOverrideViewModel = RegionOverrideViewModel.Copy(BusinessWeekViewModel, "DaysOfWeek", "BusinessWeek", null, false);

			GeocodeAccuraciesRequiringAttention = item.GeocodeAccuraciesRequiringAttention;

			// BusinessUnit is assigned while ParentRegion still holds its previous value, so its
			// setter may clear and lock the default entities. The check after the defaults are
			// loaded below settles the final state.
			BusinessUnit = item.BusinessUnit;
			Description = item.Description ?? string.Empty;
			ParentRegion = item.ParentRegion;
			// True only when the entity lists at least one child key; null and empty both count as
			// no children.
			HasChildRegion = item.ChildRegionEntityKeys != null && item.ChildRegionEntityKeys.Any();
			_businessDisplayName = item.BusinessDisplayName;

			//make sure that there is always a RoutingSessionSettings object attached to the region
			if (item.RoutingSessions == null)
			{
				item.RoutingSessions = new Region.RoutingSessionSettings();
			}
			AutoGenerateRoutingSession = item.RoutingSessions.AutoCreateSession;
			RoutingSessionDay = item.RoutingSessions.Day;
			AutoCreateSessionDescription = item.RoutingSessions.AutoCreateDescription ?? string.Empty;

			// Read after ParentRegion and HasChildRegion are set, since it depends on both. When
			// editing is blocked, the three matrix properties keep their previous values.
			if (MatrixOptionsEditable)
			{
			    if (item.MatrixOptionsOverride == null)
			    {
			        item.MatrixOptionsOverride = new Region.RegionMatrixOptions();
			    }
			    if (item.MatrixOptionsOverride.MaxFriendDistance != null)
			    {
			        // The stored distance is truncated to an int. For example, 1500.7 becomes
			        // 1500. PrepareItem writes it back in meters.
			        MaxFriendDistance = (int)item.MatrixOptionsOverride.MaxFriendDistance.Value._value;
			    }
			    MaxFriendCount = item.MatrixOptionsOverride.MaxFriendCount;
			    if (item.MatrixOptionsOverride.MaxDepotDistance != null)
			    {
			        MaxDepotDistance = (int)item.MatrixOptionsOverride.MaxDepotDistance.Value._value;
			    }
			}

			if (item.Defaults == null)
			{
			    item.Defaults = new Region.DefaultSettings();
			}
			// Default entities are assigned after the business unit, so a clear triggered by the
			// BusinessUnit setter does not wipe them. The decision follows right after.
			Depot = item.DefaultDepot;
			EquipmentType = item.DefaultEquipmentType;
			LocationCategory = item.DefaultLocationCategory;
			OrderClass = item.DefaultOrderClass;
			ServiceTimeType = item.DefaultServiceTimeType;
			TimeWindowImportance = item.Defaults.TimeWindowImportance;
			TimeWindowType = item.DefaultTimeWindowType;

			_workflowConfigurationEntityKey = item.Defaults.WorkflowConfigurationEntityKey;

			PackageType = item.DefaultPackageType;

			CostOfFuel = item.CostOfFuel;

			// Non-existing regions without a parent cannot pick default entities. Every other
			// region gets selection enabled and the disabled-items label hidden.
			if (EditState != EntityEditState.Existing && ParentRegion == null)
			{
				ClearAndDisableDefaultEntities();
			}
			else
			{
				IsDisabledItemsLableVisible = false;
				AllowDefaultEntitySelection = true;
			}

			RushHourOverride = item.RushHourOverride;

			if (item.TransitMatrixBuildStartTime != null)
			{
				TransitMatrixBuildStartTime = item.TransitMatrixBuildStartTime;
			}
			else
			{
				// A missing build start time shows as today's date at midnight.
				TransitMatrixBuildStartTime = DateTime.Today;
			}

			ShortestDistance = item.ShortestDistance;
			UseSingleFixedServiceTimeForSameCoordinateStops = item.UseSingleFixedServiceTimeForSameCoordinateStops;
			// Masked with AllowLineItems so the stored flag is loaded as false when the business
			// unit doesn't use line items.
			UseLineItemsToCalculateOrderSizes = AllowLineItems && item.UseLineItemsToCalculateOrderSizes;

		    // Aliases come from the entity's business unit, or from the defaults on BusinessUnit
		    // when it has none.
		    Size1Alias = item.BusinessUnit?.Size1Alias ?? BusinessUnit.DefaultSize1Alias;
		    Size2Alias = item.BusinessUnit?.Size2Alias ?? BusinessUnit.DefaultSize2Alias;
		    Size3Alias = item.BusinessUnit?.Size3Alias ?? BusinessUnit.DefaultSize3Alias;
			
			BulkThresholdViewModel.Populate(item.Defaults.BulkThreshold);
			// The override copy is taken after the threshold is populated so it starts from the
			// loaded quantities.
			BulkThresholdOverrideViewModel = RegionOverrideViewModel.Copy(BulkThresholdViewModel, "Quantities", "Defaults.BulkThreshold", null, false);

			// Goes through the aggregate setters, so null worker costs on the entity reset every
			// cost field to defaults.
			NonHelperWorkerCost = item.Defaults.WorkerCost;
			HelperWorkerCost = item.Defaults.HelperWorkerCost;

			if (item.CombineOrders == null)
            {
                item.CombineOrders = new Region.CombineOrdersSettings();
            }
			CombineOrdersEnabled = item.CombineOrders.Enabled;
            CombineOrdersWithDifferentLineItemType = item.CombineOrders.WithDifferentLineItemType;
			CombineOrdersWithDifferentOrderClass = item.CombineOrders.WithDifferentOrderClass;
			CombineOrdersWithDifferentSelector = item.CombineOrders.WithDifferentSelector;
			CombineOrdersWithDifferentTimeWindow = item.CombineOrders.WithDifferentTimeWindows;
            SplitOrdersEnabled = item.CombineOrders.SplitOrders;
		 	CombineOrdersWithDifferentBeginDate = item.CombineOrders.WithDifferentOrderBeginDate;
			CombineOrdersWithDifferentEndDate = item.CombineOrders.WithDifferentOrderEndDate;
			CombineOrdersWithDifferentUrgency = item.CombineOrders.WithDifferentOrderUrgency;

			// The view models are rebuilt from the saved flags, or from every flag if none are
			// saved.
			CreateRouteAlertViewModels(item.RouteAlertOptions);
			CreateStopAlertViewModels(item.StopAlertOptions);
			CreateStopTemplateAlertViewModels(item.StopTemplateAlertOptions);
			CreateUnassignedOrderGroupAlertViewModels(item.UnassignedOrderGroupAlertOptions);

			// Saved settings are copied in only for existing, cloned or child regions. A new
			// top-level region keeps every alert disabled with random colours.
			if ((EditState != EntityEditState.New) || (item.ParentRegion != null))
			{
				PopulateRouteAlertViewModels(item.RouteAlertOptions);
				PopulateStopAlertViewModels(item.StopAlertOptions);
				PopulateStopTemplateAlertViewModels(item.StopTemplateAlertOptions);
				PopulateUnassignedOrderGroupAlertViewModels(item.UnassignedOrderGroupAlertOptions);
			}
		
			RestrictedOperatingHoursListViewModel.Populate(item.RestrictedOperatingTimes, EditState);
			if (item.RestrictedOperatingTimes != null)
			{
				// Keys snapshot used by PrepareRestrictedOperatingTimeDetails to generate deletes
				// when the saved set has to be replaced.
				OverridenRegionRestrictedOperatingTimeDetailKeys = item.RestrictedOperatingTimes.ToList().Select(d => d.EntityKey).ToList();
			}
			_valueIsOverriddenWhenPopulate = overridableProperties.RestrictedOperatingTimes;

			// A new collection each Populate, holding the alert colours in list order: route,
			// stop, stop template, then unassigned order group.
			AdditionalColors = new ObservableCollection<Color>();
			foreach (var vm in RouteAlerts)
			{
				AdditionalColors.Add(vm.Color);
			}
			foreach (var vm in StopAlerts)
			{
				AdditionalColors.Add(vm.Color);
			}
			foreach (var vm in StopTemplateAlerts)
			{
				AdditionalColors.Add(vm.Color);
			}
			foreach (var vm in UnassignedOrderGroupAlerts)
			{
				AdditionalColors.Add(vm.Color);
			}

			// New top-level regions default the radius to 0.10 miles or 0.20 km. Any other
			// distance unit leaves the current value.
			if (EditState == EntityEditState.New && item.ParentRegion == null)
			{
				_serviceRadiusUnit = SingleRegionContext.CurrentDistanceUnit;
				if (_serviceRadiusUnit == DistanceUnit.Miles)
				{
					ServiceRadiusValue = .10;
				}
				else if (_serviceRadiusUnit == DistanceUnit.Kilometers)
				{
					ServiceRadiusValue = .20;
				}
			}
			else
			{
				// Otherwise the entity's radius number is used if present; the unit is refreshed
				// from the context when the entity has a business unit.
				if (item.ServiceRadius != null)
				{
					ServiceRadiusValue = item.ServiceRadius.Value;
				}
				if (item.BusinessUnit != null)
				{
					_serviceRadiusUnit = SingleRegionContext.CurrentDistanceUnit;
				}
			}

			// Each settings section is populated only when its permission shows it. Missing
			// sections on the entity are created empty first, so the children always receive an
			// object.
			if (ShowDVIRSettings)
			{
				if (item.DVIR == null)
				{
				    item.DVIR = new Region.DVIRSettings();
				}
				DVIRSettingsViewModel.Populate(RegionOverrideViewModel, item.DVIR);
			}

			if (ShowPerformanceSettings)
			{
				if (item.Performance == null)
				{
				    item.Performance = new Region.PerformanceSettings();
				}
				PerformanceSettingsViewModel.Populate(RegionOverrideViewModel, item, item.Performance);
			}

			// The mobile-device limits and the dispatch sections are read only for dispatch users.
			if (UserPermissions.HasDispatch)
			{
			    if (item.MobileDevice == null)
			    {
			        item.MobileDevice = new Region.MobileDeviceSettings();
			    }

			    _mobileDeviceMaximumPercentAbovePlannedSize1 = item.MobileDevice.MaximumPercentAbovePlannedSize1;
			    _mobileDeviceMaximumPercentAbovePlannedSize2 = item.MobileDevice.MaximumPercentAbovePlannedSize2;
			    _mobileDeviceMaximumPercentAbovePlannedSize3 = item.MobileDevice.MaximumPercentAbovePlannedSize3;

			    _mobileDeviceMaximumQuantitySize1 = item.MobileDevice.MaximumQuantitySize1;
			    _mobileDeviceMaximumQuantitySize2 = item.MobileDevice.MaximumQuantitySize2;
			    _mobileDeviceMaximumQuantitySize3 = item.MobileDevice.MaximumQuantitySize3;

				if (item.Dispatch == null)
				{
				    item.Dispatch = new Region.DispatchSettings();
				}
				if (item.StationaryEvent == null)
				{
				    item.StationaryEvent = new Region.StationaryEventSettings();
				}
				if (item.AutoArriveDepart == null)
				{
				    item.AutoArriveDepart = new Region.AutoArriveDepartSettings();
				}
				if (item.Telematics == null)
				{
				    item.Telematics = new Region.TelematicsSettings();
				}
				DispatchSettingsViewModel.Populate(RegionOverrideViewModel,
				                                   item.Dispatch, 
				                                   item.MobileDevice, 
				                                   item.AutoArriveDepart,
				                                   item.StationaryEvent, 
				                                   item.Telematics,
				                                   EditState);
			}

		    if (item.Search == null)
		    {
		        item.Search = new Region.SearchSettings();
		    }
		    // Goes through the SearchOptions setter, so the Order/Dropped coupling rules also
		    // apply to loaded values.
		    SearchOptions = item.Search.EntitiesToSearch;

			if (UserPermissions.HasCompliance)
			{
				if (item.ComplianceAddress == null)
				{
				    item.ComplianceAddress = new Region.ComplianceAddressSettings();
				}
				if (item.CarrierEntityKey != null)
				{
					ComplianceAddressViewModel.CarrierEntityKey = item.CarrierEntityKey;
				}
				// The parent region is given to the compliance address model before its Populate.
				// The HOS model is populated afterwards because it receives that model.
				ComplianceAddressViewModel.ParentRegion = item.ParentRegion;
				ComplianceAddressViewModel.Populate(RegionOverrideViewModel, item.ComplianceAddress, EditState);

				if (item.Hos == null)
				{
				    item.Hos = new Region.HosSettings();
				}
				HosSettingsViewModel.Populate(RegionOverrideViewModel,
				                              item,
				                              item.Hos,
				                              ComplianceAddressViewModel,
				                              AllowDefaultEntitySelection, EditState);

				// The video section is created only under compliance with the Safety feature, yet
				// the video model below is populated with item.Video either way.
				if (IsCriticalEventVideoPurchased)
				{
					if (item.Video == null)
						item.Video = new Region.VideoSettings();
				}
			}
			if (ShowIftaSettings)
			{
				if (item.Ifta == null)
				{
				    item.Ifta = new Region.IftaSettings();
				}
				IftaSettingsViewModel.Populate(RegionOverrideViewModel, item.Ifta, ComplianceAddressViewModel, IsTopLevelComplianceRegion);
			}
			// Existing and cloned regions use the entity's measurement options, and a new
			// top-level region uses its business unit's (or the context's). A new child region
			// reads its parent's options.
			if (EditState == EntityEditState.Cloned || EditState == EntityEditState.Existing)
            {
				RegionMeasurementUnitsViewModel.Populate(RegionOverrideViewModel, item.MeasurementOptions, null);
			}
			else if (EditState == EntityEditState.New && (ParentRegion == null))
			{
				RegionMeasurementUnitsViewModel.Populate(RegionOverrideViewModel, null, BusinessUnit ?? SingleRegionContext.Current.BusinessUnit);
			}
			else
			{
                RegionMeasurementUnitsViewModel.Populate(RegionOverrideViewModel, ParentRegion.MeasurementOptions, null);
			}

			WarnBeforeDispatchingRouteWithNoWorker = item.WarnBeforeDispatchingRouteWithNoWorker;
			WarnBeforeDispatchingRouteWithNoEquipment = item.WarnBeforeDispatchingRouteWithNoEquipment;


			HasUnsavedChanges = false;

		    RegionVideoSettingsViewModel.Populate(RegionOverrideViewModel, item.Video);

		    if (ShowPlanningOptions)
		    {
		        if (item.StrategicPlanning == null)
		        {
		            item.StrategicPlanning = new Region.StrategicPlanningSettings();
                }
		        RegionPlanningOptionsViewModel.Populate(RegionOverrideViewModel, item.StrategicPlanning);
		    }

			// Taken after every speed change in Populate; each read returns a new object, so this
			// is a separate snapshot. The unit comes from the interstate speed, or km/h if
			// missing.
			OriginalRestrictedTravelSpeeds = RestrictedTravelSpeeds;
			OriginalSpeedUnit = RestrictedTravelSpeeds?.Interstate.Unit ?? SpeedUnit.KilometersPerHour;

			// Same unit choice as the RestrictedTravelSpeeds setter: business unit measurement
			// options first, then the context's current speed unit.
			NewSpeedUnit = SingleRegionContext.CurrentSpeedUnit;
			if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
			{
				NewSpeedUnit = SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit;
			}

			ActiveAlertSettings = item.ActiveAlert;
			// Goes through the aggregate setter, which ignores null and so keeps the previous size
			// flags.
			StopQuantityRoundToWholeNumber = item.StopQuantityRoundToWholeNumber;
		}

		/// <summary>
		/// Writes the edited state back into the given Region, which may already hold values.
		/// Missing sub-settings are created so each child Prepare has an object to write into.
		/// Populate must have run first for the speed, override and key snapshots.
		/// </summary>
		public override void PrepareItem(ref Region item)
		{
		    base.PrepareItem(ref item);

		    // Speeds are relabelled by unit only when the unit changed since loading and the
		    // speeds were edited.
		    item.RestrictedTravelSpeeds = ValidateRestrictedTravelSpeed(RestrictedTravelSpeeds);
			// Set before PrepareRestrictedOperatingTimeDetails, which reads its
			// RestrictedOperatingTimes flag.
			item.OverriddenProperties = (OverridableRegionProperties)RegionOverrideViewModel.IsOverriddenFlags;
			item.BusinessUnit = BusinessUnit;
			item.Identifier = Identifier;
			item.Description = Description;
			item.ParentRegion = ParentRegion;
			item.BusinessWeek = BusinessWeekViewModel.DaysOfWeek;
			item.TransitMatrixBuildStartTime = TransitMatrixBuildStartTime;
			item.ShortestDistance = ShortestDistance;
			item.BusinessDisplayName = _businessDisplayName;
			
			if (item.RoutingSessions == null)
			{
			    item.RoutingSessions = new Region.RoutingSessionSettings();
			}
			item.RoutingSessions.AutoCreateSession = AutoGenerateRoutingSession;
			item.RoutingSessions.Day = RoutingSessionDay;
			item.RoutingSessions.AutoCreateDescription = AutoCreateSessionDescription;

			// Only when matrix options are editable, and only positive values are written. A zero
			// or empty field leaves the entity's existing matrix value in place.
			if (MatrixOptionsEditable)
			{
			    if (item.MatrixOptionsOverride == null)
			    {
			        item.MatrixOptionsOverride = new Region.RegionMatrixOptions();
			    }
			    if (MaxFriendDistance != null && MaxFriendDistance > 0)
			    {
			        item.MatrixOptionsOverride.MaxFriendDistance = new Distance1
			            {
			                _unit = DistanceUnit1.Meter,
			                _value = MaxFriendDistance.Value
			            };
			    }
			    if (MaxFriendCount != null && MaxFriendCount > 0)
			    {
			        item.MatrixOptionsOverride.MaxFriendCount = MaxFriendCount;
			    }
			    if (MaxDepotDistance != null && MaxDepotDistance > 0)
			    {
			        item.MatrixOptionsOverride.MaxDepotDistance = new Distance1
			            {
			                _unit = DistanceUnit1.Meter,
			                _value = MaxDepotDistance.Value
			            };
			    }
			}

			item.TimeLimitToArchiveCompletedRoutes = TimeLimitToArchiveCompletedRoutes;
			item.TimeLimitToArchivePlannedRoutes = TimeLimitToArchivePlannedRoutes;
		    item.DisplayInternationalTimeZones = DisplayInternationalTimeZones;
			
			if (item.Defaults == null)
			{
			    item.Defaults = new Region.DefaultSettings();
			}
			item.DefaultDepot = Depot;
			item.DefaultEquipmentType = EquipmentType;
			item.DefaultLocationCategory = LocationCategory;
			item.DefaultOrderClass = OrderClass;
			item.DefaultServiceTimeType = ServiceTimeType;
			item.DefaultTimeWindowType = TimeWindowType;
			item.DefaultPackageType = PackageType;

			item.Defaults.TimeWindowImportance = TimeWindowImportance;
			item.Defaults.TimeZone = TimeZone;
			// Only the country's ISO3 abbreviation is stored on the defaults.
			item.Defaults.CountryISO3Abbr = Country.ISO3Abbr;
			item.UseSingleFixedServiceTimeForSameCoordinateStops = UseSingleFixedServiceTimeForSameCoordinateStops;
			item.UseLineItemsToCalculateOrderSizes = UseLineItemsToCalculateOrderSizes;
			item.AcknowledgeRouteExceptionsOnArchive = AcknowledgeRouteExceptionsOnArchive;
			item.AcknowledgeRouteNotesOnArchive = AcknowledgeRouteNotesOnArchive;

			item.CostOfFuel = CostOfFuel;
			item.MaxUrgency = MaxUrgency;
			item.SplitLineItemsOnWholeNumbers = SplitLineItemsOnWholeNumbers;
			item.UnitOfSplitLineItemsOnWholeNumbers = UnitOfSplitLineItemsOnWholeNumbers;
			item.UnitOfRestrictiveness = UnitOfRestrictiveness;

			// The bulk threshold comes from the child model's own Prepare instead of a property
			// here.
			item.Defaults.BulkThreshold = BulkThresholdViewModel.Prepare();

			item.Defaults.WorkflowConfigurationEntityKey = _workflowConfigurationEntityKey;
			item.Defaults.WorkerCost = NonHelperWorkerCost;
			item.Defaults.HelperWorkerCost = HelperWorkerCost;

			if (item.CombineOrders == null)
			{
			    item.CombineOrders = new Region.CombineOrdersSettings();
			}
			item.CombineOrders.Enabled = CombineOrdersEnabled;
			item.CombineOrders.SplitOrders = SplitOrdersEnabled;
			item.CombineOrders.WithDifferentLineItemType = CombineOrdersWithDifferentLineItemType;
			item.CombineOrders.WithDifferentOrderClass = CombineOrdersWithDifferentOrderClass;
			item.CombineOrders.WithDifferentSelector = CombineOrdersWithDifferentSelector;
			item.CombineOrders.WithDifferentTimeWindows = CombineOrdersWithDifferentTimeWindow;
			item.CombineOrders.WithDifferentOrderBeginDate = CombineOrdersWithDifferentBeginDate;
			item.CombineOrders.WithDifferentOrderEndDate = CombineOrdersWithDifferentEndDate;
			item.CombineOrders.WithDifferentOrderUrgency = CombineOrdersWithDifferentUrgency;

			if (item.StreetSideTravelRules == null)
			{
			    item.StreetSideTravelRules = new Region.StreetSideLocationTravelRules();
			}
			item.StreetSideTravelRules.LeftSidePenalty = LeftTurnsPenalty;
			item.StreetSideTravelRules.LeftSideAvoidanceTime = AdditionalTimeToAvoidLeftTurns;
			item.StreetSideTravelRules.RightSidePenalty = RightTurnsPenalty;
			item.StreetSideTravelRules.RightSideAvoidanceTime = AdditionalTimeToAvoidRightTurns;
			item.StreetSideTravelRules.ApplyToLocalRoads = ApplyStreetSideTravelRulesToLocalRoads;

			// The array order follows the current list order, so drag-and-drop reordering is
			// saved.
			item.RouteAlertOptions = RouteAlertOptions;

			// Urgency stop alerts are removed before saving; a new view model is built for it
			// again on each Populate.
			var stopAlertOptionsWithoutUrgency = StopAlertOptions.ToList();
			stopAlertOptionsWithoutUrgency.RemoveAll(s => s.Flag == StopAlertFlags.Urgency);
			item.StopAlertOptions = stopAlertOptionsWithoutUrgency.ToArray();
			
			item.StopTemplateAlertOptions = StopTemplateAlertOptions;
			item.UnassignedOrderGroupAlertOptions = UnassignedOrderGroupAlertOptions;
			// Passes the override flag as set above, so the decision whether to replace the whole
			// set of restricted times uses the current state.
			item.RestrictedOperatingTimes = PrepareRestrictedOperatingTimeDetails(item.OverriddenProperties.RestrictedOperatingTimes);

			item.GeocodeAccuraciesRequiringAttention = GeocodeAccuraciesRequiringAttention;

			item.Search = new Region.SearchSettings()
			{
				EntitiesToSearch = SearchOptions
			};

			item.ServiceRadius = ServiceRadius;

            // Every optional section is created when missing, even for users without the matching
            // permission, so the entity always leaves with non-null sections.
            if (item.MobileDevice == null)
            {
                item.MobileDevice = new Region.MobileDeviceSettings();
            }

            item.MobileDevice.MaximumPercentAbovePlannedSize1 = _mobileDeviceMaximumPercentAbovePlannedSize1;
		    item.MobileDevice.MaximumPercentAbovePlannedSize2 = _mobileDeviceMaximumPercentAbovePlannedSize2;
		    item.MobileDevice.MaximumPercentAbovePlannedSize3 = _mobileDeviceMaximumPercentAbovePlannedSize3;

		    item.MobileDevice.MaximumQuantitySize1 = _mobileDeviceMaximumQuantitySize1;
		    item.MobileDevice.MaximumQuantitySize2 = _mobileDeviceMaximumQuantitySize2;
		    item.MobileDevice.MaximumQuantitySize3 = _mobileDeviceMaximumQuantitySize3;

		    if (item.Dispatch == null)
		    {
		        item.Dispatch = new Region.DispatchSettings();
		    }
		    if (item.AutoArriveDepart == null)
		    {
		        item.AutoArriveDepart = new Region.AutoArriveDepartSettings();
		    }
		    if (item.StationaryEvent == null)
		    {
		        item.StationaryEvent = new Region.StationaryEventSettings();
		    }
		    if (item.Telematics == null)
		    {
		        item.Telematics = new Region.TelematicsSettings();
		    }
		    if (item.BelbemexNavigation == null)
		    {
		        item.BelbemexNavigation = new Region.BelbemexNavigationSettings();
		    }
		    if (item.TravelPathCalculator == null)
		    {
		        item.TravelPathCalculator = new Region.TravelPathCalculatorSettings();
		    }

			if (item.DVIR == null)
			{
			    item.DVIR = new Region.DVIRSettings();
			}
			if (item.Hos == null)
			{
			    item.Hos = new Region.HosSettings();
			}
			if (item.Ifta == null)
			{
			    item.Ifta = new Region.IftaSettings();
			}
			if (item.Performance == null)
			{
			    item.Performance = new Region.PerformanceSettings();
			}
			if (item.ComplianceAddress == null)
			{
			    item.ComplianceAddress = new Region.ComplianceAddressSettings();
			}
			if (item.StrategicPlanning == null)
			{
			    item.StrategicPlanning = new Region.StrategicPlanningSettings();
			}

			// Each child Prepare runs under the same condition as its Populate. Measurement units
			// are prepared without a condition.
			if (UserPermissions.HasDispatch)
			{
				DispatchSettingsViewModel.Prepare(item.Dispatch, item.MobileDevice, item.AutoArriveDepart, item.StationaryEvent, item.Telematics);
			}
			if (ShowDVIRSettings)
			{
				DVIRSettingsViewModel.Prepare(item.DVIR);
			}
			if (UserPermissions.HasCompliance)
			{
				ComplianceAddressViewModel.Prepare(item.ComplianceAddress);
				// Reads SelectedCarrier's key directly after the compliance address model has
				// prepared its settings.
				item.CarrierEntityKey = ComplianceAddressViewModel.SelectedCarrier.EntityKey;
				HosSettingsViewModel.Prepare(item, item.Hos);

				if (IsCriticalEventVideoPurchased)
					RegionVideoSettingsViewModel.Prepare(item.Video);
			}
			if (ShowIftaSettings)
			{
				IftaSettingsViewModel.Prepare(item.Ifta);
			}
			if (ShowPerformanceSettings)
			{
				PerformanceSettingsViewModel.Prepare(item, item.Performance);
			}

			RegionMeasurementUnitsViewModel.Prepare(item.MeasurementOptions);

			if (ShowPlanningOptions)
			{
				RegionPlanningOptionsViewModel.Prepare(item.StrategicPlanning);
			}

			item.WarnBeforeDispatchingRouteWithNoWorker = WarnBeforeDispatchingRouteWithNoWorker;
			item.WarnBeforeDispatchingRouteWithNoEquipment = WarnBeforeDispatchingRouteWithNoEquipment;

			item.RegionLevelEntityKey = RegionLevelEntityKey;

			item.ActiveAlert = ActiveAlertSettings; 
			
			item.RushHourOverride = RushHourOverride;

			item.StopQuantityRoundToWholeNumber = StopQuantityRoundToWholeNumber;

			// Cleared after writing, since the editor state now matches the entity.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Checks run in a fixed order and the first failure is returned; later checks don't run.
		/// The sequence is identifier, lookups, costs, business week, archive limits, child models,
		/// speeds, country and search options. Child models whose sections are hidden are skipped,
		/// except compliance address, dispatch and HOS.
		/// </summary>
		public override ValidationResult Validate()
		{
			// Uses whichever identifier validator Populate set on Region for this edit state.
			var result = Region.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

            // Text typed into a lookup that resolved to no entity is reported as an invalid value
            // before the entity's own validator runs. The other default-entity lookups below
            // repeat this check.
            if (BusinessUnit == null && !string.IsNullOrEmpty(BusinessUnitLookupText))
            {
                return new ValidationResult(false, string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.BusinessUnitTitle));
            }
            result = Region.BusinessUnitValidator.Validate(BusinessUnit, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = BulkThresholdViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

			if (Depot == null && !string.IsNullOrEmpty(DepotLookupText))
			{
				return new ValidationResult(false, string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.DepotTitle));
			}
            result = Region.DefaultDepotValidator.Validate(Depot, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

            if (LocationCategory == null && !string.IsNullOrEmpty(LocationCategoryLookupText))
            {
                return new ValidationResult(false, string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.LocationCategoryTitle));
            }
            result = Region.DefaultLocationCategoryValidator.Validate(LocationCategory, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            if (OrderClass == null && !string.IsNullOrEmpty(OrderClassLookupText))
            {
                return new ValidationResult(false, string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.OrderClassTitle));
            }
            result = Region.DefaultOrderClassValidator.Validate(OrderClass, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

            if (ServiceTimeType == null && !string.IsNullOrEmpty(ServiceTimeTypeLookupText))
            {
                return new ValidationResult(false, string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.ServiceTimeTypeTitle));
            }
            result = Region.DefaultServiceTimeTypeValidator.Validate(ServiceTimeType, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

            if (TimeWindowType == null && !string.IsNullOrEmpty(TimeWindowTypeLookupText))
            {
                return new ValidationResult(false, string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.TimeWindowTypeTitle));
            }
            result = Region.DefaultTimeWindowTypeValidator.Validate(TimeWindowType, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

            if (EquipmentType == null && !string.IsNullOrEmpty(EquipmentTypeLookupText))
            {
                return new ValidationResult(false, string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.EquipmentTypeTitle));
            }
            result = Region.DefaultEquipmentTypeValidator.Validate(EquipmentType, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

			result = ComplianceAddressViewModel.Validate();
			if (!result.IsValid)
			{
				return result;
			}

			// Each non-helper cost field has its own validator, then each helper field; the first
			// out-of-range value wins.
			result = Region.DefaultsWorkerCostFixedRouteCostValidator.Validate(NonHelperCostsFixedRouteCost, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsWorkerCostMinDistanceValueValidator.Validate(NonHelperCostsMinDistance, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsWorkerCostMinimumStopsValidator.Validate(NonHelperCostsMinStops, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsWorkerCostMinSizeCountValidator.Validate(NonHelperCostsMinSizeCount, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsWorkerCostMinTimeValidator.Validate(NonHelperCostsMinTime, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsWorkerCostOvertimeHoursBeginValidator.Validate(NonHelperCostsOvertimeHoursBegin, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsWorkerCostOvertimePayRateValidator.Validate(NonHelperCostsOvertimePayRate, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsWorkerCostPerDistanceRateValueValidator.Validate(NonHelperCostsPerDistanceRateValue, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsWorkerCostPerSizeOverMinValidator.Validate(NonHelperCostsPerSizeOverMin, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsWorkerCostPerStopRateValidator.Validate(NonHelperCostsPerStopRate, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsWorkerCostRegularPayRateValidator.Validate(NonHelperCostsRegularPayRate, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

			result = Region.DefaultsHelperWorkerCostFixedRouteCostValidator.Validate(HelperCostsFixedRouteCost, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsHelperWorkerCostMinDistanceValueValidator.Validate(HelperCostsMinDistance, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsHelperWorkerCostMinimumStopsValidator.Validate(HelperCostsMinStops, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsHelperWorkerCostMinSizeCountValidator.Validate(HelperCostsMinSizeCount, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsHelperWorkerCostMinTimeValidator.Validate(HelperCostsMinTime, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsHelperWorkerCostOvertimeHoursBeginValidator.Validate(HelperCostsOvertimeHoursBegin, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsHelperWorkerCostOvertimePayRateValidator.Validate(HelperCostsOvertimePayRate, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsHelperWorkerCostPerDistanceRateValueValidator.Validate(HelperCostsPerDistanceRateValue, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsHelperWorkerCostPerSizeOverMinValidator.Validate(HelperCostsPerSizeOverMin, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsHelperWorkerCostPerStopRateValidator.Validate(HelperCostsPerStopRate, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.DefaultsHelperWorkerCostRegularPayRateValidator.Validate(HelperCostsRegularPayRate, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

			result = Common.Core.Models.TimeWindowClientDetail.DaysOfWeekValidator.Validate(BusinessWeekViewModel.DaysOfWeek, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

			//time limit to archive completed/planned routes must not be zero
			if (DaysToArchiveCompletedRoutes == 0)
			{
				if (HoursMinutesToArchiveCompletedRoutes.Minutes == 0)
				{ //only dispatchers can edit completed stops that are on archived routes (use this value to archive routes) 
					// For completed routes a zero limit is rejected only for dispatch users. For
					// example, 0 days 00:00 fails for them, while 0 days 00:15 passes for
					// everyone.
					if (HoursMinutesToArchiveCompletedRoutes.Hours == 0 && UserPermissions.HasDispatch)
					{
						return new ValidationResult(false, AdministrationResources.TimeToArchiveRoutesValidationError);
					} 
				}
			}
			// A zero planned-route limit is rejected for every user; 0 days 00:00 fails and 0 days
			// 01:00 passes.
			if (DaysToArchivePlannedRoutes == 0)
			{
				if (HoursMinutesToArchivePlannedRoutes.Minutes == 0)
				{
					if (HoursMinutesToArchivePlannedRoutes.Hours == 0)
						return new ValidationResult(false, AdministrationResources.TimeToArchiveRoutesValidationError);
				}
			}

			result = DispatchSettingsViewModel.Validate();
			if (!result.IsValid)
			{
				return result;
			}

			result = Region.ServiceRadiusValueValidator.Validate(ServiceRadiusValue, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

			result = Region.CostOfFuelValidator.Validate(CostOfFuel, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			
			// MaxDepotDistance and MaxFriendDistance share one distance validator; MaxFriendCount
			// has its own.
			result = Region.MatrixDistanceValidator.Validate(MaxDepotDistance, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.MatrixFriendValidator.Validate(MaxFriendCount, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}
			result = Region.MatrixDistanceValidator.Validate(MaxFriendDistance, CultureInfo.CurrentUICulture);
			if (!result.IsValid)
			{
				return result;
			}

		    result = HosSettingsViewModel.Validate();
		    if (!result.IsValid)
		    {
		        return result;
		    }

            if (ShowIftaSettings)
            {
                result = IftaSettingsViewModel.Validate();
                if (!result.IsValid)
                {
                    return result;
                }
            }

		    if (ShowPerformanceSettings)
		    {
		        result = PerformanceSettingsViewModel.Validate();
		        if (!result.IsValid)
		        {
		            return result;
		        }
		    }

			if (IsCriticalEventVideoPurchased)
			{
				result = RegionVideoSettingsViewModel.Validate();
				if (!result.IsValid)
				{
					return result;
				}
			}

			result = Region.MaxUrgencyValidator.Validate(MaxUrgency, CultureInfo.CurrentUICulture);

			if (!result.IsValid)
			{
				return result;
			}

			// Same speed unit choice as the RestrictedTravelSpeeds setter, so the limits below
			// match how values were clamped.
			var transpedMeasureUnit = SingleRegionContext.CurrentSpeedUnit;
			if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
			{
				transpedMeasureUnit = SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit;
			}

			if(transpedMeasureUnit == SpeedUnit.KilometersPerHour)
			{
				// Each road-class validator's MaxValue is reassigned before use: 160 for km/h and
				// 100 otherwise. The setting remains on Region's validator after this call
				// returns.
				Region.InterstateValidator.MaxValue = 160;
				result = Region.InterstateValidator.Validate(InterstateValue, CultureInfo.CurrentUICulture);

			}
			else
			{
				Region.InterstateValidator.MaxValue = 100;
				result = Region.InterstateValidator.Validate(InterstateValue, CultureInfo.CurrentUICulture);

			}

			if (!result.IsValid)
			{
				return result;
			}

			if (transpedMeasureUnit == SpeedUnit.KilometersPerHour)
			{
				Region.PrimaryValidator.MaxValue = 160;
				result = Region.PrimaryValidator.Validate(PrimaryValue, CultureInfo.CurrentUICulture);
			}
			else
			{
				Region.PrimaryValidator.MaxValue = 100;
				result = Region.PrimaryValidator.Validate(PrimaryValue, CultureInfo.CurrentUICulture);
			}

			if (!result.IsValid)
			{
				return result;
			}

			if (transpedMeasureUnit == SpeedUnit.KilometersPerHour)
			{
				Region.SecondaryValidator.MaxValue = 160;
				result = Region.SecondaryValidator.Validate(SecondaryValue, CultureInfo.CurrentUICulture);
			}
			else
			{
				Region.SecondaryValidator.MaxValue = 100;
				result = Region.SecondaryValidator.Validate(SecondaryValue, CultureInfo.CurrentUICulture);
			}

			if (!result.IsValid)
			{
				return result;
			}

			if (transpedMeasureUnit == SpeedUnit.KilometersPerHour)
			{
				Region.LocalValidator.MaxValue = 160;
				result = Region.LocalValidator.Validate(LocalValue, CultureInfo.CurrentUICulture);
			}
			else
			{
				Region.LocalValidator.MaxValue = 100;
				result = Region.LocalValidator.Validate(LocalValue, CultureInfo.CurrentUICulture);
			}

			if (!result.IsValid)
			{
				return result;
			}

			if (transpedMeasureUnit == SpeedUnit.KilometersPerHour)
			{
				Region.RampValidator.MaxValue = 160;
				result = Region.RampValidator.Validate(RampValue, CultureInfo.CurrentUICulture);
			}
			else
			{
				Region.RampValidator.MaxValue = 100;
				result = Region.RampValidator.Validate(RampValue, CultureInfo.CurrentUICulture);
			}

			if (!result.IsValid)
			{
				return result;
			}

			if (transpedMeasureUnit == SpeedUnit.KilometersPerHour)
			{
				Region.UnpavedValidator.MaxValue = 160;
				result = Region.UnpavedValidator.Validate(UnpavedValue, CultureInfo.CurrentUICulture);
			}
			else
			{
				Region.UnpavedValidator.MaxValue = 100;
				result = Region.UnpavedValidator.Validate(UnpavedValue, CultureInfo.CurrentUICulture);
			}

			if (!result.IsValid)
			{
				return result;
			}

			// Validated through the country's ISO3 abbreviation.
			result = Region.CountryValidator.Validate(Country.ISO3Abbr, CultureInfo.CurrentCulture);
			if (!result.IsValid)
			{
				return result;
			}

		    if (ShowPlanningOptions)
		    {
		        result = RegionPlanningOptionsViewModel.Validate();
		        if (!result.IsValid)
		        {
		            return result;
		        }
		    }

            // Searching sensitive addresses requires both UnassignedOrderGroup and Order. For
            // example, SensitiveAddress | Order alone fails.
            if (SearchOptions.HasFlag(SearchableEntities.SensitiveAddress) && (!SearchOptions.HasFlag(SearchableEntities.UnassignedOrderGroup) || !SearchOptions.HasFlag(SearchableEntities.Order)))
            {
                return new ValidationResult(false, AdministrationResources.UnassignedOrderGroupValidationError);
            }

		    // When the edited region is the current context region, a valid result carrying a
		    // refresh message is returned and base.Validate is not reached.
		    if (EntityKey == SingleRegionContext.Current.RegionEntityKey)
		    {
		        return new ValidationResult(true, AdministrationResources.RefreshRequiredRegionUpdatedMessage);
		    }

		    return base.Validate();
		}

		/// <summary>
		/// Finds the target list by comparing the destination container with each alert collection.
		/// It reorders that list and raises both the collection and its options array name so
		/// bindings and the saved order update.
		/// </summary>
		public void ExecuteDrop(DropObject dropObject)
		{
			if (dropObject.DestinationContainer == RouteAlerts)
			{
				ExecuteDrop(RouteAlerts, RouteAlertsListViewModel, dropObject);
				OnPropertyChanged("RouteAlertOptions");
				OnPropertyChanged("RouteAlerts");
			}
			if (dropObject.DestinationContainer == StopAlerts)
			{
				ExecuteDrop(StopAlerts, StopAlertsListViewModel, dropObject);
				OnPropertyChanged("StopAlertOptions");
				OnPropertyChanged("StopAlerts");
			}
			if (dropObject.DestinationContainer == StopTemplateAlerts)
			{
				ExecuteDrop(StopTemplateAlerts, StopTemplateAlertsListViewModel, dropObject);
				OnPropertyChanged("StopTemplateAlertOptions");
				OnPropertyChanged("StopTemplateAlerts");
			}
			if (dropObject.DestinationContainer == UnassignedOrderGroupAlerts)
			{
				ExecuteDrop(UnassignedOrderGroupAlerts, UnassignedOrderGroupAlertsListViewModel, dropObject);
				OnPropertyChanged("UnassignedOrderGroupAlertOptions");
				OnPropertyChanged("UnassignedOrderGroupAlerts");
			}
		}

		/// <summary>
		/// Reorders or appends the dragged alerts in one list. DropAllowed is expected to have
		/// checked that every dragged object is a T.
		/// </summary>
		private void ExecuteDrop<T>(ObservableCollection<T> list, IDragDropListViewModel dragViewModel, DropObject dropObject)
			where T : AlertOptionViewModel
		{
			// Anything other than an enumerable of objects is ignored.
			var selectedObjects = dropObject.DropData as IEnumerable<object>;
			if (selectedObjects == null)
			{
				return;
			}

			var selectedAlerts = new ObservableCollection<T>();
			foreach (var obj in selectedObjects)
			{
				// A direct cast; an item of another type would throw here.
				selectedAlerts.Add((T)obj);
			}

			if (dropObject.ObjectDroppedOn is T)
			{ // dropped On Alert object, place it in the list at the proper place
				var alertDroppedOn = (dropObject.ObjectDroppedOn as T);
				// first remove them all from the list
				foreach (var alert in selectedAlerts)
				{
					// The dragged items are removed first so their old positions don't shift the
					// target's index during reinsertion.
					list.Remove(alert);
				}

				// reinsert them before
				if (dropObject.DropPosition == DropPosition.After)
				{
					foreach (var alert in selectedAlerts)
					{
						// Each item is inserted at the target's current index, which pushes the
						// target right and keeps the selection order. For example, [A,B,C] with
						// X,Y dropped on B gives [A,X,Y,B,C].
						list.Insert(list.IndexOf(alertDroppedOn), alert);

					}
				}
				else
				{ // congregate them after the list
					// Inserting in reverse just past the target keeps the selection order. For
					// example, [A,B,C] with X,Y dropped on B gives [A,B,X,Y,C].
					foreach (var alert in selectedAlerts.Reverse())
					{
						list.Insert(list.IndexOf(alertDroppedOn) + 1, alert);
					}
				}
			}
			else if (dropObject.ObjectDroppedOn is RegionViewModel)
			{ // just moving it to another list
				// A drop on the editor itself appends the selection to the end of the list.
				foreach (var alert in selectedAlerts)
				{
					list.Add(alert);
				}
			}
		}

		/// <summary>
		/// Only the four alert collections accept drops; any other destination is refused.
		/// </summary>
		public bool DropAllowed(DropObject dropObject)
		{
			if (dropObject.DestinationContainer == RouteAlerts)
			{
				return DropAllowed<RouteAlertOptionViewModel>(dropObject);
			}
			if (dropObject.DestinationContainer == StopAlerts)
			{
				return DropAllowed<StopAlertOptionViewModel>(dropObject);
			}
			if (dropObject.DestinationContainer == StopTemplateAlerts)
			{
				return DropAllowed<StopTemplateAlertOptionViewModel>(dropObject);
			}
			if (dropObject.DestinationContainer == UnassignedOrderGroupAlerts)
			{
				return DropAllowed<UnassignedOrderGroupAlertOptionViewModel>(dropObject);
			}
			return false;
		}

		/// <summary>
		/// Refuses the drop unless every dragged object is a T, at least one was dragged, and the
		/// destination collection's runtime type matches ObservableCollection of T.
		/// </summary>
		private bool DropAllowed<T>(DropObject dropObject) where T : AlertOptionViewModel
		{
			var selectedObjects = dropObject.DropData as IEnumerable<object>;
			if (selectedObjects == null)
			{
				return false;
			}

			var selectedAlerts = new ObservableCollection<T>();
			foreach (var obj in selectedObjects)
			{
				if (!(obj is T))
				{
					return false;
				}
				selectedAlerts.Add((T)obj);
			}

			// Comparing runtime types keeps, for example, route alerts out of the stop alert list
			// even though both derive from AlertOptionViewModel.
			if (selectedAlerts.Count > 0 && dropObject.DestinationContainer.GetType() == selectedAlerts.GetType())
			{ //the returning list is the same 'type' as the one we want to drag into
				if (dropObject.ObjectDroppedOn is T && selectedAlerts.Contains(dropObject.ObjectDroppedOn as T))
				{ //dont allow to 'drop' an alert onto itself
					return false;
				}
				return true;
			}
			return false;
		}

		public bool PlacementAllowed(DropObject dropObject)
		{
			// there are no groups in the lists at this point only drag copy
			return true;
		}
        #endregion

        /// <summary>
        /// Overridden identifier validation rule to support alphanumeric ids when compliance is enabled.
        /// </summary>
        private class RegionIdentifierValidationRule : IdentifierValidationRule
        {
            /// <summary>
            /// With compliance the pattern allows letters and digits up to MaxLength. Otherwise the
            /// base rule's expression is used.
            /// </summary>
            public override string Expression
            {
                get
                {
                    if (UserPermissions.HasCompliance)
                    {
                        // The doubled braces are literal braces for string.Format. For example,
                        // MaxLength 10 gives ^[a-zA-Z0-9]{0,10}$.
                        return string.Format("^[a-zA-Z0-9]{{0,{0}}}$", MaxLength);
                    }

                    return base.Expression;
                }
            }

            public override ValidationResult Validate(object value, CultureInfo cultureInfo)
            {
                // A null or empty identifier passes this rule; any other value must match
                // Expression completely.
                if (!string.IsNullOrEmpty((string)value) && !Regex.IsMatch((string)value, Expression))
                {
                    return new ValidationResult(false, AdministrationResources.ValidationAlphanumericMessage);
                }

                return new ValidationResult(true, null);
            }
        }
    }
}
