/*
 * Edits a region's dispatch, mobile device, auto arrive/depart, stationary event, telematics,
 * panic button and compliance settings as one set of bindable properties for an administration
 * screen. Populate copies values from five settings objects into private fields through the
 * property setters, Validate runs a chain of value validators and returns the first failure, and
 * Prepare writes the edited values back into the same kinds of objects. Most setters store a value
 * and raise OnPropertyChanged only when it differs; several also notify dependent properties or
 * reset related flags. Some settings appear both as a model object (Distance, Speed,
 * TelematicsProviderSettings, PersonName), rebuilt on every read, and as the raw fields behind it.
 * Purchased modules and features decide which sections are flagged for display, set once in the
 * constructor, and which groups Populate and Prepare copy.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core;
using static Fenrario.Apex.Client.Common.Core.Models.Region;
using static Fenrario.Apex.Client.Common.Core.Models.Region.TelematicsSettings;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using Fenrario.Base.Measurement;
using Distance = Fenrario.Apex.Client.Common.Core.Models.Distance;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class DispatchSettingsViewModel : EditableViewModel
    {
        #region Private
        
        /// <summary>
        /// Holds the object that Copy(this) returns in Populate, not the argument passed there; it
        /// is set through RegionOverrideViewModel, whose setter notifies without validation or
        /// saving.
        /// </summary>
        private OverrideViewModel _regionOverrideViewModel;
        private readonly SingleRegionContext _regionContext;
        /// <summary>
        /// Cleared together with _ignoreQuantityValidationIfZeroPlanned, through their property
        /// setters, whenever ValidateQuantities changes to false.
        /// </summary>
        private bool _emptyOrdersRequireAction;
        private bool _allowWorkerToTransferStops;
        private bool _enableEndOfServiceForStops;
        private bool _allowWorkerToAddOrders;
        private bool _allowWorkerToAddLineItems;
        private bool _isQuickAddOrderAndLineItemEnabled;
        private bool _allowWorkerToAddBreaks;
        private bool _allowWorkerToArriveAndWait;
        private bool _allowWorkerToCancelStops;
        private bool _allowWorkerToCancelOrders;
        private bool _allowWorkerToManuallyCheckOffQuantities;
        private bool _allowWorkerToCheckUncheckDeliveryGroups;
        private bool _allowContactlessSignature;
        private bool _requireDeliveryImageWithContactlessSignature;
        private bool _allowWorkerToReverseChainedStops;
        private bool _allowWorkerToUndeliverStops;
        private bool _allowWorkerToRedeliverStops;
        private bool _alwaysRedeliverUndeliveredStops;
        private bool _allowWorkerToSuspendStops;
        private bool _allowWorkerToGeocodeLocations;
        private bool _allowWorkerToResequenceStops;
        private bool _allowTextMessagesWhileDriving;
        private bool _allowWorkerToAddPictures;
        private bool _allowWorkerToCallLocation;
        private bool _allowWorkerToAddServiceableStops;
        private bool _allowWorkerToAssociateUnknownStops;
        private bool _allowWorkerToLoadRouteWithEquipmentInUse;
        private bool _allowWorkerToEditDetails;
        private bool _allowWorkerToAddDelays;
        private bool _allowWorkerToSuspendRoute;
        private bool _designateUnplannedBreaksAsPaid;
        private bool _displayOrderAndLineItemDetails;
        /// <summary>
        /// Interval saved as MobileDeviceSettings.PollRate; Validate checks it with
        /// MobileDevicePollRateValidator when the user has dispatch permission.
        /// </summary>
        private TimeSpan _pollRate;
        /// <summary>
        /// Together with _gpsDistance this forms SendGPSByDistance: while the flag is false that
        /// combined value is null, and assigning null to it clears the flag and resets _gpsDistance
        /// to _defaultSendGPSByDistanceValue.
        /// </summary>
        private bool _isSendGPSByDistanceEnabled;
        /// <summary>
        /// Raw distance number behind GPSDistance; it keeps its value when the flag is unticked
        /// directly, and only a null assigned to SendGPSByDistance resets it to 1.0.
        /// </summary>
        private double _gpsDistance;
        /// <summary>
        /// Saved as MobileDeviceSettings.SendGPSByTime and the first value Validate checks.
        /// </summary>
        private TimeSpan _gpsTime;
        private bool _showConfirmationBoxes;
        private bool _showPlannedTimesOnPreview;
        private bool _validateQuantities;
        private bool _ignoreQuantityValidationIfZeroPlanned;
        private bool _verifyByException;
        private bool _enableRatioMode;
        private bool _createPlannedOriginOnRouteLoad;
        private bool _requireUpdateEquipmentBeforeDepartingRoute;
        private bool _enableRouteTendering;
        private bool _enableRealTimeTrafficPaths;
        private bool _accumulateDistanceOnlyWhileInTransit;
        private bool _calculateDistanceByJurisdiction;
        private bool _tracing;
        private bool _useTravelSpeedAsFallback;
        private bool _showBreakType;
        private bool _autoLogOffWorkerOnRouteCompletion;
        private bool _showConsigneeHistory;
        private bool _consigneeRequired;
        private bool _signatureCaptureRequired;
        private bool _newSignatureRequiredForQuantityChanges;
        private bool _allowWorkerToSkipSignature;
        private bool _enableOrderSignatures;
        /// <summary>
        /// EnableOSDQuantities depends on this field, so its setter also raises a change for
        /// EnableOSDQuantities.
        /// </summary>
        private bool _enableQuantitiesOnDevice;
        /// <summary>
        /// Keeps its own stored value even while _enableQuantitiesOnDevice is false;
        /// EnableOSDQuantities reports true only when both fields are true.
        /// </summary>
        private bool _enableOSDQuantities;
        private bool _autoFixupDetails;
        /// <summary>
        /// Plain number behind both MinimumTravelSpeed, a Speed rebuilt on every read, and
        /// MinimumTravelSpeedValue.
        /// </summary>
        private double _minimumTravelSpeed;
        private TimeSpan _minimumStationaryDuration;
        private bool _enableRouteSync;
        private bool _enableRoutePreview;
        private bool _allowStopEtaDisplay;
        private bool _showPlannedArrivalTime;
        private bool _showPlannedDepartureTime;
        private bool _showPlannedServiceTime;
        /// <summary>
        /// Saved under the differently named MobileDeviceSettings.ReasonCodeRequiredQuantityTypes.
        /// </summary>
        private QuantityType _quantityTypesRequiringReasonCodes;
        private bool _workerSelectRouteExcludeRoutesAssignedToOtherWorkers;
        private bool _workerSelectRouteExcludeUnassignedRoutes;
        private bool _workerSelectRouteIncludeRoutesAssignedToWorkersEquipment;
        /// <summary>
        /// Plain number behind InMotionSpeedThreshold and InMotionSpeedThresholdValue.
        /// </summary>
        private double _inMotionSpeedThreshold;
        private bool _disableAppWhileDriving;
        private bool _inMotionTriggersNavigateToNextStop;
        private bool _allowWorkerToDropHookTrailer;
        private bool _restrictTrailerDropHookToServiceableStop;
        private bool _allowTrackingWorkerToAddStops;
        private bool _deliveryImageRequiredWhenSignatureSkipped;
        private bool _allowWorkerToAddFreeformReasonCodes;
        private bool _displayCancelReasonCodeConfirmation;
        private bool _disableRouteUpdateAlerts;
        private bool _disableNetworkGps;
        private bool _resetEquipmentOnRouteCompletion;
        private bool _sendFormResultsOnUndeliver;
        private bool _allowWorkerToViewLocationComments;
        private bool _defaultWorkerAddedCommentsToInactive;
        private bool _allowWorkerToViewLocationServiceHistory;
        private bool _allowWorkerToCreateGroupStops;
        private bool _enableGroupStopSignatures;

        // AUTO ARRIVE/DEPART SETTINGS
        private bool _autoArriveStop;
        private bool _autoDepartStop;
        private TimeSpan _minimumServiceTime;
        private TimeSpan _minimumRouteCompletionTimeAtDepot;
        private TimeSpan _minimumUnknownStopTime;
        private bool _associateUnknownStopsWithPOI;
        private bool _autoCreateUnplannedServiceableStops;
        /// <summary>
        /// Stored as an int although MinimumRouteDurationPercent exposes it as a double; doubles
        /// coming in through that property are rounded by Convert.ToInt32.
        /// </summary>
        private int _minimumRouteDurationPercent;
        /// <summary>
        /// Same int storage and rounding rule as _minimumRouteDurationPercent, exposed through
        /// MinimumBreakDurationPercent and MinimumBreakDurationPercentValue.
        /// </summary>
        private int _minimumBreakDurationPercent;
        private bool _autoDepartOrigin;
        private bool _autoArriveDestination;
        private bool _autoCancelStops;
        private bool _useMinStopTimeForDestinationArrival;
        private bool _autoSequenceStops;
        private bool _requireTaskCompletionBeforeAutoDepart;
        private StopResequenceMethod _stopResequenceMethod;
        private RouteAssignmentMode _routeAssignmentMode;
        private bool _usePlannedCoArrivalSequence;
        private bool _pushBreaksAndLayovers;
        private BreakAutoDepartureMethod _breakDepartureMethod;
        private BreakArrivalDepartureMethod _breakArrivalDepartureMethod;
        /// <summary>
        /// Never null here: Populate turns a null stored value into TimeSpan.Zero, and Prepare
        /// writes Zero back as null.
        /// </summary>
        private TimeSpan _inactiveRouteCompletionTime;
        private TimeSpan _lateRouteDepartureTolerance;
        private TimeSpan _earlyRouteDepartureTolerance;
        private TimeSpan _futureTimestampTolerance;

        // TELEMATICS
        private MobileDataSource _mobilePositionDataSource;
        /// <summary>
        /// Saved as DispatchSettings.ArrivalDepartureDataSource, but only when the user has
        /// telematics permission.
        /// </summary>
        private MobileDataSource _mobileArrivalDepartureDataSource;
        /// <summary>
        /// Backs MobileWorkerStatusSource and is saved as DispatchSettings.WorkerStatusSource under
        /// the same telematics condition.
        /// </summary>
        private MobileDataSource _mobileWorkerStatusDataSource;
        private bool _useTelematicsAsMobileLocationDataSource;
        private MobileScanningOption _mobileScanningOption;
        private MobileLoggingLevel _mobileLoggingLevel;
        /// <summary>
        /// Free text compared with string inequality, so null and an empty string count as
        /// different values.
        /// </summary>
        private string _customerAgreement;
        private bool _autoNavigateOnPrimaryDevice;
        private bool _autoNavigateOnSecondaryDevice;
        private bool _enableNavTriggeredAutoArrive;
        private bool _allowWorkerToSelectRoute;
        private int _workerSelectRouteFromFutureDays;
        private bool _allowWorkerToAssignEquipment;
        private bool _allowWorkerToNavigate;
        private bool _enableScanOn;
        private bool _enableScanOff;
        private bool _enablePreDeliveryScan;
        private bool _enableMidRouteDepotScan;
        private bool _scanOnRequired;
        private bool _scanOffRequired;
        private bool _preDeliveryScanRequired;
        private bool _doubleScanAlertEnabled;
        private bool _routeSharingEnabled;
        private bool _displayQuantityReasonCodesOnSignatureScreen;
        private bool _displayRouteDetailsOnStopList;
        private bool _displayGroupCheckOffConfirmation;
        private DriverStatsMetric _driverStatsMetric;
        private RouteAlias _routeAlias;
        /// <summary>
        /// Distance GPSDistance falls back to when SendGPSByDistance is assigned null, so
        /// re-enabling sending by distance afterwards starts from 1.0 rather than the value held
        /// before.
        /// </summary>
        private const double _defaultSendGPSByDistanceValue = 1.0;
        private bool _disableGpsTrackingDuringBreaksAndLayovers;
        private TimeSpan _minimumIndeterminateStationaryDuration;
        private bool _createIndeterminateStationaryEvents;
        /// <summary>
        /// Plain number behind StationaryDistanceThreshold, a Distance rebuilt on every read, and
        /// StationaryDistanceThresholdValue.
        /// </summary>
        private double _stationaryDistanceThreshold;
        /// <summary>
        /// The five provider connection fields plus _telematicsProviderType are combined into a new
        /// TelematicsProviderSettings each time TelematicsProvider is read.
        /// </summary>
        private string _telematicsProviderSettingsPassword;
        private string _telematicsProviderSettingsHostname;
        private string _telematicsProviderSettingsAPI;
        private string _telematicsProviderSettingsDatabaseName;
        private string _telematicsProviderSettingsUsername;
        /// <summary>
        /// A change to this type also changes ShowUseTelematicsAsMobileLocationDataSource, which
        /// its setter notifies.
        /// </summary>
        private TelematicsProviderType _telematicsProviderType;
        private bool _telematicsSettingsIsEnabled;
        private bool _harshDrivingBuzzerEnabled;
        private bool _keyFobAuthenticationBuzzerEnabled;
        private bool _considerIdlingWhilePTOIsRunning;
        private bool _speedBuzzerThresholdEnabled;
        /// <summary>
        /// Set to 0 when SpeedBuzzerThreshold is assigned default(Speed), which also clears
        /// _speedBuzzerThresholdEnabled.
        /// </summary>
        private double _speedBuzzerThresholdValue;
        private double _fenrarioTelematicsHDOPThreshold;
        /// <summary>
        /// The first, middle and last name fields feed ContactName; the phone number is kept apart
        /// and is not part of that PersonName.
        /// </summary>
        private string _contactNameFirst;
        private string _contactNameMiddle;
        private string _contactNameLast;
        private string _contactNamePhoneNumber;
        /// <summary>
        /// The alternate first, middle and last name fields feed AlternateContactName in the same
        /// way; the alternate phone number is separate.
        /// </summary>
        private string _alternateContactNameFirst;
        private string _alternateContactNameMiddle; 
        private string _alternateContactNameLast;  
        private string _alternateContactNamePhoneNumber;
        private const double _defaultTelematicsHDOPThreshold = 2.0;

        /// <summary>
        /// Three independent hide flags, saved under the same names on MobileDeviceSettings.
        /// </summary>
        private bool _hideQuantitySize1;
        private bool _hideQuantitySize2;
        private bool _hideQuantitySize3;

        /// <summary>
        /// Nullable entity keys of the custom properties chosen for each route slot; null means no
        /// property is chosen. Only slot 1 drives a visibility checkbox.
        /// </summary>
        private long? _routeCustomProperty1;
        private long? _routeCustomProperty2;
        private long? _routeCustomProperty3;
        private long? _routeCustomProperty4;
        private long? _routeCustomProperty5;
        private long? _routeCustomProperty6;
        /// <summary>
        /// Whether route slot 1 is shown on the load-route screen; it is forced to false when slot
        /// 1's key is set to null.
        /// </summary>
        private bool _isRouteCustomProperty1VisibleOnLoadRouteScreen;
        /// <summary>
        /// Follows whether _routeCustomProperty1 is non-null after its setter runs; it is derived
        /// and never loaded or saved.
        /// </summary>
        private bool _isRoute1CheckboxEnabled;

        /// <summary>
        /// Location slot keys, saved as the LocationCustomPropertyNEntityKey settings; these slots
        /// have no visibility flags.
        /// </summary>
        private long? _locationCustomProperty1;
        private long? _locationCustomProperty2;
        private long? _locationCustomProperty3;
        private long? _locationCustomProperty4;
        private long? _locationCustomProperty5;
        private long? _locationCustomProperty6;

        /// <summary>
        /// Order slot keys; slots 1 to 3 each drive a verify-order visibility flag and a
        /// checkbox-enabled flag, while slots 4 to 6 do not.
        /// </summary>
        private long? _orderCustomProperty1;
        private long? _orderCustomProperty2;
        private long? _orderCustomProperty3;
        private long? _orderCustomProperty4;
        private long? _orderCustomProperty5;
        private long? _orderCustomProperty6;
        /// <summary>
        /// Per-slot visibility on the verify-order screen, cleared when the matching order key
        /// becomes null.
        /// </summary>
        private bool _isOrderCustomProperty1VisibleOnVerifyOrderScreen;
        private bool _isOrderCustomProperty2VisibleOnVerifyOrderScreen;
        private bool _isOrderCustomProperty3VisibleOnVerifyOrderScreen;
        /// <summary>
        /// Derived from whether each of order slots 1 to 3 holds a key; never loaded or saved.
        /// </summary>
        private bool _isOrder1CheckboxEnabled;
        private bool _isOrder2CheckboxEnabled;
        private bool _isOrder3CheckboxEnabled;

        /// <summary>
        /// Line item slot keys, with the same slot 1 to 3 rules as the order slots.
        /// </summary>
        private long? _lineItemCustomProperty1;
        private long? _lineItemCustomProperty2;
        private long? _lineItemCustomProperty3;
        private long? _lineItemCustomProperty4;
        private long? _lineItemCustomProperty5;
        private long? _lineItemCustomProperty6;
        /// <summary>
        /// Per-slot verify-order visibility for line items, cleared when the matching key becomes
        /// null.
        /// </summary>
        private bool _isLineItemCustomProperty1VisibleOnVerifyOrderScreen;
        private bool _isLineItemCustomProperty2VisibleOnVerifyOrderScreen;
        private bool _isLineItemCustomProperty3VisibleOnVerifyOrderScreen;
        /// <summary>
        /// Derived from whether each of line item slots 1 to 3 holds a key.
        /// </summary>
        private bool _isLineItem1CheckboxEnabled;
        private bool _isLineItem2CheckboxEnabled;
        private bool _isLineItem3CheckboxEnabled;
        private bool _allowPlanChangesForStartedRoutes;
        /// <summary>
        /// Nullable minute count saved as
        /// DispatchSettings.FleetViewMissedServiceWindowThresholdMinutes; null is kept as null in
        /// both directions.
        /// </summary>
        private int? _fleetViewMissedServiceWindowThresholdMinutes;

        private bool _complianceAllowAutomaticSoftwareUpdate;
        private bool _complianceEnableForceLogout;
        /// <summary>
        /// Compliance values are loaded and saved only when UserPermissions.HasCompliance is true.
        /// </summary>
        private MobileComplianceCachedLoginTimeLimit _complianceCachedLoginTimeLimit;
        private MobileComplianceReenableBTWaitTime _complianceReenableBTWaitTime;
        /// <summary>
        /// Populate never stores Never here; it maps Never to EightHoursBeforeCacheExpires.
        /// </summary>
        private MobileCompliancePaperLogModeActivationTime _compliancePaperLogModeActivationTime;
        #endregion

        #region Constructors
        /// <summary>
        /// Reads the purchased modules and features once and sets the Show flags and the paper-log
        /// option list from them; those flags are plain auto-properties without change
        /// notification, so their values are settled before any binding reads them.
        /// </summary>
        public DispatchSettingsViewModel(SingleRegionContext regionContext)
        {
            _regionContext = regionContext;
            // RouteSharing and PanicButton are read from PurchasedFeaturesEx, while DualDevice and
            // TelematicsB are read from PurchasedModules.
            var isRouteSharingPurchased = UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.RouteSharing);
            var hasDualDevicePurchased = UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.DualDevice);
            var hasTelematicsPurchased = UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.TelematicsB);
            var hasPanicButtonPurchased = UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.PanicButton);

            // Resolves the AdminUserSession from the service locator; its IsValid result feeds
            // ShowDualDeviceSettings below.
            IsSuperUser = ServiceLocator.Current.GetInstance<AdminUserSession>().IsValid;

            // Either purchase alone, or the global ShowPurchasableFeatures switch, turns the
            // section on; for example DualDevice without RouteSharing still sets
            // ShowAutoArriveDepartSettings. When none apply, the flag keeps its default of false.
            if (isRouteSharingPurchased || hasDualDevicePurchased || PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                ShowAutoArriveDepartSettings = true;
            }

            // The list is built once here and owned by this view model; its private setter stops
            // callers from swapping the collection.
            CompliancePaperLogModeActivationTimeOptions =
                new ObservableCollection<KeyValuePair<string, MobileCompliancePaperLogModeActivationTime>>();

            foreach (MobileCompliancePaperLogModeActivationTime value in
                Enum.GetValues(typeof(MobileCompliancePaperLogModeActivationTime)))
            {
                // Never is left out of the choices; Populate maps a stored Never to
                // EightHoursBeforeCacheExpires, so the selected value is always one of the listed
                // options.
                if (value == MobileCompliancePaperLogModeActivationTime.Never)
                {
                    continue;
                }

                // Each entry pairs the localized display text, as the key, with the enum value, so
                // the list keeps the enum's declaration order minus Never.
                CompliancePaperLogModeActivationTimeOptions.Add(
                    new KeyValuePair<string, MobileCompliancePaperLogModeActivationTime>(value.ToLocalizedString(),
                        value));
            }

            // Requires both the DualDevice module and a valid admin session; for example a
            // purchased module without a valid session leaves it false.
            ShowDualDeviceSettings = hasDualDevicePurchased && IsSuperUser;
            ShowMobileWorkerStatusSource = hasTelematicsPurchased;
            // Also decides whether Populate and Prepare copy the panic button contact values at
            // all.
            ShowPanicButtonSettings = hasPanicButtonPurchased;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Most settings below follow one pattern: the getter returns the backing field, and the
        /// setter stores the value and raises OnPropertyChanged only when it differs, so assigning
        /// an equal value in Populate raises nothing. This flag is loaded from and saved to
        /// MobileDeviceSettings.AllowWorkerToAddBreaks.
        /// </summary>
        public bool AllowWorkerToAddBreaks
        {
            get { return _allowWorkerToAddBreaks; }
            set
            {
                if (_allowWorkerToAddBreaks != value)
                {
                    _allowWorkerToAddBreaks = value;
                    OnPropertyChanged(nameof(AllowWorkerToAddBreaks));
                }
            }
        }

        /// <summary>
        /// Loaded from and saved to MobileDeviceSettings.AllowWorkerToArriveAndWait; it has no
        /// dependent properties.
        /// </summary>
        public bool AllowWorkerToArriveAndWait
        {
            get { return _allowWorkerToArriveAndWait; }
            set
            {
                if (_allowWorkerToArriveAndWait != value)
                {
                    _allowWorkerToArriveAndWait = value;
                    OnPropertyChanged(nameof(AllowWorkerToArriveAndWait));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToCancelStops; independent of
        /// AllowWorkerToCancelOrders, which has its own field and setting.
        /// </summary>
        public bool AllowWorkerToCancelStops
        {
            get { return _allowWorkerToCancelStops; }
            set
            {
                if (_allowWorkerToCancelStops != value)
                {
                    _allowWorkerToCancelStops = value;
                    OnPropertyChanged(nameof(AllowWorkerToCancelStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToCancelOrders; nothing here ties it to the
        /// stop-level cancel flag.
        /// </summary>
        public bool AllowWorkerToCancelOrders
        {
            get { return _allowWorkerToCancelOrders; }
            set
            {
                if (_allowWorkerToCancelOrders != value)
                {
                    _allowWorkerToCancelOrders = value;
                    OnPropertyChanged(nameof(AllowWorkerToCancelOrders));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToManuallyCheckOffQuantities in both directions;
        /// this class does not link it to EnableQuantitiesOnDevice.
        /// </summary>
        public bool AllowWorkerToManuallyCheckOffQuantities
        {
            get { return _allowWorkerToManuallyCheckOffQuantities; }
            set
            {
                if (_allowWorkerToManuallyCheckOffQuantities != value)
                {
                    _allowWorkerToManuallyCheckOffQuantities = value;
                    OnPropertyChanged(nameof(AllowWorkerToManuallyCheckOffQuantities));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToCheckUncheckDeliveryGroups in both directions.
        /// </summary>
        public bool AllowWorkerToCheckUncheckDeliveryGroups
        {
            get { return _allowWorkerToCheckUncheckDeliveryGroups; }
            set
            {
                if (_allowWorkerToCheckUncheckDeliveryGroups != value)
                {
                    _allowWorkerToCheckUncheckDeliveryGroups = value;
                    OnPropertyChanged(nameof(AllowWorkerToCheckUncheckDeliveryGroups));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowContactlessSignature; turning it off leaves
        /// RequireDeliveryImageWithContactlessSignature untouched, and both are saved as they
        /// stand.
        /// </summary>
        public bool AllowContactlessSignature
        {
            get { return _allowContactlessSignature; }
            set
            {
                if (_allowContactlessSignature != value)
                {
                    _allowContactlessSignature = value;
                    OnPropertyChanged(nameof(AllowContactlessSignature));
                }
            }
        }

        /// <summary>
        /// Saved as MobileDeviceSettings.RequireDeliveryImageWithContactlessSignature whatever
        /// AllowContactlessSignature holds.
        /// </summary>
        public bool RequireDeliveryImageWithContactlessSignature
        {
            get { return _requireDeliveryImageWithContactlessSignature; }
            set
            {
                if (_requireDeliveryImageWithContactlessSignature != value)
                {
                    _requireDeliveryImageWithContactlessSignature = value;
                    OnPropertyChanged(nameof(RequireDeliveryImageWithContactlessSignature));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToReverseChainedStops.
        /// </summary>
        public bool AllowWorkerToReverseChainedStops
        {
            get { return _allowWorkerToReverseChainedStops; }
            set
            {
                if (_allowWorkerToReverseChainedStops != value)
                {
                    _allowWorkerToReverseChainedStops = value;
                    OnPropertyChanged(nameof(AllowWorkerToReverseChainedStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToUndeliverStops; SendFormResultsOnUndeliver is
        /// stored separately with no link to this flag.
        /// </summary>
        public bool AllowWorkerToUndeliverStops
        {
            get { return _allowWorkerToUndeliverStops; }
            set
            {
                if (_allowWorkerToUndeliverStops != value)
                {
                    _allowWorkerToUndeliverStops = value;
                    OnPropertyChanged(nameof(AllowWorkerToUndeliverStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToRedeliverStops;
        /// AlwaysRedeliverUndeliveredStops keeps its own value rather than being cleared when this
        /// is off.
        /// </summary>
        public bool AllowWorkerToRedeliverStops
        {
            get { return _allowWorkerToRedeliverStops; }
            set
            {
                if (_allowWorkerToRedeliverStops != value)
                {
                    _allowWorkerToRedeliverStops = value;
                    OnPropertyChanged(nameof(AllowWorkerToRedeliverStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AlwaysRedeliverUndeliveredStops.
        /// </summary>
        public bool AlwaysRedeliverUndeliveredStops
        {
            get { return _alwaysRedeliverUndeliveredStops; }
            set
            {
                if (_alwaysRedeliverUndeliveredStops != value)
                {
                    _alwaysRedeliverUndeliveredStops = value;
                    OnPropertyChanged(nameof(AlwaysRedeliverUndeliveredStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToSuspendStops; suspending a whole route is the
        /// separate AllowWorkerToSuspendRoute.
        /// </summary>
        public bool AllowWorkerToSuspendStops
        {
            get { return _allowWorkerToSuspendStops; }
            set
            {
                if (_allowWorkerToSuspendStops != value)
                {
                    _allowWorkerToSuspendStops = value;
                    OnPropertyChanged(nameof(AllowWorkerToSuspendStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToGeocodeLocations.
        /// </summary>
        public bool AllowWorkerToGeocodeLocations
        {
            get { return _allowWorkerToGeocodeLocations; }
            set
            {
                if (_allowWorkerToGeocodeLocations != value)
                {
                    _allowWorkerToGeocodeLocations = value;
                    OnPropertyChanged(nameof(AllowWorkerToGeocodeLocations));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToResequenceStops; automatic resequencing is set
        /// through AutoSequenceStops and StopResequenceMethod in the auto arrive/depart group.
        /// </summary>
        public bool AllowWorkerToResequenceStops
        {
            get { return _allowWorkerToResequenceStops; }
            set
            {
                if (_allowWorkerToResequenceStops != value)
                {
                    _allowWorkerToResequenceStops = value;
                    OnPropertyChanged(nameof(AllowWorkerToResequenceStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToAddDelays.
        /// </summary>
        public bool AllowWorkerToAddDelays
        {
            get { return _allowWorkerToAddDelays; }
            set
            {
                if (_allowWorkerToAddDelays != value)
                {
                    _allowWorkerToAddDelays = value;
                    OnPropertyChanged(nameof(AllowWorkerToAddDelays));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToSuspendRoute.
        /// </summary>
        public bool AllowWorkerToSuspendRoute
        {
            get { return _allowWorkerToSuspendRoute; }
            set
            {
                if (_allowWorkerToSuspendRoute != value)
                {
                    _allowWorkerToSuspendRoute = value;
                    OnPropertyChanged(nameof(AllowWorkerToSuspendRoute));
                }
            }
        }

        /// <summary>
        /// The change check reads the property getter, which returns the same field, so it behaves
        /// like the field comparisons elsewhere. Maps to
        /// MobileDeviceSettings.AllowTextMessagesWhileDriving.
        /// </summary>
        public bool AllowTextMessagesWhileDriving
        {
            get { return _allowTextMessagesWhileDriving; }
            set
            {
                if (AllowTextMessagesWhileDriving != value)
                {
                    _allowTextMessagesWhileDriving = value;
                    OnPropertyChanged(nameof(AllowTextMessagesWhileDriving));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToAddPictures.
        /// </summary>
        public bool AllowWorkerToAddPictures
        {
            get { return _allowWorkerToAddPictures; }
            set
            {
                if (_allowWorkerToAddPictures != value)
                {
                    _allowWorkerToAddPictures = value;
                    OnPropertyChanged(nameof(AllowWorkerToAddPictures));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToCallLocation.
        /// </summary>
        public bool AllowWorkerToCallLocation
        {
            get { return _allowWorkerToCallLocation; }
            set
            {
                if (_allowWorkerToCallLocation != value)
                {
                    _allowWorkerToCallLocation = value;
                    OnPropertyChanged(nameof(AllowWorkerToCallLocation));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToAddServiceableStops;
        /// AllowTrackingWorkerToAddStops is a separate setting.
        /// </summary>
        public bool AllowWorkerToAddServiceableStops
        {
            get { return _allowWorkerToAddServiceableStops; }
            set
            {
                if (_allowWorkerToAddServiceableStops != value)
                {
                    _allowWorkerToAddServiceableStops = value;
                    OnPropertyChanged(nameof(AllowWorkerToAddServiceableStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToLoadRouteWithEquipmentInUse.
        /// </summary>
        public bool AllowWorkerToLoadRouteWithEquipmentInUse
        {
            get { return _allowWorkerToLoadRouteWithEquipmentInUse; }
            set
            {
                if (_allowWorkerToLoadRouteWithEquipmentInUse != value)
                {
                    _allowWorkerToLoadRouteWithEquipmentInUse = value;
                    OnPropertyChanged(nameof(AllowWorkerToLoadRouteWithEquipmentInUse));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToEditDetails.
        /// </summary>
        public bool AllowWorkerToEditDetails
        {
            get { return _allowWorkerToEditDetails; }
            set
            {
                if (_allowWorkerToEditDetails != value)
                {
                    _allowWorkerToEditDetails = value;
                    OnPropertyChanged(nameof(AllowWorkerToEditDetails));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToViewLocationComments;
        /// DefaultWorkerAddedCommentsToInactive is stored separately.
        /// </summary>
        public bool AllowWorkerToViewLocationComments
        {
            get { return _allowWorkerToViewLocationComments; }
            set
            {

                if (_allowWorkerToViewLocationComments != value)
                {
                    _allowWorkerToViewLocationComments = value;
                    OnPropertyChanged(nameof(AllowWorkerToViewLocationComments));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToViewLocationServiceHistory.
        /// </summary>
        public bool AllowWorkerToViewLocationServiceHistory
        {
            get { return _allowWorkerToViewLocationServiceHistory; }
            set
            {
                if (_allowWorkerToViewLocationServiceHistory != value)
                {
                    _allowWorkerToViewLocationServiceHistory = value;
                    OnPropertyChanged(nameof(AllowWorkerToViewLocationServiceHistory));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToCreateGroupStops; EnableGroupStopSignatures is
        /// not cleared when this turns off.
        /// </summary>
        public bool AllowWorkerToCreateGroupStops
        {
            get { return _allowWorkerToCreateGroupStops; }
            set
            {
                if (_allowWorkerToCreateGroupStops != value)
                {
                    _allowWorkerToCreateGroupStops = value;
                    OnPropertyChanged(nameof(AllowWorkerToCreateGroupStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.EnableGroupStopSignatures, saved independently of
        /// AllowWorkerToCreateGroupStops.
        /// </summary>
        public bool EnableGroupStopSignatures
        {
            get { return _enableGroupStopSignatures; }
            set
            {
                if (_enableGroupStopSignatures != value)
                {
                    _enableGroupStopSignatures = value;
                    OnPropertyChanged(nameof(EnableGroupStopSignatures));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToAssociateUnknownStops;
        /// AssociateUnknownStopsWithPOI is the separate auto arrive/depart flag.
        /// </summary>
        public bool AllowWorkerToAssociateUnknownStops
        {
            get { return _allowWorkerToAssociateUnknownStops; }
            set
            {
                if (_allowWorkerToAssociateUnknownStops != value)
                {
                    _allowWorkerToAssociateUnknownStops = value;
                    OnPropertyChanged(nameof(AllowWorkerToAssociateUnknownStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DesignateUnplannedBreaksAsPaid.
        /// </summary>
        public bool DesignateUnplannedBreaksAsPaid
        {
            get { return _designateUnplannedBreaksAsPaid; }
            set
            {
                if (DesignateUnplannedBreaksAsPaid != value)
                {
                    _designateUnplannedBreaksAsPaid = value;
                    OnPropertyChanged(nameof(DesignateUnplannedBreaksAsPaid));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DisplayOrderAndLineItemDetails.
        /// </summary>
        public bool DisplayOrderAndLineItemDetails
        {
            get { return _displayOrderAndLineItemDetails; }
            set
            {
                if (DisplayOrderAndLineItemDetails != value)
                {
                    _displayOrderAndLineItemDetails = value;
                    OnPropertyChanged(nameof(DisplayOrderAndLineItemDetails));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.ShowConfirmationBoxes.
        /// </summary>
        public bool ShowConfirmationBoxes
        {
            get { return _showConfirmationBoxes; }
            set
            {
                if (ShowConfirmationBoxes != value)
                {
                    _showConfirmationBoxes = value;
                    OnPropertyChanged(nameof(ShowConfirmationBoxes));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.ShowPlannedTimesOnPreview; the separate arrival, departure
        /// and service time flags are stored apart.
        /// </summary>
        public bool ShowPlannedTimesOnPreview
        {
            get { return _showPlannedTimesOnPreview; }
            set
            {
                if (ShowPlannedTimesOnPreview != value)
                {
                    _showPlannedTimesOnPreview = value;
                    OnPropertyChanged(nameof(ShowPlannedTimesOnPreview));
                }
            }
        }

        /// <summary>
        /// Switching validation off also clears IgnoreQuantityValidationIfZeroPlanned and
        /// EmptyOrdersRequireAction through their setters, so each raises its own notification. For
        /// example, with all three true, setting this to false ends with all three false; setting
        /// it back to true leaves the other two false. The reset runs only on an actual change and
        /// after this property's own notification.
        /// </summary>
        public bool ValidateQuantities
        {
            get { return _validateQuantities; }
            set
            {
                if (ValidateQuantities != value)
                {
                    _validateQuantities = value;
                    OnPropertyChanged(nameof(ValidateQuantities));
                    if (!_validateQuantities)
                    {
                        IgnoreQuantityValidationIfZeroPlanned = false;
                        EmptyOrdersRequireAction = false;
                    }
                }
            }
        }

        /// <summary>
        /// ValidateQuantities forces this to false when validation turns off, but the setter itself
        /// does not refuse true while validation is off. Maps to
        /// MobileDeviceSettings.IgnoreQuantityValidationIfZeroPlanned.
        /// </summary>
        public bool IgnoreQuantityValidationIfZeroPlanned
        {
            get { return _ignoreQuantityValidationIfZeroPlanned; }
            set
            {
                if (IgnoreQuantityValidationIfZeroPlanned != value)
                {
                    _ignoreQuantityValidationIfZeroPlanned = value;
                    OnPropertyChanged(nameof(IgnoreQuantityValidationIfZeroPlanned));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.VerifyByException.
        /// </summary>
        public bool VerifyByException
        {
            get { return _verifyByException; }
            set
            {
                if (VerifyByException != value)
                {
                    _verifyByException = value;
                    OnPropertyChanged(nameof(VerifyByException));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.EnableRatioMode.
        /// </summary>
        public bool EnableRatioMode
        {
            get { return _enableRatioMode; }
            set
            {
                if (EnableRatioMode != value)
                {
                    _enableRatioMode = value;
                    OnPropertyChanged(nameof(EnableRatioMode));
                }
            }
        }

        /// <summary>
        /// Loaded from and saved to DispatchSettings, not MobileDeviceSettings, even though it sits
        /// among the mobile flags.
        /// </summary>
        public bool CreatePlannedOriginOnRouteLoad
        {
            get { return _createPlannedOriginOnRouteLoad; }
            set
            {
                if (CreatePlannedOriginOnRouteLoad != value)
                {
                    _createPlannedOriginOnRouteLoad = value;
                    OnPropertyChanged(nameof(CreatePlannedOriginOnRouteLoad));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.RequireUpdateEquipmentBeforeDepartingRoute.
        /// </summary>
        public bool RequireUpdateEquipmentBeforeDepartingRoute
        {
            get { return _requireUpdateEquipmentBeforeDepartingRoute; }
            set
            {
                if (_requireUpdateEquipmentBeforeDepartingRoute != value)
                {
                    _requireUpdateEquipmentBeforeDepartingRoute = value;
                    OnPropertyChanged(nameof(RequireUpdateEquipmentBeforeDepartingRoute));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.EnableRouteTendering.
        /// </summary>
        public bool EnableRouteTendering
        {
            get { return _enableRouteTendering; }
            set
            {
                if (EnableRouteTendering != value)
                {
                    _enableRouteTendering = value;
                    OnPropertyChanged(nameof(EnableRouteTendering));
                }
            }
        }

        /// <summary>
        /// Loaded from and saved to DispatchSettings.EnableRealTimeTrafficPaths.
        /// </summary>
        public bool EnableRealTimeTrafficPaths
        {
            get { return _enableRealTimeTrafficPaths; }
            set
            {
                if (EnableRealTimeTrafficPaths != value)
                {
                    _enableRealTimeTrafficPaths = value;
                    OnPropertyChanged(nameof(EnableRealTimeTrafficPaths));
                }
            }
        }

        /// <summary>
        /// Validate checks this with MobileDevicePollRateValidator right after GPSTime, returning
        /// the first failure.
        /// </summary>
        public TimeSpan PollRate
        {
            get { return _pollRate; }
            set
            {
                if (PollRate != value)
                {
                    _pollRate = value;
                    OnPropertyChanged(nameof(PollRate));
                }
            }
        }

        /// <summary>
        /// Saved under the differently named MobileDeviceSettings.SendGPSByTime; Validate checks it
        /// first with MobileDeviceGPSTimeValidator.
        /// </summary>
        public TimeSpan GPSTime
        {
            get { return _gpsTime; }
            set
            {
                if (GPSTime != value)
                {
                    _gpsTime = value;
                    OnPropertyChanged(nameof(GPSTime));
                }
            }
        }

        /// <summary>
        /// Combines the enabled flag and the number into one nullable Distance, built fresh on each
        /// read with only Value set. For example, assigning a Distance with Value 0.5 sets the flag
        /// true and GPSDistance to 0.5, and reading back yields a new Distance of 0.5; assigning
        /// null sets the flag false and GPSDistance to 1.0, and reading back yields null. Prepare
        /// saves exactly what this getter returns.
        /// </summary>
        public Distance SendGPSByDistance
        {
            get
            {
                if (!IsSendGPSByDistanceEnabled)
                    return null;
                return new Distance()
                {
                    Value = GPSDistance
                };
            }
            set
            {
                if (value == null)
                {
                    IsSendGPSByDistanceEnabled = false;
                    GPSDistance = _defaultSendGPSByDistanceValue;
                }
                else
                {
                    IsSendGPSByDistanceEnabled = true;
                    GPSDistance = value.Value;
                }

            }
        }

        /// <summary>
        /// Raises a change for SendGPSByDistance as well, because that getter switches between null
        /// and a Distance on this flag.
        /// </summary>
        public bool IsSendGPSByDistanceEnabled
        {
            get { return _isSendGPSByDistanceEnabled; }
            set
            {
                if (IsSendGPSByDistanceEnabled != value)
                {
                    _isSendGPSByDistanceEnabled = value;
                    OnPropertyChanged(nameof(IsSendGPSByDistanceEnabled));
                    OnPropertyChanged(nameof(SendGPSByDistance));
                }
            }
        }

        /// <summary>
        /// Exact double comparison decides whether to notify; a change also notifies
        /// SendGPSByDistance, whose Value is this number.
        /// </summary>
        public double GPSDistance
        {
            get { return _gpsDistance; }
            set
            {
                if (GPSDistance != value)
                {
                    _gpsDistance = value;
                    OnPropertyChanged(nameof(GPSDistance));
                    OnPropertyChanged(nameof(SendGPSByDistance));
                }
            }
        }

        /// <summary>
        /// Read from the static SingleRegionContext.CurrentDistanceUnit on each access; this
        /// property raises no change notification of its own.
        /// </summary>
        public string LocalizedDistanceUnit
        {
            get { return SingleRegionContext.CurrentDistanceUnit.ToLocalizedString(); }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AccumulateDistanceOnlyWhileInTransit.
        /// </summary>
        public bool AccumulateDistanceOnlyWhileInTransit
        {
            get { return _accumulateDistanceOnlyWhileInTransit; }
            set
            {
                if (AccumulateDistanceOnlyWhileInTransit != value)
                {
                    _accumulateDistanceOnlyWhileInTransit = value;
                    OnPropertyChanged(nameof(AccumulateDistanceOnlyWhileInTransit));
                }
            }
        }

        /// <summary>
        /// Saved under the differently named DispatchSettings.EnableDistanceByJurisdiction.
        /// </summary>
        public bool CalculateDistanceByJurisdiction
        {
            get { return _calculateDistanceByJurisdiction; }
            set
            {
                if (_calculateDistanceByJurisdiction != value)
                {
                    _calculateDistanceByJurisdiction = value;
                    OnPropertyChanged(nameof(CalculateDistanceByJurisdiction));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.Tracing.
        /// </summary>
        public bool Tracing
        {
            get { return _tracing; }
            set
            {
                if (_tracing != value)
                {
                    _tracing = value;
                    OnPropertyChanged(nameof(Tracing));
                }
            }
        }

        /// <summary>
        /// Loaded from and saved to DispatchSettings.UseTravelSpeedAsFallback.
        /// </summary>
        public bool UseTravelSpeedAsFallback
        {
            get { return _useTravelSpeedAsFallback; }
            set
            {
                if (_useTravelSpeedAsFallback != value)
                {
                    _useTravelSpeedAsFallback = value;
                    OnPropertyChanged(nameof(UseTravelSpeedAsFallback));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.ShowBreakType.
        /// </summary>
        public bool ShowBreakType
        {
            get { return _showBreakType; }
            set
            {
                if (_showBreakType != value)
                {
                    _showBreakType = value;
                    OnPropertyChanged(nameof(ShowBreakType));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AutoLogOffWorkerOnRouteCompletion;
        /// ResetEquipmentOnRouteCompletion is a separate setting.
        /// </summary>
        public bool AutoLogOffWorkerOnRouteCompletion
        {
            get { return _autoLogOffWorkerOnRouteCompletion; }
            set
            {
                if (_autoLogOffWorkerOnRouteCompletion != value)
                {
                    _autoLogOffWorkerOnRouteCompletion = value;
                    OnPropertyChanged(nameof(AutoLogOffWorkerOnRouteCompletion));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.ShowConsigneeHistory; independent of ConsigneeRequired.
        /// </summary>
        public bool ShowConsigneeHistory
        {
            get { return _showConsigneeHistory; }
            set
            {
                if (_showConsigneeHistory != value)
                {
                    _showConsigneeHistory = value;
                    OnPropertyChanged(nameof(ShowConsigneeHistory));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.ConsigneeRequired.
        /// </summary>
        public bool ConsigneeRequired
        {
            get { return _consigneeRequired; }
            set
            {
                if (_consigneeRequired != value)
                {
                    _consigneeRequired = value;
                    OnPropertyChanged(nameof(ConsigneeRequired));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.SignatureCaptureRequired; this class does not clear
        /// AllowWorkerToSkipSignature when it changes.
        /// </summary>
        public bool SignatureCaptureRequired
        {
            get { return _signatureCaptureRequired; }
            set
            {
                if (_signatureCaptureRequired != value)
                {
                    _signatureCaptureRequired = value;
                    OnPropertyChanged(nameof(SignatureCaptureRequired));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.NewSignatureRequiredForQuantityChanges.
        /// </summary>
        public bool NewSignatureRequiredForQuantityChanges
        {
            get { return _newSignatureRequiredForQuantityChanges; }
            set
            {
                if (_newSignatureRequiredForQuantityChanges != value)
                {
                    _newSignatureRequiredForQuantityChanges = value;
                    OnPropertyChanged(nameof(NewSignatureRequiredForQuantityChanges));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToSkipSignature;
        /// DeliveryImageRequiredWhenSignatureSkipped is stored separately.
        /// </summary>
        public bool AllowWorkerToSkipSignature
        {
            get { return _allowWorkerToSkipSignature; }
            set
            {
                if (_allowWorkerToSkipSignature != value)
                {
                    _allowWorkerToSkipSignature = value;
                    OnPropertyChanged(nameof(AllowWorkerToSkipSignature));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.EnableOrderSignatures.
        /// </summary>
        public bool EnableOrderSignatures
        {
            get { return _enableOrderSignatures; }
            set
            {
                if (_enableOrderSignatures != value)
                {
                    _enableOrderSignatures = value;
                    OnPropertyChanged(nameof(EnableOrderSignatures));
                }
            }
        }

        /// <summary>
        /// Also raises a change for EnableOSDQuantities, whose getter ANDs in this flag, so its
        /// displayed value can flip without its own field changing.
        /// </summary>
        public bool EnableQuantitiesOnDevice
        {
            get { return _enableQuantitiesOnDevice; }
            set
            {
                if (_enableQuantitiesOnDevice != value)
                {
                    _enableQuantitiesOnDevice = value;
                    OnPropertyChanged(nameof(EnableQuantitiesOnDevice));
                    OnPropertyChanged(nameof(EnableOSDQuantities));
                }
            }

        }

        /// <summary>
        /// The getter returns true only when both the OSD flag and EnableQuantitiesOnDevice are
        /// true, while the setter compares against and stores the raw OSD field. For example, OSD
        /// field true with quantities off reads false; turning quantities on makes it read true
        /// again without touching the OSD field.
        /// </summary>
        public bool EnableOSDQuantities
        {
            get { return _enableOSDQuantities && _enableQuantitiesOnDevice; }
            set
            {
                if (_enableOSDQuantities != value)
                {
                    _enableOSDQuantities = value;
                    OnPropertyChanged(nameof(EnableOSDQuantities));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AutoFixupDetails.
        /// </summary>
        public bool AutoFixupDetails
        {
            get { return _autoFixupDetails; }
            set
            {
                if (_autoFixupDetails != value)
                {
                    _autoFixupDetails = value;
                    OnPropertyChanged(nameof(AutoFixupDetails));
                }
            }
        }

        /// <summary>
        /// The getter wraps the raw number in a new Speed with only Value set. The setter forwards
        /// to MinimumTravelSpeedValue; a null Speed reassigns the current number, which is equal
        /// and so raises nothing.
        /// </summary>
        public Speed MinimumTravelSpeed
        {
            get { return new Speed { Value = _minimumTravelSpeed }; }
            set
            {
                MinimumTravelSpeedValue = value != null ? value.Value : _minimumTravelSpeed;
            }
        }

        /// <summary>
        /// True in a Euro environment, read from UserPermissions on each access with no change
        /// notification.
        /// </summary>
        public bool IsHideSpeed =>  UserPermissions.Current.IsEuroEnvironment;

        /// <summary>
        /// Exact double comparison; a change notifies both this property and MinimumTravelSpeed,
        /// which is built from the same field.
        /// </summary>
        public double MinimumTravelSpeedValue
        {
            get { return _minimumTravelSpeed; }
            set
            {
                if (_minimumTravelSpeed != value)
                {
                    _minimumTravelSpeed = value;
                    OnPropertyChanged(nameof(MinimumTravelSpeedValue));
                    OnPropertyChanged(nameof(MinimumTravelSpeed));
                }
            }
        }

        /// <summary>
        /// Starts from the region's CurrentSpeedUnit and switches to the business unit's
        /// MeasurementOptions.SpeedUnit when Current, BusinessUnit and MeasurementOptions are all
        /// non-null, then formats the localized unit into the prompt.
        /// </summary>
        public string MinimumTravelSpeedPrompt
        {
            get
            {
                var speedUnit = SingleRegionContext.CurrentSpeedUnit;
                if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
                {
                    speedUnit = SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit;
                }

                return string.Format(ProjectResources.MinimumTravelSpeedFormat, speedUnit.ToLocalizedString());
            }
        }

        /// <summary>
        /// Saved on StationaryEventSettings; independent of MinimumIndeterminateStationaryDuration,
        /// which is stored either way.
        /// </summary>
        public bool CreateIndeterminateStationaryEvents
        {
            get { return _createIndeterminateStationaryEvents; }
            set
            {
                if (_createIndeterminateStationaryEvents != value)
                {
                    _createIndeterminateStationaryEvents = value;
                    OnPropertyChanged(nameof(CreateIndeterminateStationaryEvents));
                }
            }
        }

        /// <summary>
        /// Saved on StationaryEventSettings and checked in Validate by
        /// MinimumIndeterminateStationaryDurationValidator.
        /// </summary>
        public TimeSpan MinimumIndeterminateStationaryDuration
        {
            get { return _minimumIndeterminateStationaryDuration; }
            set
            {
                if (_minimumIndeterminateStationaryDuration != value)
                {
                    _minimumIndeterminateStationaryDuration = value;
                    OnPropertyChanged(nameof(MinimumIndeterminateStationaryDuration));
                }
            }
        }

        /// <summary>
        /// Same wrapper rule as MinimumTravelSpeed: the getter builds a new Distance from the
        /// number, and a null assignment keeps the current number.
        /// </summary>
        public Distance StationaryDistanceThreshold
        {
            get { return new Distance { Value = _stationaryDistanceThreshold }; }
            set
            {
                StationaryDistanceThresholdValue = value != null ? value.Value : _stationaryDistanceThreshold;
            }
        }

        /// <summary>
        /// A change notifies StationaryDistanceThreshold before this property, since both read the
        /// same field.
        /// </summary>
        public double StationaryDistanceThresholdValue
        {
            get { return _stationaryDistanceThreshold; }
            set
            {
                if (_stationaryDistanceThreshold != value)
                {
                    _stationaryDistanceThreshold = value;
                    OnPropertyChanged(nameof(StationaryDistanceThreshold));
                    OnPropertyChanged(nameof(StationaryDistanceThresholdValue));
                }
            }
        }

        /// <summary>
        /// Uses the static region distance unit only; unlike the speed captions it does not consult
        /// the business unit's measurement options.
        /// </summary>
        public string StationaryDistanceThresholdPrompt
        {
            get { return string.Format(ProjectResources.StationaryDistanceThreshold, SingleRegionContext.CurrentDistanceUnit.ToLocalizedString()); }
        }

        /// <summary>
        /// Saved on StationaryEventSettings and checked in Validate by
        /// MinimumStationaryDurationValidator.
        /// </summary>
        public TimeSpan MinimumStationaryDuration
        {
            get { return _minimumStationaryDuration; }
            set
            {
                if (_minimumStationaryDuration != value)
                {
                    _minimumStationaryDuration = value;
                    OnPropertyChanged(nameof(MinimumStationaryDuration));
                }
            }
        }

        /// <summary>
        /// First of the AutoArriveDepartSettings group; each member of the group maps to the
        /// same-named property on that settings object.
        /// </summary>
        public bool AutoArriveStop
        {
            get { return _autoArriveStop; }
            set
            {
                if (_autoArriveStop != value)
                {
                    _autoArriveStop = value;
                    OnPropertyChanged(nameof(AutoArriveStop));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.AutoDepartStop; RequireTaskCompletionBeforeAutoDepart
        /// is stored independently of it.
        /// </summary>
        public bool AutoDepartStop
        {
            get { return _autoDepartStop; }
            set
            {
                if (_autoDepartStop != value)
                {
                    _autoDepartStop = value;
                    OnPropertyChanged(nameof(AutoDepartStop));
                }
            }
        }

        /// <summary>
        /// Checked in Validate by MinimumServiceTimeValidator.
        /// </summary>
        public TimeSpan MinimumServiceTime
        {
            get { return _minimumServiceTime; }
            set
            {
                if (_minimumServiceTime != value)
                {
                    _minimumServiceTime = value;
                    OnPropertyChanged(nameof(MinimumServiceTime));
                }
            }
        }

        /// <summary>
        /// Checked in Validate by MinimumRouteCompletionTimeAtDepotValidator.
        /// </summary>
        public TimeSpan MinimumRouteCompletionTimeAtDepot
        {
            get { return _minimumRouteCompletionTimeAtDepot; }
            set
            {
                if (_minimumRouteCompletionTimeAtDepot != value)
                {
                    _minimumRouteCompletionTimeAtDepot = value;
                    OnPropertyChanged(nameof(MinimumRouteCompletionTimeAtDepot));
                }
            }
        }

        /// <summary>
        /// Checked in Validate by MinimumUnknownStopTimeValidator.
        /// </summary>
        public TimeSpan MinimumUnknownStopTime
        {
            get { return _minimumUnknownStopTime; }
            set
            {
                if (_minimumUnknownStopTime != value)
                {
                    _minimumUnknownStopTime = value;
                    OnPropertyChanged(nameof(MinimumUnknownStopTime));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.AssociateUnknownStopsWithPOI.
        /// </summary>
        public bool AssociateUnknownStopsWithPOI
        {
            get { return _associateUnknownStopsWithPOI; }
            set
            {
                if (_associateUnknownStopsWithPOI != value)
                {
                    _associateUnknownStopsWithPOI = value;
                    OnPropertyChanged(nameof(AssociateUnknownStopsWithPOI));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.AutoCreateUnplannedServiceableStops.
        /// </summary>
        public bool AutoCreateUnplannedServiceableStops
        {
            get { return _autoCreateUnplannedServiceableStops; }
            set
            {
                if (_autoCreateUnplannedServiceableStops != value)
                {
                    _autoCreateUnplannedServiceableStops = value;
                    OnPropertyChanged(nameof(AutoCreateUnplannedServiceableStops));
                }
            }
        }

        /// <summary>
        /// Double view over the int field; assignments go through Convert.ToInt32, which rounds to
        /// the nearest integer with ties to even, so 72.4 and 72.5 become 72 while 73.5 becomes 74.
        /// Values outside the int range, or NaN, make Convert.ToInt32 throw an OverflowException.
        /// </summary>
        public double MinimumRouteDurationPercent
        {
            get { return _minimumRouteDurationPercent; }
            set { MinimumRouteDurationPercentValue = Convert.ToInt32(value); }
        }

        /// <summary>
        /// Int view of the same field; a change notifies both the double and the int property.
        /// </summary>
        public int MinimumRouteDurationPercentValue
        {
            get { return _minimumRouteDurationPercent; }
            set
            {
                if (_minimumRouteDurationPercent != value)
                {
                    _minimumRouteDurationPercent = value;
                    OnPropertyChanged(nameof(MinimumRouteDurationPercent));
                    OnPropertyChanged(nameof(MinimumRouteDurationPercentValue));
                }
            }
        }

        /// <summary>
        /// Double view over the int break percentage, rounded by Convert.ToInt32 exactly like
        /// MinimumRouteDurationPercent.
        /// </summary>
        public double MinimumBreakDurationPercent
        {
            get { return _minimumBreakDurationPercent; }
            set { MinimumBreakDurationPercentValue = Convert.ToInt32(value); }
        }

        /// <summary>
        /// Int view of the break percentage; a change notifies both views.
        /// </summary>
        public int MinimumBreakDurationPercentValue
        {
            get { return _minimumBreakDurationPercent; }
            set
            {
                if (_minimumBreakDurationPercent != value)
                {
                    _minimumBreakDurationPercent = value;
                    OnPropertyChanged(nameof(MinimumBreakDurationPercent));
                    OnPropertyChanged(nameof(MinimumBreakDurationPercentValue));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.AutoDepartOrigin.
        /// </summary>
        public bool AutoDepartOrigin
        {
            get { return _autoDepartOrigin; }
            set
            {
                if (_autoDepartOrigin != value)
                {
                    _autoDepartOrigin = value;
                    OnPropertyChanged(nameof(AutoDepartOrigin));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.AutoArriveDestination;
        /// UseMinStopTimeForDestinationArrival is stored separately.
        /// </summary>
        public bool AutoArriveDestination
        {
            get { return _autoArriveDestination; }
            set
            {
                if (_autoArriveDestination != value)
                {
                    _autoArriveDestination = value;
                    OnPropertyChanged(nameof(AutoArriveDestination));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.AutoCancelStops.
        /// </summary>
        public bool AutoCancelStops
        {
            get { return _autoCancelStops; }
            set
            {
                if (_autoCancelStops != value)
                {
                    _autoCancelStops = value;
                    OnPropertyChanged(nameof(AutoCancelStops));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.RequireTaskCompletionBeforeAutoDepart.
        /// </summary>
        public bool RequireTaskCompletionBeforeAutoDepart
        {
            get { return _requireTaskCompletionBeforeAutoDepart; }
            set
            {
                if (_requireTaskCompletionBeforeAutoDepart != value)
                {
                    _requireTaskCompletionBeforeAutoDepart = value;
                    OnPropertyChanged(nameof(RequireTaskCompletionBeforeAutoDepart));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.UseMinStopTimeForDestinationArrival.
        /// </summary>
        public bool UseMinStopTimeForDestinationArrival
        {
            get { return _useMinStopTimeForDestinationArrival; }
            set
            {
                if (_useMinStopTimeForDestinationArrival != value)
                {
                    _useMinStopTimeForDestinationArrival = value;
                    OnPropertyChanged(nameof(UseMinStopTimeForDestinationArrival));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.AutoSequenceStops; StopResequenceMethod is stored
        /// whether or not this is on.
        /// </summary>
        public bool AutoSequenceStops
        {
            get { return _autoSequenceStops; }
            set
            {
                if (_autoSequenceStops != value)
                {
                    _autoSequenceStops = value;
                    OnPropertyChanged(nameof(AutoSequenceStops));
                }
            }
        }

        /// <summary>
        /// Enum choice saved to AutoArriveDepartSettings.StopResequenceMethod.
        /// </summary>
        public StopResequenceMethod StopResequenceMethod
        {
            get { return _stopResequenceMethod; }
            set
            {
                if (_stopResequenceMethod != value)
                {
                    _stopResequenceMethod = value;
                    OnPropertyChanged(nameof(StopResequenceMethod));
                }
            }
        }

        /// <summary>
        /// Enum choice saved to AutoArriveDepartSettings.RouteAssignmentMode.
        /// </summary>
        public RouteAssignmentMode RouteAssignmentMode
        {
            get { return _routeAssignmentMode; }
            set
            {
                if (_routeAssignmentMode != value)
                {
                    _routeAssignmentMode = value;
                    OnPropertyChanged(nameof(RouteAssignmentMode));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.UsePlannedCoArrivalSequence.
        /// </summary>
        public bool UsePlannedCoArrivalSequence
        {
            get { return _usePlannedCoArrivalSequence; }
            set
            {
                if (_usePlannedCoArrivalSequence != value)
                {
                    _usePlannedCoArrivalSequence = value;
                    OnPropertyChanged(nameof(UsePlannedCoArrivalSequence));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.PushBreaksAndLayovers.
        /// </summary>
        public bool PushBreaksAndLayovers
        {
            get { return _pushBreaksAndLayovers; }
            set
            {
                if (_pushBreaksAndLayovers != value)
                {
                    _pushBreaksAndLayovers = value;
                    OnPropertyChanged(nameof(PushBreaksAndLayovers));
                }
            }
        }

        /// <summary>
        /// Enum choice saved to AutoArriveDepartSettings.BreakDepartureMethod, separate from
        /// BreakArrivalDepartureMethod.
        /// </summary>
        public BreakAutoDepartureMethod BreakDepartureMethod
        {
            get { return _breakDepartureMethod; }
            set
            {
                if (_breakDepartureMethod != value)
                {
                    _breakDepartureMethod = value;
                    OnPropertyChanged(nameof(BreakDepartureMethod));
                }
            }
        }

        /// <summary>
        /// A change also notifies SetToBestFit, which is computed from this value.
        /// </summary>
        public BreakArrivalDepartureMethod BreakArrivalDepartureMethod
        {
            get { return _breakArrivalDepartureMethod; }
            set
            {
                if (_breakArrivalDepartureMethod != value)
                {
                    _breakArrivalDepartureMethod = value;
                    OnPropertyChanged(nameof(BreakArrivalDepartureMethod));
                    OnPropertyChanged(nameof(SetToBestFit));
                }
            }
        }

        /// <summary>
        /// True only when BreakArrivalDepartureMethod is BestFit; it has no field and relies on
        /// that property's setter for its change notification.
        /// </summary>
        public bool SetToBestFit
        {
            get { return BreakArrivalDepartureMethod == BreakArrivalDepartureMethod.BestFit; }
        }

        /// <summary>
        /// TimeSpan.Zero stands for no value: Populate loads a null setting as Zero, and Prepare
        /// saves Zero as null.
        /// </summary>
        public TimeSpan InactiveRouteCompletionTime
        {
            get { return _inactiveRouteCompletionTime; }
            set
            {
                if (_inactiveRouteCompletionTime != value)
                {
                    _inactiveRouteCompletionTime = value;
                    OnPropertyChanged(nameof(InactiveRouteCompletionTime));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.EarlyRouteDepartureTolerance.
        /// </summary>
        public TimeSpan EarlyRouteDepartureTolerance
        {
            get { return _earlyRouteDepartureTolerance; }
            set
            {
                if (_earlyRouteDepartureTolerance != value)
                {
                    _earlyRouteDepartureTolerance = value;
                    OnPropertyChanged(nameof(EarlyRouteDepartureTolerance));
                }
            }
        }

        /// <summary>
        /// Maps to AutoArriveDepartSettings.LateRouteDepartureTolerance.
        /// </summary>
        public TimeSpan LateRouteDepartureTolerance
        {
            get { return _lateRouteDepartureTolerance; }
            set
            {
                if (_lateRouteDepartureTolerance != value)
                {
                    _lateRouteDepartureTolerance = value;
                    OnPropertyChanged(nameof(LateRouteDepartureTolerance));
                }
            }
        }

        /// <summary>
        /// Loaded from and saved to DispatchSettings, not the auto arrive/depart object.
        /// </summary>
        public TimeSpan FutureTimestampTolerance
        {
            get { return _futureTimestampTolerance; }
            set
            {
                if (_futureTimestampTolerance != value)
                {
                    _futureTimestampTolerance = value;
                    OnPropertyChanged(nameof(FutureTimestampTolerance));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.EnableRouteSync.
        /// </summary>
        public bool EnableRouteSync
        {
            get { return _enableRouteSync; }
            set
            {
                if (_enableRouteSync != value)
                {
                    _enableRouteSync = value;
                    OnPropertyChanged(nameof(EnableRouteSync));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.EnableRoutePreview.
        /// </summary>
        public bool EnableRoutePreview
        {
            get { return _enableRoutePreview; }
            set
            {
                if (_enableRoutePreview != value)
                {
                    _enableRoutePreview = value;
                    OnPropertyChanged(nameof(EnableRoutePreview));
                }
            }
        }

        /// <summary>
        /// A change also notifies ShowUseTelematicsAsMobileLocationDataSource, which reads this
        /// flag. Saved as TelematicsSettings.IsEnabled only when the user has telematics
        /// permission.
        /// </summary>
        public bool TelematicsSettingsIsEnabled
        {
            get { return _telematicsSettingsIsEnabled; }
            set
            {
                if (_telematicsSettingsIsEnabled != value)
                {
                    _telematicsSettingsIsEnabled = value;
                    OnPropertyChanged(nameof(TelematicsSettingsIsEnabled));
                    OnPropertyChanged(nameof(ShowUseTelematicsAsMobileLocationDataSource));
                }
            }
        }

        /// <summary>
        /// The buzzer, idling and HDOP values are loaded unconditionally but saved to
        /// TelematicsSettings only under UserPermissions.HasTelematics.
        /// </summary>
        public bool HarshDrivingBuzzerEnabled
        {
            get { return _harshDrivingBuzzerEnabled; }
            set
            {
                if (_harshDrivingBuzzerEnabled != value)
                {
                    _harshDrivingBuzzerEnabled = value;
                    OnPropertyChanged(nameof(HarshDrivingBuzzerEnabled));
                }
            }
        }

        /// <summary>
        /// Maps to TelematicsSettings.KeyFobAuthenticationBuzzerEnabled, saved under the same
        /// telematics condition.
        /// </summary>
        public bool KeyFobAuthenticationBuzzerEnabled
        {
            get { return _keyFobAuthenticationBuzzerEnabled; }
            set
            {
                if (_keyFobAuthenticationBuzzerEnabled != value)
                {
                    _keyFobAuthenticationBuzzerEnabled = value;
                    OnPropertyChanged(nameof(KeyFobAuthenticationBuzzerEnabled));
                }
            }
        }

        /// <summary>
        /// Maps to TelematicsSettings.ConsiderIdlingWhilePTOIsRunning, saved under the same
        /// telematics condition.
        /// </summary>
        public bool ConsiderIdlingWhilePTOIsRunning
        {
            get { return _considerIdlingWhilePTOIsRunning; }
            set
            {
                if (_considerIdlingWhilePTOIsRunning != value)
                {
                    _considerIdlingWhilePTOIsRunning = value;
                    OnPropertyChanged(nameof(ConsiderIdlingWhilePTOIsRunning));
                }
            }
        }

        /// <summary>
        /// Exact double comparison; saved as TelematicsSettings.FenrarioTelematicsHDOPThreshold
        /// under the telematics condition.
        /// </summary>
        public double FenrarioTelematicsHDOPThreshold
        {
            get { return _fenrarioTelematicsHDOPThreshold; }
            set
            {
                if (_fenrarioTelematicsHDOPThreshold != value)
                {
                    _fenrarioTelematicsHDOPThreshold = value;
                    OnPropertyChanged(nameof(FenrarioTelematicsHDOPThreshold));
                }
            }
        }

        /// <summary>
        /// Returns default(Speed) while disabled, otherwise a new Speed from the stored number.
        /// Assigning default(Speed) disables it and zeroes the number; any other value enables it
        /// and stores value.Value. For example, loading a Speed of 65 gives enabled and 65, and
        /// turning the flag off makes this read default(Speed) while the 65 stays in the field.
        /// </summary>
        public Speed SpeedBuzzerThreshold
        {
            get
            {
                if (!SpeedBuzzerThresholdEnabled)
                    return default(Speed);
                return new Speed { Value = _speedBuzzerThresholdValue };
            }

            set
            {
                if (value == default(Speed))
                {
                    SpeedBuzzerThresholdEnabled = false;
                    SpeedBuzzerThresholdValue = 0;
                }
                else
                {
                    SpeedBuzzerThresholdEnabled = true;
                    SpeedBuzzerThresholdValue = value.Value;
                }
            }
        }

        /// <summary>
        /// A change notifies the combined SpeedBuzzerThreshold first, since its Value comes from
        /// this field.
        /// </summary>
        public double SpeedBuzzerThresholdValue
        {
            get { return _speedBuzzerThresholdValue; }
            set
            {
                if (_speedBuzzerThresholdValue != value)
                {
                    _speedBuzzerThresholdValue = value;
                    OnPropertyChanged(nameof(SpeedBuzzerThreshold));
                    OnPropertyChanged(nameof(SpeedBuzzerThresholdValue));
                }
            }
        }

        /// <summary>
        /// A change notifies SpeedBuzzerThreshold, whose getter switches between default(Speed) and
        /// a Speed on this flag.
        /// </summary>
        public bool SpeedBuzzerThresholdEnabled
        {
            get { return _speedBuzzerThresholdEnabled; }
            set
            {
                if (_speedBuzzerThresholdEnabled != value)
                {
                    _speedBuzzerThresholdEnabled = value;
                    OnPropertyChanged(nameof(SpeedBuzzerThreshold));
                    OnPropertyChanged(nameof(SpeedBuzzerThresholdEnabled));
                }
            }
        }

        /// <summary>
        /// Same unit choice as MinimumTravelSpeedPrompt: the region speed unit, replaced by the
        /// business unit's measurement options when they exist.
        /// </summary>
        public string SpeedBuzzerThresholdTitle
        {
            get
            {
                var speedUnit = SingleRegionContext.CurrentSpeedUnit;
                if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
                {
                    speedUnit = SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit;
                }

                return string.Format(ProjectResources.SpeedBuzzerThresholdTitleFormat, speedUnit.ToLocalizedString());
            }
        }

        /// <summary>
        /// A change notifies TelematicsProvider, which is built from this value, and
        /// ShowUseTelematicsAsMobileLocationDataSource, which tests the provider type.
        /// </summary>
        public TelematicsProviderType TelematicsProviderType
        {
            get { return _telematicsProviderType; }
            set
            {
                if (_telematicsProviderType != value)
                {
                    _telematicsProviderType = value;
                    OnPropertyChanged(nameof(TelematicsProviderType));
                    OnPropertyChanged(nameof(TelematicsProvider));
                    OnPropertyChanged(nameof(ShowUseTelematicsAsMobileLocationDataSource));
                }
            }
        }

        /// <summary>
        /// Rebuilt on each read from the enum, always without Invalid. MobileApp is also removed
        /// when the TelematicsB module is purchased and HideFenrarioTelematics is not; for example
        /// TelematicsB with HideFenrarioTelematics still lists MobileApp, and without TelematicsB
        /// it is listed too.
        /// </summary>
        public Dictionary<string, TelematicsProviderType> RegionSettingsTelematicsProviderTypes
        {
            get
            {
                bool hideFenrarioTelematicsOptionInTelematicsProviderTypeOptions = UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.HideFenrarioTelematics);
                bool showMobileAppOptionInTelematicsProviderTypeOptions = UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.TelematicsB);
                
                // The three false arguments are passed to EnumeratorTool as they stand; the result
                // is filtered as key/value pairs, so keys stay unique for ToDictionary.
                var telematicsProviders = EnumeratorTool.GetEnumeratorDictionary<TelematicsProviderType>(false, false, false)
                    .Where(v => v.Value != TelematicsProviderType.Invalid);

                if (showMobileAppOptionInTelematicsProviderTypeOptions && !hideFenrarioTelematicsOptionInTelematicsProviderTypeOptions)
                {
                    telematicsProviders = telematicsProviders.Where(v => v.Value != TelematicsProviderType.MobileApp);
                }

                return telematicsProviders.ToDictionary(k => k.Key, k => k.Value);
            }
        }

        /// <summary>
        /// Saved under the differently named MobileDeviceSettings.ReasonCodeRequiredQuantityTypes.
        /// </summary>
        public QuantityType QuantityTypesRequiringReasonCodes
        {
            get { return _quantityTypesRequiringReasonCodes; }
            set
            {
                if (_quantityTypesRequiringReasonCodes != value)
                {
                    _quantityTypesRequiringReasonCodes = value;
                    OnPropertyChanged(nameof(QuantityTypesRequiringReasonCodes));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowStopEtaDisplay.
        /// </summary>
        public bool AllowStopEtaDisplay
        {
            get { return _allowStopEtaDisplay; }
            set
            {
                if (_allowStopEtaDisplay != value)
                {
                    _allowStopEtaDisplay = value;
                    OnPropertyChanged(nameof(AllowStopEtaDisplay));
                }
            }
        }

        /// <summary>
        /// String inequality decides the change, so switching between null and an empty string
        /// still raises a notification.
        /// </summary>
        public string CustomerAgreement
        {
            get { return _customerAgreement; }
            set
            {
                if (_customerAgreement != value)
                {
                    _customerAgreement = value;
                    OnPropertyChanged(nameof(CustomerAgreement));
                }
            }
        }

        /// <summary>
        /// Setting the key also sets IsRoute1CheckboxEnabled to whether a key is present, and a
        /// null key forces IsRouteCustomProperty1VisibleOnLoadRouteScreen to false. For example,
        /// clearing slot 1 after its flag was ticked leaves the checkbox disabled and unticked.
        /// </summary>
        public long? RouteCustomProperty1
        {
            get { return _routeCustomProperty1; }
            set
            {
                if (_routeCustomProperty1 != value)
                {
                    _routeCustomProperty1 = value;
                    OnPropertyChanged(nameof(RouteCustomProperty1));
                    IsRoute1CheckboxEnabled = value != null;
                    if (value == null)
                    {
                        IsRouteCustomProperty1VisibleOnLoadRouteScreen = false;
                    }
                }
            }
        }

        /// <summary>
        /// Slots 2 to 6 only store the key and notify; they have no visibility or checkbox flags.
        /// </summary>
        public long? RouteCustomProperty2
        {
            get { return _routeCustomProperty2; }
            set
            {
                if (_routeCustomProperty2 != value)
                {
                    _routeCustomProperty2 = value;
                    OnPropertyChanged(nameof(RouteCustomProperty2));
                }
            }
        }

        public long? RouteCustomProperty3
        {
            get { return _routeCustomProperty3; }
            set
            {
                if (_routeCustomProperty3 != value)
                {
                    _routeCustomProperty3 = value;
                    OnPropertyChanged(nameof(RouteCustomProperty3));
                }
            }
        }

        public long? RouteCustomProperty4
        {
            get { return _routeCustomProperty4; }
            set
            {
                if (_routeCustomProperty4 != value)
                {
                    _routeCustomProperty4 = value;
                    OnPropertyChanged(nameof(RouteCustomProperty4));
                }
            }
        }

        public long? RouteCustomProperty5
        {
            get { return _routeCustomProperty5; }
            set
            {
                if (_routeCustomProperty5 != value)
                {
                    _routeCustomProperty5 = value;
                    OnPropertyChanged(nameof(RouteCustomProperty5));
                }
            }
        }

        public long? RouteCustomProperty6
        {
            get { return _routeCustomProperty6; }
            set
            {
                if (_routeCustomProperty6 != value)
                {
                    _routeCustomProperty6 = value;
                    OnPropertyChanged(nameof(RouteCustomProperty6));
                }
            }
        }

        /// <summary>
        /// Location slots only store the entity key, saved as the LocationCustomPropertyNEntityKey
        /// settings.
        /// </summary>
        public long? LocationCustomProperty1
        {
            get { return _locationCustomProperty1; }
            set
            {
                if (_locationCustomProperty1 != value)
                {
                    _locationCustomProperty1 = value;
                    OnPropertyChanged(nameof(LocationCustomProperty1));
                }
            }
        }

        public long? LocationCustomProperty2
        {
            get { return _locationCustomProperty2; }
            set
            {
                if (_locationCustomProperty2 != value)
                {
                    _locationCustomProperty2 = value;
                    OnPropertyChanged(nameof(LocationCustomProperty2));
                }
            }
        }

        public long? LocationCustomProperty3
        {
            get { return _locationCustomProperty3; }
            set
            {
                if (_locationCustomProperty3 != value)
                {
                    _locationCustomProperty3 = value;
                    OnPropertyChanged(nameof(LocationCustomProperty3));
                }
            }
        }

        public long? LocationCustomProperty4
        {
            get { return _locationCustomProperty4; }
            set
            {
                if (_locationCustomProperty4 != value)
                {
                    _locationCustomProperty4 = value;
                    OnPropertyChanged(nameof(LocationCustomProperty4));
                }
            }
        }

        public long? LocationCustomProperty5
        {
            get { return _locationCustomProperty5; }
            set
            {
                if (_locationCustomProperty5 != value)
                {
                    _locationCustomProperty5 = value;
                    OnPropertyChanged(nameof(LocationCustomProperty5));
                }
            }
        }

        public long? LocationCustomProperty6
        {
            get { return _locationCustomProperty6; }
            set
            {
                if (_locationCustomProperty6 != value)
                {
                    _locationCustomProperty6 = value;
                    OnPropertyChanged(nameof(LocationCustomProperty6));
                }
            }
        }

        /// <summary>
        /// Like route slot 1: the key decides IsOrder1CheckboxEnabled, and a null key clears
        /// IsOrderCustomProperty1VisibleOnVerifyOrderScreen.
        /// </summary>
        public long? OrderCustomProperty1
        {
            get { return _orderCustomProperty1; }
            set
            {
                if (_orderCustomProperty1 != value)
                {
                    _orderCustomProperty1 = value;
                    OnPropertyChanged(nameof(OrderCustomProperty1));
                    IsOrder1CheckboxEnabled = value != null;
                    if (value == null)
                    {
                        IsOrderCustomProperty1VisibleOnVerifyOrderScreen = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule for order slot 2, driving IsOrder2CheckboxEnabled and clearing its
        /// verify-order flag on null.
        /// </summary>
        public long? OrderCustomProperty2
        {
            get { return _orderCustomProperty2; }
            set
            {
                if (_orderCustomProperty2 != value)
                {
                    _orderCustomProperty2 = value;
                    OnPropertyChanged(nameof(OrderCustomProperty2));
                    IsOrder2CheckboxEnabled = value != null;
                    if (value == null)
                    {
                        IsOrderCustomProperty2VisibleOnVerifyOrderScreen = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule for order slot 3, driving IsOrder3CheckboxEnabled and clearing its
        /// verify-order flag on null.
        /// </summary>
        public long? OrderCustomProperty3
        {
            get { return _orderCustomProperty3; }
            set
            {
                if (_orderCustomProperty3 != value)
                {
                    _orderCustomProperty3 = value;
                    OnPropertyChanged(nameof(OrderCustomProperty3));
                    IsOrder3CheckboxEnabled = value != null;
                    if (value == null)
                    {
                        IsOrderCustomProperty3VisibleOnVerifyOrderScreen = false;
                    }
                }
            }
        }

        /// <summary>
        /// Order slots 4 to 6 only store the key; they have no verify-order flags.
        /// </summary>
        public long? OrderCustomProperty4
        {
            get { return _orderCustomProperty4; }
            set
            {
                if (_orderCustomProperty4 != value)
                {
                    _orderCustomProperty4 = value;
                    OnPropertyChanged(nameof(OrderCustomProperty4));
                }
            }
        }

        public long? OrderCustomProperty5
        {
            get { return _orderCustomProperty5; }
            set
            {
                if (_orderCustomProperty5 != value)
                {
                    _orderCustomProperty5 = value;
                    OnPropertyChanged(nameof(OrderCustomProperty5));
                }
            }
        }

        public long? OrderCustomProperty6
        {
            get { return _orderCustomProperty6; }
            set
            {
                if (_orderCustomProperty6 != value)
                {
                    _orderCustomProperty6 = value;
                    OnPropertyChanged(nameof(OrderCustomProperty6));
                }
            }
        }

        /// <summary>
        /// The line item key decides IsLineItem1CheckboxEnabled, and a null key clears
        /// IsLineItemCustomProperty1VisibleOnVerifyOrderScreen.
        /// </summary>
        public long? LineItemCustomProperty1
        {
            get { return _lineItemCustomProperty1; }
            set
            {
                if (_lineItemCustomProperty1 != value)
                {
                    _lineItemCustomProperty1 = value;
                    OnPropertyChanged(nameof(LineItemCustomProperty1));
                    IsLineItem1CheckboxEnabled = value != null;
                    if (value == null)
                    {
                        IsLineItemCustomProperty1VisibleOnVerifyOrderScreen = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule for line item slot 2 and its checkbox and visibility flags.
        /// </summary>
        public long? LineItemCustomProperty2
        {
            get { return _lineItemCustomProperty2; }
            set
            {
                if (_lineItemCustomProperty2 != value)
                {
                    _lineItemCustomProperty2 = value;
                    OnPropertyChanged(nameof(LineItemCustomProperty2));
                    IsLineItem2CheckboxEnabled = value != null;
                    if (value == null)
                    {
                        IsLineItemCustomProperty2VisibleOnVerifyOrderScreen = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same rule for line item slot 3 and its checkbox and visibility flags.
        /// </summary>
        public long? LineItemCustomProperty3
        {
            get { return _lineItemCustomProperty3; }
            set
            {
                if (_lineItemCustomProperty3 != value)
                {
                    _lineItemCustomProperty3 = value;
                    OnPropertyChanged(nameof(LineItemCustomProperty3));
                    IsLineItem3CheckboxEnabled = value != null;
                    if (value == null)
                    {
                        IsLineItemCustomProperty3VisibleOnVerifyOrderScreen = false;
                    }
                }
            }
        }

        /// <summary>
        /// Line item slots 4 to 6 only store the key.
        /// </summary>
        public long? LineItemCustomProperty4
        {
            get { return _lineItemCustomProperty4; }
            set
            {
                if (_lineItemCustomProperty4 != value)
                {
                    _lineItemCustomProperty4 = value;
                    OnPropertyChanged(nameof(LineItemCustomProperty4));
                }
            }
        }

        public long? LineItemCustomProperty5
        {
            get { return _lineItemCustomProperty5; }
            set
            {
                if (_lineItemCustomProperty5 != value)
                {
                    _lineItemCustomProperty5 = value;
                    OnPropertyChanged(nameof(LineItemCustomProperty5));
                }
            }
        }

        public long? LineItemCustomProperty6
        {
            get { return _lineItemCustomProperty6; }
            set
            {
                if (_lineItemCustomProperty6 != value)
                {
                    _lineItemCustomProperty6 = value;
                    OnPropertyChanged(nameof(LineItemCustomProperty6));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.ShowPlannedArrivalTime.
        /// </summary>
        public bool ShowPlannedArrivalTime
        {
            get { return _showPlannedArrivalTime; }
            set
            {
                if (_showPlannedArrivalTime != value)
                {
                    _showPlannedArrivalTime = value;
                    OnPropertyChanged(nameof(ShowPlannedArrivalTime));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.ShowPlannedDepartureTime.
        /// </summary>
        public bool ShowPlannedDepartureTime
        {
            get { return _showPlannedDepartureTime; }
            set
            {
                if (_showPlannedDepartureTime != value)
                {
                    _showPlannedDepartureTime = value;
                    OnPropertyChanged(nameof(ShowPlannedDepartureTime));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.ShowPlannedServiceTime.
        /// </summary>
        public bool ShowPlannedServiceTime
        {
            get { return _showPlannedServiceTime; }
            set
            {
                if (_showPlannedServiceTime != value)
                {
                    _showPlannedServiceTime = value;
                    OnPropertyChanged(nameof(ShowPlannedServiceTime));
                }
            }
        }

        /// <summary>
        /// Each provider connection field also notifies TelematicsProvider, since that getter
        /// builds a new settings object from all of them; Validate checks each field with its own
        /// validator.
        /// </summary>
        public string TelematicsProviderSettingsHostname
        {
            get { return _telematicsProviderSettingsHostname; }
            set
            {
                if (_telematicsProviderSettingsHostname != value)
                {
                    _telematicsProviderSettingsHostname = value;
                    OnPropertyChanged(nameof(TelematicsProviderSettingsHostname));
                    OnPropertyChanged(nameof(TelematicsProvider));
                }
            }
        }

        /// <summary>
        /// Validate checks this first among the provider fields, then hostname, database name, user
        /// name and password.
        /// </summary>
        public string TelematicsProviderSettingsAPI
        {
            get { return _telematicsProviderSettingsAPI; }
            set
            {
                if (_telematicsProviderSettingsAPI != value)
                {
                    _telematicsProviderSettingsAPI = value;
                    OnPropertyChanged(nameof(TelematicsProviderSettingsAPI));
                    OnPropertyChanged(nameof(TelematicsProvider));
                }
            }
        }

        public string TelematicsProviderSettingsDatabaseName
        {
            get { return _telematicsProviderSettingsDatabaseName; }
            set
            {
                if (_telematicsProviderSettingsDatabaseName != value)
                {
                    _telematicsProviderSettingsDatabaseName = value;
                    OnPropertyChanged(nameof(TelematicsProviderSettingsDatabaseName));
                    OnPropertyChanged(nameof(TelematicsProvider));
                }
            }
        }

        public string TelematicsProviderSettingsUsername
        {
            get { return _telematicsProviderSettingsUsername; }
            set
            {
                if (_telematicsProviderSettingsUsername != value)
                {
                    _telematicsProviderSettingsUsername = value;
                    OnPropertyChanged(nameof(TelematicsProviderSettingsUsername));
                    OnPropertyChanged(nameof(TelematicsProvider));
                }
            }
        }

        public string TelematicsProviderSettingsPassword
        {
            get { return _telematicsProviderSettingsPassword; }
            set
            {
                if (_telematicsProviderSettingsPassword != value)
                {
                    _telematicsProviderSettingsPassword = value;
                    OnPropertyChanged(nameof(TelematicsProviderSettingsPassword));
                    OnPropertyChanged(nameof(TelematicsProvider));
                }
            }
        }

        /// <summary>
        /// The getter returns a new object on every read, so changing a property on the returned
        /// object does not change this view model. The setter replaces null with a new
        /// TelematicsProviderSettings and copies its fields one by one, each raising its own
        /// notification when it differs.
        /// </summary>
        public TelematicsProviderSettings TelematicsProvider
        {
            get
            {
                return new TelematicsProviderSettings()
                {
                    ProviderType = TelematicsProviderType,
                    API = TelematicsProviderSettingsAPI,
                    Hostname = TelematicsProviderSettingsHostname,
                    DatabaseName = TelematicsProviderSettingsDatabaseName,
                    Username = TelematicsProviderSettingsUsername,
                    Password = TelematicsProviderSettingsPassword
                };
            }
            set
            {
                if (value == null)
                {
                    value = new TelematicsProviderSettings();
                }

                TelematicsProviderType = value.ProviderType;
                TelematicsProviderSettingsAPI = value.API;
                TelematicsProviderSettingsHostname = value.Hostname;
                TelematicsProviderSettingsDatabaseName = value.DatabaseName;
                TelematicsProviderSettingsUsername = value.Username;
                TelematicsProviderSettingsPassword = value.Password;
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AutoNavigateOnPrimaryDevice.
        /// </summary>
        public bool AutoNavigateOnPrimaryDevice
        {
            get { return _autoNavigateOnPrimaryDevice; }
            set
            {
                if (_autoNavigateOnPrimaryDevice != value)
                {
                    _autoNavigateOnPrimaryDevice = value;
                    OnPropertyChanged(nameof(AutoNavigateOnPrimaryDevice));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AutoNavigateOnSecondaryDevice; it is loaded and saved
        /// whatever ShowDualDeviceSettings holds.
        /// </summary>
        public bool AutoNavigateOnSecondaryDevice
        {
            get { return _autoNavigateOnSecondaryDevice; }
            set
            {
                if (_autoNavigateOnSecondaryDevice != value)
                {
                    _autoNavigateOnSecondaryDevice = value;
                    OnPropertyChanged(nameof(AutoNavigateOnSecondaryDevice));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.EnableNavTriggeredAutoArrive.
        /// </summary>
        public bool EnableNavTriggeredAutoArrive
        {
            get { return _enableNavTriggeredAutoArrive; }
            set
            {
                if (_enableNavTriggeredAutoArrive != value)
                {
                    _enableNavTriggeredAutoArrive = value;
                    OnPropertyChanged(nameof(EnableNavTriggeredAutoArrive));
                }
            }
        }

        /// <summary>
        /// When true, Validate also checks WorkerSelectRouteFromFutureDays; when false that number
        /// is saved unchecked.
        /// </summary>
        public bool AllowWorkerToSelectRoute
        {
            get { return _allowWorkerToSelectRoute; }
            set
            {
                if (_allowWorkerToSelectRoute != value)
                {
                    _allowWorkerToSelectRoute = value;
                    OnPropertyChanged(nameof(AllowWorkerToSelectRoute));
                }
            }
        }

        /// <summary>
        /// Validated by WorkerSelectRouteFromFutureDaysValidator only while
        /// AllowWorkerToSelectRoute is true.
        /// </summary>
        public int WorkerSelectRouteFromFutureDays
        {
            get { return _workerSelectRouteFromFutureDays; }
            set
            {
                if (_workerSelectRouteFromFutureDays != value)
                {
                    _workerSelectRouteFromFutureDays = value;
                    OnPropertyChanged(nameof(WorkerSelectRouteFromFutureDays));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToAssignEquipment.
        /// </summary>
        public bool AllowWorkerToAssignEquipment
        {
            get { return _allowWorkerToAssignEquipment; }
            set
            {
                if (_allowWorkerToAssignEquipment != value)
                {
                    _allowWorkerToAssignEquipment = value;
                    OnPropertyChanged(nameof(AllowWorkerToAssignEquipment));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToNavigate.
        /// </summary>
        public bool AllowWorkerToNavigate
        {
            get { return _allowWorkerToNavigate; }
            set
            {
                if (_allowWorkerToNavigate != value)
                {
                    _allowWorkerToNavigate = value;
                    OnPropertyChanged(nameof(AllowWorkerToNavigate));
                }
            }
        }

        /// <summary>
        /// ScanOnRequired is saved only as ScanOnRequired &amp;&amp; EnableScanOn, so turning this
        /// off clears the saved requirement without changing the ScanOnRequired property.
        /// </summary>
        public bool EnableScanOn
        {
            get { return _enableScanOn; }
            set
            {
                if (_enableScanOn != value)
                {
                    _enableScanOn = value;
                    OnPropertyChanged(nameof(EnableScanOn));
                }
            }
        }

        /// <summary>
        /// Gates ScanOffRequired in the same way when loading and saving.
        /// </summary>
        public bool EnableScanOff
        {
            get { return _enableScanOff; }
            set
            {
                if (_enableScanOff != value)
                {
                    _enableScanOff = value;
                    OnPropertyChanged(nameof(EnableScanOff));
                }
            }
        }

        /// <summary>
        /// Gates PreDeliveryScanRequired in the same way when loading and saving.
        /// </summary>
        public bool EnablePreDeliveryScan
        {
            get { return _enablePreDeliveryScan; }
            set
            {
                if (_enablePreDeliveryScan != value)
                {
                    _enablePreDeliveryScan = value;
                    OnPropertyChanged(nameof(EnablePreDeliveryScan));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.EnableMidRouteDepotScan; it has no matching required flag.
        /// </summary>
        public bool EnableMidRouteDepotScan
        {
            get { return _enableMidRouteDepotScan; }
            set
            {
                if (_enableMidRouteDepotScan != value)
                {
                    _enableMidRouteDepotScan = value;
                    OnPropertyChanged(nameof(EnableMidRouteDepotScan));
                }
            }
        }

        /// <summary>
        /// The setter does not check EnableScanOn, so the property can hold true while scanning is
        /// off; Populate and Prepare AND it with EnableScanOn, e.g. required true with scan-on
        /// false is saved as false.
        /// </summary>
        public bool ScanOnRequired
        {
            get { return _scanOnRequired; }
            set
            {
                if (_scanOnRequired != value)
                {
                    _scanOnRequired = value;
                    OnPropertyChanged(nameof(ScanOnRequired));
                }
            }
        }

        /// <summary>
        /// Held independently, but loaded and saved ANDed with EnableScanOff.
        /// </summary>
        public bool ScanOffRequired
        {
            get { return _scanOffRequired; }
            set
            {
                if (_scanOffRequired != value)
                {
                    _scanOffRequired = value;
                    OnPropertyChanged(nameof(ScanOffRequired));
                }
            }
        }

        /// <summary>
        /// Held independently, but loaded and saved ANDed with EnablePreDeliveryScan.
        /// </summary>
        public bool PreDeliveryScanRequired
        {
            get { return _preDeliveryScanRequired; }
            set
            {
                if (_preDeliveryScanRequired != value)
                {
                    _preDeliveryScanRequired = value;
                    OnPropertyChanged(nameof(PreDeliveryScanRequired));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DoubleScanAlertEnabled.
        /// </summary>
        public bool DoubleScanAlertEnabled
        {
            get { return _doubleScanAlertEnabled; }
            set
            {
                if (_doubleScanAlertEnabled != value)
                {
                    _doubleScanAlertEnabled = value;
                    OnPropertyChanged(nameof(DoubleScanAlertEnabled));
                }
            }
        }

        /// <summary>
        /// Backed by _routeSharingEnabled and saved as MobileDeviceSettings.IsRouteSharingEnabled.
        /// </summary>
        public bool IsRouteSharingEnabled
        {
            get { return _routeSharingEnabled; }
            set
            {
                if (_routeSharingEnabled != value)
                {
                    _routeSharingEnabled = value;
                    OnPropertyChanged(nameof(IsRouteSharingEnabled));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DisplayQuantityReasonCodesOnSignatureScreen.
        /// </summary>
        public bool DisplayQuantityReasonCodesOnSignatureScreen
        {
            get { return _displayQuantityReasonCodesOnSignatureScreen; }
            set
            {
                if (_displayQuantityReasonCodesOnSignatureScreen != value)
                {
                    _displayQuantityReasonCodesOnSignatureScreen = value;
                    OnPropertyChanged(nameof(DisplayQuantityReasonCodesOnSignatureScreen));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DisplayRouteDetailsOnStopList.
        /// </summary>
        public bool DisplayRouteDetailsOnStopList
        {
            get { return _displayRouteDetailsOnStopList; }
            set
            {
                if (_displayRouteDetailsOnStopList != value)
                {
                    _displayRouteDetailsOnStopList = value;
                    OnPropertyChanged(nameof(DisplayRouteDetailsOnStopList));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DisplayGroupCheckOffConfirmation.
        /// </summary>
        public bool DisplayGroupCheckOffConfirmation
        {
            get { return _displayGroupCheckOffConfirmation; }
            set
            {
                if (_displayGroupCheckOffConfirmation != value)
                {
                    _displayGroupCheckOffConfirmation = value;
                    OnPropertyChanged(nameof(DisplayGroupCheckOffConfirmation));
                }
            }
        }

        /// <summary>
        /// Builds a new PersonName from the three name fields on each read; the setter treats null
        /// as a new empty PersonName and assigns each part through its own setter.
        /// </summary>
        public PersonName ContactName
        {
            get
            {
                return new PersonName()
                {
                    First = ContactNameFirst,
                    Middle = ContactNameMiddle,
                    Last = ContactNameLast
                };
            }
            set
            {
                if (value == null)
                {
                    value = new PersonName();
                }

                ContactNameFirst = value.First;
                ContactNameMiddle = value.Middle;
                ContactNameLast = value.Last;
            }
        }

        /// <summary>
        /// A change also notifies ContactName, which is composed from this field.
        /// </summary>
        public string ContactNameFirst
        {
            get { return _contactNameFirst; }
            set
            {
                if (_contactNameFirst != value)
                {
                    _contactNameFirst = value;
                    OnPropertyChanged(nameof(ContactNameFirst));
                    OnPropertyChanged(nameof(ContactName));
                }
            }
        }

        /// <summary>
        /// A change also notifies ContactName.
        /// </summary>
        public string ContactNameMiddle
        {
            get { return _contactNameMiddle; }
            set
            {
                if (_contactNameMiddle != value)
                {
                    _contactNameMiddle = value;
                    OnPropertyChanged(nameof(ContactNameMiddle));
                    OnPropertyChanged(nameof(ContactName));
                }
            }
        }

        /// <summary>
        /// A change also notifies ContactName.
        /// </summary>
        public string ContactNameLast
        {
            get { return _contactNameLast; }
            set
            {
                if (_contactNameLast != value)
                {
                    _contactNameLast = value;
                    OnPropertyChanged(nameof(ContactNameLast));
                    OnPropertyChanged(nameof(ContactName));
                }
            }
        }

        /// <summary>
        /// Same composition and null handling as ContactName, over the alternate name fields.
        /// </summary>
        public PersonName AlternateContactName
        {
            get
            {
                return new PersonName()
                {
                    First = AlternateContactNameFirst,
                    Middle = AlternateContactNameMiddle,
                    Last = AlternateContactNameLast
                };
            }
            set
            {
                if (value == null)
                {
                    value = new PersonName();
                }

                AlternateContactNameFirst = value.First;
                AlternateContactNameMiddle = value.Middle;
                AlternateContactNameLast = value.Last;
            }
        }

        /// <summary>
        /// A change also notifies AlternateContactName.
        /// </summary>
        public string AlternateContactNameFirst
        {
            get { return _alternateContactNameFirst; }
            set
            {
                if (_alternateContactNameFirst != value)
                {
                    _alternateContactNameFirst = value;
                    OnPropertyChanged(nameof(AlternateContactNameFirst));
                    OnPropertyChanged(nameof(AlternateContactName));
                }
            }
        }

        /// <summary>
        /// A change also notifies AlternateContactName.
        /// </summary>
        public string AlternateContactNameMiddle
        {
            get { return _alternateContactNameMiddle; }
            set
            {
                if (_alternateContactNameMiddle != value)
                {
                    _alternateContactNameMiddle = value;
                    OnPropertyChanged(nameof(AlternateContactNameMiddle));
                    OnPropertyChanged(nameof(AlternateContactName));
                }
            }
        }

        /// <summary>
        /// A change also notifies AlternateContactName.
        /// </summary>
        public string AlternateContactNameLast
        {
            get { return _alternateContactNameLast; }
            set
            {
                if (_alternateContactNameLast != value)
                {
                    _alternateContactNameLast = value;
                    OnPropertyChanged(nameof(AlternateContactNameLast));
                    OnPropertyChanged(nameof(AlternateContactName));
                }
            }
        }

        /// <summary>
        /// Not part of ContactName, so it raises only its own notification; saved as
        /// TelematicsSettings.PanicButtonContactPhoneNumber when panic button settings are shown.
        /// </summary>
        public string ContactNamePhoneNumber
        {
            get { return _contactNamePhoneNumber; }
            set
            {
                if (_contactNamePhoneNumber != value)
                {
                    _contactNamePhoneNumber = value;
                    OnPropertyChanged(nameof(ContactNamePhoneNumber));
                }
            }
        }

        /// <summary>
        /// Saved as TelematicsSettings.PanicButtonAlternateContactNumber under the same panic
        /// button condition.
        /// </summary>
        public string AlternateContactNamePhoneNumber
        {
            get { return _alternateContactNamePhoneNumber; }
            set
            {
                if (_alternateContactNamePhoneNumber != value)
                {
                    _alternateContactNamePhoneNumber = value;
                    OnPropertyChanged(nameof(AlternateContactNamePhoneNumber));
                }
            }
        }

        /// <summary>
        /// These Show and IsSuperUser flags are assigned only in the constructor and raise no
        /// change notifications.
        /// </summary>
        public bool ShowAutoArriveDepartSettings { get; set; }

        public bool ShowDualDeviceSettings { get; set; }

        /// <summary>
        /// Comes from AdminUserSession.IsValid and feeds ShowDualDeviceSettings.
        /// </summary>
        public bool IsSuperUser { get; set; }

        /// <summary>
        /// Also gates whether Populate and Prepare copy the panic button contacts.
        /// </summary>
        public bool ShowPanicButtonSettings { get; set; }

        /// <summary>
        /// True when the TelematicsB module is purchased; it does not affect whether the worker
        /// status source is loaded or saved.
        /// </summary>
        public bool ShowMobileWorkerStatusSource { get; set; }

        /// <summary>
        /// True only when positions come from the mobile device and either TelematicsB is purchased
        /// or telematics is enabled with the MobileApp provider. For example MobileDevice without
        /// TelematicsB but with telematics enabled and provider MobileApp gives true; any other
        /// position source gives false. Its inputs' setters raise this notification.
        /// </summary>
        public bool ShowUseTelematicsAsMobileLocationDataSource
        {
            get
            {
                return
                    MobilePositionDataSource == MobileDataSource.MobileDevice &&
                       (UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.TelematicsB) ||
                       (TelematicsSettingsIsEnabled && TelematicsProvider.ProviderType == TelematicsProviderType.MobileApp));
            }
        }
        /// <summary>
        /// Plain auto-property without notification, loaded from and saved to
        /// DispatchSettings.ConsiderCurrentTimeWhenCalculatingRoutes.
        /// </summary>
        public bool ConsiderCurrentTimeWhenCalculatingRoutes { get; set; }

        /// <summary>
        /// Loaded from and saved to DispatchSettings.AllowPlanChangesForStartedRoutes.
        /// </summary>
        public bool AllowPlanChangesForStartedRoutes
        {
            get { return _allowPlanChangesForStartedRoutes; }
            set
            {
                if (_allowPlanChangesForStartedRoutes != value)
                {
                    _allowPlanChangesForStartedRoutes = value;
                    OnPropertyChanged(nameof(AllowPlanChangesForStartedRoutes));
                }
            }
        }

        /// <summary>
        /// Nullable comparison treats null and any number as different, so clearing the value
        /// notifies.
        /// </summary>
        public int? FleetViewMissedServiceWindowThresholdMinutes
        {
            get { return _fleetViewMissedServiceWindowThresholdMinutes; }
            set
            {
                if (_fleetViewMissedServiceWindowThresholdMinutes != value)
                {
                    _fleetViewMissedServiceWindowThresholdMinutes = value;
                    OnPropertyChanged(nameof(FleetViewMissedServiceWindowThresholdMinutes));
                }
            }
        }

        /// <summary>
        /// A change also notifies ShowUseTelematicsAsMobileLocationDataSource; saved as
        /// DispatchSettings.PositionDataSource only under UserPermissions.HasTelematics.
        /// </summary>
        public MobileDataSource MobilePositionDataSource
        {
            get { return _mobilePositionDataSource; }
            set
            {
                if (_mobilePositionDataSource != value)
                {
                    _mobilePositionDataSource = value;
                    OnPropertyChanged(nameof(MobilePositionDataSource));
                    OnPropertyChanged(nameof(ShowUseTelematicsAsMobileLocationDataSource));
                }
            }
        }

        /// <summary>
        /// Saved as DispatchSettings.ArrivalDepartureDataSource under the same telematics
        /// condition.
        /// </summary>
        public MobileDataSource MobileArrivalDepartureDataSource
        {
            get { return _mobileArrivalDepartureDataSource; }
            set
            {
                if (_mobileArrivalDepartureDataSource != value)
                {
                    _mobileArrivalDepartureDataSource = value;
                    OnPropertyChanged(nameof(MobileArrivalDepartureDataSource));
                }
            }
        }

        /// <summary>
        /// Saved as DispatchSettings.WorkerStatusSource under the telematics condition.
        /// </summary>
        public MobileDataSource MobileWorkerStatusSource
        {
            get { return _mobileWorkerStatusDataSource; }
            set
            {
                if (_mobileWorkerStatusDataSource != value)
                {
                    _mobileWorkerStatusDataSource = value;
                    OnPropertyChanged(nameof(MobileWorkerStatusSource));
                }
            }
        }

        /// <summary>
        /// Saved to DispatchSettings under the telematics condition, independently of whether
        /// ShowUseTelematicsAsMobileLocationDataSource is true.
        /// </summary>
        public bool UseTelematicsAsMobileLocationDataSource
        {
            get { return _useTelematicsAsMobileLocationDataSource; }
            set
            {
                if (_useTelematicsAsMobileLocationDataSource != value)
                {
                    _useTelematicsAsMobileLocationDataSource = value;
                    OnPropertyChanged(nameof(UseTelematicsAsMobileLocationDataSource));
                }
            }
        }

        /// <summary>
        /// Saved under the differently named MobileDeviceSettings.ScanningOption.
        /// </summary>
        public MobileScanningOption MobileScanningOption
        {
            get { return _mobileScanningOption; }
            set
            {
                if (_mobileScanningOption != value)
                {
                    _mobileScanningOption = value;
                    OnPropertyChanged(nameof(MobileScanningOption));
                }
            }
        }

        /// <summary>
        /// Saved under the differently named MobileDeviceSettings.LoggingLevel.
        /// </summary>
        public MobileLoggingLevel MobileLoggingLevel
        {
            get { return _mobileLoggingLevel; }
            set
            {
                if (_mobileLoggingLevel != value)
                {
                    _mobileLoggingLevel = value;
                    OnPropertyChanged(nameof(MobileLoggingLevel));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DisableGpsTrackingDuringBreaksAndLayovers.
        /// </summary>
        public bool DisableGpsTrackingDuringBreaksAndLayovers
        {
            get { return _disableGpsTrackingDuringBreaksAndLayovers; }
            set
            {
                if (_disableGpsTrackingDuringBreaksAndLayovers != value)
                {
                    _disableGpsTrackingDuringBreaksAndLayovers = value;
                    OnPropertyChanged(nameof(DisableGpsTrackingDuringBreaksAndLayovers));
                }
            }
        }

        /// <summary>
        /// Enum choice saved to MobileDeviceSettings.DriverStatsMetric.
        /// </summary>
        public DriverStatsMetric DriverStatsMetric
        {
            get { return _driverStatsMetric; }
            set
            {
                if (_driverStatsMetric != value)
                {
                    _driverStatsMetric = value;
                    OnPropertyChanged(nameof(DriverStatsMetric));
                }
            }
        }

        /// <summary>
        /// Enum choice saved to MobileDeviceSettings.RouteAlias.
        /// </summary>
        public RouteAlias RouteAlias
        {
            get { return _routeAlias; }
            set
            {
                if (_routeAlias != value)
                {
                    _routeAlias = value;
                    OnPropertyChanged(nameof(RouteAlias));
                }
            }
        }
        
        /// <summary>
        /// One of three route-selection filters saved to MobileDeviceSettings; they are stored
        /// independently of AllowWorkerToSelectRoute.
        /// </summary>
        public bool WorkerSelectRouteExcludeUnassignedRoutes
        {
            get { return _workerSelectRouteExcludeUnassignedRoutes; }
            set
            {
                if (_workerSelectRouteExcludeUnassignedRoutes != value)
                {
                    _workerSelectRouteExcludeUnassignedRoutes = value;
                    OnPropertyChanged(nameof(WorkerSelectRouteExcludeUnassignedRoutes));
                }
            }
        }

        /// <summary>
        /// Route-selection filter saved to MobileDeviceSettings under the same name.
        /// </summary>
        public bool WorkerSelectRouteExcludeRoutesAssignedToOtherWorkers
        {
            get { return _workerSelectRouteExcludeRoutesAssignedToOtherWorkers; }
            set
            {
                if (_workerSelectRouteExcludeRoutesAssignedToOtherWorkers != value)
                {
                    _workerSelectRouteExcludeRoutesAssignedToOtherWorkers = value;
                    OnPropertyChanged(nameof(WorkerSelectRouteExcludeRoutesAssignedToOtherWorkers));
                }
            }
        }

        /// <summary>
        /// Route-selection filter saved to MobileDeviceSettings under the same name.
        /// </summary>
        public bool WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipment
        {
            get { return _workerSelectRouteIncludeRoutesAssignedToWorkersEquipment; }
            set
            {
                if (_workerSelectRouteIncludeRoutesAssignedToWorkersEquipment != value)
                {
                    _workerSelectRouteIncludeRoutesAssignedToWorkersEquipment = value;
                    OnPropertyChanged(nameof(WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipment));
                }
            }
        }
        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToDropHookTrailer;
        /// RestrictTrailerDropHookToServiceableStop is kept even when this is off.
        /// </summary>
        public bool AllowWorkerToDropHookTrailer
        {
            get { return _allowWorkerToDropHookTrailer; }
            set
            {
                if (_allowWorkerToDropHookTrailer != value)
                {
                    _allowWorkerToDropHookTrailer = value;
                    OnPropertyChanged(nameof(AllowWorkerToDropHookTrailer));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.RestrictTrailerDropHookToServiceableStop.
        /// </summary>
        public bool RestrictTrailerDropHookToServiceableStop
        {
            get { return _restrictTrailerDropHookToServiceableStop; }
            set
            {
                if (_restrictTrailerDropHookToServiceableStop != value)
                {
                    _restrictTrailerDropHookToServiceableStop = value;
                    OnPropertyChanged(nameof(RestrictTrailerDropHookToServiceableStop));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowTrackingWorkerToAddStops.
        /// </summary>
        public bool AllowTrackingWorkerToAddStops
        {
            get { return _allowTrackingWorkerToAddStops; }
            set
            {
                if (_allowTrackingWorkerToAddStops != value)
                {
                    _allowTrackingWorkerToAddStops = value;
                    OnPropertyChanged(nameof(AllowTrackingWorkerToAddStops));
                }
            }
        }

        /// <summary>
        /// Each read calls EntityPropertyTool with the entity name, here "Order", to list the
        /// custom properties the order slots can choose from.
        /// </summary>
        public CustomEntityPropertyMetaData[] OrderCustomProperties => EntityPropertyTool.GetCustomPropertiesMetaData(nameof(Order));

        /// <summary>
        /// Custom property metadata for "Route", the choices for the route slots.
        /// </summary>
        public CustomEntityPropertyMetaData[] RouteCustomProperties => EntityPropertyTool.GetCustomPropertiesMetaData(nameof(Route));

        /// <summary>
        /// Custom property metadata for "ServiceLocation", the choices for the location slots.
        /// </summary>
        public CustomEntityPropertyMetaData[] ServiceLocationCustomProperties => EntityPropertyTool.GetCustomPropertiesMetaData(nameof(ServiceLocation));

        /// <summary>
        /// Custom property metadata for "LineItem", the choices for the line item slots.
        /// </summary>
        public CustomEntityPropertyMetaData[] LineItemCustomProperties => EntityPropertyTool.GetCustomPropertiesMetaData(nameof(LineItem));

        /// <summary>
        /// Loaded and saved only under UserPermissions.HasCompliance; Populate maps Never to
        /// EightHoursBeforeCacheExpires, so it matches an entry in
        /// CompliancePaperLogModeActivationTimeOptions.
        /// </summary>
        public MobileCompliancePaperLogModeActivationTime CompliancePaperLogModeActivationTime
        {
            get { return _compliancePaperLogModeActivationTime; }
            set
            {
                if (_compliancePaperLogModeActivationTime != value)
                {
                    _compliancePaperLogModeActivationTime = value;
                    OnPropertyChanged(nameof(CompliancePaperLogModeActivationTime));
                }
            }
        }

        /// <summary>
        /// Filled once in the constructor with every enum value except Never, as display text and
        /// value pairs.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, MobileCompliancePaperLogModeActivationTime>> CompliancePaperLogModeActivationTimeOptions { get; private set; }

        /// <summary>
        /// Compliance value saved to MobileDeviceSettings only under UserPermissions.HasCompliance.
        /// </summary>
        public MobileComplianceCachedLoginTimeLimit ComplianceCachedLoginTimeLimit
        {
            get { return _complianceCachedLoginTimeLimit; }
            set
            {
                if (_complianceCachedLoginTimeLimit != value)
                {
                    _complianceCachedLoginTimeLimit = value;
                    OnPropertyChanged(nameof(ComplianceCachedLoginTimeLimit));
                }
            }
        }

        /// <summary>
        /// Saved under MobileDeviceSettings.ComplianceReenableBTWaitTime, note the capitalisation
        /// difference, under the compliance condition.
        /// </summary>
        public MobileComplianceReenableBTWaitTime ComplianceReenableBtWaitTime
        {
            get { return _complianceReenableBTWaitTime; }
            set
            {
                if (_complianceReenableBTWaitTime != value)
                {
                    _complianceReenableBTWaitTime = value;
                    OnPropertyChanged(nameof(ComplianceReenableBtWaitTime));
                }
            }
        }

        /// <summary>
        /// Compliance flag saved to MobileDeviceSettings under the compliance condition.
        /// </summary>
        public bool ComplianceAllowAutomaticSoftwareUpdate
        {
            get { return _complianceAllowAutomaticSoftwareUpdate; }
            set
            {
                if (_complianceAllowAutomaticSoftwareUpdate != value)
                {
                    _complianceAllowAutomaticSoftwareUpdate = value;
                    OnPropertyChanged(nameof(ComplianceAllowAutomaticSoftwareUpdate));
                }
            }
        }

        /// <summary>
        /// Compliance flag saved to MobileDeviceSettings under the compliance condition.
        /// </summary>
        public bool ComplianceEnableForceLogout
        {
            get { return _complianceEnableForceLogout; }
            set
            {
                if (_complianceEnableForceLogout != value)
                {
                    _complianceEnableForceLogout = value;
                    OnPropertyChanged(nameof(ComplianceEnableForceLogout));
                }
            }
        }

        #region Not on Mobile Screens
        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToAddOrders; AllowWorkerToAddLineItems and
        /// IsQuickAddOrderAndLineItemEnabled are stored independently.
        /// </summary>
        public bool AllowWorkerToAddOrders
        {
            get { return _allowWorkerToAddOrders; }
            set
            {
                if (_allowWorkerToAddOrders != value)
                {
                    _allowWorkerToAddOrders = value;
                    OnPropertyChanged(nameof(AllowWorkerToAddOrders));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToAddLineItems.
        /// </summary>
        public bool AllowWorkerToAddLineItems
        {
            get { return _allowWorkerToAddLineItems; }
            set
            {
                if (_allowWorkerToAddLineItems != value)
                {
                    _allowWorkerToAddLineItems = value;
                    OnPropertyChanged(nameof(AllowWorkerToAddLineItems));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.IsQuickAddOrderAndLineItemEnabled.
        /// </summary>
        public bool IsQuickAddOrderAndLineItemEnabled
        {
            get { return _isQuickAddOrderAndLineItemEnabled; }
            set
            {
                if (_isQuickAddOrderAndLineItemEnabled != value)
                {
                    _isQuickAddOrderAndLineItemEnabled = value;
                    OnPropertyChanged(nameof(IsQuickAddOrderAndLineItemEnabled));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DefaultWorkerAddedCommentsToInactive.
        /// </summary>
        public bool DefaultWorkerAddedCommentsToInactive
        {
            get
            {
                return _defaultWorkerAddedCommentsToInactive;
            }
            set
            {
                if (_defaultWorkerAddedCommentsToInactive != value)
                {
                    _defaultWorkerAddedCommentsToInactive = value;
                    OnPropertyChanged(nameof(DefaultWorkerAddedCommentsToInactive));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.EnableEndOfServiceForStops.
        /// </summary>
        public bool EnableEndOfServiceForStops
        {
            get { return _enableEndOfServiceForStops; }
            set
            {
                if (_enableEndOfServiceForStops != value)
                {
                    _enableEndOfServiceForStops = value;
                    OnPropertyChanged(nameof(EnableEndOfServiceForStops));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.HideQuantitySize1; sizes 2 and 3 follow the same pattern.
        /// </summary>
        public bool HideQuantitySize1
        {
            get { return _hideQuantitySize1; }
            set
            {
                if (_hideQuantitySize1 != value)
                {
                    _hideQuantitySize1 = value;
                    OnPropertyChanged(nameof(HideQuantitySize1));
                }
            }
        }

        public bool HideQuantitySize2
        {
            get { return _hideQuantitySize2; }
            set
            {
                if (_hideQuantitySize2 != value)
                {
                    _hideQuantitySize2 = value;
                    OnPropertyChanged(nameof(HideQuantitySize2));
                }
            }
        }

        public bool HideQuantitySize3
        {
            get { return _hideQuantitySize3; }
            set
            {
                if (_hideQuantitySize3 != value)
                {
                    _hideQuantitySize3 = value;
                    OnPropertyChanged(nameof(HideQuantitySize3));
                }
            }
        }

        /// <summary>
        /// Loaded after LineItemCustomProperty1 in Populate, so the stored flag is kept even when
        /// the key is null, whereas a later null key set by the user clears it.
        /// </summary>
        public bool IsLineItemCustomProperty1VisibleOnVerifyOrderScreen
        {
            get { return _isLineItemCustomProperty1VisibleOnVerifyOrderScreen; }
            set
            {
                if (_isLineItemCustomProperty1VisibleOnVerifyOrderScreen != value)
                {
                    _isLineItemCustomProperty1VisibleOnVerifyOrderScreen = value;
                    OnPropertyChanged(nameof(IsLineItemCustomProperty1VisibleOnVerifyOrderScreen));
                }
            }
        }

        /// <summary>
        /// Set from the slot 1 key's setter rather than loaded; because that setter fires only on a
        /// change, a key loaded as null into a fresh instance leaves this at its default of false.
        /// </summary>
        public bool IsLineItem1CheckboxEnabled
        {
            get { return _isLineItem1CheckboxEnabled; }
            set
            {
                if (_isLineItem1CheckboxEnabled != value)
                {
                    _isLineItem1CheckboxEnabled = value;
                    OnPropertyChanged(nameof(IsLineItem1CheckboxEnabled));
                }
            }
        }

        public bool IsLineItem2CheckboxEnabled
        {
            get { return _isLineItem2CheckboxEnabled; }
            set
            {
                if (_isLineItem2CheckboxEnabled != value)
                {
                    _isLineItem2CheckboxEnabled = value;
                    OnPropertyChanged(nameof(IsLineItem2CheckboxEnabled));
                }
            }
        }

        public bool IsLineItem3CheckboxEnabled
        {
            get { return _isLineItem3CheckboxEnabled; }
            set
            {
                if (_isLineItem3CheckboxEnabled != value)
                {
                    _isLineItem3CheckboxEnabled = value;
                    OnPropertyChanged(nameof(IsLineItem3CheckboxEnabled));
                }
            }
        }

        public bool IsLineItemCustomProperty2VisibleOnVerifyOrderScreen
        {
            get { return _isLineItemCustomProperty2VisibleOnVerifyOrderScreen; }
            set
            {
                if (_isLineItemCustomProperty2VisibleOnVerifyOrderScreen != value)
                {
                    _isLineItemCustomProperty2VisibleOnVerifyOrderScreen = value;
                    OnPropertyChanged(nameof(IsLineItemCustomProperty2VisibleOnVerifyOrderScreen));
                }
            }
        }

        public bool IsLineItemCustomProperty3VisibleOnVerifyOrderScreen
        {
            get { return _isLineItemCustomProperty3VisibleOnVerifyOrderScreen; }
            set
            {
                if (_isLineItemCustomProperty3VisibleOnVerifyOrderScreen != value)
                {
                    _isLineItemCustomProperty3VisibleOnVerifyOrderScreen = value;
                    OnPropertyChanged(nameof(IsLineItemCustomProperty3VisibleOnVerifyOrderScreen));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToTransferStops and is the first value Populate
        /// and Prepare copy.
        /// </summary>
        public bool AllowWorkerToTransferStops
        {
            get { return _allowWorkerToTransferStops; }
            set
            {
                if (_allowWorkerToTransferStops != value)
                {
                    _allowWorkerToTransferStops = value;
                    OnPropertyChanged(nameof(AllowWorkerToTransferStops));
                }
            }
        }

        /// <summary>
        /// The setter always assigns and notifies, even for the same instance, and passes
        /// needsValidation false and saveChanges false to OnPropertyChanged.
        /// </summary>
        public OverrideViewModel RegionOverrideViewModel
        {
            get { return _regionOverrideViewModel; }
            set { _regionOverrideViewModel = value; OnPropertyChanged(nameof(RegionOverrideViewModel), needsValidation: false, saveChanges: false);  }
        }

        /// <summary>
        /// ValidateQuantities changing to false forces this to false; Populate loads it after
        /// ValidateQuantities, so the stored value wins at load time.
        /// </summary>
        public bool EmptyOrdersRequireAction
        {
            get { return _emptyOrdersRequireAction; }
            set
            {
                if (_emptyOrdersRequireAction != value)
                {
                    _emptyOrdersRequireAction = value;
                    OnPropertyChanged(nameof(EmptyOrdersRequireAction));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DisableAppWhileDriving.
        /// </summary>
        public bool DisableAppWhileDriving
        {
            get { return _disableAppWhileDriving; }
            set
            {
                if (_disableAppWhileDriving != value)
                {
                    _disableAppWhileDriving = value;
                    OnPropertyChanged(nameof(DisableAppWhileDriving));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.InMotionTriggersNavigateToNextStop.
        /// </summary>
        public bool InMotionTriggersNavigateToNextStop
        {
            get { return _inMotionTriggersNavigateToNextStop; }
            set
            {
                if (_inMotionTriggersNavigateToNextStop != value)
                {
                    _inMotionTriggersNavigateToNextStop = value;
                    OnPropertyChanged(nameof(InMotionTriggersNavigateToNextStop));
                }
            }
        }

        /// <summary>
        /// The getter builds a new Speed from the stored number; a null assignment is ignored, so
        /// the current number stays. Validate checks this with InMotionSpeedThresholdValidator.
        /// </summary>
        public Speed InMotionSpeedThreshold
        {
            get { return new Speed { Value = _inMotionSpeedThreshold }; }
            set
            {
                if (value != null)
                {
                    InMotionSpeedThresholdValue = value.Value;
                }
            }
        }

        /// <summary>
        /// A change notifies both InMotionSpeedThreshold and this property.
        /// </summary>
        public double InMotionSpeedThresholdValue
        {
            get { return _inMotionSpeedThreshold; }
            set
            {
                if (_inMotionSpeedThreshold != value)
                {
                    _inMotionSpeedThreshold = value;
                    OnPropertyChanged(nameof(InMotionSpeedThreshold));
                    OnPropertyChanged(nameof(InMotionSpeedThresholdValue));
                }
            }
        }

        /// <summary>
        /// Uses the region speed unit, or the business unit's when its measurement options exist;
        /// any unit other than KilometersPerHour gets the mph caption.
        /// </summary>
        public string InMotionSpeedThresholdCaption
        {
            get
            {
                var speedUnit = SingleRegionContext.CurrentSpeedUnit;
                if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
                {
                    speedUnit = SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit;
                }

                return speedUnit != SpeedUnit.KilometersPerHour
                    ? ProjectResources.InMotionSpeedThresholdMphCaption
                    : ProjectResources.InMotionSpeedThresholdKphCaption;
            }
        }

        /// <summary>
        /// Loaded after RouteCustomProperty1 in Populate, so the stored flag survives even when the
        /// loaded key is null.
        /// </summary>
        public bool IsRouteCustomProperty1VisibleOnLoadRouteScreen
        {
            get { return _isRouteCustomProperty1VisibleOnLoadRouteScreen; }
            set
            {
                if (_isRouteCustomProperty1VisibleOnLoadRouteScreen != value)
                {
                    _isRouteCustomProperty1VisibleOnLoadRouteScreen = value;
                    OnPropertyChanged(nameof(IsRouteCustomProperty1VisibleOnLoadRouteScreen));
                }
            }
        }

        /// <summary>
        /// Derived from whether route slot 1 holds a key; never loaded or saved.
        /// </summary>
        public bool IsRoute1CheckboxEnabled
        {
            get { return _isRoute1CheckboxEnabled; }
            set
            {
                if (_isRoute1CheckboxEnabled != value)
                {
                    _isRoute1CheckboxEnabled = value;
                    OnPropertyChanged(nameof(IsRoute1CheckboxEnabled));
                }
            }
        }

        /// <summary>
        /// Loaded after the order keys, so the stored flag is kept at load time; a later null key
        /// set by the user clears it.
        /// </summary>
        public bool IsOrderCustomProperty1VisibleOnVerifyOrderScreen
        {
            get { return _isOrderCustomProperty1VisibleOnVerifyOrderScreen; }
            set
            {
                if (_isOrderCustomProperty1VisibleOnVerifyOrderScreen != value)
                {
                    _isOrderCustomProperty1VisibleOnVerifyOrderScreen = value;
                    OnPropertyChanged(nameof(IsOrderCustomProperty1VisibleOnVerifyOrderScreen));
                }
            }
        }

        /// <summary>
        /// Derived from whether order slot 1 holds a key.
        /// </summary>
        public bool IsOrder1CheckboxEnabled
        {
            get { return _isOrder1CheckboxEnabled; }
            set
            {
                if (_isOrder1CheckboxEnabled != value)
                {
                    _isOrder1CheckboxEnabled = value;
                    OnPropertyChanged(nameof(IsOrder1CheckboxEnabled));
                }
            }
        }

        /// <summary>
        /// Same load-order rule as slot 1 for order slot 2's verify-order flag.
        /// </summary>
        public bool IsOrderCustomProperty2VisibleOnVerifyOrderScreen
        {
            get { return _isOrderCustomProperty2VisibleOnVerifyOrderScreen; }
            set
            {
                if (_isOrderCustomProperty2VisibleOnVerifyOrderScreen != value)
                {
                    _isOrderCustomProperty2VisibleOnVerifyOrderScreen = value;
                    OnPropertyChanged(nameof(IsOrderCustomProperty2VisibleOnVerifyOrderScreen));
                }
            }
        }

        /// <summary>
        /// Derived from whether order slot 2 holds a key.
        /// </summary>
        public bool IsOrder2CheckboxEnabled
        {
            get { return _isOrder2CheckboxEnabled; }
            set
            {
                if (_isOrder2CheckboxEnabled != value)
                {
                    _isOrder2CheckboxEnabled = value;
                    OnPropertyChanged(nameof(IsOrder2CheckboxEnabled));
                }
            }
        }

        /// <summary>
        /// Same load-order rule for order slot 3's verify-order flag.
        /// </summary>
        public bool IsOrderCustomProperty3VisibleOnVerifyOrderScreen
        {
            get { return _isOrderCustomProperty3VisibleOnVerifyOrderScreen; }
            set
            {
                if (_isOrderCustomProperty3VisibleOnVerifyOrderScreen != value)
                {
                    _isOrderCustomProperty3VisibleOnVerifyOrderScreen = value;
                    OnPropertyChanged(nameof(IsOrderCustomProperty3VisibleOnVerifyOrderScreen));
                }
            }
        }

        /// <summary>
        /// Derived from whether order slot 3 holds a key.
        /// </summary>
        public bool IsOrder3CheckboxEnabled
        {
            get { return _isOrder3CheckboxEnabled; }
            set
            {
                if (_isOrder3CheckboxEnabled != value)
                {
                    _isOrder3CheckboxEnabled = value;
                    OnPropertyChanged(nameof(IsOrder3CheckboxEnabled));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DeliveryImageRequiredWhenSignatureSkipped; not cleared when
        /// AllowWorkerToSkipSignature is off.
        /// </summary>
        public bool DeliveryImageRequiredWhenSignatureSkipped
        {
            get { return _deliveryImageRequiredWhenSignatureSkipped; }
            set
            {
                if (_deliveryImageRequiredWhenSignatureSkipped != value)
                {
                    _deliveryImageRequiredWhenSignatureSkipped = value;
                    OnPropertyChanged(nameof(DeliveryImageRequiredWhenSignatureSkipped));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.AllowWorkerToAddFreeformReasonCodes.
        /// </summary>
        public bool AllowWorkerToAddFreeformReasonCodes
        {
            get { return _allowWorkerToAddFreeformReasonCodes; }
            set
            {
                if (_allowWorkerToAddFreeformReasonCodes != value)
                {
                    _allowWorkerToAddFreeformReasonCodes = value;
                    OnPropertyChanged(nameof(AllowWorkerToAddFreeformReasonCodes));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DisplayCancelReasonCodeConfirmation.
        /// </summary>
        public bool DisplayCancelReasonCodeConfirmation
        {
            get { return _displayCancelReasonCodeConfirmation; }
            set
            {
                if (_displayCancelReasonCodeConfirmation != value)
                {
                    _displayCancelReasonCodeConfirmation = value;
                    OnPropertyChanged(nameof(DisplayCancelReasonCodeConfirmation));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DisableRouteUpdateAlerts.
        /// </summary>
        public bool DisableRouteUpdateAlerts
        {
            get { return _disableRouteUpdateAlerts; }
            set
            {
                if (_disableRouteUpdateAlerts != value)
                {
                    _disableRouteUpdateAlerts = value;
                    OnPropertyChanged(nameof(DisableRouteUpdateAlerts));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.DisableNetworkGps.
        /// </summary>
        public bool DisableNetworkGps
        {
            get { return _disableNetworkGps; }
            set
            {
                if (_disableNetworkGps != value)
                {
                    _disableNetworkGps = value;
                    OnPropertyChanged(nameof(DisableNetworkGps));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.ResetEquipmentOnRouteCompletion.
        /// </summary>
        public bool ResetEquipmentOnRouteCompletion
        {
            get { return _resetEquipmentOnRouteCompletion; }
            set
            {
                if (_resetEquipmentOnRouteCompletion != value)
                {
                    _resetEquipmentOnRouteCompletion = value;
                    OnPropertyChanged(nameof(ResetEquipmentOnRouteCompletion));
                }
            }
        }

        /// <summary>
        /// Maps to MobileDeviceSettings.SendFormResultsOnUndeliver.
        /// </summary>
        public bool SendFormResultsOnUndeliver
        {
            get { return _sendFormResultsOnUndeliver; }
            set
            {
                if (_sendFormResultsOnUndeliver != value)
                {
                    _sendFormResultsOnUndeliver = value;
                    OnPropertyChanged(nameof(SendFormResultsOnUndeliver));
                }
            }
        }
        #endregion
        #endregion

        #region Commands
        public System.Windows.Input.ICommand IgnoreAllAssignOrdersContraintsCommand { get; private set; }

        public System.Windows.Input.ICommand IgnoreNoneAssignOrdersContraintsCommand { get; private set; }

        public System.Windows.Input.ICommand IgnoreAllReassignStopsConstraintsCommand { get; private set; }

        public System.Windows.Input.ICommand IgnoreNoneReassignStopsConstraintsCommand { get; private set; }

        public System.Windows.Input.ICommand ToggleShowAssignOrdersOptionsCommand { get; private set; }

        public System.Windows.Input.ICommand ToggleShowReassignStopsOptionsCommand { get; private set; }
        #endregion


        #region ActionMethods
        /// <summary>
        /// Loads every setting from the five settings objects through the property setters, so
        /// dependent notifications and resets fire as values arrive, and the order of assignments
        /// matters where setters reset other flags. All arguments are dereferenced, so none may be
        /// null. Panic button and compliance values are copied only when their conditions hold;
        /// other groups are copied unconditionally. It ends by marking the loaded state as
        /// unchanged.
        /// </summary>
        public void Populate(OverrideViewModel regionOverrideViewModel, DispatchSettings dispatchSettings, MobileDeviceSettings mobileDeviceSettings,
            AutoArriveDepartSettings autoArriveDepartSettings, StationaryEventSettings stationaryEventSettings, TelematicsSettings telematicsSettings, EntityEditState editState)
        {
            // Stores what Copy(this) returns on the passed override model, so
            // regionOverrideViewModel must not be null.
            RegionOverrideViewModel = regionOverrideViewModel.Copy(this);

            AllowWorkerToTransferStops = mobileDeviceSettings.AllowWorkerToTransferStops;
            EnableEndOfServiceForStops = mobileDeviceSettings.EnableEndOfServiceForStops;
            AllowWorkerToAddOrders = mobileDeviceSettings.AllowWorkerToAddOrders;
            AllowWorkerToAddLineItems = mobileDeviceSettings.AllowWorkerToAddLineItems;
            IsQuickAddOrderAndLineItemEnabled = mobileDeviceSettings.IsQuickAddOrderAndLineItemEnabled;
            AllowWorkerToAddBreaks = mobileDeviceSettings.AllowWorkerToAddBreaks;
            AllowWorkerToArriveAndWait = mobileDeviceSettings.AllowWorkerToArriveAndWait;
            AllowWorkerToCancelStops = mobileDeviceSettings.AllowWorkerToCancelStops;
            AllowWorkerToCancelOrders = mobileDeviceSettings.AllowWorkerToCancelOrders;
            AllowWorkerToUndeliverStops = mobileDeviceSettings.AllowWorkerToUndeliverStops;
            AllowWorkerToRedeliverStops = mobileDeviceSettings.AllowWorkerToRedeliverStops;
            AlwaysRedeliverUndeliveredStops = mobileDeviceSettings.AlwaysRedeliverUndeliveredStops;
            AllowWorkerToSuspendStops = mobileDeviceSettings.AllowWorkerToSuspendStops;
            AllowWorkerToGeocodeLocations = mobileDeviceSettings.AllowWorkerToGeocodeLocations;
            AllowWorkerToAddDelays = mobileDeviceSettings.AllowWorkerToAddDelays;
            AllowWorkerToResequenceStops = mobileDeviceSettings.AllowWorkerToResequenceStops;
            AllowWorkerToAddPictures = mobileDeviceSettings.AllowWorkerToAddPictures;
            AllowWorkerToCallLocation = mobileDeviceSettings.AllowWorkerToCallLocation;
            AllowTextMessagesWhileDriving = mobileDeviceSettings.AllowTextMessagesWhileDriving;
            AllowWorkerToAddServiceableStops = mobileDeviceSettings.AllowWorkerToAddServiceableStops;
            AllowWorkerToLoadRouteWithEquipmentInUse = mobileDeviceSettings.AllowWorkerToLoadRouteWithEquipmentInUse;
            AllowWorkerToEditDetails = mobileDeviceSettings.AllowWorkerToEditDetails;
            AllowWorkerToAssignEquipment = mobileDeviceSettings.AllowWorkerToAssignEquipment;
            AllowWorkerToNavigate = mobileDeviceSettings.AllowWorkerToNavigate;
            AllowWorkerToSuspendRoute = mobileDeviceSettings.AllowWorkerToSuspendRoute;
            AllowWorkerToAssociateUnknownStops = mobileDeviceSettings.AllowWorkerToAssociateUnknownStops;
            AllowWorkerToManuallyCheckOffQuantities = mobileDeviceSettings.AllowWorkerToManuallyCheckOffQuantities;
            AllowWorkerToCheckUncheckDeliveryGroups = mobileDeviceSettings.AllowWorkerToCheckUncheckDeliveryGroups;
            AllowContactlessSignature = mobileDeviceSettings.AllowContactlessSignature;
            RequireDeliveryImageWithContactlessSignature = mobileDeviceSettings.RequireDeliveryImageWithContactlessSignature;
            AllowWorkerToReverseChainedStops = mobileDeviceSettings.AllowWorkerToReverseChainedStops;
            DesignateUnplannedBreaksAsPaid = mobileDeviceSettings.DesignateUnplannedBreaksAsPaid;
            DisplayOrderAndLineItemDetails = mobileDeviceSettings.DisplayOrderAndLineItemDetails;
            ShowConfirmationBoxes = mobileDeviceSettings.ShowConfirmationBoxes;
            ShowPlannedTimesOnPreview = mobileDeviceSettings.ShowPlannedTimesOnPreview;
            // If this turns ValidateQuantities from true to false, its setter clears
            // IgnoreQuantityValidationIfZeroPlanned and EmptyOrdersRequireAction; both are
            // assigned from the stored settings later, so the stored values win.
            ValidateQuantities = mobileDeviceSettings.ValidateQuantities;
            // Assigned after ValidateQuantities so the stored value overrides any reset that
            // setter performed.
            IgnoreQuantityValidationIfZeroPlanned = mobileDeviceSettings.IgnoreQuantityValidationIfZeroPlanned;
            VerifyByException = mobileDeviceSettings.VerifyByException;
            EnableRatioMode = mobileDeviceSettings.EnableRatioMode;
            // One of the few values in this block read from dispatchSettings rather than
            // mobileDeviceSettings.
            CreatePlannedOriginOnRouteLoad = dispatchSettings.CreatePlannedOriginOnRouteLoad;
            RequireUpdateEquipmentBeforeDepartingRoute = mobileDeviceSettings.RequireUpdateEquipmentBeforeDepartingRoute;
            EnableRouteTendering = mobileDeviceSettings.EnableRouteTendering;
            EnableRealTimeTrafficPaths = dispatchSettings.EnableRealTimeTrafficPaths;
            PollRate = mobileDeviceSettings.PollRate;
            AccumulateDistanceOnlyWhileInTransit = mobileDeviceSettings.AccumulateDistanceOnlyWhileInTransit;
            Tracing = mobileDeviceSettings.Tracing;
            ShowBreakType = mobileDeviceSettings.ShowBreakType;
            AutoLogOffWorkerOnRouteCompletion = mobileDeviceSettings.AutoLogOffWorkerOnRouteCompletion;
            ConsigneeRequired = mobileDeviceSettings.ConsigneeRequired;
            SignatureCaptureRequired = mobileDeviceSettings.SignatureCaptureRequired;
            NewSignatureRequiredForQuantityChanges = mobileDeviceSettings.NewSignatureRequiredForQuantityChanges;
            AllowWorkerToSkipSignature = mobileDeviceSettings.AllowWorkerToSkipSignature;
            EnableOrderSignatures = mobileDeviceSettings.EnableOrderSignatures;
            // Loaded before EnableOSDQuantities; since the OSD setter compares against its raw
            // field, the stored OSD flag is kept either way and only its getter hides it while
            // quantities are off.
            EnableQuantitiesOnDevice = mobileDeviceSettings.EnableQuantitiesOnDevice;
            EnableOSDQuantities = mobileDeviceSettings.EnableOSDQuantities;
            AutoFixupDetails = mobileDeviceSettings.AutoFixupDetails;
            // The DispatchSettings name differs: EnableDistanceByJurisdiction.
            CalculateDistanceByJurisdiction = dispatchSettings.EnableDistanceByJurisdiction;
            EnableRouteSync = mobileDeviceSettings.EnableRouteSync;
            EnableRoutePreview = mobileDeviceSettings.EnableRoutePreview;
            AllowStopEtaDisplay = mobileDeviceSettings.AllowStopEtaDisplay;
            // Read from dispatchSettings rather than the auto arrive/depart object.
            FutureTimestampTolerance = dispatchSettings.FutureTimestampTolerance;

            // Other settings
            MobileScanningOption = mobileDeviceSettings.ScanningOption;
            // Enum read from the differently named LoggingLevel setting.
            MobileLoggingLevel = mobileDeviceSettings.LoggingLevel;
            CustomerAgreement = mobileDeviceSettings.CustomerAgreement;
            QuantityTypesRequiringReasonCodes = mobileDeviceSettings.ReasonCodeRequiredQuantityTypes;
            ShowConsigneeHistory = mobileDeviceSettings.ShowConsigneeHistory;
            ShowPlannedArrivalTime = mobileDeviceSettings.ShowPlannedArrivalTime;
            ShowPlannedDepartureTime = mobileDeviceSettings.ShowPlannedDepartureTime;
            ShowPlannedServiceTime = mobileDeviceSettings.ShowPlannedServiceTime;
            EnableNavTriggeredAutoArrive = mobileDeviceSettings.EnableNavTriggeredAutoArrive;
            AutoNavigateOnPrimaryDevice = mobileDeviceSettings.AutoNavigateOnPrimaryDevice;
            AutoNavigateOnSecondaryDevice = mobileDeviceSettings.AutoNavigateOnSecondaryDevice;
            // Read from dispatchSettings.
            UseTravelSpeedAsFallback = dispatchSettings.UseTravelSpeedAsFallback;
            EnableScanOn = mobileDeviceSettings.EnableScanOn;
            EnableScanOff = mobileDeviceSettings.EnableScanOff;
            EnablePreDeliveryScan = mobileDeviceSettings.EnablePreDeliveryScan;
            EnableMidRouteDepotScan = mobileDeviceSettings.EnableMidRouteDepotScan;
            // Each required scan flag is loaded ANDed with its enable flag, e.g. ScanOnRequired
            // true with EnableScanOn false loads as false.
            ScanOnRequired = mobileDeviceSettings.ScanOnRequired && mobileDeviceSettings.EnableScanOn;
            ScanOffRequired = mobileDeviceSettings.ScanOffRequired && mobileDeviceSettings.EnableScanOff;
            PreDeliveryScanRequired = mobileDeviceSettings.PreDeliveryScanRequired && mobileDeviceSettings.EnablePreDeliveryScan;
            DoubleScanAlertEnabled = mobileDeviceSettings.DoubleScanAlertEnabled;
            DisableGpsTrackingDuringBreaksAndLayovers = mobileDeviceSettings.DisableGpsTrackingDuringBreaksAndLayovers;
            DriverStatsMetric = mobileDeviceSettings.DriverStatsMetric;
            RouteAlias = mobileDeviceSettings.RouteAlias;
            IsRouteSharingEnabled = mobileDeviceSettings.IsRouteSharingEnabled;
            DisplayQuantityReasonCodesOnSignatureScreen = mobileDeviceSettings.DisplayQuantityReasonCodesOnSignatureScreen;
            DisplayRouteDetailsOnStopList = mobileDeviceSettings.DisplayRouteDetailsOnStopList;
            DisplayGroupCheckOffConfirmation = mobileDeviceSettings.DisplayGroupCheckOffConfirmation;
            AllowWorkerToViewLocationComments = mobileDeviceSettings.AllowWorkerToViewLocationComments;
            DefaultWorkerAddedCommentsToInactive = mobileDeviceSettings.DefaultWorkerAddedCommentsToInactive;
            AllowWorkerToViewLocationServiceHistory = mobileDeviceSettings.AllowWorkerToViewLocationServiceHistory;

            // Not on Mobile Settings Screens
            EmptyOrdersRequireAction = mobileDeviceSettings.EmptyOrdersRequireAction;
            // Goes through the Speed wrapper, so a null stored speed leaves the current number
            // unchanged.
            InMotionSpeedThreshold = mobileDeviceSettings.InMotionSpeedThreshold;
            InMotionTriggersNavigateToNextStop = mobileDeviceSettings.InMotionTriggersNavigateToNextStop;
            DisableAppWhileDriving = mobileDeviceSettings.DisableAppWhileDriving;
            AllowWorkerToDropHookTrailer = mobileDeviceSettings.AllowWorkerToDropHookTrailer;
            RestrictTrailerDropHookToServiceableStop = mobileDeviceSettings.RestrictTrailerDropHookToServiceableStop;
            AllowTrackingWorkerToAddStops = mobileDeviceSettings.AllowTrackingWorkerToAddStops;
            DeliveryImageRequiredWhenSignatureSkipped = mobileDeviceSettings.DeliveryImageRequiredWhenSignatureSkipped;
            AllowWorkerToAddFreeformReasonCodes = mobileDeviceSettings.AllowWorkerToAddFreeformReasonCodes;
            DisplayCancelReasonCodeConfirmation = mobileDeviceSettings.DisplayCancelReasonCodeConfirmation;
            DisableRouteUpdateAlerts = mobileDeviceSettings.DisableRouteUpdateAlerts;
            DisableNetworkGps = mobileDeviceSettings.DisableNetworkGps;
            ResetEquipmentOnRouteCompletion = mobileDeviceSettings.ResetEquipmentOnRouteCompletion;
            SendFormResultsOnUndeliver = mobileDeviceSettings.SendFormResultsOnUndeliver;
            AllowWorkerToCreateGroupStops = mobileDeviceSettings.AllowWorkerToCreateGroupStops;
            EnableGroupStopSignatures = mobileDeviceSettings.EnableGroupStopSignatures;
            AllowWorkerToSelectRoute = mobileDeviceSettings.AllowWorkerToSelectRoute;
            WorkerSelectRouteFromFutureDays = mobileDeviceSettings.WorkerSelectRouteFromFutureDays;
            WorkerSelectRouteExcludeRoutesAssignedToOtherWorkers = mobileDeviceSettings.WorkerSelectRouteExcludeRoutesAssignedToOtherWorkers;
            WorkerSelectRouteExcludeUnassignedRoutes = mobileDeviceSettings.WorkerSelectRouteExcludeUnassignedRoutes;
            WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipment = mobileDeviceSettings.WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipment;
            HideQuantitySize1 = mobileDeviceSettings.HideQuantitySize1;
            HideQuantitySize2 = mobileDeviceSettings.HideQuantitySize2;
            HideQuantitySize3 = mobileDeviceSettings.HideQuantitySize3;

            // Setting the slot 1 key also sets IsRoute1CheckboxEnabled and, when null, clears the
            // visibility flag, which is then assigned from the stored value two lines further
            // down.
            RouteCustomProperty1 = mobileDeviceSettings.RouteCustomProperty1EntityKey;
            RouteCustomProperty2 = mobileDeviceSettings.RouteCustomProperty2EntityKey;
            RouteCustomProperty3 = mobileDeviceSettings.RouteCustomProperty3EntityKey;
            RouteCustomProperty4 = mobileDeviceSettings.RouteCustomProperty4EntityKey;
            RouteCustomProperty5 = mobileDeviceSettings.RouteCustomProperty5EntityKey;
            RouteCustomProperty6 = mobileDeviceSettings.RouteCustomProperty6EntityKey;
            // Assigned after RouteCustomProperty1 so the stored flag, not the reset done by a null
            // key, is what remains.
            IsRouteCustomProperty1VisibleOnLoadRouteScreen = mobileDeviceSettings.IsRouteCustomProperty1VisibleOnLoadRouteScreen;

            LocationCustomProperty1 = mobileDeviceSettings.LocationCustomProperty1EntityKey;
            LocationCustomProperty2 = mobileDeviceSettings.LocationCustomProperty2EntityKey;
            LocationCustomProperty3 = mobileDeviceSettings.LocationCustomProperty3EntityKey;
            LocationCustomProperty4 = mobileDeviceSettings.LocationCustomProperty4EntityKey;
            LocationCustomProperty5 = mobileDeviceSettings.LocationCustomProperty5EntityKey;
            LocationCustomProperty6 = mobileDeviceSettings.LocationCustomProperty6EntityKey;
            
            // Order keys are loaded before their visibility flags, so the checkbox-enabled flags
            // follow the keys while the visibility flags take their stored values.
            OrderCustomProperty1 = mobileDeviceSettings.OrderCustomProperty1EntityKey;
            OrderCustomProperty2 = mobileDeviceSettings.OrderCustomProperty2EntityKey;
            OrderCustomProperty3 = mobileDeviceSettings.OrderCustomProperty3EntityKey;
            OrderCustomProperty4 = mobileDeviceSettings.OrderCustomProperty4EntityKey;
            OrderCustomProperty5 = mobileDeviceSettings.OrderCustomProperty5EntityKey;
            OrderCustomProperty6 = mobileDeviceSettings.OrderCustomProperty6EntityKey;

            // Assigned after the order keys so these stored flags are not overridden by a null-key
            // reset.
            IsOrderCustomProperty1VisibleOnVerifyOrderScreen = mobileDeviceSettings.IsOrderCustomProperty1VisibleOnVerifyOrderScreen;
            IsOrderCustomProperty2VisibleOnVerifyOrderScreen = mobileDeviceSettings.IsOrderCustomProperty2VisibleOnVerifyOrderScreen;
            IsOrderCustomProperty3VisibleOnVerifyOrderScreen = mobileDeviceSettings.IsOrderCustomProperty3VisibleOnVerifyOrderScreen;

            // Line item keys are loaded before their visibility flags for the same reason as the
            // order keys.
            LineItemCustomProperty1 = mobileDeviceSettings.LineItemCustomProperty1EntityKey;
            LineItemCustomProperty2 = mobileDeviceSettings.LineItemCustomProperty2EntityKey;
            LineItemCustomProperty3 = mobileDeviceSettings.LineItemCustomProperty3EntityKey;
            LineItemCustomProperty4 = mobileDeviceSettings.LineItemCustomProperty4EntityKey;
            LineItemCustomProperty5 = mobileDeviceSettings.LineItemCustomProperty5EntityKey;
            LineItemCustomProperty6 = mobileDeviceSettings.LineItemCustomProperty6EntityKey;

            // Assigned after the line item keys so the stored flags remain.
            IsLineItemCustomProperty1VisibleOnVerifyOrderScreen = mobileDeviceSettings.IsLineItemCustomProperty1VisibleOnVerifyOrderScreen;
            IsLineItemCustomProperty2VisibleOnVerifyOrderScreen = mobileDeviceSettings.IsLineItemCustomProperty2VisibleOnVerifyOrderScreen;
            IsLineItemCustomProperty3VisibleOnVerifyOrderScreen = mobileDeviceSettings.IsLineItemCustomProperty3VisibleOnVerifyOrderScreen;

            // Telematics
            MobilePositionDataSource = dispatchSettings.PositionDataSource;
            // The three data sources and the telematics location flag are read from
            // dispatchSettings, unconditionally, even though Prepare saves them only with
            // telematics permission.
            MobileArrivalDepartureDataSource = dispatchSettings.ArrivalDepartureDataSource;
            MobileWorkerStatusSource = dispatchSettings.WorkerStatusSource;
            UseTelematicsAsMobileLocationDataSource = dispatchSettings.UseTelematicsAsMobileLocationDataSource;

            // Stationary Event Settings
            MinimumTravelSpeed = stationaryEventSettings.MinimumTravelSpeed;
            // The stationary group starts with MinimumTravelSpeed, whose wrapper setter ignores a
            // null by keeping the current number.
            MinimumStationaryDuration = stationaryEventSettings.MinimumStationaryDuration;
            // A null stored distance keeps the current number through the wrapper setter.
            StationaryDistanceThreshold = stationaryEventSettings.StationaryDistanceThreshold;
            CreateIndeterminateStationaryEvents = stationaryEventSettings.CreateIndeterminateStationaryEvents;
            MinimumIndeterminateStationaryDuration = stationaryEventSettings.MinimumIndeterminateStationaryDuration;

            // Auto Arrive/Depart Settings
            AutoArriveStop = autoArriveDepartSettings.AutoArriveStop;
            // The auto arrive/depart group is loaded whatever ShowAutoArriveDepartSettings holds.
            AutoDepartStop = autoArriveDepartSettings.AutoDepartStop;
            MinimumServiceTime = autoArriveDepartSettings.MinimumServiceTime;
            MinimumRouteCompletionTimeAtDepot = autoArriveDepartSettings.MinimumRouteCompletionTimeAtDepot;
            MinimumUnknownStopTime = autoArriveDepartSettings.MinimumUnknownStopTime;
            AssociateUnknownStopsWithPOI = autoArriveDepartSettings.AssociateUnknownStopsWithPOI;
            AutoCreateUnplannedServiceableStops = autoArriveDepartSettings.AutoCreateUnplannedServiceableStops;
            // The stored percentage passes through Convert.ToInt32, so a fractional value such as
            // 72.5 is stored as 72.
            MinimumRouteDurationPercent = autoArriveDepartSettings.MinimumRouteDurationPercent;
            MinimumBreakDurationPercent = autoArriveDepartSettings.MinimumBreakDurationPercent;
            AutoDepartOrigin = autoArriveDepartSettings.AutoDepartOrigin;
            AutoArriveDestination = autoArriveDepartSettings.AutoArriveDestination;
            AutoCancelStops = autoArriveDepartSettings.AutoCancelStops;
            UseMinStopTimeForDestinationArrival = autoArriveDepartSettings.UseMinStopTimeForDestinationArrival;
            AutoSequenceStops = autoArriveDepartSettings.AutoSequenceStops;
            StopResequenceMethod = autoArriveDepartSettings.StopResequenceMethod;
            UsePlannedCoArrivalSequence = autoArriveDepartSettings.UsePlannedCoArrivalSequence;
            PushBreaksAndLayovers = autoArriveDepartSettings.PushBreaksAndLayovers;
            BreakDepartureMethod = autoArriveDepartSettings.BreakDepartureMethod;
            // Through the setter this also notifies SetToBestFit when the method changes.
            BreakArrivalDepartureMethod = autoArriveDepartSettings.BreakArrivalDepartureMethod;
            EarlyRouteDepartureTolerance = autoArriveDepartSettings.EarlyRouteDepartureTolerance;
            LateRouteDepartureTolerance = autoArriveDepartSettings.LateRouteDepartureTolerance;
            RouteAssignmentMode = autoArriveDepartSettings.RouteAssignmentMode;
            RequireTaskCompletionBeforeAutoDepart = autoArriveDepartSettings.RequireTaskCompletionBeforeAutoDepart;
            // A null stored time becomes TimeSpan.Zero, the value Prepare turns back into null;
            // for example null loads as 00:00:00 and is saved again as null.
            if (autoArriveDepartSettings.InactiveRouteCompletionTime == null)
            {
                InactiveRouteCompletionTime = TimeSpan.Zero;
            }
            else
            {
                InactiveRouteCompletionTime = autoArriveDepartSettings.InactiveRouteCompletionTime.Value;
            }

            // Telematics Settings
            if (UserPermissions.Current.PurchasedModules.HasFlag(PurchasableModules.TelematicsB) &&
                telematicsSettings.TelematicsProvider.ProviderType == TelematicsProviderType.MobileApp)
            {
                // With TelematicsB purchased and the stored provider set to MobileApp, the
                // provider is replaced by a blank TelematicsProviderSettings and telematics is
                // disabled. The && means ProviderType is read only when TelematicsB is purchased,
                // so that path needs a non-null TelematicsProvider.
                TelematicsProvider = new TelematicsProviderSettings();
                TelematicsSettingsIsEnabled = false;
            }
            else
            {
                // The TelematicsProvider setter replaces a null provider with a blank one before
                // copying its fields.
                TelematicsProvider = telematicsSettings.TelematicsProvider;
                TelematicsSettingsIsEnabled = telematicsSettings.IsEnabled;
            }

            // The buzzer, idling, speed and HDOP values are loaded in both branches above.
            HarshDrivingBuzzerEnabled = telematicsSettings.HarshDrivingBuzzerEnabled;
            KeyFobAuthenticationBuzzerEnabled = telematicsSettings.KeyFobAuthenticationBuzzerEnabled;
            ConsiderIdlingWhilePTOIsRunning = telematicsSettings.ConsiderIdlingWhilePTOIsRunning;
            // default(Speed) disables the buzzer threshold and zeroes its number; any other value
            // enables it and stores its Value.
            SpeedBuzzerThreshold = telematicsSettings.SpeedBuzzerThreshold;
            FenrarioTelematicsHDOPThreshold = telematicsSettings.FenrarioTelematicsHDOPThreshold;

            // Panic Button Settings
            if (ShowPanicButtonSettings)
            {
                // Only runs when the PanicButton feature is purchased, read once in the
                // constructor; otherwise the contact fields keep their previous values.
                ContactName = telematicsSettings.PanicButtonContactName;
                AlternateContactName = telematicsSettings.PanicButtonAlternateContactName;
                ContactNamePhoneNumber = telematicsSettings.PanicButtonContactPhoneNumber;
                AlternateContactNamePhoneNumber = telematicsSettings.PanicButtonAlternateContactNumber;
            }

            // Mobile Worker Polling settings section
            SendGPSByDistance = mobileDeviceSettings.SendGPSByDistance;
            // SendGPSByDistance was assigned just before this through its wrapper, so a null
            // stored distance disables sending by distance and resets the distance to 1.0.
            GPSTime = mobileDeviceSettings.SendGPSByTime;

            // Fleet settings
            ConsiderCurrentTimeWhenCalculatingRoutes = dispatchSettings.ConsiderCurrentTimeWhenCalculatingRoutes;
            // ConsiderCurrentTimeWhenCalculatingRoutes, just above, is an auto-property and raises
            // no notification when loaded.
            AllowPlanChangesForStartedRoutes = dispatchSettings.AllowPlanChangesForStartedRoutes;
            FleetViewMissedServiceWindowThresholdMinutes = dispatchSettings.FleetViewMissedServiceWindowThresholdMinutes;

            // Compliance Settings
            if (UserPermissions.HasCompliance)
            {
                // Compliance values are loaded only when UserPermissions.HasCompliance is true;
                // otherwise they keep their previous values.
                ComplianceAllowAutomaticSoftwareUpdate = mobileDeviceSettings.ComplianceAllowAutomaticSoftwareUpdate;
                ComplianceEnableForceLogout = mobileDeviceSettings.ComplianceEnableForceLogout;
                ComplianceCachedLoginTimeLimit = mobileDeviceSettings.ComplianceCachedLoginTimeLimit;
                // Never is mapped to EightHoursBeforeCacheExpires so the value is one of the
                // options the constructor listed; for example a stored Never loads as
                // EightHoursBeforeCacheExpires and is saved back that way.
                CompliancePaperLogModeActivationTime = mobileDeviceSettings.CompliancePaperLogModeActivationTime == MobileCompliancePaperLogModeActivationTime.Never
                    ? MobileCompliancePaperLogModeActivationTime.EightHoursBeforeCacheExpires :
                    mobileDeviceSettings.CompliancePaperLogModeActivationTime;
                ComplianceReenableBtWaitTime = mobileDeviceSettings.ComplianceReenableBTWaitTime;
            }

            // Clearing the flag after all assignments makes the loaded values the unchanged
            // baseline, whatever the setters' OnPropertyChanged calls recorded during loading.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Writes the edited values back into the passed settings objects in place and returns
        /// nothing; every argument must be non-null. Telematics, panic button and compliance values
        /// are written only when their conditions hold, so otherwise those objects keep what they
        /// held. It ends by clearing HasUnsavedChanges.
        /// </summary>
        public void Prepare(DispatchSettings dispatchSettings, MobileDeviceSettings mobileDeviceSettings,
            AutoArriveDepartSettings autoArriveDepartSettings, StationaryEventSettings stationaryEventSettings, TelematicsSettings telematicsSettings)
        {
            mobileDeviceSettings.AllowWorkerToTransferStops = AllowWorkerToTransferStops;
            mobileDeviceSettings.EnableEndOfServiceForStops = EnableEndOfServiceForStops;
            mobileDeviceSettings.AllowWorkerToAddOrders = AllowWorkerToAddOrders;
            mobileDeviceSettings.AllowWorkerToAddLineItems = AllowWorkerToAddLineItems;
            mobileDeviceSettings.IsQuickAddOrderAndLineItemEnabled = IsQuickAddOrderAndLineItemEnabled;
            mobileDeviceSettings.AllowWorkerToAddBreaks = AllowWorkerToAddBreaks;
            mobileDeviceSettings.AllowWorkerToArriveAndWait = AllowWorkerToArriveAndWait;
            mobileDeviceSettings.AllowWorkerToCancelStops = AllowWorkerToCancelStops;
            mobileDeviceSettings.AllowWorkerToCancelOrders = AllowWorkerToCancelOrders;
            mobileDeviceSettings.AllowWorkerToUndeliverStops = AllowWorkerToUndeliverStops;
            mobileDeviceSettings.AllowWorkerToRedeliverStops = AllowWorkerToRedeliverStops;
            mobileDeviceSettings.AlwaysRedeliverUndeliveredStops = AlwaysRedeliverUndeliveredStops;
            mobileDeviceSettings.AllowWorkerToSuspendStops = AllowWorkerToSuspendStops;
            mobileDeviceSettings.AllowWorkerToGeocodeLocations = AllowWorkerToGeocodeLocations;
            mobileDeviceSettings.AllowWorkerToAddServiceableStops = AllowWorkerToAddServiceableStops;
            mobileDeviceSettings.AllowWorkerToLoadRouteWithEquipmentInUse = AllowWorkerToLoadRouteWithEquipmentInUse;
            mobileDeviceSettings.AllowWorkerToEditDetails = AllowWorkerToEditDetails;
            // Written through the EnableOSDQuantities getter, so it is saved as false whenever
            // EnableQuantitiesOnDevice is off; for example quantities off with the OSD field true
            // saves false.
            mobileDeviceSettings.EnableOSDQuantities = EnableOSDQuantities;
            mobileDeviceSettings.AllowWorkerToResequenceStops = AllowWorkerToResequenceStops;
            mobileDeviceSettings.AllowWorkerToAddPictures = AllowWorkerToAddPictures;
            mobileDeviceSettings.AllowWorkerToCallLocation = AllowWorkerToCallLocation;
            mobileDeviceSettings.AllowWorkerToAddDelays = AllowWorkerToAddDelays;
            mobileDeviceSettings.AllowWorkerToSuspendRoute = AllowWorkerToSuspendRoute;
            mobileDeviceSettings.AllowWorkerToAssociateUnknownStops = AllowWorkerToAssociateUnknownStops;
            mobileDeviceSettings.AllowTextMessagesWhileDriving = AllowTextMessagesWhileDriving;
            mobileDeviceSettings.AllowWorkerToManuallyCheckOffQuantities = AllowWorkerToManuallyCheckOffQuantities;
            mobileDeviceSettings.AllowWorkerToCheckUncheckDeliveryGroups = AllowWorkerToCheckUncheckDeliveryGroups;
            mobileDeviceSettings.AllowContactlessSignature = AllowContactlessSignature;
            mobileDeviceSettings.RequireDeliveryImageWithContactlessSignature = RequireDeliveryImageWithContactlessSignature;
            mobileDeviceSettings.AllowWorkerToReverseChainedStops = AllowWorkerToReverseChainedStops;
            mobileDeviceSettings.DesignateUnplannedBreaksAsPaid = DesignateUnplannedBreaksAsPaid;
            mobileDeviceSettings.DisplayOrderAndLineItemDetails = DisplayOrderAndLineItemDetails;
            mobileDeviceSettings.PollRate = PollRate;
            mobileDeviceSettings.ShowConfirmationBoxes = ShowConfirmationBoxes;
            mobileDeviceSettings.ShowPlannedTimesOnPreview = ShowPlannedTimesOnPreview;
            mobileDeviceSettings.ValidateQuantities = ValidateQuantities;
            mobileDeviceSettings.VerifyByException = VerifyByException;
            mobileDeviceSettings.RequireUpdateEquipmentBeforeDepartingRoute = RequireUpdateEquipmentBeforeDepartingRoute;
            mobileDeviceSettings.EnableRouteTendering = EnableRouteTendering;
            // Written to dispatchSettings, mirroring where Populate read it.
            dispatchSettings.EnableRealTimeTrafficPaths = EnableRealTimeTrafficPaths;
            mobileDeviceSettings.EnableRatioMode = EnableRatioMode;
            dispatchSettings.CreatePlannedOriginOnRouteLoad = CreatePlannedOriginOnRouteLoad;
            mobileDeviceSettings.AccumulateDistanceOnlyWhileInTransit = AccumulateDistanceOnlyWhileInTransit;
            mobileDeviceSettings.Tracing = Tracing;
            mobileDeviceSettings.ShowBreakType = ShowBreakType;
            mobileDeviceSettings.AutoLogOffWorkerOnRouteCompletion = AutoLogOffWorkerOnRouteCompletion;
            mobileDeviceSettings.ShowConsigneeHistory = ShowConsigneeHistory;
            mobileDeviceSettings.ConsigneeRequired = ConsigneeRequired;
            mobileDeviceSettings.SignatureCaptureRequired = SignatureCaptureRequired;
            mobileDeviceSettings.NewSignatureRequiredForQuantityChanges = NewSignatureRequiredForQuantityChanges;
            mobileDeviceSettings.AllowWorkerToSkipSignature = AllowWorkerToSkipSignature;
            mobileDeviceSettings.EnableOrderSignatures = EnableOrderSignatures;
            mobileDeviceSettings.EnableQuantitiesOnDevice = EnableQuantitiesOnDevice;
            mobileDeviceSettings.AutoFixupDetails = AutoFixupDetails;
            mobileDeviceSettings.IgnoreQuantityValidationIfZeroPlanned = IgnoreQuantityValidationIfZeroPlanned;
            // The view model name differs from the DispatchSettings one,
            // EnableDistanceByJurisdiction.
            dispatchSettings.EnableDistanceByJurisdiction = CalculateDistanceByJurisdiction;
            mobileDeviceSettings.EnableRouteSync = EnableRouteSync;
            mobileDeviceSettings.EnableRoutePreview = EnableRoutePreview;
            mobileDeviceSettings.AllowStopEtaDisplay = AllowStopEtaDisplay;
            mobileDeviceSettings.ScanningOption = MobileScanningOption;
            mobileDeviceSettings.LoggingLevel = MobileLoggingLevel;
            mobileDeviceSettings.CustomerAgreement = CustomerAgreement;
            dispatchSettings.FutureTimestampTolerance = FutureTimestampTolerance;
            mobileDeviceSettings.ReasonCodeRequiredQuantityTypes = QuantityTypesRequiringReasonCodes;
            mobileDeviceSettings.ShowPlannedArrivalTime = ShowPlannedArrivalTime;
            mobileDeviceSettings.ShowPlannedDepartureTime = ShowPlannedDepartureTime;
            mobileDeviceSettings.ShowPlannedServiceTime = ShowPlannedServiceTime;
            mobileDeviceSettings.EnableNavTriggeredAutoArrive = EnableNavTriggeredAutoArrive;
            mobileDeviceSettings.AutoNavigateOnPrimaryDevice = AutoNavigateOnPrimaryDevice;
            mobileDeviceSettings.AutoNavigateOnSecondaryDevice = AutoNavigateOnSecondaryDevice;
            mobileDeviceSettings.AllowWorkerToAssignEquipment = AllowWorkerToAssignEquipment;
            mobileDeviceSettings.AllowWorkerToNavigate = AllowWorkerToNavigate;
            dispatchSettings.UseTravelSpeedAsFallback = UseTravelSpeedAsFallback;
            mobileDeviceSettings.EnableScanOn = EnableScanOn;
            mobileDeviceSettings.EnableMidRouteDepotScan = EnableMidRouteDepotScan;
            mobileDeviceSettings.EnableScanOff = EnableScanOff;
            mobileDeviceSettings.EnablePreDeliveryScan = EnablePreDeliveryScan;
            // Each required scan flag is saved ANDed with its enable flag, so a required flag left
            // on while its scan type is off is saved as false.
            mobileDeviceSettings.ScanOnRequired = ScanOnRequired && EnableScanOn;
            mobileDeviceSettings.ScanOffRequired = ScanOffRequired && EnableScanOff;
            mobileDeviceSettings.PreDeliveryScanRequired = PreDeliveryScanRequired && EnablePreDeliveryScan;
            mobileDeviceSettings.DoubleScanAlertEnabled = DoubleScanAlertEnabled;
            mobileDeviceSettings.DisableGpsTrackingDuringBreaksAndLayovers = DisableGpsTrackingDuringBreaksAndLayovers;
            mobileDeviceSettings.DriverStatsMetric = DriverStatsMetric;
            mobileDeviceSettings.RouteAlias = RouteAlias;
            mobileDeviceSettings.IsRouteSharingEnabled = IsRouteSharingEnabled;
            mobileDeviceSettings.DisplayQuantityReasonCodesOnSignatureScreen = DisplayQuantityReasonCodesOnSignatureScreen;
            mobileDeviceSettings.DisplayRouteDetailsOnStopList = DisplayRouteDetailsOnStopList;
            mobileDeviceSettings.DisplayGroupCheckOffConfirmation = DisplayGroupCheckOffConfirmation;
            mobileDeviceSettings.AllowWorkerToViewLocationComments = AllowWorkerToViewLocationComments;
            mobileDeviceSettings.DefaultWorkerAddedCommentsToInactive = DefaultWorkerAddedCommentsToInactive;
            mobileDeviceSettings.AllowWorkerToViewLocationServiceHistory = AllowWorkerToViewLocationServiceHistory;

            // Not on Mobile Settings Screens
            mobileDeviceSettings.EmptyOrdersRequireAction = EmptyOrdersRequireAction;
            // Saves a new Speed built from the stored number.
            mobileDeviceSettings.InMotionSpeedThreshold = InMotionSpeedThreshold;
            mobileDeviceSettings.InMotionTriggersNavigateToNextStop = InMotionTriggersNavigateToNextStop;
            mobileDeviceSettings.DisableAppWhileDriving = DisableAppWhileDriving;
            mobileDeviceSettings.AllowWorkerToDropHookTrailer = AllowWorkerToDropHookTrailer;
            mobileDeviceSettings.RestrictTrailerDropHookToServiceableStop = RestrictTrailerDropHookToServiceableStop;
            mobileDeviceSettings.AllowTrackingWorkerToAddStops = AllowTrackingWorkerToAddStops;
            mobileDeviceSettings.DeliveryImageRequiredWhenSignatureSkipped = DeliveryImageRequiredWhenSignatureSkipped;
            mobileDeviceSettings.AllowWorkerToAddFreeformReasonCodes = AllowWorkerToAddFreeformReasonCodes;
            mobileDeviceSettings.DisplayCancelReasonCodeConfirmation = DisplayCancelReasonCodeConfirmation;
            mobileDeviceSettings.DisableRouteUpdateAlerts = DisableRouteUpdateAlerts;
            mobileDeviceSettings.DisableNetworkGps = DisableNetworkGps;
            mobileDeviceSettings.ResetEquipmentOnRouteCompletion = ResetEquipmentOnRouteCompletion;
            mobileDeviceSettings.SendFormResultsOnUndeliver = SendFormResultsOnUndeliver;
            mobileDeviceSettings.AllowWorkerToCreateGroupStops = AllowWorkerToCreateGroupStops;
            mobileDeviceSettings.EnableGroupStopSignatures = EnableGroupStopSignatures;
            mobileDeviceSettings.AllowWorkerToSelectRoute = AllowWorkerToSelectRoute;
            mobileDeviceSettings.WorkerSelectRouteFromFutureDays = WorkerSelectRouteFromFutureDays;
            mobileDeviceSettings.WorkerSelectRouteExcludeRoutesAssignedToOtherWorkers = WorkerSelectRouteExcludeRoutesAssignedToOtherWorkers;
            mobileDeviceSettings.WorkerSelectRouteExcludeUnassignedRoutes = WorkerSelectRouteExcludeUnassignedRoutes;
            mobileDeviceSettings.WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipment = WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipment;
            mobileDeviceSettings.HideQuantitySize1 = HideQuantitySize1;
            mobileDeviceSettings.HideQuantitySize2 = HideQuantitySize2;
            mobileDeviceSettings.HideQuantitySize3 = HideQuantitySize3;
            // Each slot key is saved as the matching EntityKey setting; null keys are saved as
            // null.
            mobileDeviceSettings.RouteCustomProperty1EntityKey = RouteCustomProperty1;
            mobileDeviceSettings.RouteCustomProperty2EntityKey = RouteCustomProperty2;
            mobileDeviceSettings.RouteCustomProperty3EntityKey = RouteCustomProperty3;
            mobileDeviceSettings.RouteCustomProperty4EntityKey = RouteCustomProperty4;
            mobileDeviceSettings.RouteCustomProperty5EntityKey = RouteCustomProperty5;
            mobileDeviceSettings.RouteCustomProperty6EntityKey = RouteCustomProperty6;
            mobileDeviceSettings.IsRouteCustomProperty1VisibleOnLoadRouteScreen = IsRouteCustomProperty1VisibleOnLoadRouteScreen;
            mobileDeviceSettings.LocationCustomProperty1EntityKey = LocationCustomProperty1;
            mobileDeviceSettings.LocationCustomProperty2EntityKey = LocationCustomProperty2;
            mobileDeviceSettings.LocationCustomProperty3EntityKey = LocationCustomProperty3;
            mobileDeviceSettings.LocationCustomProperty4EntityKey = LocationCustomProperty4;
            mobileDeviceSettings.LocationCustomProperty5EntityKey = LocationCustomProperty5;
            mobileDeviceSettings.LocationCustomProperty6EntityKey = LocationCustomProperty6;
            mobileDeviceSettings.OrderCustomProperty1EntityKey = OrderCustomProperty1;
            mobileDeviceSettings.OrderCustomProperty2EntityKey = OrderCustomProperty2;
            mobileDeviceSettings.OrderCustomProperty3EntityKey = OrderCustomProperty3;
            mobileDeviceSettings.OrderCustomProperty4EntityKey = OrderCustomProperty4;
            mobileDeviceSettings.OrderCustomProperty5EntityKey = OrderCustomProperty5;
            mobileDeviceSettings.OrderCustomProperty6EntityKey = OrderCustomProperty6;
            mobileDeviceSettings.IsOrderCustomProperty1VisibleOnVerifyOrderScreen = IsOrderCustomProperty1VisibleOnVerifyOrderScreen;
            mobileDeviceSettings.IsOrderCustomProperty2VisibleOnVerifyOrderScreen = IsOrderCustomProperty2VisibleOnVerifyOrderScreen;
            mobileDeviceSettings.IsOrderCustomProperty3VisibleOnVerifyOrderScreen = IsOrderCustomProperty3VisibleOnVerifyOrderScreen;
            mobileDeviceSettings.LineItemCustomProperty1EntityKey = LineItemCustomProperty1;
            mobileDeviceSettings.LineItemCustomProperty2EntityKey = LineItemCustomProperty2;
            mobileDeviceSettings.LineItemCustomProperty3EntityKey = LineItemCustomProperty3;
            mobileDeviceSettings.LineItemCustomProperty4EntityKey = LineItemCustomProperty4;
            mobileDeviceSettings.LineItemCustomProperty5EntityKey = LineItemCustomProperty5;
            mobileDeviceSettings.LineItemCustomProperty6EntityKey = LineItemCustomProperty6;
            mobileDeviceSettings.IsLineItemCustomProperty1VisibleOnVerifyOrderScreen = IsLineItemCustomProperty1VisibleOnVerifyOrderScreen;
            mobileDeviceSettings.IsLineItemCustomProperty2VisibleOnVerifyOrderScreen = IsLineItemCustomProperty2VisibleOnVerifyOrderScreen;
            mobileDeviceSettings.IsLineItemCustomProperty3VisibleOnVerifyOrderScreen = IsLineItemCustomProperty3VisibleOnVerifyOrderScreen;

            // Stationary Event Settings
            stationaryEventSettings.MinimumTravelSpeed = MinimumTravelSpeed;
            // The stationary values are saved as new Speed and Distance objects built from the
            // stored numbers.
            stationaryEventSettings.MinimumStationaryDuration = MinimumStationaryDuration;
            stationaryEventSettings.CreateIndeterminateStationaryEvents = CreateIndeterminateStationaryEvents;
            stationaryEventSettings.StationaryDistanceThreshold = StationaryDistanceThreshold;
            stationaryEventSettings.MinimumIndeterminateStationaryDuration = MinimumIndeterminateStationaryDuration;

            // Auto Arrive/Depart Settings
            autoArriveDepartSettings.AutoArriveStop = AutoArriveStop;
            autoArriveDepartSettings.AutoDepartStop = AutoDepartStop;
            autoArriveDepartSettings.MinimumServiceTime = MinimumServiceTime;
            autoArriveDepartSettings.MinimumRouteCompletionTimeAtDepot = MinimumRouteCompletionTimeAtDepot;
            autoArriveDepartSettings.MinimumUnknownStopTime = MinimumUnknownStopTime;
            autoArriveDepartSettings.AssociateUnknownStopsWithPOI = AssociateUnknownStopsWithPOI;
            autoArriveDepartSettings.AutoCreateUnplannedServiceableStops = AutoCreateUnplannedServiceableStops;
            // Saves the percentage through the double view, i.e. the int field widened to double.
            autoArriveDepartSettings.MinimumRouteDurationPercent = MinimumRouteDurationPercent;
            autoArriveDepartSettings.MinimumBreakDurationPercent = MinimumBreakDurationPercent;
            autoArriveDepartSettings.AutoDepartOrigin = AutoDepartOrigin;
            autoArriveDepartSettings.AutoArriveDestination = AutoArriveDestination;
            autoArriveDepartSettings.AutoCancelStops = AutoCancelStops;
            autoArriveDepartSettings.UseMinStopTimeForDestinationArrival = UseMinStopTimeForDestinationArrival;
            autoArriveDepartSettings.AutoSequenceStops = AutoSequenceStops;
            autoArriveDepartSettings.StopResequenceMethod = StopResequenceMethod;
            autoArriveDepartSettings.UsePlannedCoArrivalSequence = UsePlannedCoArrivalSequence;
            autoArriveDepartSettings.PushBreaksAndLayovers = PushBreaksAndLayovers;
            autoArriveDepartSettings.BreakDepartureMethod = BreakDepartureMethod;
            autoArriveDepartSettings.BreakArrivalDepartureMethod = BreakArrivalDepartureMethod;
            // The conditional below runs after this copy and decides the value actually kept.
            autoArriveDepartSettings.InactiveRouteCompletionTime = InactiveRouteCompletionTime;
            autoArriveDepartSettings.EarlyRouteDepartureTolerance = EarlyRouteDepartureTolerance;
            autoArriveDepartSettings.LateRouteDepartureTolerance = LateRouteDepartureTolerance;
            autoArriveDepartSettings.RouteAssignmentMode = RouteAssignmentMode;
            autoArriveDepartSettings.RequireTaskCompletionBeforeAutoDepart = RequireTaskCompletionBeforeAutoDepart;
            // Zero is saved as null, the reverse of Populate's null-to-Zero mapping; for example
            // 00:00:00 saves as null and 00:30:00 saves as 00:30:00.
            if (InactiveRouteCompletionTime == TimeSpan.Zero)
            {
                autoArriveDepartSettings.InactiveRouteCompletionTime = null;
            }
            else
            {
                autoArriveDepartSettings.InactiveRouteCompletionTime = InactiveRouteCompletionTime;
            }

            // Telematics
            if (UserPermissions.HasTelematics)
            {
                // Telematics settings and the dispatch data sources are saved only under
                // UserPermissions.HasTelematics, although Populate loads them unconditionally.
                // TelematicsProvider is a newly built object.
                telematicsSettings.TelematicsProvider = TelematicsProvider;
                telematicsSettings.IsEnabled = TelematicsSettingsIsEnabled;
                telematicsSettings.HarshDrivingBuzzerEnabled = HarshDrivingBuzzerEnabled;
                telematicsSettings.KeyFobAuthenticationBuzzerEnabled = KeyFobAuthenticationBuzzerEnabled;
                telematicsSettings.ConsiderIdlingWhilePTOIsRunning = ConsiderIdlingWhilePTOIsRunning;
                telematicsSettings.FenrarioTelematicsHDOPThreshold = FenrarioTelematicsHDOPThreshold;
                // Saves default(Speed) while the speed buzzer threshold is disabled, otherwise a
                // new Speed with the stored number.
                telematicsSettings.SpeedBuzzerThreshold = SpeedBuzzerThreshold;
                dispatchSettings.PositionDataSource = MobilePositionDataSource;
                dispatchSettings.ArrivalDepartureDataSource = MobileArrivalDepartureDataSource;
                dispatchSettings.WorkerStatusSource = MobileWorkerStatusSource;
                dispatchSettings.UseTelematicsAsMobileLocationDataSource = UseTelematicsAsMobileLocationDataSource;
            }


            // Panic Button Settings
            if (ShowPanicButtonSettings)
            {
                // Written only when ShowPanicButtonSettings is true; the names are newly built
                // PersonName objects.
                telematicsSettings.PanicButtonContactName = ContactName;
                telematicsSettings.PanicButtonAlternateContactName = AlternateContactName;
                telematicsSettings.PanicButtonContactPhoneNumber = ContactNamePhoneNumber;
                telematicsSettings.PanicButtonAlternateContactNumber = AlternateContactNamePhoneNumber;
            }

            // Mobile Worker Polling settings section
            mobileDeviceSettings.SendGPSByTime = GPSTime;
            // Saved as null while sending by distance is disabled, otherwise as a new Distance
            // with the stored number.
            mobileDeviceSettings.SendGPSByDistance = SendGPSByDistance;

            // Fleet settings
            dispatchSettings.ConsiderCurrentTimeWhenCalculatingRoutes = ConsiderCurrentTimeWhenCalculatingRoutes;
            // ConsiderCurrentTimeWhenCalculatingRoutes was written just above from its
            // auto-property.
            dispatchSettings.AllowPlanChangesForStartedRoutes = AllowPlanChangesForStartedRoutes;
            dispatchSettings.FleetViewMissedServiceWindowThresholdMinutes = FleetViewMissedServiceWindowThresholdMinutes;

            // Compliance Settings
            if (UserPermissions.HasCompliance)
            {
                // Compliance values are written only under UserPermissions.HasCompliance.
                mobileDeviceSettings.ComplianceAllowAutomaticSoftwareUpdate = ComplianceAllowAutomaticSoftwareUpdate;
                mobileDeviceSettings.ComplianceEnableForceLogout = ComplianceEnableForceLogout;
                mobileDeviceSettings.ComplianceCachedLoginTimeLimit = ComplianceCachedLoginTimeLimit;
                mobileDeviceSettings.CompliancePaperLogModeActivationTime = CompliancePaperLogModeActivationTime;
                mobileDeviceSettings.ComplianceReenableBTWaitTime = ComplianceReenableBtWaitTime;
            }

            // Clearing the flag after the write-back marks the current values as saved.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Runs the value validators in a fixed order and returns the first failing result; with
        /// every check passing it defers to base.Validate. Without dispatch permission only
        /// base.Validate runs.
        /// </summary>
        public override System.Windows.Controls.ValidationResult Validate()
        {
            // Every check in this block needs UserPermissions.HasDispatch.
            if (UserPermissions.HasDispatch)
            {
                // Each validator receives the value and the current UI culture; GPSTime is checked
                // first, then PollRate.
                var validationResult = MobileDeviceGPSTimeValidator.Validate(GPSTime, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                validationResult = MobileDevicePollRateValidator.Validate(PollRate, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                // The auto arrive/depart and stationary timing values and the stationary distance
                // are checked next, in this order.
                validationResult = MinimumServiceTimeValidator.Validate(MinimumServiceTime, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                validationResult = MinimumUnknownStopTimeValidator.Validate(MinimumUnknownStopTime, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                validationResult = MinimumStationaryDurationValidator.Validate(MinimumStationaryDuration, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                validationResult = MinimumRouteCompletionTimeAtDepotValidator.Validate(MinimumRouteCompletionTimeAtDepot, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                validationResult = StationaryDistanceThresholdValidator.Validate(StationaryDistanceThreshold, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                validationResult = MinimumIndeterminateStationaryDurationValidator.Validate(MinimumIndeterminateStationaryDuration, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                // The five provider connection fields are validated whatever
                // TelematicsSettingsIsEnabled holds.
                validationResult = TelematicsProviderAPIValidator.Validate(TelematicsProviderSettingsAPI, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                validationResult = TelematicsProviderHostNameValidator.Validate(TelematicsProviderSettingsHostname, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                validationResult = TelematicsProviderDatabaseNameValidator.Validate(TelematicsProviderSettingsDatabaseName, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                validationResult = TelematicsProviderUserNameValidator.Validate(TelematicsProviderSettingsUsername, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                validationResult = TelematicsProviderPasswordValidator.Validate(TelematicsProviderSettingsPassword, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                // The in-motion threshold is passed as a newly built Speed.
                validationResult = InMotionSpeedThresholdValidator.Validate(InMotionSpeedThreshold, System.Globalization.CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid) return validationResult;

                // The future days value is checked only while workers may select routes.
                if (AllowWorkerToSelectRoute)
                {
                    validationResult = WorkerSelectRouteFromFutureDaysValidator.Validate(WorkerSelectRouteFromFutureDays, System.Globalization.CultureInfo.CurrentUICulture);
                    if (!validationResult.IsValid) return validationResult;
                }
            }

            // Reached only when no check above failed, or when the user lacks dispatch permission.
            return base.Validate();
        }
        #endregion
    }
}   
