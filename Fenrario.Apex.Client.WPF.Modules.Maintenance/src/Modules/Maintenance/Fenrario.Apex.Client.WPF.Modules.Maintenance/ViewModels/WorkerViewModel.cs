/*
 * Backs the worker edit form: Populate copies a Worker entity into bindable properties, and
 * PrepareItem writes them back onto an entity before saving. Validate runs a fixed chain of checks
 * and returns the first failure. Setters do more than store values, so the order of assignments in
 * Populate matters. The driver-compliance flag resets the mobile application type, the mobile
 * login and the HOS settings. Choosing HOS rule sets rebuilds the filtered USA and Canada lists
 * and their defaults. The constructor takes a copy of the region's HOS settings, which become the
 * worker's defaults whenever organization settings are switched off.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;
using CommonResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Property setters raise change notifications by string name, and some raise notifications for
    /// computed properties such as HasMobileLogin or ShowEldExemptExplanation, so renaming a
    /// property means updating those strings as well. The HOS values are kept in two forms: a set
    /// of region values captured in the constructor, and the worker's own values edited on the
    /// form.
    /// </summary>
    public class WorkerViewModel : EntityViewModel<Worker>
    {
        #region Private Fields

        /// <summary>
        /// Kept beyond the constructor because the host-mode properties resolve UserSession on
        /// every read, and the change-password command and the primary-region refresh resolve their
        /// services through it when they run.
        /// </summary>
        private readonly IUnityContainer _container;
        private long _businessUnitEntityKey;
        /// <summary>
        /// Copy of the region's HOS settings, read from the region context in the constructor.
        /// PopulateDefaultHOSSettings copies these onto the worker when organization settings are
        /// off, and PopulateCdlIssuingCountryAndState falls back to the country and state when it
        /// finds no driver licence country.
        /// </summary>
        private string _regionHosCountryISO3Abbr;
        private string _regionHosState;
        private bool _regionHosEnableBigDay;
        private bool _regionHosEnableAdverseWeather;
        private bool _regionHosEnablePersonalConveyance;
        private bool _regionHosAllowSplitPairings;
        private bool _regionHosWillPair;
        private double _regionHosMaxConveyanceDistance;
        private bool _regionHosEnableYardMove;
        private bool _regionHosEnablePromptForYardMove;
        private bool _regionHosEnableRestrictYardMove;
        private bool _regionHosEnableYardMovePowerCycle;
        private bool _regionHosEnableYardMoveSpeed;
        private bool _regionHosEnableYardMoveGeoFence;
        private HosYardMoveTerminationOptions _regionHosYardMoveTermination;
        private string _regionDefaultHosRule;
        /// <summary>
        /// Used as the lookup key for the region's default reporting location when
        /// PopulateDefaultHOSSettings resets the worker's HOS values.
        /// </summary>
        private long? _regionDefaultReportingLocationEntityKey;
        private string _regionEnabledRules;
        /// <summary>
        /// Starts with the constructor's region value. RefreshRegionDefaultEnableDriverCompliance
        /// and the PrimaryRegion handler replace it with the primary region's value, and it falls
        /// back to false when that region or its Hos is missing. It decides whether new and cloned
        /// workers start as drivers and whether the compliance checkbox is editable.
        /// </summary>
        private bool _regionDefaultEnableDriverCompliance;

        private bool _active;
        private string _contactNumber;
        private Depot _depot;
        private Equipment _equipment;
        private double _adjustServiceTimePercent;
        private double _fixedRouteCost;
        /// <summary>
        /// Each field with the Helper suffix mirrors the same cost on item.HelperCosts, while the
        /// matching field without the suffix maps to item.Costs. Populate and PrepareItem copy the
        /// two sets side by side.
        /// </summary>
        private double _fixedRouteCostHelper;
        private string _identifier;
        public string _keyFobIdentifier;
        private double _minDistanceValue;
        /// <summary>
        /// Distance units have no bindable property. Populate records the stored unit, and
        /// PrepareItem writes it back unchanged, so editing the value keeps the entity's unit.
        /// </summary>
        private DistanceUnit _minDistanceUnit;
        private double _minDistanceHelperValue;
        private DistanceUnit _minDistanceHelperUnit;
        private double _minSizeCount;
        private double _minSizeCountHelper;
        private TimeSpan _minTime;
        private TimeSpan _minTimeHelper;
        private int _minimumStops;
        private int _minimumStopsHelper;
        private string _mobileLogin;
        private MobileApplicationType _mobileApplicationType;
        private string _firstName;
        private string _middleName;
        private string _lastName;
        private TimeSpan _overtimeHoursBegin;
        private TimeSpan _overtimeHoursBeginHelper;
        private double _overtimePayRate;
        private double _overtimePayRateHelper;
        private double _perDistanceRateValue;
        private DistanceUnit _perDistanceRateUnit;
        private double _perDistanceRateHelperValue;
        private DistanceUnit _perDistanceRateHelperUnit;
        private double _perSizeOverMin;
        private double _perSizeOverMinHelper;
        private double _perStopRate;
        private double _perStopRateHelper;
        private double _regularPayRate;
        private double _regularPayRateHelper;
        private WorkerType _workerType;
        private Color _color;
        /// <summary>
        /// These limits apply only when IsQuavitecDriver is set. First and last names may have up
        /// to 30 characters and a middle name up to 20, checked in ValidateName. The mobile login
        /// must have 3 to 12 characters, checked in ValidateMobileLogin.
        /// </summary>
        private const int maxQuavitecNameLength = 30;
        private const int maxQuavitecMiddleNameLength = 20;
        private const int maxQuavitecMobileLoginLength = 12;
        private const int minQuavitecMobileLoginLength = 3;
        /// <summary>
        /// These form the repetition range in ValidateCdlNumber's pattern. One leading letter or
        /// digit is followed by 1 to 19 more characters, so a valid CDL number has 2 to 20
        /// characters in total.
        /// </summary>
        private const int cdlMinExtendedCharacters = 1;
        private const int cdlMaxExtendedCharacters = 19;
        private bool _enableAutoArriveDepart;
        private bool _enableStopResequencing;
        /// <summary>
        /// Set in Populate. It decides whether the Canada rule list is narrowed, whether the
        /// compliance checkbox is editable, and whether the PrimaryRegion handler applies the
        /// region's default driver flag.
        /// </summary>
        private EntityEditState _editState;
        private User _manager;
        private string _cdlNumber;
        private DateTime? _cdlExpiration;
        private Country _cdlIssuingCountry;
        private string _cdlIssuingState;
        private string _cdlEndorsements;
        private DateTime? _medicalExamExpiration;
        private bool _quavitecEnableDriverPortal;
        private bool _quavitecEnableTimeClock;
        private bool _isQuavitecDriver;
        private ICountryDataService _countryDataService;
        private IHosDataService _hosDataService;
        private bool _hosUseOrganizationSettings;
        private bool _hosEnableBigDay;
        private bool _hosEnableAdverseWeather;
        private bool _hosEnablePersonalConveyance;
        private bool _hosAllowSplitPairings;
        private bool _hosWillPair;
        private double _hosMaxConveyanceDistance;
        private bool _hosEnableYardMove;
        private bool _hosEnablePromptForYardMove;
        private bool _hosEnableRestrictYardMove;
        private bool _hosEnableYardMovePowerCycle;
        private bool _hosEnableYardMoveSpeed;
        private bool _hosEnableYardMoveGeoFence;
        private HosYardMoveTerminationOptions _hosYardMoveTermination;
        private WorkerDvirInspectionSetting _DvirInspectionOverride;
        /// <summary>
        /// Filled only when the user has compliance and stays null otherwise. In that case
        /// PopulateHosEnabledRules returns without building a selection.
        /// </summary>
        private List<HosRuleSet> _hosRuleSets;
        private List<HosRuleSet> _selectedHosRuleSets;
        private List<HosRuleSet> _defaultHosRulesList;
        private List<HosRuleSet> _defaultHosRulesListUsa;
        private List<HosRuleSet> _defaultHosRulesListCanada;
        private bool _showDefaultHosRuleListUsa;
        private bool _showDefaultHosRuleListCanada;
        private HosRuleSet _defaultHosRuleSet;
        private HosRuleSet _defaultHosRuleSetUsa;
        private HosRuleSet _defaultHosRuleSetCanada;
        /// <summary>
        /// Holds a rule code as a string, loaded in Populate from the entity's previous Canada rule
        /// or, if that is empty, its current one. The Canada list setter uses it to narrow the list
        /// and to pick the default, and PrepareItem saves it back.
        /// </summary>
        private string _defaultHosRuleSetCanadaPrevious = string.Empty;
        private bool _showEnabledHosRulesWarning;
        private string _enabledHosRulesWarningMessage;
        private Depot _defaultReportingLocation;
        private bool _hosIsEldExempt;
        private string _hosEldExemptExplanation;
        private Carrier _selectedCarrier;
        private IEntityDataService<Carrier> _entityDataService;
        private bool _allowCarrierChangeByDriverOnMobile;
        private bool _allowCarrierSelection;
        public readonly IUserMessageService _userMessageService;

        private string _mobileWorkerPassword;
        private bool _saveMobileWorkerPassword;
        /// <summary>
        /// Any change to MobileLogin sets this to true. Populate clears it after loading the login
        /// so that only later edits count.
        /// </summary>
        private bool _mobileLoginUpdated;
        private bool _isPasswordSet;

        /// <summary>
        /// Text shown in each lookup box. Validate reports the field as invalid when the entity is
        /// null but text remains. Setting a non-null entity overwrites the text with the entity's
        /// ToString value, which keeps the pair consistent.
        /// </summary>
        private string _workerTypeLookupText = string.Empty;
        private string _equipmentLookupText = string.Empty;
        private string _depotLookupText = string.Empty;
        private string _defaultReportingLocationLookupText = string.Empty;
        private string _managerLookupText = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Reads regionContext.BusinessUnitEntityKey.Value and the region's Hos.OrganizationAddress
        /// without null checks. The context therefore needs a business unit key and a Hos block
        /// with an address, otherwise construction throws.
        /// </summary>
        public WorkerViewModel(IUnityContainer container, SingleRegionContext regionContext)
        {
            CarrierList = new ObservableCollection<Carrier>();
            _container = container;
            // The carrier data service is resolved once here, and RetrieveAllCarriers reuses it on
            // every Populate.
            _entityDataService = container.Resolve<IEntityDataService<Carrier>>();
            // The permission is captured once, so a permission change during the form's lifetime
            // is not reflected.
            UserHasConfidentialPermission = UserPermissions.Current.HasPermission(Permission.CanAccessConfidentialWorkerFields);

            // The command stays disabled while MobileLogin is null or empty, through
            // ChangeWorkerMobilePasswordCanExecute.
            ChangeWorkerMobilePassword = new DelegateCommandEx(ChangeWorkerMobilePasswordExecute, ChangeWorkerMobilePasswordCanExecute, false);

            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
            _regionHosCountryISO3Abbr = regionContext.Region.Hos.OrganizationAddress.CountryISO3Abbr;
            _regionHosState = regionContext.Region.Hos.OrganizationAddress.State;
            _regionHosEnableBigDay = regionContext.Region.Hos.EnableBigDayException;
            _regionHosEnableAdverseWeather = regionContext.Region.Hos.EnableAdverseWeather;
            _regionHosEnablePersonalConveyance = regionContext.Region.Hos.EnablePersonalConveyance;
            _regionHosAllowSplitPairings = regionContext.Region.Hos.AllowSplitPairings;
            _regionHosWillPair = regionContext.Region.Hos.WillPair;
            _regionHosMaxConveyanceDistance = regionContext.Region.Hos.MaxConveyanceDistance;
            _regionHosEnableYardMove = regionContext.Region.Hos.EnableYardMove;
            _regionHosEnablePromptForYardMove = regionContext.Region.Hos.EnablePromptForYardMove;
            _regionHosEnableRestrictYardMove = regionContext.Region.Hos.EnableRestrictYardMove;
            _regionHosEnableYardMovePowerCycle = regionContext.Region.Hos.EnableYardMovePowerCycle;
            _regionHosEnableYardMoveSpeed = regionContext.Region.Hos.EnableYardMoveSpeed;
            _regionHosEnableYardMoveGeoFence = regionContext.Region.Hos.EnableYardMoveGeoFence;
            _regionHosYardMoveTermination = regionContext.Region.Hos.YardMoveTermination;
            _regionDefaultHosRule = regionContext.Region.Hos.DefaultRule;
            _regionDefaultReportingLocationEntityKey = regionContext.Region.Hos.DefaultReportingLocationEntityKey;
            _regionEnabledRules = regionContext.Region.Hos.EnabledRules;
            _regionDefaultEnableDriverCompliance = regionContext.Region.Hos.DefaultEnableDriverCompliance;

            _countryDataService = container.Resolve<ICountryDataService>();
            _hosDataService = container.Resolve<IHosDataService>();
            // Rule sets are loaded only for users with compliance, and are sorted alphabetically
            // by LocalizedName using string.CompareTo, which is culture-sensitive. This sorted
            // order is what HosRuleSets exposes to the view.
            if (UserHasCompliance)
            {
                _hosRuleSets = _hosDataService.GetHosRuleSets();
                _hosRuleSets.Sort(delegate(HosRuleSet a, HosRuleSet b)
                {
                    return a.LocalizedName.CompareTo(b.LocalizedName);
                });
            }
            _selectedHosRuleSets = new List<HosRuleSet>();
            _defaultHosRulesList = new List<HosRuleSet>();
            _userMessageService = container.Resolve<IUserMessageService>();

            ShowPopUpForDefaultToParentCarrier = true;

            // Reacts to the base class raising a PrimaryRegion change. It reloads that region to
            // pick up its carrier and its driver-compliance default, then updates the compliance
            // checkbox state.
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "PrimaryRegion")
                {
                    // PrimaryRegion is dereferenced directly, so it must be non-null whenever this
                    // change is raised.
                    var primaryRegion = container.Resolve<IEntityDataService<Region>>().RetrieveEntityByKey(PrimaryRegion.EntityKey, null, false);
                    // The PrimaryRegionCarrierEntityKey setter looks this key up in CarrierList
                    // and selects the matching carrier, so the list must already be filled by
                    // Populate.
                    PrimaryRegionCarrierEntityKey = primaryRegion?.CarrierEntityKey;
                    _regionDefaultEnableDriverCompliance = primaryRegion?.Hos?.DefaultEnableDriverCompliance ?? false;
                    if (_editState == EntityEditState.New || _editState == EntityEditState.Cloned)
                    {
                        // Identifier stays null until Populate assigns it a string. A region
                        // change before that point therefore leaves the driver flag alone. After
                        // Populate, a new or cloned worker follows the new region's default.
                        if (UserHasCompliance && Identifier != null)
                        {
                            IsQuavitecDriver = _regionDefaultEnableDriverCompliance;
                        }
                    }
                    OnPropertyChanged("IsEnableDriverComplianceCheckboxEnabled");
                }
            };
        }

        #endregion
        /// <summary>
        /// Filled by RetrieveAllCarriers on each Populate. All carrier lookups by entity key in
        /// this class search this list.
        /// </summary>
        public ObservableCollection<Carrier> CarrierList { get; set; } = new ObservableCollection<Carrier>();
        #region EntityViewModel Members
        public bool CustomerHasDSDManagement
        {
            get
            {
                return UserPermissions.HasDSDManagement;
            }
        }
        public bool UserHasConfidentialPermission { get; set; }
        /// <summary>
        /// Returns whether or not the worker is active.
        /// </summary>
        /// <value>Returns trus if the worker is active, false if not.</value>
        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                // Whether CdlNumber is required depends on both Active and the driver flag, so
                // each change of Active re-evaluates the required flags.
                if (_active != value)
                {
                    _active = value;
                    OnPropertyChanged("Active");

                    SetComplianceRequiredFields(IsQuavitecDriver, _active);
                }
            }
        }

        /// <summary>
        /// Gets or sets the contact number property.
        /// </summary>
        /// <value>The currently set contact number.</value>
        public string ContactNumber
        {
            get
            {
                return _contactNumber;
            }
            set
            {
                if (_contactNumber != value)
                {
                    _contactNumber = value;
                    OnPropertyChanged("ContactNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the depot property.
        /// </summary>
        /// <value>The currently set depot associated with this worker.</value>
        public Depot Depot
        {
            get
            {
                return _depot;
            }
            set
            {
                // The comparison is by reference, so assigning an equal but different Depot
                // instance still counts as a change and notifies.
                if (!ReferenceEquals(_depot, value))
                {
                    _depot = value;
                    OnPropertyChanged("Depot");
                }
                // The lookup text is synchronised only for non-null values. Clearing the depot
                // leaves any typed text in place, so Validate then reports an invalid Depot. For
                // example, a cleared depot with "North Yard" still in the box fails validation.
                if (value != null)
                {
                    _depotLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the equipment property.
        /// </summary>
        /// <value>The currently set equipment for this worker.</value>
        public Equipment Equipment
        {
            get
            {
                return _equipment;
            }
            set
            {
                if (!ReferenceEquals(_equipment, value))
                {
                    _equipment = value;
                    OnPropertyChanged("Equipment");
                }
                // Same lookup-text synchronisation as Depot. Validate compares a null Equipment
                // against a non-empty EquipmentLookupText.
                if (value != null)
                {
                    _equipmentLookupText = value.ToString();
                }
            }
        }

        public User Manager
        {
            get
            {
                return _manager;
            }
            set
            {
                if (!ReferenceEquals(_manager, value))
                {
                    _manager = value;
                    OnPropertyChanged("Manager");
                }
                // Same synchronisation as Depot, checked in Validate against ManagerLookupText.
                if (value != null)
                {
                    _managerLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the adjust service time percent property.
        /// </summary>
        /// <value>The currently set adjust service time percent for this worker.</value>
        public double AdjustServiceTimePercent
        {
            get
            {
                return _adjustServiceTimePercent;
            }
            set
            {
                if (_adjustServiceTimePercent != value)
                {
                    _adjustServiceTimePercent = value;
                    OnPropertyChanged("AdjustServiceTimePercent");
                }
            }
        }

        /// <summary>
        /// Gets or sets the fixed route cost property.
        /// </summary>
        /// <value>The currently set fixed route cost for this worker.</value>
        public double FixedRouteCost
        {
            get
            {
                return _fixedRouteCost;
            }
            set
            {
                if (_fixedRouteCost != value)
                {
                    _fixedRouteCost = value;
                    OnPropertyChanged("FixedRouteCost");
                }
            }
        }

        public double FixedRouteCostHelper
        {
            get
            {
                return _fixedRouteCostHelper;
            }
            set
            {
                if (_fixedRouteCostHelper != value)
                {
                    _fixedRouteCostHelper = value;
                    OnPropertyChanged("FixedRouteCostHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the identifier property.
        /// </summary>
        /// <value>The currently set identifier.</value>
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
                    // SetMobileLogin runs before the field is updated so that it can compare the
                    // current login with the old identifier. For example, changing the identifier
                    // from "ab12" to "ab13" turns the login "AB12" into "AB13", but a login edited
                    // by hand to "XYZ" is kept.
                    SetMobileLogin(value, _identifier);

                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the keyFobIdentifier property.
        /// </summary>
        /// <value>The currently set keyFobIdentifier.</value>
        public string KeyFobIdentifier
        {
            get
            {
                return _keyFobIdentifier;
            }
            set
            {
                if (_keyFobIdentifier != value)
                {
                    _keyFobIdentifier = value;
                    OnPropertyChanged("KeyFobIdentifier");
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum distance property.
        /// </summary>
        /// <value>The currently set minimum distance for this worker.</value>
        public double MinDistanceValue
        {
            get
            {
                return _minDistanceValue;
            }
            set
            {
                if (_minDistanceValue != value)
                {
                    _minDistanceValue = value;
                    OnPropertyChanged("MinDistanceValue");
                }
            }
        }

        public double MinDistanceHelperValue
        {
            get
            {
                return _minDistanceHelperValue;
            }
            set
            {
                if (_minDistanceHelperValue != value)
                {
                    _minDistanceHelperValue = value;
                    OnPropertyChanged("MinDistanceHelperValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum size count property.
        /// </summary>
        /// <value>The currently set minimum size counts for this worker.</value>
        public double MinSizeCount
        {
            get
            {
                return _minSizeCount;
            }
            set
            {
                if (_minSizeCount != value)
                {
                    _minSizeCount = value;
                    OnPropertyChanged("MinSizeCount");
                }
            }
        }

        public double MinSizeCountHelper
        {
            get
            {
                return _minSizeCountHelper;
            }
            set
            {
                if (_minSizeCountHelper != value)
                {
                    _minSizeCountHelper = value;
                    OnPropertyChanged("MinSizeCountHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the minumum time property.
        /// </summary>
        /// <value>The currently set minimum time for this worker.</value>
        public TimeSpan MinTime
        {
            get
            {
                return _minTime;
            }
            set
            {
                if (_minTime != value)
                {
                    _minTime = value;
                    OnPropertyChanged("MinTime");
                }
            }
        }

        public TimeSpan MinTimeHelper
        {
            get
            {
                return _minTimeHelper;
            }
            set
            {
                if (_minTimeHelper != value)
                {
                    _minTimeHelper = value;
                    OnPropertyChanged("MinTimeHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum stops property.
        /// </summary>
        /// <value>The currently set minimum stops for this worker.</value>
        public int MinimumStops
        {
            get
            {
                return _minimumStops;
            }
            set
            {
                if (_minimumStops != value)
                {
                    _minimumStops = value;
                    OnPropertyChanged("MinimumStops");
                }
            }
        }

        public int MinimumStopsHelper
        {
            get
            {
                return _minimumStopsHelper;
            }
            set
            {
                if (_minimumStopsHelper != value)
                {
                    _minimumStopsHelper = value;
                    OnPropertyChanged("MinimumStopsHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Mobile Login.
        /// </summary>
        /// <value>The current mobile login for this worker.</value>
        public string MobileLogin
        {
            get
            {
                return _mobileLogin;
            }
            set
            {
                if (_mobileLogin != value)
                {
                    _mobileLogin = value;
                    // Any assignment that changes the value marks the login as updated, including
                    // the automatic ones made from SetMobileLogin.
                    MobileLoginUpdated = true;
                    OnPropertyChanged("MobileLogin");
                    // HasMobileLogin is computed from MobileLogin, so it is notified here.
                    OnPropertyChanged("HasMobileLogin");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Mobile Application Type.
        /// </summary>
        /// <value>The current Mobile Application Type for this worker.</value>
        public MobileApplicationType MobileApplicationType
        {
            get
            {
                return _mobileApplicationType;
            }
            set
            {
                if (_mobileApplicationType != value)
                {
                    _mobileApplicationType = value;
                    OnPropertyChanged("MobileApplicationType");
                    OnPropertyChanged("MobileLoginEnabled");
                    // Passing the identifier as both the old and the new value re-applies the
                    // rules for the new type. None empties the login, and for drivers an empty
                    // login is filled with the identifier in upper case.
                    SetMobileLogin(Identifier, Identifier);
                }
            }
        }

        /// <summary>
        /// Builds a new dictionary on every read, filtered from the shared collection. Drivers see
        /// a single type: Onboard for compliance-only users and Traverse for everyone else.
        /// Non-drivers see every type except Onboard.
        /// </summary>
        public Dictionary<string, MobileApplicationType> AvailableMobileApplicationTypes
        {
            get
            {
                Dictionary<string, MobileApplicationType> mats;
                if (IsQuavitecDriver)
                {
                    if (UserPermissions.IsComplianceOnly)
                    {
                        mats = MobileApplicationTypeExtensions.MobileApplicationTypeCollection.Where(mat => mat.Value == MobileApplicationType.Onboard)
                                                                                                        .ToDictionary(x => x.Key, x => x.Value);
                    }
                    else
                    {
                        mats = MobileApplicationTypeExtensions.MobileApplicationTypeCollection.Where(mat => mat.Value == MobileApplicationType.Traverse)
                                                                                                        .ToDictionary(x => x.Key, x => x.Value);
                    }
                }
                else
                {
                    // Onboard is offered only through the compliance-only driver branch above.
                    mats = MobileApplicationTypeExtensions.MobileApplicationTypeCollection.Where(mat => mat.Value != MobileApplicationType.Onboard)
                                                                                                    .ToDictionary(x => x.Key, x => x.Value);
                }

                return mats;
            }
        }

        /// <summary>
        /// Gets or sets the first name property.
        /// </summary>
        /// <value>The currently set firt name for this worker.</value>
        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (_firstName != value)
                {
                    _firstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the middle name property.
        /// </summary>
        /// <value>The currently set middle name for this worker.</value>
        public string MiddleName
        {
            get
            {
                return _middleName;
            }
            set
            {
                if (_middleName != value)
                {
                    _middleName = value;
                    OnPropertyChanged("MiddleName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the last name property.
        /// </summary>
        /// <value>The currently set last name for this worker.</value>
        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (_lastName != value)
                {
                    _lastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the overtime hours begin property.
        /// </summary>
        /// <value>The currently set overtime hours begin for this worker.</value>
        public TimeSpan OvertimeHoursBegin
        {
            get
            {
                return _overtimeHoursBegin;
            }
            set
            {
                if (_overtimeHoursBegin != value)
                {
                    _overtimeHoursBegin = value;
                    OnPropertyChanged("OvertimeHoursBegin");
                }
            }
        }

        public TimeSpan OvertimeHoursBeginHelper
        {
            get
            {
                return _overtimeHoursBeginHelper;
            }
            set
            {
                if (_overtimeHoursBeginHelper != value)
                {
                    _overtimeHoursBeginHelper = value;
                    OnPropertyChanged("OvertimeHoursBeginHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the overtime pay rate property.
        /// </summary>
        /// <value>The currently set overtime pay rate for this worker.</value>
        public double OvertimePayRate
        {
            get
            {
                return _overtimePayRate;
            }
            set
            {
                if (_overtimePayRate != value)
                {
                    _overtimePayRate = value;
                    OnPropertyChanged("OvertimePayRate");
                }
            }
        }

        public double OvertimePayRateHelper
        {
            get
            {
                return _overtimePayRateHelper;
            }
            set
            {
                if (_overtimePayRateHelper != value)
                {
                    _overtimePayRateHelper = value;
                    OnPropertyChanged("OvertimePayRateHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the per distance rate property.
        /// </summary>
        /// <value>The currently set per distance rate for this worker.</value>
        public double PerDistanceRateValue
        {
            get
            {
                return _perDistanceRateValue;
            }
            set
            {
                if (_perDistanceRateValue != value)
                {
                    _perDistanceRateValue = value;
                    OnPropertyChanged("PerDistanceRateValue");
                }
            }
        }

        public double PerDistanceRateHelperValue
        {
            get
            {
                return _perDistanceRateHelperValue;
            }
            set
            {
                if (_perDistanceRateHelperValue != value)
                {
                    _perDistanceRateHelperValue = value;
                    OnPropertyChanged("PerDistanceRateHelperValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the per size over minimum property.
        /// </summary>
        /// <value>The currently set per size over minimum for this worker.</value>
        public double PerSizeOverMin
        {
            get
            {
                return _perSizeOverMin;
            }
            set
            {
                if (_perSizeOverMin != value)
                {
                    _perSizeOverMin = value;
                    OnPropertyChanged("PerSizeOverMin");
                }
            }
        }

        public double PerSizeOverMinHelper
        {
            get
            {
                return _perSizeOverMinHelper;
            }
            set
            {
                if (_perSizeOverMinHelper != value)
                {
                    _perSizeOverMinHelper = value;
                    OnPropertyChanged("PerSizeOverMinHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the per stop rate property.
        /// </summary>
        /// <value>The currently set per stop rate for this worker.</value>
        public double PerStopRate
        {
            get
            {
                return _perStopRate;
            }
            set
            {
                if (_perStopRate != value)
                {
                    _perStopRate = value;
                    OnPropertyChanged("PerStopRate");
                }
            }
        }

        public double PerStopRateHelper
        {
            get
            {
                return _perStopRateHelper;
            }
            set
            {
                if (_perStopRateHelper != value)
                {
                    _perStopRateHelper = value;
                    OnPropertyChanged("PerStopRateHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the regular pay rate property.
        /// </summary>
        /// <value>The currently set regular pay rate for this worker.</value>
        public double RegularPayRate
        {
            get
            {
                return _regularPayRate;
            }
            set
            {
                if (_regularPayRate != value)
                {
                    _regularPayRate = value;
                    OnPropertyChanged("RegularPayRate");
                }
            }
        }

        public double RegularPayRateHelper
        {
            get
            {
                return _regularPayRateHelper;
            }
            set
            {
                if (_regularPayRateHelper != value)
                {
                    _regularPayRateHelper = value;
                    OnPropertyChanged("RegularPayRateHelper");
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the worker.
        /// </summary>
        /// <value>The type of the worker.</value>
        public WorkerType WorkerType
        {
            get
            {
                return _workerType;
            }
            set
            {
                if (!ReferenceEquals(_workerType, value))
                {
                    _workerType = value;
                    OnPropertyChanged("WorkerType");
                }
                if (value != null)
                {
                    _workerTypeLookupText = value.ToString();
                }
            }
        }

        public string MobileWorkerPassword
        {
            get
            {
                return _mobileWorkerPassword;
            }
            set
            {
                if (_mobileWorkerPassword != value)
                {
                    _mobileWorkerPassword = value;
                    OnPropertyChanged("MobileWorkerPassword");
                }
            }
        }

        /// <summary>
        /// property to use to identify whether or not to show HOS related stuff
        /// </summary>
        public long CurrentRegionKey { get; set; }

        /// <summary>
        /// property for changing compliance setting
        /// </summary>
        public bool IsQuavitecDriver
        {
            get
            {
                return _isQuavitecDriver;
            }
            set
            {
                if (_isQuavitecDriver != value)
                {
                    // The stored flag is the requested value combined with UserHasCompliance.
                    // Without that permission the field stays false, even when true is assigned.
                    _isQuavitecDriver = UserHasCompliance && value;
                    OnPropertyChanged("IsQuavitecDriver");
                    OnPropertyChanged("ShowComplianceTab");
                    // Whichever way the flag changes, the application type becomes Onboard for
                    // compliance-only users and Traverse otherwise. The field is written directly,
                    // bypassing the MobileApplicationType setter, so its notifications are raised
                    // by hand below.
                    if (UserPermissions.IsComplianceOnly)
                    {
                        _mobileApplicationType = MobileApplicationType.Onboard;
                    }
                    else
                    {
                        _mobileApplicationType = MobileApplicationType.Traverse;
                    }
                    OnPropertyChanged("MobileApplicationType");
                    OnPropertyChanged("MobileLoginEnabled");
                    OnPropertyChanged("MobileLoginCaption");
                    // Setting this to false calls PopulateDefaultHOSSettings, which replaces the
                    // worker's HOS values with the region defaults. Any values to keep must be
                    // assigned after the driver flag.
                    HosUseOrganizationSettings = false;
                    // The login is derived only after the new application type is in place,
                    // because SetMobileLogin empties it when the type is None.
                    SetMobileLogin(Identifier, Identifier);
                }

                // Runs on every assignment, even when the flag did not change, so validator
                // requirements stay in step with the current flag and Active.
                SetComplianceRequiredFields(_isQuavitecDriver, Active);
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's CDL number
        /// </summary>
        public string CdlNumber
        {
            get
            {
                return _cdlNumber;
            }
            set
            {
                if (_cdlNumber != value)
                {
                    _cdlNumber = value;
                    OnPropertyChanged("CdlNumber");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's CDL expiration date
        /// </summary>
        public DateTime? CdlExpiration
        {
            get
            {
                return _cdlExpiration;
            }
            set
            {
                if (_cdlExpiration != value)
                {
                    _cdlExpiration = value;
                    OnPropertyChanged("CdlExpiration");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's CDL issuing Country
        /// </summary>
        public string CdlIssuingCountryISO3Abbr { get; set; }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's CDL issuing Country
        /// </summary>
        public List<Country> ComplianceDriverLicenseCountries
        {
            get
            {
                // Read from the country data service on every access, with no caching here.
                return _countryDataService.ComplianceDriverLicenseCountries;
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's CDL issuing Country
        /// </summary>
        public Country CdlIssuingCountry
        {
            get
            {
                return _cdlIssuingCountry;
            }
            set
            {
                if (CdlIssuingCountry != value)
                {
                    _cdlIssuingCountry = value;
                    // The ISO3 code is what PrepareItem saves and what
                    // ValidateCdlIssuingCountryAndState checks, so it is kept in step with the
                    // selected country and becomes null when the country is cleared.
                    CdlIssuingCountryISO3Abbr = _cdlIssuingCountry?.ISO3Abbr;
                    OnPropertyChanged("CdlIssuingCountry");
                    // Every country change resets the state to the country's first compliance
                    // state, or to an empty string. Callers that want a specific state must assign
                    // it after the country.
                    CdlIssuingState = GetCdlIssuingStateValue();
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's CDL issuing State
        /// </summary>
        public string CdlIssuingState
        {
            get
            {
                return _cdlIssuingState;
            }
            set
            {
                if (_cdlIssuingState != value)
                {
                    _cdlIssuingState = value;
                    OnPropertyChanged("CdlIssuingState");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's CDL endorsements
        /// </summary>
        public string CdlEndorsements
        {
            get
            {
                return _cdlEndorsements;
            }
            set
            {
                if (_cdlEndorsements != value)
                {
                    _cdlEndorsements = value;
                    OnPropertyChanged("CdlEndorsements");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's medical exam expiration
        /// </summary>
        public DateTime? MedicalExamExpiration
        {
            get
            {
                return _medicalExamExpiration;
            }
            set
            {
                if (_medicalExamExpiration != value)
                {
                    _medicalExamExpiration = value;
                    OnPropertyChanged("MedicalExamExpiration");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's enable driver portal
        /// </summary>
        public bool QuavitecEnableDriverPortal
        {
            get
            {
                return _quavitecEnableDriverPortal;
            }
            set
            {
                if (_quavitecEnableDriverPortal != value)
                {
                    _quavitecEnableDriverPortal = value;
                    OnPropertyChanged("QuavitecEnableDriverPortal");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's enable time clock
        /// </summary>
        public bool QuavitecEnableTimeClock
        {
            get
            {
                return _quavitecEnableTimeClock;
            }
            set
            {
                if (_quavitecEnableTimeClock != value)
                {
                    _quavitecEnableTimeClock = value;
                    OnPropertyChanged("QuavitecEnableTimeClock");
                }
            }
        }

        private long? _PrimaryRegionCarrierEntityKey;

        public long? PrimaryRegionCarrierEntityKey
        {
            get {
                return _PrimaryRegionCarrierEntityKey;
            }
            set {
                // The carrier is re-selected on every assignment that has a value, even if the key
                // did not change. A key with no matching entry in CarrierList selects null. A null
                // key leaves the current selection alone.
                if (_PrimaryRegionCarrierEntityKey != value)
                {
                    _PrimaryRegionCarrierEntityKey = value;
                    OnPropertyChanged("PrimaryRegionCarrierEntityKey");
                }
                if (_PrimaryRegionCarrierEntityKey.HasValue)
                {
                    SelectedCarrier = CarrierList.FirstOrDefault(c => c != null ? c.EntityKey.Equals(_PrimaryRegionCarrierEntityKey) : false);
                }
            }
        }
        /// <summary>
        /// Both are set in Populate from CarrierList. The worker's own carrier takes precedence
        /// over the primary region's carrier when choosing the initial selection.
        /// </summary>
        public Carrier AssignedWorkerCarrier { get; set; }
        public Carrier AssignedPrimaryRegionCarrier { get; set; }
        public bool ShowPopUpForDefaultToParentCarrier { get; set; }

        public bool AllowCarrierSelection
        {
            get
            {
                return _allowCarrierSelection;
            }
            set
            {
                if (_allowCarrierSelection != value)
                {
                    _allowCarrierSelection = value;
                    OnPropertyChanged("AllowCarrierSelection");
                }
                // Every assignment of true, even one that did not change the value, resets the
                // selection to the worker's own carrier. Assigning false keeps the current
                // selection.
                if (_allowCarrierSelection)
                {
                    SelectedCarrier = AssignedWorkerCarrier;
                }

            }
        }
        public Carrier SelectedCarrier
        {
            get
            {
                return _selectedCarrier;
            }
            set
            {
                // With AllowCarrierSelection off, PrepareItem ignores this value and saves no
                // carrier key.
                if (_selectedCarrier != value)
                {
                    _selectedCarrier = value;
                    OnPropertyChanged("SelectedCarrier");
                }
            }
        }
        /// <summary>
        /// property for QuavitecRule allow driver to change carrier with app settings
        /// </summary>
        public bool AllowCarrierChangeByDriverOnMobile
        {
            get
            {
                return _allowCarrierChangeByDriverOnMobile;
            }
            set
            {
                if (_allowCarrierChangeByDriverOnMobile != value)
                {
                    _allowCarrierChangeByDriverOnMobile = value;
                    OnPropertyChanged("AllowCarrierChangeByDriverOnMobile");
                }
            }
        }
        #endregion

        #region Hos Specific Members

        /// <summary>
        /// property for is Hos Eld Exempt
        /// </summary>
        public bool HosIsEldExempt
        {
            get
            {
                return _hosIsEldExempt;
            }
            set
            {
                if (_hosIsEldExempt != value)
                {
                    _hosIsEldExempt = value;
                    OnPropertyChanged("HosIsEldExempt");
                    // Both predicates depend on this flag, so the view is told to re-read them.
                    OnPropertyChanged("ShowEldExemptExplanation");
                    OnPropertyChanged("ShowDvirInspectionOverride");
                }
            }
        }

        /// <summary>
        /// property for Hos Eld Exempt explanation
        /// </summary>
        public string HosEldExemptExplanation
        {
            get
            {
                return _hosEldExemptExplanation;
            }
            set
            {
                if (_hosEldExemptExplanation != value)
                {
                    _hosEldExemptExplanation = value;
                    OnPropertyChanged("HosEldExemptExplanation");
                }
            }
        }
        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver is using organization setting for Hos
        /// </summary>
        public bool HosUseOrganizationSettings
        {
            get
            {
                return _hosUseOrganizationSettings;
            }
            set
            {
                if (_hosUseOrganizationSettings != value)
                {
                    _hosUseOrganizationSettings = value;
                    OnPropertyChanged("HosUseOrganizationSettings");
                }
                // Runs on every assignment, not only on changes. Each time organization settings
                // are false, the worker's HOS values are reset to the region defaults.
                PopulateDefaultHOSSettings();
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos big day enable
        /// </summary>
        public bool HosEnableBigDay
        {
            get
            {
                return _hosEnableBigDay;
            }
            set
            {
                if (_hosEnableBigDay != value)
                {
                    _hosEnableBigDay = value;
                    OnPropertyChanged("HosEnableBigDay");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos aadverse wether enable
        /// </summary>
        public bool HosEnableAdverseWeather
        {
            get
            {
                return _hosEnableAdverseWeather;
            }
            set
            {
                if (_hosEnableAdverseWeather != value)
                {
                    _hosEnableAdverseWeather = value;
                    OnPropertyChanged("HosEnableAdverseWeather");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos personal Conveyance
        /// </summary>
        public bool HosEnablePersonalConveyance
        {
            get
            {
                return _hosEnablePersonalConveyance;
            }
            set
            {
                if (_hosEnablePersonalConveyance != value)
                {
                    _hosEnablePersonalConveyance = value;
                    OnPropertyChanged("HosEnablePersonalConveyance");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos split pairings
        /// </summary>
        public bool HosAllowSplitPairings
        {
            get
            {
                return _hosAllowSplitPairings;
            }
            set
            {
                if (_hosAllowSplitPairings != value)
                {
                    _hosAllowSplitPairings = value;
                    OnPropertyChanged("HosAllowSplitPairings");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos will pair
        /// </summary>
        public bool HosWillPair
        {
            get
            {
                return _hosWillPair;
            }
            set
            {
                if (_hosWillPair != value)
                {
                    _hosWillPair = value;
                    OnPropertyChanged("HosWillPair");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos Yard Move
        /// </summary>
        public bool HosEnableYardMove
        {
            get
            {
                return _hosEnableYardMove;
            }
            set
            {
                if (_hosEnableYardMove != value)
                {
                    _hosEnableYardMove = value;
                    OnPropertyChanged("HosEnableYardMove");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos Prompt For Yard Move
        /// </summary>
        public bool HosEnablePromptForYardMove
        {
            get
            {
                return _hosEnablePromptForYardMove;
            }
            set
            {
                if (_hosEnablePromptForYardMove != value)
                {
                    _hosEnablePromptForYardMove = value;
                    OnPropertyChanged("HosEnablePromptForYardMove");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos restrict Yard Move
        /// </summary>
        public bool HosEnableRestrictYardMove
        {
            get
            {
                return _hosEnableRestrictYardMove;
            }
            set
            {
                if (_hosEnableRestrictYardMove != value)
                {
                    _hosEnableRestrictYardMove = value;
                    OnPropertyChanged("HosEnableRestrictYardMove");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos Yard Move Power Cycle
        /// </summary>
        public bool HosEnableYardMovePowerCycle
        {
            get
            {
                return _hosEnableYardMovePowerCycle;
            }
            set
            {
                if (_hosEnableYardMovePowerCycle != value)
                {
                    _hosEnableYardMovePowerCycle = value;
                    OnPropertyChanged("HosEnableYardMovePowerCycle");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos Enable Yard Move Speed
        /// </summary>
        public bool HosEnableYardMoveSpeed
        {
            get
            {
                return _hosEnableYardMoveSpeed;
            }
            set
            {
                if (_hosEnableYardMoveSpeed != value)
                {
                    _hosEnableYardMoveSpeed = value;
                    OnPropertyChanged("HosEnableYardMoveSpeed");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos Enable Yard Move Geo-fence
        /// </summary>
        public bool HosEnableYardMoveGeoFence
        {
            get
            {
                return _hosEnableYardMoveGeoFence;
            }
            set
            {
                if (_hosEnableYardMoveGeoFence != value)
                {
                    _hosEnableYardMoveGeoFence = value;
                    OnPropertyChanged("HosEnableYardMoveGeoFence");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of whether driver has Hos Yard Move Termination
        /// </summary>
        public HosYardMoveTerminationOptions HosYardMoveTermination
        {
            get
            {
                return _hosYardMoveTermination;
            }
            set
            {
                if (_hosYardMoveTermination != value)
                {
                    _hosYardMoveTermination = value;
                    OnPropertyChanged("HosYardMoveTermination");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of Driver's DVIR inspection options
        /// </summary>
        public WorkerDvirInspectionSetting DvirInspectionOverride
        {
            get
            {
                return _DvirInspectionOverride;
            }
            set
            {
                if (_DvirInspectionOverride != value)
                {
                    _DvirInspectionOverride = value;
                    OnPropertyChanged("DvirInspectionOverride");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of possible wor Hos Yard Move Termination options
        /// </summary>
        public Dictionary<string, HosYardMoveTerminationOptions> HosYardMoveTerminationOptions
        {
            get
            {
                // Returns the shared options collection from the extensions class, not a copy.
                return HosYardMoveTerminationOptionsExtensions.HosYardMoveTerminationOptionsCollection;
            }
        }

        public IEnumerable<HosRuleSet> HosRuleSets
        {
            get
            {
                // Null when the user lacks compliance, because the constructor loads rule sets
                // only for such users.
                return _hosRuleSets;
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of Driver's Hos selected rules sets
        /// </summary>
        public List<HosRuleSet> SelectedHosRuleSets
        {
            get
            {
                return _selectedHosRuleSets;
            }
            set
            {
                // The same list is passed to the USA and Canada setters, and each builds its own
                // filtered copy and picks its default. The general DefaultHosRulesList is not
                // updated here. The reference check means only a new list instance triggers the
                // rebuild.
                if (_selectedHosRuleSets != value)
                {
                    _selectedHosRuleSets = value;
                    DefaultHosRulesListUsa = value;
                    DefaultHosRulesListCanada = value;
                    OnPropertyChanged("SelectedHosRuleSets");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of Driver's Hos default rules list USA
        /// </summary>
        public List<HosRuleSet> DefaultHosRulesList
        {
            get
            {
                return _defaultHosRulesList;
            }
            set
            {
                if (_defaultHosRulesList != value)
                {
                    if (value != null)
                    {
                        // Keeps only rule sets that have a jurisdiction. The current default
                        // survives if it is still in the filtered list; otherwise the first entry
                        // is used, or null when the list is empty.
                        _defaultHosRulesList = value.FindAll(item => item.JurisdictionType != HosRuleSetJurisdictionType.None);
                        if (!_defaultHosRulesList.Contains(DefaultHosRuleSet))
                        {
                            DefaultHosRuleSet = _defaultHosRulesList.FirstOrDefault();
                        }
                    }
                    else
                    {
                        _defaultHosRulesList = null;
                        DefaultHosRuleSet = null;
                    }

                    OnPropertyChanged("DefaultHosRulesList");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of Driver's Hos default rules list USA
        /// </summary>
        public List<HosRuleSet> DefaultHosRulesListUsa
        {
            get
            {
                return _defaultHosRulesListUsa;
            }
            set
            {
                if (_defaultHosRulesListUsa != value)
                {
                    if (value != null)
                    {
                        // Keeps US federal and US state rule sets and orders them by
                        // JurisdictionType. OrderBy is stable, so rules of the same type keep
                        // their incoming order.
                        _defaultHosRulesListUsa = value.FindAll(item => item.JurisdictionType != HosRuleSetJurisdictionType.None && (item.JurisdictionType == HosRuleSetJurisdictionType.UsFederal || item.JurisdictionType == HosRuleSetJurisdictionType.UsState)).OrderBy(x => x.JurisdictionType).ToList();
                        // An existing USA default is kept, even if it is absent from the new list.
                        // Only an empty default is filled with the first entry.
                        if (DefaultHosRuleSetUsa == null)
                        {
                            DefaultHosRuleSetUsa = _defaultHosRulesListUsa.FirstOrDefault();
                        }
                    }
                    else
                    {
                        _defaultHosRulesListUsa = null;
                        DefaultHosRuleSetUsa = null;
                    }

                    OnPropertyChanged("DefaultHosRulesListUsa");
                    // The USA selector is shown only when at least one US rule set was selected.
                    ShowDefaultHosRuleListUsa = DefaultHosRulesListUsa != null && DefaultHosRulesListUsa.Any();
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of Driver's Hos default rules list Canada
        /// </summary>
        public List<HosRuleSet> DefaultHosRulesListCanada
        {
            get
            {
                return _defaultHosRulesListCanada;
            }
            set
            {
                if (_defaultHosRulesListCanada != value)
                {
                    if (value != null)
                    {
                        // For existing workers with a previous Canada rule, the list is narrowed
                        // to that rule's group by code. Codes 6 and 50 form one group, and 7, 51
                        // and 48 another. Any other code, and every new worker, gets all Canadian,
                        // Alberta and Quebec rule sets.
                        if (_editState != EntityEditState.New && !string.IsNullOrEmpty(_defaultHosRuleSetCanadaPrevious))
                        {
                            switch (_defaultHosRuleSetCanadaPrevious)
                            {
                                case "6":
                                case "50":
                                    _defaultHosRulesListCanada = value.Where(x => x.HosRuleSetCode == 6 || x.HosRuleSetCode == 50).ToList();
                                    break;
                                case "7":
                                case "51":
                                case "48":
                                    _defaultHosRulesListCanada = value.Where(x => x.HosRuleSetCode == 7 || x.HosRuleSetCode == 51 || x.HosRuleSetCode == 48).ToList();
                                    break;
                                default:
                                    _defaultHosRulesListCanada = value.FindAll(item => item.JurisdictionType == HosRuleSetJurisdictionType.Canadian || item.JurisdictionType == HosRuleSetJurisdictionType.CanadaAlberta || item.JurisdictionType == HosRuleSetJurisdictionType.CanadaQuebec);
                                    break;
                            }
                        }
                        else
                        {
                            _defaultHosRulesListCanada = value.FindAll(item => item.JurisdictionType == HosRuleSetJurisdictionType.Canadian || item.JurisdictionType == HosRuleSetJurisdictionType.CanadaAlberta || item.JurisdictionType == HosRuleSetJurisdictionType.CanadaQuebec);
                        }

                        // The default is chosen in this order: the previous code if it is in the
                        // list, then code 6, then the first entry. For example, with previous "51"
                        // and a narrowed list of 7 and 48, neither 51 nor 6 is present, so 7 is
                        // chosen if it comes first.
                        var defaultHosRuleSetCanada = _defaultHosRulesListCanada.FirstOrDefault(x => x.HosRuleSetCode == 6);
                        if (!string.IsNullOrEmpty(_defaultHosRuleSetCanadaPrevious) && _defaultHosRulesListCanada.Any(x => x.HosRuleSetCode.ToString() == _defaultHosRuleSetCanadaPrevious))
                        {
                            DefaultHosRuleSetCanada = _defaultHosRulesListCanada.FirstOrDefault(x => x.HosRuleSetCode.ToString() == _defaultHosRuleSetCanadaPrevious);
                        }
                        else if (defaultHosRuleSetCanada != null)
                        {
                            DefaultHosRuleSetCanada = defaultHosRuleSetCanada;
                        }
                        else
                        {
                            DefaultHosRuleSetCanada = _defaultHosRulesListCanada.FirstOrDefault();
                        }
                    }
                    else
                    {
                        // The null branch empties the existing list in place and clears the Canada
                        // default.
                        _defaultHosRulesListCanada.Clear();
                        DefaultHosRuleSetCanada = null;
                    }

                    OnPropertyChanged("DefaultHosRulesListCanada");
                    ShowDefaultHosRuleListCanada = DefaultHosRulesListCanada != null && DefaultHosRulesListCanada.Any();
                }
            }
        }

        public bool ShowDefaultHosRuleListUsa
        {
            get
            {
                return _showDefaultHosRuleListUsa;
            }
            set
            {
                // Notifies on every assignment. The list setters recompute these flags after every
                // rebuild.
                _showDefaultHosRuleListUsa = value;
                OnPropertyChanged("ShowDefaultHosRuleListUsa");
            }
        }

        public bool ShowDefaultHosRuleListCanada
        {
            get
            {
                return _showDefaultHosRuleListCanada;
            }
            set
            {
                _showDefaultHosRuleListCanada = value;
                OnPropertyChanged("ShowDefaultHosRuleListCanada");
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of Driver's Hos default rules list
        /// </summary>
        public HosRuleSet DefaultHosRuleSet
        {
            get
            {
                return _defaultHosRuleSet;
            }
            set
            {
                if (_defaultHosRuleSet != value)
                {
                    _defaultHosRuleSet = value;
                    OnPropertyChanged("DefaultHosRuleSet");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of Driver's Hos default rules list USA
        /// </summary>
        public HosRuleSet DefaultHosRuleSetUsa
        {
            get
            {
                return _defaultHosRuleSetUsa;
            }
            set
            {
                if (_defaultHosRuleSetUsa != value)
                {
                    _defaultHosRuleSetUsa = value;
                    OnPropertyChanged("DefaultHosRuleSetUsa");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of Driver's Hos default rules list Canada
        /// </summary>
        public HosRuleSet DefaultHosRuleSetCanada
        {
            get
            {
                return _defaultHosRuleSetCanada;
            }
            set
            {
                if (_defaultHosRuleSetCanada != value)
                {
                    _defaultHosRuleSetCanada = value;
                    OnPropertyChanged("DefaultHosRuleSetCanada");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for showing enabled hos rules warning
        /// </summary>
        public bool ShowEnabledHosRulesWarning
        {
            get
            {
                return _showEnabledHosRulesWarning;
            }
            set
            {
                if (_showEnabledHosRulesWarning != value)
                {
                    _showEnabledHosRulesWarning = value;
                    OnPropertyChanged("ShowEnabledHosRulesWarning");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing value of enabled hos rules warning message
        /// </summary>
        public string EnabledHosRulesWarningMessage
        {
            get
            {
                return _enabledHosRulesWarningMessage;
            }
            set
            {
                if (_enabledHosRulesWarningMessage != value)
                {
                    _enabledHosRulesWarningMessage = value;
                    OnPropertyChanged("EnabledHosRulesWarningMessage");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's HOS max conveyance distance
        /// </summary>
        public double HosMaxConveyanceDistance
        {
            get
            {
                return _hosMaxConveyanceDistance;
            }
            set
            {
                if (_hosMaxConveyanceDistance != value)
                {
                    _hosMaxConveyanceDistance = value;
                    OnPropertyChanged("HosMaxConveyanceDistance");
                }
            }
        }

        /// <summary>
        /// property for QuavitecRule that is for storing Driver's HOS default reporting location
        /// </summary>
        public Depot DefaultReportingLocation
        {
            get
            {
                return _defaultReportingLocation;
            }
            set
            {
                // Same lookup-text synchronisation as Depot. ValidateDefaultReportingLocation
                // reports a null location with leftover text as invalid.
                if (_defaultReportingLocation != value)
                {
                    _defaultReportingLocation = value;
                    OnPropertyChanged("DefaultReportingLocation");
                }
                if (value != null)
                {
                    _defaultReportingLocationLookupText = value.ToString();
                }
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// A flag indicating if the Worker Mobile Credentials password should be saved
        /// </summary>
        public bool SaveMobileWorkerPassword
        {
            get
            {
                return _saveMobileWorkerPassword;
            }
            set
            {
                if (_saveMobileWorkerPassword != value)
                {
                    _saveMobileWorkerPassword = value;
                    OnPropertyChanged("SaveMobileWorkerPassword");
                }
            }
        }

        /// <summary>
        /// Gets or sets the flag indicating if the mobile login has been updated
        /// </summary>
        public bool MobileLoginUpdated
        {
            get
            {
                return _mobileLoginUpdated;
            }
            set
            {
                if (_mobileLoginUpdated != value)
                {
                    _mobileLoginUpdated = value;
                    OnPropertyChanged("MobileLoginUpdated");
                }
            }
        }

        /// <summary>
        /// Gets whether or not the Mobile Login is enabled.
        /// </summary>
        public bool MobileLoginEnabled
        {
            get
            {
                // The login field is enabled whenever a mobile application type other than None is
                // chosen. The MobileApplicationType and IsQuavitecDriver setters notify this
                // property.
                return MobileApplicationType != MobileApplicationType.None;
            }
        }

        /// <summary>
        /// Gets a string indicating if the Mobile Login is integrated to VGE, or null if not.
        /// </summary>
        public string MobileLoginVerizonNavGETooltip
        {
            // Display a tooltip only when the user
            // has navigation and verizonNavge enabled.
            get
            {
                if (!UserPermissions.HasNavigation || !UserPermissions.Current.UseVerizonNavGE)
                {
                    return null;
                }

                return WorkerGeneralEditView.MobileLoginVerizonIntgToolTip;
            }
        }

        #region Compliance Display Predicates

        /// <summary>
        /// Returns true if current user has access to Compliance Features/Security.
        /// </summary>
        public bool ShowCdlIssuingCountryState
        {
            // This flag also controls whether PopulateCdlIssuingCountryAndState does anything and
            // whether the country-without-state rule in ValidateCdlIssuingCountryAndState applies.
            get { return UserHasCompliance; }
        }

        /// <summary>
        /// Returns true if current user has access to Compliance Features/Security.
        /// </summary>
        public bool ShowEldExempt
        {
            get { return UserHasCompliance; }
        }

        /// <summary>
        /// Returns true if current user has access to Compliance Features/Security.
        /// </summary>
        public bool ShowEldExemptExplanation
        {
            // Requires compliance access and an ELD-exempt worker, so the explanation box appears
            // only after HosIsEldExempt is ticked.
            get { return ShowEldExempt && HosIsEldExempt; }
        }

        /// <summary>
        /// Returns true if current user has access to Compliance Features/Security and
        /// DVIR Settings that can be applied to Driver Object.
        /// </summary>
        public bool ShowDvirInspectionOverride
        {
            // Chains through ShowEldExemptExplanation. The override is offered only with
            // compliance, ELD exemption and DVIR permission all present. PrepareItem saves the
            // override only when HosIsEldExempt is set.
            get { return ShowEldExemptExplanation && UserPermissions.HasDVIR; }
        }

        /// <summary>
        /// Returns true if current user has access to Compliance Features/Security.
        /// </summary>
        public bool ShowDefaultReportingLocation
        {
            get { return UserHasCompliance; }
        }

        /// <summary>
        /// Returns true if current user has access to Compliance Features/Security.
        /// </summary>
        public bool ShowComplianceTab
        {
            // This also gates PrepareItem. CDL and HOS fields are written back only while it is
            // true.
            get { return UserHasCompliance && IsQuavitecDriver; }
        }

        /// <summary>
        /// Returns true if current user has permission to use Compliance specific interfaces and the driver
        /// is not already an IsQuavitecDriver
        /// </summary>
        public bool CanEnableDriverCompliance { get; set; }

        /// <summary>
        /// Returns true if current user has access to Compliance Features/Security.
        /// </summary>
        public bool UserHasCompliance
        {
            get { return UserPermissions.HasCompliance; }
        }


        public bool IsEnableDriverComplianceCheckboxEnabled
        {
            // Always editable for existing workers. For new or cloned workers it is editable only
            // when the region does not switch driver compliance on by default. For example, a new
            // worker in a region whose default is on gets a locked checkbox, and Populate sets the
            // driver flag to true.
            get { return (_editState != EntityEditState.New && _editState != EntityEditState.Cloned) || (!_regionDefaultEnableDriverCompliance); }
        }
        #endregion

        public string WorkerTypeLookupText
        {
            get
            {
                return _workerTypeLookupText;
            }
            set
            {
                if (_workerTypeLookupText != value)
                {
                    _workerTypeLookupText = value;
                    OnPropertyChanged("WorkerTypeLookupText");
                }
            }
        }

        public string EquipmentLookupText
        {
            get
            {
                return _equipmentLookupText;
            }
            set
            {
                if (_equipmentLookupText != value)
                {
                    _equipmentLookupText = value;
                    OnPropertyChanged("EquipmentLookupText");
                }
            }
        }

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
                    OnPropertyChanged("DepotLookupText");
                }
            }
        }

        public string ManagerLookupText
        {
            get
            {
                return _managerLookupText;
            }
            set
            {
                if (_managerLookupText != value)
                {
                    _managerLookupText = value;
                    OnPropertyChanged("ManagerLookupText");
                }
            }
        }

        public string DefaultReportingLocationLookupText
        {
            get
            {
                return _defaultReportingLocationLookupText;
            }
            set
            {
                if (_defaultReportingLocationLookupText != value)
                {
                    _defaultReportingLocationLookupText = value;
                    OnPropertyChanged("DefaultReportingLocationLookupText");
                }
            }
        }
        /// <summary>
        /// Gets or sets the color of the worker.
        /// </summary>
        /// <value>The color of the worker.</value>
        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                // Notifies on every assignment, without a change check.
                _color = value;
                OnPropertyChanged("Color");
            }
        }

        /// <summary>
        /// Gets or sets whether or not the mobile worker password has been set.
        /// </summary>
        public bool IsPasswordSet
        {
            get { return _isPasswordSet; }
            set
            {
                if (_isPasswordSet != value)
                {
                    _isPasswordSet = value;
                    OnPropertyChanged("IsPasswordSet");
                }
            }
        }

        /// <summary>
        /// True when a worker that was loaded as a non-driver is now a driver, already has a stored
        /// password, and no new password has been entered in this session.
        /// ValidateMobileWorkerPassword then requires a new password to be set.
        /// </summary>
        public bool IsChangePasswordRequired { get { return IsPasswordSet && MobileWorkerPassword == null && CanEnableDriverCompliance && IsQuavitecDriver; } }

        /// <summary>
        /// Gets the caption for the Set Password button.
        /// </summary>
        public string PasswordButtonCaption
        {
            get
            {
                // The caption depends on IsPasswordSet, which UpdatePasswordButtonCaption
                // refreshes after a password is entered.
                return IsPasswordSet ? WorkerGeneralEditView.ChangeMobilePasswordCaption : WorkerGeneralEditView.SetMobilePasswordCaption;
            }
        }

        /// <summary>
        /// Gets or sets whether or not "Auto-arrive /Depart stops" is enabled for the worker.
        /// </summary>
        /// <value>The current enable auto arrive depart selection for this worker.</value>
        public bool EnableAutoArriveDepart
        {
            get
            {
                return _enableAutoArriveDepart;
            }
            set
            {
                if (_enableAutoArriveDepart != value)
                {
                    _enableAutoArriveDepart = value;
                    OnPropertyChanged("EnableAutoArriveDepart");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not "Enable dynamic stop resequencing for this driver" is enabled for the worker.
        /// </summary>
        /// <value>The current enable stop resequencing selection for this worker.</value>
        public bool EnableStopResequencing
        {
            get
            {
                return _enableStopResequencing;
            }
            set
            {
                if (_enableStopResequencing != value)
                {
                    _enableStopResequencing = value;
                    OnPropertyChanged("EnableStopResequencing");
                }
            }
        }

        /// <summary>
        /// Gets if the Mobile Login has been set.
        /// </summary>
        public bool HasMobileLogin
        {
            get
            {
                // Compares against the empty string only, and Populate normalises a missing login
                // to empty.
                return MobileLogin != string.Empty;
            }
        }

        /// <summary>
        /// Convenience property indicating whether or not the user has sufficient privileges to
        /// enable/disable YardMove.
        /// </summary>
        public bool ShowEnableYardMove
        {
            get
            {
                // UserSession is resolved on every read. Yard move options are shown for the Eld
                // and ELDAndPortal host modes.
                UserSession session = _container.Resolve<UserSession> ();
                if (session.ComplianceDefaultHostMode == DefaultHostMode.Eld || session.ComplianceDefaultHostMode == DefaultHostMode.ELDAndPortal)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Convenience property indicating whether or not the user has sufficient privileges to
        /// enable/disable DriverPortal.
        /// </summary>
        public bool ShowEnableDriverPortal
        {
            get
            {
                UserSession session = _container.Resolve<UserSession>();
                // The driver portal option is shown for the EDOnly and ELDAndPortal host modes.
                if (session.ComplianceDefaultHostMode == DefaultHostMode.EDOnly || session.ComplianceDefaultHostMode == DefaultHostMode.ELDAndPortal)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsEnableDriverPortalEnabled
        {
            get
            {
                UserSession session = _container.Resolve<UserSession>();
                // The portal checkbox is editable only in EDOnly mode. In other modes Populate
                // forces QuavitecEnableDriverPortal to true.
                if (session.ComplianceDefaultHostMode == DefaultHostMode.EDOnly)
                {
                    return true;
                }

                return false;
            }
        }

        public ICommand ChangeWorkerMobilePassword { get; private set; }

        public string MobileLoginCaption
        {
            get { return ProjectResources.MobileLoginCaption; }
        }
        #endregion

        public bool AllowModifyServiceTime
        {
            get
            {
                return UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime);
            }
        }

        #region Private Methods

        private bool ChangeWorkerMobilePasswordCanExecute()
        {
            // A password can be set only once the worker has a mobile login.
            return !string.IsNullOrEmpty(MobileLogin);
        }

        private void ChangeWorkerMobilePasswordExecute()
        {
            // Opens the change-password view without asking for the old password. The view reports
            // back through ChangePasswordViewModel_UpdatePassword instead of saving anything
            // itself.
            var profitCenterChangePasswordView = _container.Resolve<IChangePasswordView>();
            // Subscribes to the view model's UpdatePassword event on each run.
            profitCenterChangePasswordView.ViewModel.UpdatePassword += ChangePasswordViewModel_UpdatePassword;
            profitCenterChangePasswordView.ViewModel.RequiresOldPassword = false;
            RegionTool.AddView(profitCenterChangePasswordView, null);
        }

        private void ChangePasswordViewModel_UpdatePassword(object sender, UpdatePasswordEventArgs e)
        {
            // Stores the new password and marks it for saving, without sending it anywhere.
            // Handled tells the dialog's view model that the update was dealt with here.
            MobileWorkerPassword = e.NewPassword;
            SaveMobileWorkerPassword = true;
            UpdatePasswordButtonCaption();
            e.Handled = true;
        }

        /// <summary>
        /// Updates the caption used on the Set Password button.
        /// </summary>
        private void UpdatePasswordButtonCaption()
        {
            // Writes the backing field directly, so only the caption change is raised, not an
            // IsPasswordSet notification.
            _isPasswordSet = MobileWorkerPassword != string.Empty;
            OnPropertyChanged("PasswordButtonCaption");
        }

        /// <summary>
        /// Method to populate worker's CDL issuing country and state.
        /// </summary>
        private void PopulateCdlIssuingCountryAndState(string countryISO3Abbr, string state, bool newWorker)
        {
            // Does nothing for users without compliance, leaving the CDL country and state
            // unchanged.
            if (!ShowCdlIssuingCountryState)
            {
                return;
            }

            // An existing worker with no stored country gets none. Clearing the country through
            // its setter also resets the state.
            if (string.IsNullOrEmpty(countryISO3Abbr) && (!newWorker))
            {
                CdlIssuingCountry = null;
                return;
            }

            // New workers continue even with an empty code, so a lookup that finds no country
            // falls through to the region defaults below.
            Country complianceCountry = _countryDataService.RetrieveComplianceDriverLicenseCountryByISO3Abbr(countryISO3Abbr);

            if (complianceCountry == null)
            {
                //Populate the worker's CDL issuing country/state with the region's HOS
                //organization address's country and state, if worker's 3Abbr was null.
                CdlIssuingCountry = _countryDataService.RetrieveComplianceDriverLicenseCountryByISO3Abbr(_regionHosCountryISO3Abbr);
                // The state is assigned after the country because the country setter resets the
                // state to the country's first compliance state.
                CdlIssuingState = _regionHosState;
                return;
            }

            CdlIssuingCountry = complianceCountry;
            // Same order as above: the stored state replaces the one the country setter chose.
            CdlIssuingState = state;
        }

        /// <summary>
        /// Method to populate worker's HOS enabled rules.
        /// </summary>
        /// <param name="hosEnabledRules">list of semi-colon joined rules</param>
        private void PopulateHosEnabledRules(string hosEnabledRules)
        {
			var selectedhosRuleSets = new List<HosRuleSet>();
            // An empty rule string, or having no rule sets loaded, returns before anything is
            // assigned, so the current selection is kept rather than cleared.
            if (string.IsNullOrEmpty(hosEnabledRules) || HosRuleSets == null) return;
            // Each semicolon-separated code is matched against HosRuleSetCode as text, and unknown
            // codes are skipped. For example, "3;7;99", where 99 has no matching rule set, selects
            // the rule sets for 3 and 7, in that order.
            string[] rules = hosEnabledRules.Split(new[] { ';' });
            for (int i = 0; i < rules.Length; i++)
            {
                string ruleId = rules[i];
                HosRuleSet hosRuleSet =
                    HosRuleSets.FirstOrDefault(r => r.HosRuleSetCode.ToString() == ruleId);
                if (hosRuleSet != null)
                {
                   selectedhosRuleSets.Add(hosRuleSet);
                }
            }
            // A new list instance always gets through the setter's reference check, so the USA and
            // Canada lists and their defaults are rebuilt from this selection.
            SelectedHosRuleSets = selectedhosRuleSets;
        }

        /// <summary>
        /// Gets and sets the default Canada and US rulesets
        /// </summary>
        /// <param name="hosDefaultRule"></param>
        /// <param name="hosDefaultRuleUsa"></param>
        /// <param name="hosDeaultRuleCanada"></param>
        private void PopulateHosDefaultRulesUsaCanada(string hosDefaultRule, string hosDefaultRuleUsa,
            string hosDeaultRuleCanada)
        {
            if (!string.IsNullOrEmpty(hosDefaultRuleUsa))
            {
                // Looks up the code in the already filtered USA list and yields null if the code
                // is absent. An empty code leaves the default the list setter chose.
                DefaultHosRuleSetUsa =
                    DefaultHosRulesListUsa?.FirstOrDefault(r => r.HosRuleSetCode.ToString() == hosDefaultRuleUsa);
            }
            if (!string.IsNullOrEmpty(hosDeaultRuleCanada))
            {
                // Same lookup for Canada, applied against the possibly narrowed Canada list.
                DefaultHosRuleSetCanada =
                    DefaultHosRulesListCanada?.FirstOrDefault(r => r.HosRuleSetCode.ToString() == hosDeaultRuleCanada);
            }
        }


        /// <summary>
        /// Method to populate worker's default HOS settings.
        /// </summary>
        private void PopulateDefaultHOSSettings()
        {
            // Only switching organization settings off resets values. With organization settings
            // on, the worker's current values are left as they are.
            if (!HosUseOrganizationSettings)
            {
                // Rebuilds the selection from its own code string. This passes a new list through
                // SelectedHosRuleSets and recomputes the USA and Canada lists. With nothing
                // selected the string is empty and the selection stays.
                PopulateHosEnabledRules(GetHosEnabledRulesAsString());
                HosEnableBigDay = _regionHosEnableBigDay;
                HosEnableAdverseWeather = _regionHosEnableAdverseWeather;
                // Personal conveyance and every yard move flag are switched off rather than taken
                // from the region. The maximum conveyance distance and yard move termination still
                // come from the region.
                HosEnablePersonalConveyance = false;
                HosAllowSplitPairings = _regionHosAllowSplitPairings;
                HosWillPair = _regionHosWillPair;
                HosMaxConveyanceDistance = _regionHosMaxConveyanceDistance;
                HosEnableYardMove = false;
                HosEnablePromptForYardMove = false;
                HosEnableRestrictYardMove = false;
                HosEnableYardMovePowerCycle = false;
                HosEnableYardMoveSpeed = false;
                HosEnableYardMoveGeoFence = false;
                HosYardMoveTermination = _regionHosYardMoveTermination;
                // The codes are read after the lists were rebuilt above, so the defaults those
                // setters kept or picked are looked up again in the current lists.
                PopulateHosDefaultRulesUsaCanada(_regionDefaultHosRule, DefaultHosRuleSetUsa?.HosRuleSetCode.ToString(),
                    DefaultHosRuleSetCanada?.HosRuleSetCode.ToString());
                // Replaces the worker's reporting location with the region default, looked up by
                // its key.
                DefaultReportingLocation =
                    EntityLookupTool.LookupEntityByKey<Depot>(_regionDefaultReportingLocationEntityKey, false, false);
            }
        }
        /// <summary>
        /// Method to get to fetch worker's HOS enabled rules from selectd items.
        /// </summary>
        /// <returns>String of semi-colon joined rules</returns>
        private string GetHosEnabledRulesAsString()
        {
            if (SelectedHosRuleSets.Any())
            {
                // Joins the selected rule codes in selection order, for example codes 3 and 7 give
                // "3;7". PopulateHosEnabledRules parses this same format.
                return string.Join(";", SelectedHosRuleSets.Select(r => r.HosRuleSetCode));
            }

            return string.Empty;
        }

        /// <summary>
        ///     Sets the Mobile Login. Required to always be uppercase. Only
        ///     sets the mobile login, when the worker is an QUAVITEC driver.
        /// </summary>
        private void SetMobileLogin(string newValue, string oldValue)
        {
            // The Mobile Login should always remain empty, if the mobile application is None.
            if (MobileApplicationType == MobileApplicationType.None)
            {
                MobileLogin = string.Empty;
                return;
            }

            // We automatically set the Mobile Login from the identifier,
            // only if the user is QuavitecDriver enabled.
            if (!IsQuavitecDriver)
            {
                return;
            }

            // We set the mobile login if the user has not yet altered it.
            // This ensures that any manual changes the user performs aren't overwritten.
            if (string.IsNullOrEmpty(MobileLogin) || MobileLogin == oldValue.ToUpper())
            {
                // For example, with the identifier changing from "tr7" to "tr8" and the login
                // "TR7", the login becomes "TR8". A login changed by hand to "BOB" stays "BOB".
                MobileLogin = newValue.ToUpper();
            }
        }

        /// <summary>
        /// Set Required property for Compiance Required fields.
        /// </summary>
        /// <param name="required">When true, values are required. When false, values are not required.</param>
        /// <param name="isActive">When true and required is true,  CdlNumber will be marked required.</param>
        private void SetComplianceRequiredFields(bool required, bool isActive)
        {
            // Required flags are set on the validators reached through Worker. The login and name
            // validators follow the driver flag alone.
            Worker.MobileCredentialsLoginValidator.Required = required;
            Worker.NameLastValidator.Required = required;
            Worker.NameFirstValidator.Required = required;
            // The CDL number is required only for an active driver. For example, an inactive
            // driver still needs a login and names, but no CDL number.
            Worker.CdlNumberValidator.Required = required && isActive;
        }

        /// <summary>
        /// Function to get CDL IssuingState
        /// </summary>
        private string GetCdlIssuingStateValue()
        {
            if (CdlIssuingCountry != null && CdlIssuingCountry.ComplianceStatesNames != null &&
                CdlIssuingCountry.ComplianceStatesNames.Count > 0)
            {
                // Defaults to the country's first compliance state name, or an empty string when
                // the country has none.
                return CdlIssuingCountry.ComplianceStatesNames.First();
            }
            return string.Empty;
        }

        /// <summary>
        /// Method to refresh the "Default Enable Driver Compliance" setting from the Primary Region
        /// Correctly in the view (<see cref="IsEnableDriverComplianceCheckboxEnabled"/>)
        /// the current Region, and can only be changed if the Region's _regionDefaultEnableDriverCompliance is false. 
        /// </summary>
        private void RefreshRegionDefaultEnableDriverCompliance()
        {
            if (PrimaryRegion != null)
            {
                // Reloads the primary region for its current setting. Without a primary region,
                // the previous value, first taken from the constructor's region, is kept.
                var region = _container.Resolve<IEntityDataService<Region>>().RetrieveEntityByKey(PrimaryRegion.EntityKey, null, false);
                _regionDefaultEnableDriverCompliance = region?.Hos?.DefaultEnableDriverCompliance ?? false;
            }
        }

        private void RetrieveAllCarriers()
        {
            // The list is cleared first, so a failed or empty retrieval leaves it empty.
            CarrierList.Clear();
            // Requests every carrier in one unpaged call, sorted by CarrierName in ascending
            // order.
            var options = new RetrievalOptions
            {
                ReturnTotalItems = true,
                ReturnTotalPages = false,
                Paged = false,
                Type = typeof(Carrier).Name,
                PropertyInclusionMode = PropertyInclusionMode.Include,
                Order = new [] { new SortingDetail { Direction = SortingDetail.OrderType.Ascending, Property = "CarrierName" } }
            };

            RetrievalResults results = _entityDataService.RetrieveResults(options, null);

            if (results != null && results.Items != null)
            {
                // Only items that are Carrier instances are added. A null result or null item
                // collection adds nothing.
                foreach (DomainEntity de in results.Items)
                {
                    var c = de as Carrier;
                    if (c != null)
                    {
                        CarrierList.Add(c);
                    }
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// The Populate implementation for the Worker
        /// </summary>
        /// <param name="item">The concrete implementation of the DomainEntity class</param>
        /// <param name="editState">The current edit state</param>
        public override void Populate(Worker item, EntityEditState editState, Collection<Worker> existingEntities)
        {
            // Carriers are loaded before anything else because the carrier assignments below and
            // the PrimaryRegionCarrierEntityKey setter search CarrierList.
            RetrieveAllCarriers();
            base.Populate(item, editState, null);
            // The edit state is recorded before the HOS lists are built, since the Canada list
            // setter and the compliance checkbox read it.
            _editState = editState;

            if (item != null)
            {
                // Carrier matching compares entity keys within CarrierList, so a key with no
                // loaded carrier leaves the corresponding property unchanged.
                if (item.CarrierEntityKey.HasValue && CarrierList != null)
                {
                    AssignedWorkerCarrier = CarrierList.FirstOrDefault(c => c != null ? c.EntityKey.Equals(item.CarrierEntityKey) : false);
                }
                if (item.PrimaryRegionCarrierEntityKey > 0 && CarrierList != null)
                {
                    AssignedPrimaryRegionCarrier = CarrierList.FirstOrDefault(c => c != null ? c.EntityKey.Equals(item.PrimaryRegionCarrierEntityKey) : false);
                }

                if (AssignedWorkerCarrier != null)
                {
                    SelectedCarrier = AssignedWorkerCarrier;
                    // Enabling selection also makes the AllowCarrierSelection setter re-apply
                    // AssignedWorkerCarrier. Selection stays enabled only when the worker has a
                    // carrier of its own.
                    AllowCarrierSelection = true;
                }
                else if (AssignedPrimaryRegionCarrier != null)
                {
                    SelectedCarrier = AssignedPrimaryRegionCarrier;
                }
            }

            if (editState == EntityEditState.Existing)
            {
                // Only existing workers keep their identifier and login. New and cloned workers
                // start with both empty. The login is assigned after the identifier so the stored
                // login replaces anything SetMobileLogin derived.
                Identifier = item.Identifier ?? string.Empty;
                if (item.MobileCredentials == null)
                {
                    MobileLogin = string.Empty;
                    IsPasswordSet = false;
                }
                else
                {
                    MobileLogin = item.MobileCredentials.Login ?? string.Empty;
                    // The password itself is never loaded; only whether one exists. New and cloned
                    // workers do not assign IsPasswordSet here.
                    IsPasswordSet = !item.MobileCredentials.IsPasswordEmpty;
                }
            }
            else
            {
                Identifier = string.Empty;
                MobileLogin = string.Empty;
            }

            if (editState == EntityEditState.New)
            {
                // New workers start active, with no worker type, and with auto arrive/depart and
                // stop resequencing switched on. Cloned and existing workers copy these values
                // from the entity.
                Active = true;
                WorkerType = null;

                EnableAutoArriveDepart = true;
                EnableStopResequencing = true;
            }
            else
            {
                Active = item.Active;
                WorkerType = item.WorkerType;

                EnableAutoArriveDepart = item.EnableAutoArriveDepart;
                EnableStopResequencing = item.EnableStopResequencing;
            }

            if (item.Costs == null)
            {
                // Populate fills in missing cost, distance and name objects on the entity itself,
                // so later reads here and in PrepareItem can dereference them.
                item.Costs = new WorkerCosts();
            }

            if (item.HelperCosts == null)
            {
                item.HelperCosts = new WorkerCosts();
            }

            ContactNumber = item.ContactNumber ?? string.Empty;
            Depot = item.Depot;
            Equipment = item.Equipment;
            AdjustServiceTimePercent = item.AdjustServiceTimePercent;
            FixedRouteCost = item.Costs.FixedRouteCost;
            FixedRouteCostHelper = item.HelperCosts.FixedRouteCost;
            KeyFobIdentifier = item.KeyFobIdentifier;
            // The manager is loaded from DispatcherEntityKey. PrepareItem stores the manager's key
            // back into the same field.
            Manager = !item.DispatcherEntityKey.HasValue ? null : EntityLookupTool.LookupEntityByKey<User>(new long?(item.DispatcherEntityKey.Value), false, false);

            if (item.Costs.MinDistance == null)
            {
                item.Costs.MinDistance = new Distance();
            }
            MinDistanceValue = item.Costs.MinDistance.Value;
            // Only the value is bound. The unit is kept aside for PrepareItem.
            _minDistanceUnit = item.Costs.MinDistance.Unit;

            if (item.HelperCosts.MinDistance == null)
            {
                item.HelperCosts.MinDistance = new Distance();
            }
            MinDistanceHelperValue = item.HelperCosts.MinDistance.Value;
            _minDistanceHelperUnit = item.HelperCosts.MinDistance.Unit;

            MinSizeCount = item.Costs.MinSizeCount;
            MinSizeCountHelper = item.HelperCosts.MinSizeCount;
            MinTime = item.Costs.MinTime;
            MinTimeHelper = item.HelperCosts.MinTime;
            MinimumStops = item.Costs.MinimumStops;
            MinimumStopsHelper = item.HelperCosts.MinimumStops;

            if (item.Name == null)
            {
                item.Name = new PersonName();
            }
            FirstName = item.Name.First ?? string.Empty;
            MiddleName = item.Name.Middle ?? string.Empty;
            LastName = item.Name.Last ?? string.Empty;

            OvertimeHoursBegin = item.Costs.OvertimeHoursBegin;
            OvertimeHoursBeginHelper = item.HelperCosts.OvertimeHoursBegin;
            OvertimePayRate = item.Costs.OvertimePayRate;
            OvertimePayRateHelper = item.HelperCosts.OvertimePayRate;

            if (item.Costs.PerDistanceRate == null)
            {
                item.Costs.PerDistanceRate = new DistanceCost();
            }
            PerDistanceRateValue = item.Costs.PerDistanceRate.Value;
            _perDistanceRateUnit = item.Costs.PerDistanceRate.Unit;

            if (item.HelperCosts.PerDistanceRate == null)
            {
                item.HelperCosts.PerDistanceRate = new DistanceCost();
            }
            PerDistanceRateHelperValue = item.HelperCosts.PerDistanceRate.Value;
            _perDistanceRateHelperUnit = item.HelperCosts.PerDistanceRate.Unit;

            PerSizeOverMin = item.Costs.PerSizeOverMin;
            PerSizeOverMinHelper = item.HelperCosts.PerSizeOverMin;
            PerStopRate = item.Costs.PerStopRate;
            PerStopRateHelper = item.HelperCosts.PerStopRate;
            RegularPayRate = item.Costs.RegularPayRate;
            RegularPayRateHelper = item.HelperCosts.RegularPayRate;

            // Reset after the login was loaded, because the MobileLogin setter had set it to true.
            MobileLoginUpdated = false;
            SaveMobileWorkerPassword = false;
            MobileWorkerPassword = null;
            // The driver flag is assigned further down. If that changes the flag, the setter
            // replaces this application type with Onboard or Traverse.
            MobileApplicationType = item.MobileApplicationType;

            // A worker without a stored colour is given a random one.
            Color = item.Color ?? Color.ChooseRandomColor(null);
            CurrentRegionKey = item.CurrentRegionEntityKey;

            // The region default must be current before it is used to decide the driver flag
            // below.
            RefreshRegionDefaultEnableDriverCompliance();

            if (editState == EntityEditState.New || editState == EntityEditState.Cloned)
            {
                // New and cloned workers become drivers when the region default is on and the user
                // has compliance. Existing workers always keep their stored flag, subject to the
                // compliance check in the setter.
                if (UserHasCompliance && _regionDefaultEnableDriverCompliance)
                {
                    IsQuavitecDriver = true;
                }
                else
                {
                    IsQuavitecDriver = item.IsQuavitecDriver;
                }
            }
            else
            {
                IsQuavitecDriver = item.IsQuavitecDriver;
            }

            // This is based on the stored flag, not the current one, so IsChangePasswordRequired
            // can detect a worker that is being turned into a driver during this edit.
            CanEnableDriverCompliance = UserHasCompliance && (!(item.IsQuavitecDriver));
            OnPropertyChanged("IsEnableDriverComplianceCheckboxEnabled");

            CdlNumber = item.CdlNumber ?? string.Empty;
            CdlExpiration = item.CdlExpiration;
            CdlEndorsements = item.CdlEndorsements ?? string.Empty;
            MedicalExamExpiration = item.MedicalExamExpiration;
            // Outside EDOnly host mode the portal is always switched on, whatever the entity
            // holds.
            QuavitecEnableDriverPortal = IsEnableDriverPortalEnabled ? item.QuavitecEnableDriverPortal : true;
            QuavitecEnableTimeClock = item.QuavitecEnableTimeClock;
            // Must be set before the enabled rules are loaded, because the Canada list setter
            // reads it when SelectedHosRuleSets changes.
            _defaultHosRuleSetCanadaPrevious = string.IsNullOrEmpty(item.HosDefaultRuleCanadaPrevious)
                ? item.HosDefaultRuleCanada
                : item.HosDefaultRuleCanadaPrevious;
            PopulateHosEnabledRules(item.HosEnabledRules);           
            // The entity's USA and Canada defaults override the ones the list setters chose.
            PopulateHosDefaultRulesUsaCanada(item.HosDefaultRule, item.HosDefaultRuleUsa, item.HosDefaultRuleCanada);
            // If this assignment is false, PopulateDefaultHOSSettings overwrites the HOS values
            // with region defaults. The assignments that follow then restore the entity's own
            // values, so their order matters.
            HosUseOrganizationSettings = IsQuavitecDriver && item.HosUseOrganizationSettings;
            HosEnableBigDay = item.HosEnableBigDay;
            HosEnableAdverseWeather = item.HosEnableAdverseWeather;
            HosEnablePersonalConveyance = item.HosEnablePersonalConveyance;
            HosAllowSplitPairings = item.HosAllowSplitPairings;
            HosWillPair = item.HosWillPair;
            HosMaxConveyanceDistance = item.HosMaxConveyanceDistance;
            HosEnableYardMove = item.HosEnableYardMove;
            HosEnablePromptForYardMove = item.HosEnablePromptForYardMove;
            HosEnableRestrictYardMove = item.HosEnableRestrictYardMove;
            HosEnableYardMovePowerCycle = item.HosEnableYardMovePowerCycle;
            HosEnableYardMoveSpeed = item.HosEnableYardMoveSpeed;
            HosEnableYardMoveGeoFence = item.HosEnableYardMoveGeoFence;
            HosYardMoveTermination = item.HosYardMoveTermination;
            DvirInspectionOverride = item.DvirInspectionOverride;
            HosIsEldExempt = item.HosIsEldExempt;
            HosEldExemptExplanation = item.HosEldExemptExplanation;
            // Replaces the region default that PopulateDefaultHOSSettings may have just applied.
            DefaultReportingLocation = item.DefaultReportingLocation;
            AllowCarrierChangeByDriverOnMobile = item.AllowDriverToChangeCarrier;

            bool newEntity = (editState == EntityEditState.New);
            // The CDL country and state go last. For new workers with no country, the region's
            // organization address is used.
            PopulateCdlIssuingCountryAndState(item.CdlIssuingCountryISO3Abbr, item.CdlIssuingState, newEntity);

            // Cleared last, so the setter calls made while loading do not leave the form marked as
            // changed.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// The PrepareItem implementation for the Worker
        /// </summary>
        /// <param name="item">The concrete implementation of the DomainEntity class</param>
        public override void PrepareItem(ref Worker item)
        {
            // The base implementation runs first, then this method overwrites the worker fields it
            // knows.
            base.PrepareItem(ref item);

            // The business unit always comes from the constructor's region context, not from the
            // entity.
            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Active = Active;
            item.ContactNumber = ContactNumber;
            item.Depot = Depot;
            item.Equipment = Equipment;
            item.AdjustServiceTimePercent = AdjustServiceTimePercent;
            item.Color = Color;
            item.KeyFobIdentifier = KeyFobIdentifier;
            item.EnableAutoArriveDepart = EnableAutoArriveDepart;
            item.EnableStopResequencing = EnableStopResequencing;
            // A null manager clears the dispatcher key.
            item.DispatcherEntityKey = Manager?.EntityKey;

            if (item.Costs == null)
            {
                item.Costs = new WorkerCosts();
            }

            if (item.HelperCosts == null)
            {
                item.HelperCosts = new WorkerCosts();
            }

            item.Costs.FixedRouteCost = FixedRouteCost;
            item.HelperCosts.FixedRouteCost = FixedRouteCostHelper;

            if (item.Costs.MinDistance == null)
            {
                item.Costs.MinDistance = new Distance();
            }
            item.Costs.MinDistance.Value = MinDistanceValue;
            item.Costs.MinDistance.Unit = _minDistanceUnit;

            if (item.HelperCosts.MinDistance == null)
            {
                item.HelperCosts.MinDistance = new Distance();
            }
            item.HelperCosts.MinDistance.Value = MinDistanceHelperValue;
            item.HelperCosts.MinDistance.Unit = _minDistanceHelperUnit;

            item.Costs.MinSizeCount = MinSizeCount;
            item.HelperCosts.MinSizeCount = MinSizeCountHelper;
            item.Costs.MinTime = MinTime;
            item.HelperCosts.MinTime = MinTimeHelper;
            item.Costs.MinimumStops = MinimumStops;
            item.HelperCosts.MinimumStops = MinimumStopsHelper;

            // An empty login removes the credentials object entirely. Otherwise only the login is
            // set on existing or new credentials. The password is not written here.
            if (MobileLogin == string.Empty)
            {
                item.MobileCredentials = null;
            }
            else
            {
                if (item.MobileCredentials == null)
                {
                    item.MobileCredentials = new WorkerMobileCredentials();
                }

                item.MobileCredentials.Login = MobileLogin;
            }

            item.MobileApplicationType = MobileApplicationType;

            if (item.Name == null)
            {
                item.Name = new PersonName();
            }
            item.Name.First = FirstName;
            item.Name.Middle = MiddleName;
            item.Name.Last = LastName;

            item.Costs.OvertimeHoursBegin = OvertimeHoursBegin;
            item.HelperCosts.OvertimeHoursBegin = OvertimeHoursBeginHelper;
            item.Costs.OvertimePayRate = OvertimePayRate;
            item.HelperCosts.OvertimePayRate = OvertimePayRateHelper;

            if (item.Costs.PerDistanceRate == null)
            {
                item.Costs.PerDistanceRate = new DistanceCost();
            }
            item.Costs.PerDistanceRate.Value = PerDistanceRateValue;
            item.Costs.PerDistanceRate.Unit = _perDistanceRateUnit;

            if (item.HelperCosts.PerDistanceRate == null)
            {
                item.HelperCosts.PerDistanceRate = new DistanceCost();
            }
            item.HelperCosts.PerDistanceRate.Value = PerDistanceRateHelperValue;
            item.HelperCosts.PerDistanceRate.Unit = _perDistanceRateHelperUnit;

            item.Costs.PerSizeOverMin = PerSizeOverMin;
            item.HelperCosts.PerSizeOverMin = PerSizeOverMinHelper;
            item.Costs.PerStopRate = PerStopRate;
            item.HelperCosts.PerStopRate = PerStopRateHelper;
            item.Costs.RegularPayRate = RegularPayRate;
            item.HelperCosts.RegularPayRate = RegularPayRateHelper;
            item.WorkerType = WorkerType;

            if (item.HosStatus == null)
            {
                item.HosStatus = new WorkerHosStatus();
            }
            // The driver flag is always saved. The compliance fields below are saved only when the
            // compliance tab is visible, otherwise the entity keeps its previous values.
            item.IsQuavitecDriver = _isQuavitecDriver;

            if (ShowComplianceTab)
            {
                // Empty country and state codes are stored as null.
                item.CdlIssuingCountryISO3Abbr = string.IsNullOrEmpty(CdlIssuingCountryISO3Abbr)
                                                ? null
                                                : CdlIssuingCountryISO3Abbr;
                item.CdlIssuingState = string.IsNullOrEmpty(CdlIssuingState)
                                        ? null
                                        : CdlIssuingState;
                item.CdlNumber = CdlNumber ?? string.Empty;
                // The dates are copied only when they have a value.
                if (CdlExpiration.HasValue)
                {
                    item.CdlExpiration = CdlExpiration;
                }
                item.CdlEndorsements = CdlEndorsements;
                if (MedicalExamExpiration.HasValue)
                {
                    item.MedicalExamExpiration = MedicalExamExpiration;
                }
                item.QuavitecEnableDriverPortal = QuavitecEnableDriverPortal;
                item.QuavitecEnableTimeClock = QuavitecEnableTimeClock;
                item.HosIsEldExempt = HosIsEldExempt;
                // The explanation is kept only for ELD-exempt drivers and is emptied otherwise.
                item.HosEldExemptExplanation = HosIsEldExempt ? HosEldExemptExplanation : string.Empty;
                item.HosUseOrganizationSettings = IsQuavitecDriver && HosUseOrganizationSettings;
                // With organization settings on, every per-worker HOS flag is saved as false, so
                // the stored worker carries no settings of its own.
                item.HosEnableBigDay = !HosUseOrganizationSettings && HosEnableBigDay;
                item.HosEnableAdverseWeather = !HosUseOrganizationSettings && HosEnableAdverseWeather;
                item.HosEnablePersonalConveyance = !HosUseOrganizationSettings && HosEnablePersonalConveyance;
                item.HosAllowSplitPairings = !HosUseOrganizationSettings && HosAllowSplitPairings;
                item.HosWillPair = !HosUseOrganizationSettings && HosWillPair;
                // For example, with organization settings off, personal conveyance on and a
                // distance of 25, the value 25 is saved. If personal conveyance is off, or
                // organization settings are on, 0 is saved.
                item.HosMaxConveyanceDistance = (HosUseOrganizationSettings || (!HosUseOrganizationSettings && !HosEnablePersonalConveyance)) ? 0 : HosMaxConveyanceDistance;
                item.HosEnableYardMove = !HosUseOrganizationSettings && HosEnableYardMove;
                item.HosEnablePromptForYardMove = !HosUseOrganizationSettings && HosEnablePromptForYardMove;
                item.HosEnableRestrictYardMove = !HosUseOrganizationSettings && HosEnableRestrictYardMove;
                item.HosEnableYardMovePowerCycle = !HosUseOrganizationSettings && HosEnableYardMovePowerCycle;
                item.HosEnableYardMoveSpeed = !HosUseOrganizationSettings && HosEnableYardMoveSpeed;
                item.HosEnableYardMoveGeoFence = !HosUseOrganizationSettings && HosEnableYardMoveGeoFence;
                item.HosYardMoveTermination = HosYardMoveTermination;
                // The DVIR override is saved only for ELD-exempt workers. Other workers get
                // NotSet.
                item.DvirInspectionOverride = HosIsEldExempt ? DvirInspectionOverride : WorkerDvirInspectionSetting.NotSet;
                item.HosEnabledRules = GetHosEnabledRulesAsString();
                // The general default rule is emptied under organization settings, while the USA
                // and Canada defaults are saved either way.
                item.HosDefaultRule = (!HosUseOrganizationSettings && DefaultHosRuleSet != null) ? DefaultHosRuleSet.HosRuleSetCode.ToString() : string.Empty;
                item.HosDefaultRuleUsa = (DefaultHosRuleSetUsa != null) ? DefaultHosRuleSetUsa.HosRuleSetCode.ToString() : string.Empty;
                item.HosDefaultRuleCanada = (DefaultHosRuleSetCanada != null) ? DefaultHosRuleSetCanada.HosRuleSetCode.ToString() : string.Empty;
                // Follows the current Canada code. When no Canada default is chosen, the code
                // loaded in Populate is carried forward, so the next Populate can still narrow the
                // Canada list.
                item.HosDefaultRuleCanadaPrevious = (DefaultHosRuleSetCanada != null) ? DefaultHosRuleSetCanada.HosRuleSetCode.ToString() : _defaultHosRuleSetCanadaPrevious;
                // Under organization settings no reporting location is stored for the worker.
                item.DefaultReportingLocation = HosUseOrganizationSettings ? null : DefaultReportingLocation;
                item.AllowDriverToChangeCarrier = AllowCarrierChangeByDriverOnMobile;
                // A carrier key is saved only while selection is allowed. Otherwise the key is
                // cleared, even if a primary region carrier is shown.
                if (AllowCarrierSelection)
                {
                    item.CarrierEntityKey = SelectedCarrier?.EntityKey;
                }
                else
                {
                    item.CarrierEntityKey = null;
                }
            }

            // Preparing the entity for saving also clears the unsaved-changes flag.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Returns whether or not the Worker is a top level compliance enity (used to set a the default value
        /// for a Confidential) the first time it is saved.
        /// </summary>
        public override bool? IsTopLevelComplianceEntity(Worker item)
        {
            return item.IsTopLevelComplianceEntity;
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, so the user sees one
        /// message at a time. The base validation runs only when all of these pass.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult result = ValidateIdentifier();
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateName();
            if (!result.IsValid)
            {
                return result;
            }

            // The key fob validator receives the whole view model rather than a single value.
            result = Worker.KeyFobIdValidator.Validate(this, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Worker.WorkerTypeValidator.Validate(WorkerType, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // Rejects a worker type that exists but is not visible in the current region. This
            // applies only when identifier syncing of related entities is allowed by both the
            // user's permission and the business unit. The message is prefixed with the standard
            // properties tab title.
            if (WorkerType != null && (UserPermissions.HasSyncRelatedEntitiesById && SingleRegionContext.Current.BusinessUnit != null && SingleRegionContext.Current.BusinessUnit.AllowRelatedEntityIdentifierSyncing && !WorkerType.IsDeleted && !WorkerType.IsVisibleInRegion(SingleRegionContext.Current.Region)))
            {
                string entityTitle = "Worker Type - '" + WorkerType.Identifier + "'";
                StringBuilder errorMessageList = new StringBuilder();
                errorMessageList.AppendFormat("{0}: {1}", WorkerEditView.StandardPropertiesTabTitle, string.Format(CommonResources.ItemNotVisibleInCurrentRegion, entityTitle));

                return new ValidationResult(false, errorMessageList);
            }

            // Text typed into a lookup that did not resolve to an entity is reported as an invalid
            // value, rather than being silently dropped.
            if (Equipment == null && !string.IsNullOrEmpty(EquipmentLookupText))
            {
                var message = string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.EquipmentTitle);

                return new ValidationResult(false, message);
            }

            if (Depot == null && !string.IsNullOrEmpty(DepotLookupText))
            {
                var message = string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.DepotTitle);

                return new ValidationResult(false, message);
            }

            if (Manager == null && !string.IsNullOrEmpty(ManagerLookupText))
            {
                var message = string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.ManagerTitle);

                return new ValidationResult(false, message);
            }

            result = Worker.AdjustServiceTimePercentValidator.Validate(AdjustServiceTimePercent, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // The mobile checks run in this order: application type, login, then password. A
            // driver without an application type is reported before any login problem.
            result = ValidateMobileApplicationType();
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateMobileLogin();
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateMobileWorkerPassword();
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateCdlNumber();
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateCdlIssuingCountryAndState();
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateHosEldExemptExplanation();
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateDefaultReportingLocation();
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateEnabledHosRules();
            if (!result.IsValid)
            {
                return result;
            }

            // Everything specific to workers has passed at this point, so the base class checks
            // decide the result.
            return base.Validate();
        }

        private ValidationResult ValidateIdentifier()
        {
            return Worker.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
        }

        private ValidationResult ValidateName()
        {
            // Validate First Name.
            ValidationResult result =
                Worker.NameFirstValidator.Validate(FirstName, CultureInfo.CurrentUICulture);
            // The shared validator runs first, and its Required flag is set by
            // SetComplianceRequiredFields. The driver-only checks after it add a required check
            // and the 30-character limit.
            if (!result.IsValid)
            {
                return result;
            }

            if (IsQuavitecDriver && string.IsNullOrEmpty(FirstName))
            {
                var message = string.Format(ProjectResources.RequiredFieldCaption, ProjectResources.FirstNameCaption);
                return new ValidationResult(false, message);
            }

            // For example, a driver with a 31-character first name fails here. A non-driver with
            // the same name is judged only by the shared validator.
            if (IsQuavitecDriver && FirstName.Length > maxQuavitecNameLength)
            {
                var message = string.Format(ProjectResources.MaxLengthPropertyTitleFormat,
                    ProjectResources.FirstNameCaption, maxQuavitecNameLength);
                return new ValidationResult(false, message);
            }

            // Validate Middle Name.
            result = Worker.NameMiddleValidator.Validate(MiddleName, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // A middle name is optional even for drivers, but cannot have more than 20 characters.
            if (IsQuavitecDriver && !string.IsNullOrEmpty(MiddleName) && MiddleName.Length > maxQuavitecMiddleNameLength)
            {
                var message = string.Format(ProjectResources.MaxLengthPropertyTitleFormat, ProjectResources.MiddleNameCaption, maxQuavitecMiddleNameLength);
                return new ValidationResult(false, message);
            }

            // Validate Last Name.
            result = Worker.NameLastValidator.Validate(LastName, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            if (IsQuavitecDriver && string.IsNullOrEmpty(LastName))
            {
                var message = string.Format(ProjectResources.RequiredFieldCaption, ProjectResources.LastNameCaption);
                return new ValidationResult(false, message);
            }

            // Same rules as for the first name: required for drivers, and no more than 30
            // characters.
            if (IsQuavitecDriver && LastName.Length > maxQuavitecNameLength)
            {
                var message = string.Format(ProjectResources.MaxLengthPropertyTitleFormat,
                    ProjectResources.LastNameCaption, maxQuavitecNameLength);
                return new ValidationResult(false, message);
            }

            return new ValidationResult(true, null);
        }

        private ValidationResult ValidateMobileApplicationType()
        {
            // Drivers must use a mobile application. None is rejected.
            if (IsQuavitecDriver && MobileApplicationType == MobileApplicationType.None)
            {
                return new ValidationResult(false, string.Format(ProjectResources.WorkerMobileApplicationTypeMustBeSelectedMsg, ProjectResources.MobileApplicationTypeCaption));
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Validate QuavitecDriver.Login.
        /// </summary>
        /// <returns>Valdation result and error string.</returns>
        private ValidationResult ValidateMobileLogin()
        {
            ValidationResult result = Worker.MobileCredentialsLoginValidator.Validate(MobileLogin,
                CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            // Non-drivers need only pass the shared validator. The length rules below apply to
            // drivers only.
            if (!IsQuavitecDriver)
            {
                return new ValidationResult(true, null);
            }

            if (string.IsNullOrEmpty(MobileLogin))
            {
                var message = string.Format(ProjectResources.RequiredFieldCaption, ProjectResources.MobileLoginCaption);
                return new ValidationResult(false, message);
            }

            // For example, "AB" fails the 3-character minimum and "ABCDEFGHIJKLM", with 13
            // characters, fails the 12-character maximum.
            if (MobileLogin.Length < minQuavitecMobileLoginLength)
            {
                var message = string.Format(ProjectResources.MinLengthPropertyTitleFormat,
                    ProjectResources.MobileLoginCaption, minQuavitecMobileLoginLength);
                return new ValidationResult(false, message);
            }

            if (MobileLogin.Length > maxQuavitecMobileLoginLength)
            {
                var message = string.Format(ProjectResources.MaxLengthPropertyTitleFormat,
                    ProjectResources.MobileLoginCaption, maxQuavitecMobileLoginLength);
                return new ValidationResult(false, message);
            }

            return new ValidationResult(true, null);
        }

        private ValidationResult ValidateMobileWorkerPassword()
        {
            if (!IsQuavitecDriver)
            {
                return new ValidationResult(true, null);
            }

            // A driver fails when no password exists, or when a stored password must be replaced.
            // For example, a non-driver with a stored password who is switched to a driver fails
            // until a new password is entered through the change-password dialog.
            if (!IsPasswordSet || IsChangePasswordRequired)
            {
                return new ValidationResult(false, string.Format(ProjectResources.CannotBeEmpty,
                    ProjectResources.WorkerMobilePasswordTitle));
            }


            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Method to validate QUAVITECDriver.Cdl.Number.
        /// </summary>
        /// <returns>Valdation result and error string.</returns>
        private ValidationResult ValidateCdlNumber()
        {
            // The pattern is one letter or digit followed by 1 to 19 letters, digits, spaces,
            // hyphens or asterisks. For example, "D1234567" matches, while "D" is too short and
            // "-123" starts with a hyphen.
            string cdlRegex = ("^[a-zA-Z0-9][a-zA-Z0-9\\ \\-*]" + ("{" + cdlMinExtendedCharacters + "," +
                               cdlMaxExtendedCharacters + "}$"));

            // An active driver must have a non-blank CDL number. An inactive driver continues to
            // the format checks.
            if (IsQuavitecDriver)
            {
                if ((string.IsNullOrWhiteSpace(CdlNumber)) && Active)
                {
                    return new ValidationResult(false,
                        string.Format(ProjectResources.CannotBeEmpty, ProjectResources.CdlNumberCaption));
                }
            }
            else
            {
                // Non-drivers always pass this check, so the format rules below apply only to
                // drivers.
                if ((!IsQuavitecDriver) || (string.IsNullOrEmpty(CdlNumber)))
                {
                    return new ValidationResult(true, null);
                }
            }

            // A blank number skips the pattern test, so an inactive driver with no number is not
            // reported for its format.
            if ((!System.Text.RegularExpressions.Regex.Match(CdlNumber, cdlRegex).Success) &&
                !string.IsNullOrWhiteSpace(CdlNumber))
            {
                return new ValidationResult(false,
                    string.Format(ProjectResources.PatternFormat, ProjectResources.CdlNumberCaption));
            }

            // The pattern allows spaces, so trailing spaces are rejected separately. For example,
            // "D123 " matches the pattern but fails here.
            if (CdlNumber.TrimEnd() != CdlNumber)
            {
                return new ValidationResult(false, ProjectResources.CdlNumberHasTrailingWhitespaceError);
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Method to validate the CDL issuing country and state.
        /// </summary>
        /// <returns>Valdation result and error string.</returns>
        private ValidationResult ValidateCdlIssuingCountryAndState()
        {
            var cdlIssuingCountryIsEmpty = string.IsNullOrEmpty(CdlIssuingCountryISO3Abbr);
            var cdlIssuingStateIsEmpty = string.IsNullOrEmpty(CdlIssuingState);
            // Inactive workers always pass, whatever the country and state hold.
            if (Active)
            {
                // An active driver needs both a country and a state.
                if (IsQuavitecDriver && cdlIssuingCountryIsEmpty)
                {
                    return new ValidationResult(false,
                        string.Format(ProjectResources.CannotBeEmpty, ProjectResources.CdlIssuingCountryCaption));
                }

                if (IsQuavitecDriver && cdlIssuingStateIsEmpty)
                {
                    return new ValidationResult(false,
                        string.Format(ProjectResources.CannotBeEmpty, ProjectResources.CdlIssuingStateCaption));
                }

                // Other active workers pass when the fields are hidden or both are empty. A state
                // without a country fails, for example a state of "ON" with no country.
                if ((!ShowCdlIssuingCountryState) || (cdlIssuingCountryIsEmpty && cdlIssuingStateIsEmpty))
                {
                    return new ValidationResult(true, null);
                }

                if (cdlIssuingCountryIsEmpty)
                {
                    return new ValidationResult(false,
                        string.Format(ProjectResources.CannotBeEmpty, ProjectResources.CdlIssuingCountryCaption));
                }
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Method to validate QUAVITECDriver.Hos.HosEldExemptExplanation.
        /// </summary>
        /// <returns>Valdation result and error string.</returns>
        private ValidationResult ValidateHosEldExemptExplanation()
        {
            // The explanation is validated only for drivers whose ELD exemption is ticked and
            // visible.
            if (!IsQuavitecDriver || !ShowEldExemptExplanation)
            {
                return new ValidationResult(true, null);
            }

            ValidationResult result = Worker.HosEldExemptExplanationValidator.Validate(HosEldExemptExplanation, CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Method to validate QUAVITECDriver.DefaultReportingLocation.
        /// </summary>
        /// <returns>Valdation result and error string.</returns>
        private ValidationResult ValidateDefaultReportingLocation()
        {
            // Skipped for non-drivers, for users without compliance, and under organization
            // settings, where no location is saved.
            if ((!IsQuavitecDriver) || (!ShowDefaultReportingLocation) || HosUseOrganizationSettings)
            {
                return new ValidationResult(true, null);
            }

            // The typed location text must resolve to a depot.
            if (DefaultReportingLocation == null && !string.IsNullOrEmpty(DefaultReportingLocationLookupText))
            {
                var message = string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.DefaultReportingLocationTitle);
                return new ValidationResult(false, message);
            }

            // The big day exception requires a default reporting location.
            if (HosEnableBigDay && (DefaultReportingLocation == null))
            {
                return new ValidationResult(false, string.Format(ProjectResources.RequiredFieldCaption, ProjectResources.DefaultReportingLocationTitle));
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Method to validate the Hos Enabled Rules.
        /// </summary>
        /// <returns>Valdation result and error string.</returns>
        private ValidationResult ValidateEnabledHosRules()
        {
            // Under organization settings the worker's own rules are not saved, so they are not
            // checked.
            if ((!IsQuavitecDriver) || HosUseOrganizationSettings)
            {
                return new ValidationResult(true, null);
            }

            // A driver must have at least one enabled rule set before the HOS service is called.
            if (SelectedHosRuleSets == null || SelectedHosRuleSets.Count == 0)
            {
                return new ValidationResult(false, ProjectResources.HosRulesMustBeSelectedMsg);
            }
            var selectedHosEnabledRuleSetCodes = SelectedHosRuleSets.Select(rule => rule.HosRuleSetCode).ToArray();
            var defaultReportingLocationEntityKey = DefaultReportingLocation != null
                ? (long?)DefaultReportingLocation.EntityKey
                : null;

            var validationResult = ValidateHosRules(selectedHosEnabledRuleSetCodes, HosEnableBigDay,
                defaultReportingLocationEntityKey);
            // Only Failure blocks saving. A warning result passes here, and ValidateHosRules has
            // already shown it on the form.
            if (validationResult.HosRulesValidationResultType == HosRulesValidationResultType.Failure)
            {
                return new ValidationResult(false, validationResult.HosRulesValidationResultMessage);
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Method to call the HOS data service for validation of Hos rules
        /// </summary>
        /// <param name="hosEnabledRules">hos enabled rules</param>
        /// <param name="enableBigDay">Enable big day exception or not</param>
        /// <param name="defaultReportingLocationEntityKey">default reporting location entity key</param>
        /// <returns><see cref="HosRulesValidationResult"/></returns>
        private HosRulesValidationResult ValidateHosRules(int[] hosEnabledRules, bool enableBigDay, long? defaultReportingLocationEntityKey)
        {
            // The short-haul exemption and co-drivers are always sent as false. Only the rule
            // codes, the big day flag and the reporting location key vary.
            var parameter = new ValidateHosRulesParameters
            {
                HosEnabledRules = hosEnabledRules,
                EnableBigDayException = enableBigDay,
                EnableShortHaulExemption = false,
                AllowCoDrivers = false,
                DefaultReportingLocationEntityKey = defaultReportingLocationEntityKey
            };

            var validationResult = _hosDataService.ValidateHosRuleSets(parameter);
            // Validation also updates the form: a warning result shows its message, and any other
            // result hides the warning and clears the message.
            ShowEnabledHosRulesWarning =
                validationResult.HosRulesValidationResultType == HosRulesValidationResultType.EnabledRulesWarning;
            EnabledHosRulesWarningMessage = ShowEnabledHosRulesWarning ? validationResult.HosRulesValidationResultMessage : string.Empty;
            return validationResult;
        }
        #endregion
    }
}
