/*
 * Edits one equipment type entity on a WPF maintenance screen. Populate copies an EquipmentType
 * into private fields, filling null sub-objects and choosing the display units; the bound
 * properties change those fields, and PrepareItem writes them back with their units. Validate runs
 * a fixed chain of EquipmentType validators and returns the first failure. The Brimeto routing
 * options give height, length, width and weight ranges that depend on the vehicle type: when the
 * routing flag or vehicle type changes, SetVehicleDimensionValidators swaps static validators on
 * EquipmentType and sets bounds converted from inches and pounds into the units chosen in
 * Populate. Populate therefore has to run before Validate or PrepareItem.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Measurement = Fenrario.Base.Measurement;
using LengthUnit = Fenrario.Base.Measurement.LengthUnit;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;
using LiquidVolumeUnit = Fenrario.Base.Measurement.LiquidVolumeUnit;
using SpeedUnit = Fenrario.Base.Measurement.SpeedUnit;
using Length = Fenrario.Base.Measurement.Length;
using Speed = Fenrario.Base.Measurement.Speed;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Each edited value lives in a private field of its own, apart from the EquipmentType passed
    /// to Populate. The entity changes only when PrepareItem copies the fields back, apart from the
    /// default sub-objects Populate puts into it.
    /// </summary>
    public class EquipmentTypeViewModel : EntityViewModel<EquipmentType>
    {
        private SingleRegionContext _regionContext;
        /// <summary>
        /// Read once from the region context in the constructor and written onto every item
        /// PrepareItem fills, whatever key that item carried.
        /// </summary>
        private long _businessUnitEntityKey;
        /// <summary>
        /// Region-wide options read from the static SingleRegionContext member at construction.
        /// Validate reads only this field's speed unit, to choose between the miles-per-hour and
        /// kilometres-per-hour fixed-speed validators.
        /// </summary>
        private MeasurementOptions _measurementOptions;
        private string _identifier;
        private string _description;
        private double _heightValue;
        /// <summary>
        /// Unit fields like this one are set only in Populate, by the same user, then business
        /// unit, then region fallback that the Localized*Unit properties use. PrepareItem saves
        /// each one beside its value, and the Brimeto range methods convert their bounds into it.
        /// </summary>
        private LengthUnit _heightUnit;
        private double _widthValue;
        private LengthUnit _widthUnit;
        private double _lengthValue;
        private LengthUnit _lengthUnit;
        private double _weightValue;
        private WeightUnit _weightUnit;
        /// <summary>
        /// VariableCost and AdjustTravelTimePerStopDistance share this unit, so both are shown and
        /// saved in the same distance unit.
        /// </summary>
        private DistanceUnit _distanceUnit;
        private LiquidVolumeUnit _liquidVolumeUnit;
        /// <summary>
        /// Unit saved with the alternative delivery vehicle fixed speed in PrepareItem. Validate
        /// picks its speed range from _measurementOptions, not from this field.
        /// </summary>
        private SpeedUnit _speedUnit;
        private double _fixedCost;
        private double _variableCostValue;
        private double _hourlyCostValue;
        private double _averageFuelConsumption;
        private double _carbonFactor;
        private bool _timeOfDayRestricted;
        private bool _heightWeightRestricted;
        private bool _commercialRoadsRestricted;
        private bool _trailer;
        private bool _vehicle;
        private double _capacitySize1;
        private double _capacitySize2;
        private double _capacitySize3;
        private double _adjustTravelTimePercent;
        private double _adjustServiceTimePercent;
        private TimeSpan _adjustTravelTimePerStop;
        /// <summary>
        /// Holds the bare number behind AdjustTravelTimePerStopDistance; its unit is kept
        /// separately in _distanceUnit.
        /// </summary>
        private double _adjustTravelTimePerStopDistance;
        private double _idlingFuelUsagePerHour;
        private EquipmentClassification _classification;
        private bool _isAlternativeDeliveryVehicle;
        private double _alternativeDeliveryVehicleFixedTravelSpeed;
        private bool _ignoreOneWayRoadRestrictions;
        private bool _avoidInterstatesAndHighways;
        private bool _allowWalkwaysAndFerries;

        private readonly ICustomLogger _customLogger;
        private readonly IUnityContainer _container;
        private readonly IUserMessageService _userMessageService;
        private int? _numberOfAxles;
        private bool _exemptFromTolls;
        private bool _brimetoIsRoutingPathSettingsEnabled;
        private BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions _brimetoVehicleTypeItemSelected;
        private BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions _brimetoRoutingTypeItemSelected;
        private BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions _brimetoInternationalBordersItemSelected;
        private BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions _brimetoTollsRoadsItemSelected;
        private BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions _brimetoFerriesItemSelected;
        private BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions _brimetoElevationItemSelected;
        /// <summary>
        /// Held as a double for binding in feet. PrepareItem truncates it to an int when saving.
        /// </summary>
        private double _brimetoElevationValueFt;
        private BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions _brimetoGovernorSpeedLimitItemSelected;
        /// <summary>
        /// Held as a double in miles per hour. Like the elevation, it is truncated to an int when
        /// saved.
        /// </summary>
        private double _brimetoGovernorSpeedLimitValueMph;
        private BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions _brimetoHazmatItemSelected;
        private BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions _brimetoPropaneRestrTunnelsItemSelected;
        private BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions _brimetoDisplayRestrOnMapItemSelected;
        private BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions _brimetoFenraRioworkItemSelected;

        /// <summary>
        /// Takes the compartments list as a separate child view model, so the entity's compartments
        /// are edited there and collected again in PrepareItem.
        /// </summary>
        public EquipmentTypeViewModel(SingleRegionContext regionContext, ICustomLogger customLogger, IUnityContainer container, IUserMessageService userMessageService, IEntityDetailListViewModel<EquipmentTypeCompartment> compartmentsDetailListViewModel)
        {
            _regionContext = regionContext;
            _customLogger = customLogger;
            _container = container;
            _userMessageService = userMessageService;
            // Reading Value on the nullable key throws InvalidOperationException when the region
            // context has no business unit key, so this view model cannot be built without one.
            _businessUnitEntityKey = _regionContext.BusinessUnitEntityKey.Value;
            _measurementOptions = SingleRegionContext.CurrentMeasurementOptions;

            CompartmentDetailListViewModel = compartmentsDetailListViewModel;
            // The child list is told whether the current user may save equipment types, so it can
            // follow the parent's save permission.
            CompartmentDetailListViewModel.ParentHasSavePermission = GetSavePermission();

            // Registers the compartments list with the base class as a child; Populate fills it
            // later and PrepareItem reads its Items.
            AddChild(compartmentsDetailListViewModel);
        }

        #region Data Properties

        /// <summary>
        /// Every data property that follows uses the same pattern: assign and raise PropertyChanged
        /// only when the new value differs. When Populate re-assigns an unchanged value, no
        /// notification is raised and no side effect in the setter runs.
        /// </summary>
        public string Identifier
        {
            get { return _identifier; }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Holds the number only; the unit is _heightUnit. The allowed range depends on whichever
        /// validator SetVehicleDimensionValidators last installed in
        /// EquipmentType.HeightValueValidator.
        /// </summary>
        public double Height
        {
            get { return _heightValue; }
            set
            {
                if (_heightValue != value)
                {
                    _heightValue = value;
                    OnPropertyChanged("Height");
                }
            }
        }

        public double Length
        {
            get { return _lengthValue; }
            set
            {
                if (_lengthValue != value)
                {
                    _lengthValue = value;
                    OnPropertyChanged("Length");
                }
            }
        }

        public double Width
        {
            get { return _widthValue; }
            set
            {
                if (_widthValue != value)
                {
                    _widthValue = value;
                    OnPropertyChanged("Width");
                }
            }
        }

        /// <summary>
        /// Chooses the label in three steps. If the business unit's length unit has a localized
        /// name, the user's own measurement options are used when set, and otherwise the business
        /// unit's. If it has none, the region-wide options are used. Populate picks _heightUnit,
        /// _lengthUnit and _widthUnit by the same chain, so the label names the unit that is saved.
        /// </summary>
        public string LocalizedLengthUnit
        {
            get
            {
                if (CurrentBusinessUnit.MeasurementOptions.LengthUnit.ToLocalizedString() != null)
                {
                    // The user session is resolved from the container on every read of the label.
                    var session = _container.Resolve<UserSession>();
                    var userSettings = session.User.Settings;
                    if (userSettings.MeasurementOptions != null)
                        return userSettings.MeasurementOptions.LengthUnit.ToLocalizedString();
                    else
                        return CurrentBusinessUnit.MeasurementOptions.LengthUnit.ToLocalizedString();
                }
                return SingleRegionContext.CurrentMeasurementOptions.LengthUnit.ToLocalizedString();
            }
        }

        /// <summary>
        /// Same fallback chain as LocalizedLengthUnit, for the unit saved with
        /// IdlingFuelUsagePerHour (_liquidVolumeUnit).
        /// </summary>
        public string LocalizedLiquidVolumeUnit
        {
            get
            {
                if (CurrentBusinessUnit.MeasurementOptions.LiquidVolumeUnit.ToLocalizedString() != null)
                {
                    var session = _container.Resolve<UserSession>();
                    var userSettings = session.User.Settings;
                    if (userSettings.MeasurementOptions != null)
                        return userSettings.MeasurementOptions.LiquidVolumeUnit.ToLocalizedString();
                    else
                        return CurrentBusinessUnit.MeasurementOptions.LiquidVolumeUnit.ToLocalizedString();
                }
                return SingleRegionContext.CurrentMeasurementOptions.LiquidVolumeUnit.ToLocalizedString();
            }
        }

        /// <summary>
        /// Same fallback chain, for the distance unit behind VariableCost and the per-stop distance
        /// adjustment.
        /// </summary>
        public string LocalizedDistanceUnit
        {
            get
            {
                if (CurrentBusinessUnit.MeasurementOptions.DistanceUnit.ToLocalizedString() != null)
                {
                    var session = _container.Resolve<UserSession>();
                    var userSettings = session.User.Settings;
                    if (userSettings.MeasurementOptions != null)
                        return userSettings.MeasurementOptions.DistanceUnit.ToLocalizedString();
                    else
                        return CurrentBusinessUnit.MeasurementOptions.DistanceUnit.ToLocalizedString();
                }
                return SingleRegionContext.CurrentMeasurementOptions.DistanceUnit.ToLocalizedString();
            }
        }
    
        /// <summary>
        /// Holds the number only. PrepareItem saves it with _weightUnit, and the Brimeto weight
        /// range is converted into that unit.
        /// </summary>
        public double Weight
        {
            get { return _weightValue; }
            set
            {
                if (_weightValue != value)
                {
                    _weightValue = value;
                    OnPropertyChanged("Weight");
                }
            }
        }
        /// <summary>
        /// Same fallback chain for weight. Here the session is resolved before the business unit
        /// check, so the container is queried on every read, even when the region fallback is
        /// returned.
        /// </summary>
        public string LocalizedWeightUnit
        {
            get
            {
                var session = _container.Resolve<UserSession>();
                var userSettings = session.User.Settings;
                if (CurrentBusinessUnit.MeasurementOptions.WeightUnit.ToLocalizedString() != null)
                {
                    if (userSettings.MeasurementOptions != null)
                        return userSettings.MeasurementOptions.WeightUnit.ToLocalizedString();
                    else
                        return CurrentBusinessUnit.MeasurementOptions.WeightUnit.ToLocalizedString();
                }

                return SingleRegionContext.CurrentMeasurementOptions.WeightUnit.ToLocalizedString();
            }
        }

        /// <summary>
        /// Same fallback chain, but both the check and the returned text use the abbreviated
        /// localized form of the speed unit. Populate checks the full localized string when it
        /// chooses _speedUnit.
        /// </summary>
        public string LocalizedSpeedUnitAbbreviation
        {
            get
            {
                if (CurrentBusinessUnit.MeasurementOptions.SpeedUnit.ToAbbreviatedLocalizedString() != null)
                {
                    var session = _container.Resolve<UserSession>();
                    var userSettings = session.User.Settings;
                    if (userSettings.MeasurementOptions != null)
                        return userSettings.MeasurementOptions.SpeedUnit.ToAbbreviatedLocalizedString();
                    else
                        return CurrentBusinessUnit.MeasurementOptions.SpeedUnit.ToAbbreviatedLocalizedString();
                }

                return SingleRegionContext.CurrentMeasurementOptions.SpeedUnit.ToAbbreviatedLocalizedString();
            }
        }

        public double FixedCost
        {
            get { return _fixedCost; }
            set
            {
                if (_fixedCost != value)
                {
                    _fixedCost = value;
                    OnPropertyChanged("FixedCost");
                }
            }
        }
        /// <summary>
        /// Holds the value only. PrepareItem stores it with _distanceUnit as the unit of the cost.
        /// </summary>
        public double VariableCost
        {
            get { return _variableCostValue; }
            set
            {
                if (_variableCostValue != value)
                {
                    _variableCostValue = value;
                    OnPropertyChanged("VariableCost");
                }
            }
        }

        public double HourlyCost
        {
            get { return _hourlyCostValue; }
            set
            {
                if (_hourlyCostValue != value)
                {
                    _hourlyCostValue = value;
                    OnPropertyChanged("HourlyCost");
                }
            }
        }

        public double AverageFuelConsumption
        {
            get { return _averageFuelConsumption; }
            set
            {
                if (_averageFuelConsumption != value)
                {
                    _averageFuelConsumption = value;
                    OnPropertyChanged("AverageFuelConsumption");
                }
            }
        }

        public double CarbonFactor
        {
            get { return _carbonFactor; }
            set
            {
                if (_carbonFactor != value)
                {
                    _carbonFactor = value;
                    OnPropertyChanged("CarbonFactor");
                }
            }
        }

        public bool TimeOfDayRestricted
        {
            get { return _timeOfDayRestricted; }
            set
            {
                if (_timeOfDayRestricted != value)
                {
                    _timeOfDayRestricted = value;
                    OnPropertyChanged("TimeOfDayRestricted");
                }
            }
        }

        public bool HeightWeightRestricted
        {
            get { return _heightWeightRestricted; }
            set
            {
                if (_heightWeightRestricted != value)
                {
                    _heightWeightRestricted = value;
                    OnPropertyChanged("HeightWeightRestricted");
                }
            }
        }

        public bool CommercialRoadsRestricted
        {
            get { return _commercialRoadsRestricted; }
            set
            {
                if (_commercialRoadsRestricted != value)
                {
                    _commercialRoadsRestricted = value;
                    OnPropertyChanged("CommercialRoadsRestricted");
                }
            }
        }

        /// <summary>
        /// Populate sets Trailer and Vehicle as opposites, but neither setter updates the other.
        /// PrepareItem saves only Vehicle, as PowerUnit.
        /// </summary>
        public bool Trailer
        {
            get { return _trailer; }
            set
            {
                if (_trailer != value)
                {
                    _trailer = value;
                    OnPropertyChanged("Trailer");
                }
            }
        }

        public bool Vehicle
        {
            get { return _vehicle; }
            set
            {
                if (_vehicle != value)
                {
                    _vehicle = value;
                    OnPropertyChanged("Vehicle");
                }
            }
        }

        public double Size1Capacity
        {
            get { return _capacitySize1; }
            set
            {
                if(_capacitySize1 != value)
                {
                    _capacitySize1 = value;
                    OnPropertyChanged("Size1Capacity");
                }
            }
        }

        public double Size2Capacity
        {
            get { return _capacitySize2; }
            set
            {
                if (_capacitySize2 != value)
                {
                    _capacitySize2 = value;
                    OnPropertyChanged("Size2Capacity");
                }
            }
        }

        public double Size3Capacity
        {
            get { return _capacitySize3; }
            set
            {
                if (_capacitySize3 != value)
                {
                    _capacitySize3 = value;
                    OnPropertyChanged("Size3Capacity");
                }
            }
        }

        /// <summary>
        /// Compares through the getter instead of the field; the result is the same.
        /// </summary>
        public TimeSpan AdjustTravelTimePerStop
        {
            get { return _adjustTravelTimePerStop; }
            set
            {
                if (AdjustTravelTimePerStop != value)
                {
                    _adjustTravelTimePerStop = value;
                    OnPropertyChanged("AdjustTravelTimePerStop");
                }
            }
        }

        /// <summary>
        /// The getter builds a new Distance on every read, pairing the stored number with
        /// _distanceUnit. The setter keeps only the number and ignores the incoming unit; null
        /// keeps the current value. For example, assigning a Distance of 2.5 in any unit stores
        /// 2.5, and reading it back gives 2.5 in _distanceUnit.
        /// </summary>
        public Distance AdjustTravelTimePerStopDistance
        {
            get { return new Distance { Value = _adjustTravelTimePerStopDistance, Unit = _distanceUnit }; }
            set { AdjustTravelTimePerStopDistanceValue = value != null ? value.Value : _adjustTravelTimePerStopDistance; }
        }

        /// <summary>
        /// Raises notifications under both names, so bindings to the Distance wrapper and to the
        /// raw value both refresh whichever way the number was edited.
        /// </summary>
        public double AdjustTravelTimePerStopDistanceValue
        {
            get { return _adjustTravelTimePerStopDistance; }
            set
            {
                if (_adjustTravelTimePerStopDistance != value)
                {
                    _adjustTravelTimePerStopDistance = value;
                    OnPropertyChanged("AdjustTravelTimePerStopDistance");
                    OnPropertyChanged("AdjustTravelTimePerStopDistanceValue");
                }
            }
        }

        public double AdjustTravelTimePercent
        {
            get { return _adjustTravelTimePercent; }
            set
            {
                if (AdjustTravelTimePercent != value)
                {
                    _adjustTravelTimePercent = value;
                    OnPropertyChanged("AdjustTravelTimePercent");
                }
            }
        }

        public double AdjustServiceTimePercent
        {
            get { return _adjustServiceTimePercent; }
            set
            {
                if (AdjustServiceTimePercent != value)
                {
                    _adjustServiceTimePercent = value;
                    OnPropertyChanged("AdjustServiceTimePercent");
                }
            }
        }

        public double IdlingFuelUsagePerHour
        {
            get { return _idlingFuelUsagePerHour; }
            set
            {
                if (_idlingFuelUsagePerHour != value)
                {
                    _idlingFuelUsagePerHour = value;
                    OnPropertyChanged("IdlingFuelUsagePerHour");
                }
            }
        }

        /// <summary>
        /// Populate sets this to Vehicle for new entities and copies the stored classification for
        /// existing ones.
        /// </summary>
        public EquipmentClassification Classification
        {
            get { return _classification; }
            set
            {
                if (_classification != value)
                {
                    _classification = value;
                    OnPropertyChanged("Classification");
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification. Populate sets it to true for new
        /// entities and, for existing ones, to the opposite of UserPermissions.HasCompliance, so
        /// bindings see it as it stands after Populate.
        /// </summary>
        public bool AllowPowerUnitTypeChange { get; set; }

        /// <summary>
        /// Turning the flag off also zeroes the fixed travel speed through that property's setter,
        /// before this property's own notification. Turning it on leaves the speed as it was.
        /// Populate sets the flag first and the stored speed afterwards, so the loaded speed is
        /// applied after any reset.
        /// </summary>
        public bool IsAlternativeDeliveryVehicle
        {
            get { return _isAlternativeDeliveryVehicle; }
            set
            {
                if (_isAlternativeDeliveryVehicle != value)
                {
                    _isAlternativeDeliveryVehicle = value;
                    if (!value)
                    {
                        AlternativeDeliveryVehicleFixedTravelSpeed = 0;
                    }
                    OnPropertyChanged("IsAlternativeDeliveryVehicle");
                }
            }
        }

        /// <summary>
        /// Validated only while IsAlternativeDeliveryVehicle is true, against a miles-per-hour or
        /// kilometres-per-hour range chosen from the region speed unit.
        /// </summary>
        public double AlternativeDeliveryVehicleFixedTravelSpeed
        {
            get { return _alternativeDeliveryVehicleFixedTravelSpeed; }
            set
            {
                if (_alternativeDeliveryVehicleFixedTravelSpeed != value)
                {
                    _alternativeDeliveryVehicleFixedTravelSpeed = value;
                    OnPropertyChanged("AlternativeDeliveryVehicleFixedTravelSpeed");
                }
            }
        }

        public bool IgnoreOneWayRoadRestrictions
        {
            get { return _ignoreOneWayRoadRestrictions; }
            set
            {
                if (_ignoreOneWayRoadRestrictions != value)
                {
                    _ignoreOneWayRoadRestrictions = value;
                    OnPropertyChanged("IgnoreOneWayRoadRestrictions");
                }
            }
        }

        public bool AvoidInterstatesAndHighways
        {
            get { return _avoidInterstatesAndHighways; }
            set
            {
                if (_avoidInterstatesAndHighways != value)
                {
                    _avoidInterstatesAndHighways = value;
                    OnPropertyChanged("AvoidInterstatesAndHighways");
                }
            }
        }

        public bool AllowWalkwaysAndFerries
        {
            get { return _allowWalkwaysAndFerries; }
            set
            {
                if (_allowWalkwaysAndFerries != value)
                {
                    _allowWalkwaysAndFerries = value;
                    OnPropertyChanged("AllowWalkwaysAndFerries");
                }
            }
        }
        
        /// <summary>
        /// Read live from the region context's business unit on each access; no change notification
        /// is raised for it.
        /// </summary>
        public bool UsesLineItems
        {
            get { return _regionContext.BusinessUnit.UseLineItems; }
        }

        #region Child ViewModels

        /// <summary>
        /// Set once in the constructor. Populate fills it from item.Compartments, and PrepareItem
        /// copies its Items back into an array on the entity.
        /// </summary>
        public IEntityDetailListViewModel<EquipmentTypeCompartment> CompartmentDetailListViewModel { get; private set; }

        #endregion

        #endregion
        #region Custom Data Properties
        /// <summary>
        /// Nullable, so an entity with no axle count loads and saves as null. The choices offered
        /// to the user come from NumberOfAxlesList.
        /// </summary>
        public int? NumberOfAxles
        {
            get { return _numberOfAxles; }
            set
            {
                if (_numberOfAxles != value)
                {
                    _numberOfAxles = value;
                    OnPropertyChanged("NumberOfAxles");
                }
            }
        }
        public bool ExemptFromTolls
        {
            get { return _exemptFromTolls; }
            set
            {
                if (_exemptFromTolls != value)
                {
                    _exemptFromTolls = value;
                    OnPropertyChanged("ExemptFromTolls");
                }
            }
        }
        /// <summary>
        /// Rebuilt by PopulateNumberOfAxlesList on each Populate.
        /// </summary>
        public List<string> NumberOfAxlesList { get; set; }
        #endregion

        #region Security Properties
        /// <summary>
        /// Checks the current user's service-time permission on every read; nothing here raises a
        /// notification when it changes.
        /// </summary>
        public bool AllowModifyServiceTime
        {
            get
            {
                return UserPermissions.Current.HasPermission(Permission.DraftPlanModificationServiceTimeRequired);
            }
        }
        #endregion

        #region Brimeto Navigation Properties

        #region Routing Path Settings Group

        public bool IsBrimetoRoutingPathSettingsEnabled { get; set; }

        /// <summary>
        /// Each Brimeto*List holds the localized names of one options enum and is built in
        /// Populate. As plain auto-properties, they raise no notification when they are replaced.
        /// </summary>
        public List<string> BrimetoVehicleTypeList { get; set; }

        public List<string> BrimetoRoutingTypeList { get; set; }

        public List<string> BrimetoInternationalBordersList { get; set; }

        public List<string> BrimetoTollRoadsList { get; set; }

        public List<string> BrimetoFerriesList { get; set; }

        public List<string> BrimetoElevationList { get; set; }

        public List<string> BrimetoGovernorSpeedList { get; set; }

        public List<string> BrimetoHazmatList { get; set; }

        public List<string> BrimetoPropaneRestrTunnelsList { get; set; }

        public List<string> BrimetoDisplayRestrOnMapList { get; set; }

        public List<string> BrimetoFenraRioworkList { get; set; }

        /// <summary>
        /// This flag decides which dimension validators apply. A change therefore re-announces the
        /// computed propane property, swaps the shared validators and sets NeedsValidation so the
        /// new ranges are checked. SetVehicleDimensionValidators also requires the Brimeto tab to
        /// be visible before it installs the Brimeto ranges.
        /// </summary>
        public bool BrimetoIsRoutingPathSettingsEnabled
        {
            get { return _brimetoIsRoutingPathSettingsEnabled; }
            set
            {
                if (_brimetoIsRoutingPathSettingsEnabled != value)
                {
                    _brimetoIsRoutingPathSettingsEnabled = value;
                    OnPropertyChanged("BrimetoIsRoutingPathSettingsEnabled");
                    OnPropertyChanged("IsBrimetoPropaneRestrTunnelsEnabled");
                    SetVehicleDimensionValidators();
                    NeedsValidation = true;
                }
            }
        }

        /// <summary>
        /// The vehicle type selects the Brimeto dimension ranges, so the validators are rebuilt
        /// only while those ranges are in force (tab visible and settings on); otherwise the
        /// default validators stay as they are. Truck and Bus also disable the propane tunnel
        /// choice and force it to No.
        /// </summary>
        public BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions BrimetoVehicleTypeItemSelected
        {
            get { return _brimetoVehicleTypeItemSelected; }
            set
            {
                if (_brimetoVehicleTypeItemSelected != value)
                {
                    _brimetoVehicleTypeItemSelected = value;
                    OnPropertyChanged("BrimetoVehicleTypeItemSelected");

                    if (IsBrimetoRoutingOptionsTabVisible && BrimetoIsRoutingPathSettingsEnabled)
                    {
                        SetVehicleDimensionValidators();
                        NeedsValidation = true;
                    }

                    // Raised on every vehicle type change because
                    // IsBrimetoPropaneRestrTunnelsEnabled is computed from the vehicle type.
                    OnPropertyChanged("IsBrimetoPropaneRestrTunnelsEnabled");
                    if (_brimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Truck 
                        || _brimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Bus)
                    {
                        // During Populate the stored propane option is assigned after the vehicle
                        // type, so for a loaded Truck or Bus the stored value replaces this forced
                        // No.
                        BrimetoPropaneRestrTunnelsItemSelected = BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions.No;
                    }
                }
            }
        }

        public BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions BrimetoRoutingTypeItemSelected
        {
            get { return _brimetoRoutingTypeItemSelected; }
            set
            {
                if (_brimetoRoutingTypeItemSelected != value)
                {
                    _brimetoRoutingTypeItemSelected = value;
                    OnPropertyChanged("BrimetoRoutingTypeItemSelected");
                }
            }
        }

        public BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions BrimetoInternationalBordersItemSelected
        {
            get { return _brimetoInternationalBordersItemSelected; }
            set
            {
                if (_brimetoInternationalBordersItemSelected != value)
                {
                    _brimetoInternationalBordersItemSelected = value;
                    OnPropertyChanged("BrimetoInternationalBordersItemSelected");
                }
            }
        }

        public BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions BrimetoTollsRoadsItemSelected
        {
            get { return _brimetoTollsRoadsItemSelected; }
            set
            {
                if (_brimetoTollsRoadsItemSelected != value)
                {
                    _brimetoTollsRoadsItemSelected = value;
                    OnPropertyChanged("BrimetoTollsRoadsItemSelected");
                }
            }
        }

        public BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions BrimetoFerriesItemSelected
        {
            get { return _brimetoFerriesItemSelected; }
            set
            {
                if (_brimetoFerriesItemSelected != value)
                {
                    _brimetoFerriesItemSelected = value;
                    OnPropertyChanged("BrimetoFerriesItemSelected");
                }
            }
        }

        public BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions BrimetoElevationItemSelected
        {
            get { return _brimetoElevationItemSelected; }
            set
            {
                if (_brimetoElevationItemSelected != value)
                {
                    _brimetoElevationItemSelected = value;
                    OnPropertyChanged("BrimetoElevationItemSelected");
                }
            }
        }

        /// <summary>
        /// Populate loads the stored value for existing entities and uses 7500 for new ones.
        /// Validate checks it only while the Brimeto tab is visible and the routing settings are
        /// on.
        /// </summary>
        public Double BrimetoElevationValueFt
        {
            get { return _brimetoElevationValueFt; }
            set
            {
                if (_brimetoElevationValueFt != value)
                {
                    _brimetoElevationValueFt = value;
                    OnPropertyChanged("BrimetoElevationValueFt");
                }
            }
        }

        public BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions BrimetoGovernorSpeedLimitItemSelected
        {
            get { return _brimetoGovernorSpeedLimitItemSelected; }
            set
            {
                if (_brimetoGovernorSpeedLimitItemSelected != value)
                {
                    _brimetoGovernorSpeedLimitItemSelected = value;
                    OnPropertyChanged("BrimetoGovernorSpeedLimitItemSelected");
                }
            }
        }

        /// <summary>
        /// Populate loads the stored value for existing entities and uses 55 for new ones. It is
        /// checked under the same condition as the elevation value.
        /// </summary>
        public Double BrimetoGovernorSpeedLimitValueMph
        {
            get { return _brimetoGovernorSpeedLimitValueMph; }
            set
            {
                if (_brimetoGovernorSpeedLimitValueMph != value)
                {
                    _brimetoGovernorSpeedLimitValueMph = value;
                    OnPropertyChanged("BrimetoGovernorSpeedLimitValueMph");
                }
            }
        }

        public BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions BrimetoHazmatItemSelected
        {
            get { return _brimetoHazmatItemSelected; }
            set
            {
                if (_brimetoHazmatItemSelected != value)
                {
                    _brimetoHazmatItemSelected = value;
                    OnPropertyChanged("BrimetoHazmatItemSelected");
                }
            }
        }

        public BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions BrimetoPropaneRestrTunnelsItemSelected
        {
            get { return _brimetoPropaneRestrTunnelsItemSelected; }
            set
            {
                if (_brimetoPropaneRestrTunnelsItemSelected != value)
                {
                    _brimetoPropaneRestrTunnelsItemSelected = value;
                    OnPropertyChanged("BrimetoPropaneRestrTunnelsItemSelected");
                }
            }
        }

        public BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions BrimetoDisplayRestrOnMapItemSelected
        {
            get { return _brimetoDisplayRestrOnMapItemSelected; }
            set
            {
                if (_brimetoDisplayRestrOnMapItemSelected != value)
                {
                    _brimetoDisplayRestrOnMapItemSelected = value;
                    OnPropertyChanged("BrimetoDisplayRestrOnMapItemSelected");
                }
            }
        }

        public BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions BrimetoFenraRioworkItemSelected
        {
            get { return _brimetoFenraRioworkItemSelected; }
            set
            {
                if (_brimetoFenraRioworkItemSelected != value)
                {
                    _brimetoFenraRioworkItemSelected = value;
                    OnPropertyChanged("BrimetoFenraRioworkItemSelected");
                }
            }
        }
        #endregion

        #region Additional Settings Group

        /// <summary>
        /// True only when both navigation flags on UserPermissions are set. It is computed on each
        /// read and raises no notification.
        /// </summary>
        public bool IsBrimetoRoutingOptionsTabVisible => UserPermissions.HasNavigation && UserPermissions.Current.UseCoPilotNavigation;

        /// <summary>
        /// False when the routing path settings are off or the vehicle type is Truck or Bus. For
        /// example, Truck with the settings on gives false, and AutoVanOrPickup with the settings
        /// on gives true.
        /// </summary>
        public bool IsBrimetoPropaneRestrTunnelsEnabled => BrimetoIsRoutingPathSettingsEnabled && BrimetoVehicleTypeItemSelected != BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Truck &&
                                                           BrimetoVehicleTypeItemSelected != BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Bus;

        #endregion

        #endregion Brimeto Navigation Properties

        /// <summary>
        /// Changes item as well as reading it: each null sub-object (Height, Length, Width, Weight,
        /// VariableCost, Capacity, IdlingFuelUsagePerHour, AlternativeDeliveryVehicle with its
        /// FixedSpeed, and BrimetoRoutingOptions) is replaced with a new default instance. All unit
        /// fields are chosen before the Brimeto setters run, because those setters convert the
        /// dimension ranges into these units.
        /// </summary>
        public override void Populate(EquipmentType item, EntityEditState editState, Collection<EquipmentType> existingEntities)
        {
            base.Populate(item, editState, null);

            // Resolved once here and used by every unit choice below.
            var session = _container.Resolve<UserSession>();
            var userSettings = session.User.Settings;

            if (editState == EntityEditState.Existing)
            {
                // Only an existing entity keeps its identifier. A new one always starts empty,
                // whatever item carries, so the user must enter a fresh identifier.
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }
            Description = item.Description ?? string.Empty;
            if (item.Height == null)
            {
                item.Height = new Length();
            }
            // Only the number is read from item.Height. _heightUnit comes from the fallback chain
            // below, not from the unit stored on item.Height.
            Height = item.Height.Value;
            if (CurrentBusinessUnit.MeasurementOptions.LengthUnit.ToLocalizedString() != null)
            {
                if (userSettings.MeasurementOptions != null)
                    _heightUnit = userSettings.MeasurementOptions.LengthUnit;
                else
                    _heightUnit = CurrentBusinessUnit.MeasurementOptions.LengthUnit;
            }
            else
            {
                _heightUnit = SingleRegionContext.CurrentMeasurementOptions.LengthUnit;
            }

            if (item.Length == null)
            {
                item.Length = new Length();
            }
            Length = item.Length.Value;
            if (CurrentBusinessUnit.MeasurementOptions.LengthUnit.ToLocalizedString() != null)
            {
                if (userSettings.MeasurementOptions != null)
                    _lengthUnit = userSettings.MeasurementOptions.LengthUnit;
                else
                    _lengthUnit = CurrentBusinessUnit.MeasurementOptions.LengthUnit;
            }
            else
            {
                _lengthUnit = SingleRegionContext.CurrentMeasurementOptions.LengthUnit;
            }

            if (item.Width == null)
            {
                item.Width = new Length();
            }
            Width = item.Width.Value;
            if (CurrentBusinessUnit.MeasurementOptions.LengthUnit.ToLocalizedString() != null)
            {
                if (userSettings.MeasurementOptions != null)
                    _widthUnit = userSettings.MeasurementOptions.LengthUnit;
                else
                    _widthUnit = CurrentBusinessUnit.MeasurementOptions.LengthUnit;
            }
            else
            {
                _widthUnit = SingleRegionContext.CurrentMeasurementOptions.LengthUnit;
            }

            if (item.Weight == null)
            {
                item.Weight = new Weight();
            }
            Weight = item.Weight.Value;
            if (CurrentBusinessUnit.MeasurementOptions.WeightUnit.ToLocalizedString() != null)
            {
                if (userSettings.MeasurementOptions != null)
                    _weightUnit = userSettings.MeasurementOptions.WeightUnit;
                else
                    _weightUnit = CurrentBusinessUnit.MeasurementOptions.WeightUnit;
            }
            else
            {
                _weightUnit = SingleRegionContext.CurrentMeasurementOptions.WeightUnit;
            }

            // Fixed and hourly costs are plain numbers with no unit field of their own.
            FixedCost = item.FixedCost;
            if (item.VariableCost == null)
            {
                item.VariableCost = new DistanceCost();
            }
            // VariableCost takes its unit from _distanceUnit, chosen just below, not from the
            // stored cost's unit.
            VariableCost = item.VariableCost.Value;
            if (CurrentBusinessUnit.MeasurementOptions.DistanceUnit.ToLocalizedString() != null)
            {
                if (userSettings.MeasurementOptions != null)
                    _distanceUnit = userSettings.MeasurementOptions.DistanceUnit;
                else
                    _distanceUnit = CurrentBusinessUnit.MeasurementOptions.DistanceUnit;
            }
            else
            {
                _distanceUnit = SingleRegionContext.CurrentMeasurementOptions.DistanceUnit;
            }

            HourlyCost = item.HourlyCost;
            AverageFuelConsumption = item.AverageFuelConsumption;
            CarbonFactor = item.CarbonFactor;
            HeightWeightRestricted = item.RestrictedHeightWeight;
            TimeOfDayRestricted = item.RestrictedTimeOfDay;
            CommercialRoadsRestricted = item.RestrictedCommercialRoads;
            // A missing capacity becomes a default Quantities, so the three size capacities below
            // always have an object to read.
            if (item.Capacity == null)
            {
                item.Capacity = new Quantities();
            }
            Size1Capacity = item.Capacity.Size1;
            Size2Capacity = item.Capacity.Size2;
            Size3Capacity = item.Capacity.Size3;
            AdjustTravelTimePercent = item.AdjustTravelTimePercent;
            AdjustTravelTimePerStop = item.AdjustTravelTimePerStop;
            // Goes through the Distance setter, so only the number is kept and _distanceUnit
            // supplies the unit.
            AdjustTravelTimePerStopDistance = item.AdjustTravelTimePerStopDistance;
            AdjustServiceTimePercent = item.AdjustServiceTimePercent;
            if (item.IdlingFuelUsagePerHour == null)
            {
                item.IdlingFuelUsagePerHour = new LiquidVolume();
            }
            IdlingFuelUsagePerHour = item.IdlingFuelUsagePerHour.Value;
            if (CurrentBusinessUnit.MeasurementOptions.LiquidVolumeUnit.ToLocalizedString() != null)
            {
                if (userSettings.MeasurementOptions != null)
                    _liquidVolumeUnit = userSettings.MeasurementOptions.LiquidVolumeUnit;
                else
                    _liquidVolumeUnit = CurrentBusinessUnit.MeasurementOptions.LiquidVolumeUnit;
            }
            else
            {
                _liquidVolumeUnit = SingleRegionContext.CurrentMeasurementOptions.LiquidVolumeUnit;
            }
            // New entities default to a power unit of classification Vehicle, and the user may
            // switch the power unit type. For existing ones, the stored PowerUnit flag sets both
            // Trailer and Vehicle, and switching is allowed only when the compliance flag is off.
            if (editState == EntityEditState.New)
            {
                Classification = EquipmentClassification.Vehicle;
                Trailer = false;
                Vehicle = true;
                AllowPowerUnitTypeChange = true;
            }
            else
            {
                Classification = item.Classification;
                Trailer = !item.PowerUnit;
                Vehicle = item.PowerUnit;
                AllowPowerUnitTypeChange = !UserPermissions.HasCompliance;
            }

            if (item.AlternativeDeliveryVehicle == null)
            {
                item.AlternativeDeliveryVehicle = new AlternativeDeliveryVehicle();
            }
            // The flag is applied before the fixed speed, so the stored speed set a few lines
            // below is not cleared by the flag's reset.
            IsAlternativeDeliveryVehicle = item.AlternativeDeliveryVehicle.IsEnabled;
            IgnoreOneWayRoadRestrictions = item.AlternativeDeliveryVehicle.IgnoreOneWays;
            AvoidInterstatesAndHighways = item.AlternativeDeliveryVehicle.ProhibitInterstateAndHighwayTravel;
            AllowWalkwaysAndFerries = item.AlternativeDeliveryVehicle.AllowWalkwaysAndFerriesTravel;
            if (item.AlternativeDeliveryVehicle.FixedSpeed == null)
            {
                item.AlternativeDeliveryVehicle.FixedSpeed = new Speed();
            }
            AlternativeDeliveryVehicleFixedTravelSpeed = item.AlternativeDeliveryVehicle.FixedSpeed.Value;
            if (CurrentBusinessUnit.MeasurementOptions.SpeedUnit.ToLocalizedString() != null)
            {
                if (userSettings.MeasurementOptions != null)
                    _speedUnit = userSettings.MeasurementOptions.SpeedUnit;
                else
                    _speedUnit = CurrentBusinessUnit.MeasurementOptions.SpeedUnit;
            }
            else
            {
                _speedUnit = SingleRegionContext.CurrentMeasurementOptions.SpeedUnit;
            }

            // The child list receives the entity's compartments together with the same edit state.
            CompartmentDetailListViewModel.Populate(item.Compartments, editState);

            PopulateNumberOfAxlesList();
            NumberOfAxles = item.NumberOfAxles;
            ExemptFromTolls = item.ExemptFromTolls;

            // Brimeto routing options
            var brimetoEquipmentTypeRoutingOptions = item.BrimetoRoutingOptions ?? new BrimetoEquipmentTypeRoutingOptions();
            if (brimetoEquipmentTypeRoutingOptions != null)
            {
                // The flag is set first, so the vehicle-type setter below already knows whether
                // the Brimeto ranges are in force when it decides whether to rebuild the
                // validators.
                BrimetoIsRoutingPathSettingsEnabled = brimetoEquipmentTypeRoutingOptions.AreCopilotSettingsEnabled;
                
                // For Truck or Bus this setter forces the propane option to No, but the stored
                // propane option assigned a few lines later replaces that value.
                BrimetoVehicleTypeItemSelected = brimetoEquipmentTypeRoutingOptions.VehicleTypeOptions;
                BrimetoRoutingTypeItemSelected = brimetoEquipmentTypeRoutingOptions.RoutingTypeOptions;
                BrimetoInternationalBordersItemSelected = brimetoEquipmentTypeRoutingOptions.IntBordersOptions;
                BrimetoTollsRoadsItemSelected = brimetoEquipmentTypeRoutingOptions.TollRoadsOptions;
                
                BrimetoFerriesItemSelected = brimetoEquipmentTypeRoutingOptions.FerriesOptions;
                BrimetoElevationItemSelected = brimetoEquipmentTypeRoutingOptions.ElevationOptions;

                BrimetoGovernorSpeedLimitItemSelected = brimetoEquipmentTypeRoutingOptions.GovSpeedLimitOptions;
                BrimetoHazmatItemSelected = brimetoEquipmentTypeRoutingOptions.HazmatOptions;

                BrimetoPropaneRestrTunnelsItemSelected = brimetoEquipmentTypeRoutingOptions.PropaneRestrTunnelsOptions;
                BrimetoDisplayRestrOnMapItemSelected = brimetoEquipmentTypeRoutingOptions.DisplayRestrOnMapOptions;
                BrimetoFenraRioworkItemSelected = brimetoEquipmentTypeRoutingOptions.FenraRioworkOptions;

                // Existing entities keep their stored elevation and governor limit; new ones start
                // at 7500 ft and 55 mph.
                if (editState == EntityEditState.Existing)
                {
                    BrimetoElevationValueFt = brimetoEquipmentTypeRoutingOptions.ElevationFtValue;
                    BrimetoGovernorSpeedLimitValueMph = brimetoEquipmentTypeRoutingOptions.GovSpeedLimitMPHValue;
                }
                else
                {
                    BrimetoElevationValueFt = 7500;
                    BrimetoGovernorSpeedLimitValueMph = 55;
                }

                // Each list holds the localized names of every value of its enum, in the order
                // EnumeratorTool returns them. Both boolean arguments are passed as false for
                // every list.
                BrimetoVehicleTypeList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions>(false, false));
                BrimetoRoutingTypeList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotRoutingTypeOptions>(false, false));
                BrimetoInternationalBordersList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotIntBordersOptions>(false, false));
                BrimetoTollRoadsList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotTollRoadsOptions>(false, false));
                BrimetoFerriesList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotFerriesOptions>(false, false));
                BrimetoElevationList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotElevationOptions>(false, false));
                BrimetoGovernorSpeedList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotGovSpeedLimitOptions>(false, false));
                BrimetoHazmatList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotHazmatOptions>(false, false));
                BrimetoPropaneRestrTunnelsList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotPropaneRestrTunnelsOptions>(false, false));
                BrimetoDisplayRestrOnMapList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotDisplayRestrOnMapOptions>(false, false));
                BrimetoFenraRioworkList = new List<string>(EnumeratorTool.GetLocalizedValueCollection<BrimetoEquipmentTypeRoutingOptions.CopilotFenraRioworkOptions>(false, false));
            }
            // Writes the options back, so item never leaves Populate with null
            // BrimetoRoutingOptions and PrepareItem later finds the same object.
            item.BrimetoRoutingOptions = brimetoEquipmentTypeRoutingOptions;

            // Called explicitly because the setters above skip their validator update when a value
            // equals the field, and the vehicle-type setter also skips it while the tab is hidden.
            // For example, a second Populate loading the same flag and vehicle type triggers
            // neither setter. This call makes the shared validators match the loaded state.
            SetVehicleDimensionValidators();

            // Reset after all the setters above, so a freshly loaded editor starts out unchanged.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Copies the edited fields back into item. Height, Length, Width and the fixed speed are
        /// replaced with new objects built from value and unit, while Weight, VariableCost,
        /// IdlingFuelUsagePerHour and Capacity are updated in place. Every unit comes from a field
        /// set in Populate, so Populate must have run first.
        /// </summary>
        public override void PrepareItem(ref EquipmentType item)
        {
            base.PrepareItem(ref item);

            // Every saved item is tied to the business unit key read in the constructor, whatever
            // key it carried before.
            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;
            if (item.Height == null)
            {
                item.Height = new Length();
            }
            // The new Length pairs the edited number with _heightUnit, so a changed unit
            // preference takes effect only after the next Populate.
            item.Height = new Length(_heightValue, _heightUnit);
            if (item.Length == null)
            {
                item.Length = new Length();
            }
            item.Length = new Length(_lengthValue, _lengthUnit);
            if (item.Weight == null)
            {
                item.Weight = new Weight();
            }
            // Weight is updated in place, both value and unit, on the object that is already on
            // the item.
            item.Weight.Value = _weightValue;
            item.Weight.Unit = _weightUnit;
            if (item.Width == null)
            {
                item.Width = new Length();
            }
            item.Width = new Length(_widthValue, _widthUnit);
            item.FixedCost = FixedCost;
            if (item.VariableCost == null)
            {
                item.VariableCost = new DistanceCost();
            }
            // The variable cost is saved in _distanceUnit, the same unit as the per-stop distance
            // below.
            item.VariableCost.Value = _variableCostValue;
            item.VariableCost.Unit = _distanceUnit;
            item.HourlyCost = HourlyCost;
            item.AverageFuelConsumption = AverageFuelConsumption;
            item.CarbonFactor = CarbonFactor;
            item.RestrictedHeightWeight = HeightWeightRestricted;
            item.RestrictedTimeOfDay = TimeOfDayRestricted;
            item.RestrictedCommercialRoads = CommercialRoadsRestricted;
            if (item.Capacity == null)
            {
                item.Capacity = new Quantities();
            }
            item.Capacity.Size1 = _capacitySize1;
            item.Capacity.Size2 = _capacitySize2;
            item.Capacity.Size3 = _capacitySize3;

            item.AdjustTravelTimePercent = AdjustTravelTimePercent;
            item.AdjustTravelTimePerStop = AdjustTravelTimePerStop;
            // Saves a new Distance built by the property getter, carrying _distanceUnit as its
            // unit.
            item.AdjustTravelTimePerStopDistance = AdjustTravelTimePerStopDistance;
            item.AdjustServiceTimePercent = AdjustServiceTimePercent;
            if (item.IdlingFuelUsagePerHour == null)
            {
                item.IdlingFuelUsagePerHour = new LiquidVolume();
            }
            item.IdlingFuelUsagePerHour.Value = IdlingFuelUsagePerHour;
            item.IdlingFuelUsagePerHour.Unit = _liquidVolumeUnit;
            item.Classification = Classification;
            // Only Vehicle is saved. Trailer has no field on the entity and is rebuilt as the
            // opposite of PowerUnit in Populate.
            item.PowerUnit = Vehicle;
            if (item.AlternativeDeliveryVehicle == null)
            {
                item.AlternativeDeliveryVehicle = new AlternativeDeliveryVehicle();
            }
            item.AlternativeDeliveryVehicle.IsEnabled = IsAlternativeDeliveryVehicle;
            item.AlternativeDeliveryVehicle.IgnoreOneWays = IgnoreOneWayRoadRestrictions;
            item.AlternativeDeliveryVehicle.ProhibitInterstateAndHighwayTravel = AvoidInterstatesAndHighways;
            item.AlternativeDeliveryVehicle.AllowWalkwaysAndFerriesTravel = AllowWalkwaysAndFerries;
            if (item.AlternativeDeliveryVehicle.FixedSpeed == null)
            {
                item.AlternativeDeliveryVehicle.FixedSpeed = new Speed();
            }
            // Saved in _speedUnit. If the alternative delivery flag was turned off while editing,
            // the setter has already zeroed this speed.
            item.AlternativeDeliveryVehicle.FixedSpeed = new Speed(AlternativeDeliveryVehicleFixedTravelSpeed, _speedUnit);
            // Stores an array of the child list's current items, so later changes to the list do
            // not change this array.
            item.Compartments = CompartmentDetailListViewModel.Items.ToArray();

            item.NumberOfAxles = NumberOfAxles;
            item.ExemptFromTolls = ExemptFromTolls;

            // Brimeto routing options
            var brimetoEquipmentTypeRoutingOptions = item.BrimetoRoutingOptions ?? new BrimetoEquipmentTypeRoutingOptions();
            if (brimetoEquipmentTypeRoutingOptions != null)
            {
                brimetoEquipmentTypeRoutingOptions.AreCopilotSettingsEnabled = BrimetoIsRoutingPathSettingsEnabled;
                
                brimetoEquipmentTypeRoutingOptions.VehicleTypeOptions = BrimetoVehicleTypeItemSelected;
                brimetoEquipmentTypeRoutingOptions.RoutingTypeOptions = BrimetoRoutingTypeItemSelected;
                brimetoEquipmentTypeRoutingOptions.IntBordersOptions = BrimetoInternationalBordersItemSelected;
                brimetoEquipmentTypeRoutingOptions.TollRoadsOptions = BrimetoTollsRoadsItemSelected;
                
                brimetoEquipmentTypeRoutingOptions.FerriesOptions = BrimetoFerriesItemSelected;
                brimetoEquipmentTypeRoutingOptions.ElevationOptions = BrimetoElevationItemSelected;
                // The cast truncates toward zero, so an elevation of 7500.9 ft is saved as 7500,
                // and a governor limit of 55.7 mph (a few lines below) as 55.
                brimetoEquipmentTypeRoutingOptions.ElevationFtValue = (int)BrimetoElevationValueFt;

                brimetoEquipmentTypeRoutingOptions.GovSpeedLimitOptions = BrimetoGovernorSpeedLimitItemSelected;
                brimetoEquipmentTypeRoutingOptions.GovSpeedLimitMPHValue = (int)BrimetoGovernorSpeedLimitValueMph;
                brimetoEquipmentTypeRoutingOptions.HazmatOptions = BrimetoHazmatItemSelected;
                
                brimetoEquipmentTypeRoutingOptions.PropaneRestrTunnelsOptions = BrimetoPropaneRestrTunnelsItemSelected;
                brimetoEquipmentTypeRoutingOptions.DisplayRestrOnMapOptions = BrimetoDisplayRestrOnMapItemSelected;
                brimetoEquipmentTypeRoutingOptions.FenraRioworkOptions = BrimetoFenraRioworkItemSelected;
            }
            item.BrimetoRoutingOptions = brimetoEquipmentTypeRoutingOptions;

            // Cleared after the copy, so the state that has just been written counts as unchanged.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Runs the validators in a fixed order and returns the first failing result, so only one
        /// problem is reported at a time; base.Validate runs only when all these checks pass. The
        /// height, length, width and weight checks use the validators last installed by
        /// SetVehicleDimensionValidators. These are static members of EquipmentType, so another
        /// instance may have installed them.
        /// </summary>
        public override ValidationResult Validate()
        {
            var validationResult = EquipmentType.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.FixedCostValidator.Validate(FixedCost, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.VariableCostValueValidator.Validate(VariableCost, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.HourlyCostValueValidator.Validate(HourlyCost, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.AdjustTravelTimePercentValidator.Validate(AdjustTravelTimePercent, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.AdjustServiceTimePercentValidator.Validate(AdjustServiceTimePercent, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            // Checks only the raw number; the distance unit plays no part in this check.
            validationResult = EquipmentType.AdjustTravelTimePerStopDistanceValueValidator.Validate(AdjustTravelTimePerStopDistanceValue, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            // Weight, Height, Length and Width go through the swappable validators. While the
            // Brimeto ranges are active, their bounds depend on the selected vehicle type and are
            // expressed in this view model's units.
            validationResult = EquipmentType.WeightValueValidator.Validate(Weight, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.HeightValueValidator.Validate(Height, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.LengthValueValidator.Validate(Length, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.WidthValueValidator.Validate(Width, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.CarbonFactorValidator.Validate(CarbonFactor, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.AverageFuelConsumptionValidator.Validate(AverageFuelConsumption, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.CapacitySize1Validator.Validate(Size1Capacity, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.CapacitySize2Validator.Validate(Size2Capacity, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.CapacitySize3Validator.Validate(Size3Capacity, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            validationResult = EquipmentType.IdlingFuelUsagePerHourValidator.Validate(IdlingFuelUsagePerHour, CultureInfo.CurrentUICulture);
            if (!validationResult.IsValid)
                return validationResult;

            if (IsAlternativeDeliveryVehicle)
            {
                // The range is chosen by the region speed unit read at construction: miles per
                // hour uses the mph validator, and any other unit uses the km/h one.
                if (_measurementOptions.SpeedUnit == SpeedUnit.MilesPerHour)
                {
                    validationResult = EquipmentType.AlternativeDeliveryVehicleFixedSpeedMilesPerHourValueValidator.Validate(AlternativeDeliveryVehicleFixedTravelSpeed, CultureInfo.CurrentUICulture);
                }
                else
                {
                    validationResult = EquipmentType.AlternativeDeliveryVehicleFixedSpeedKilometersPerHourValueValidator.Validate(AlternativeDeliveryVehicleFixedTravelSpeed, CultureInfo.CurrentUICulture);
                }
                if (!validationResult.IsValid)
                    return validationResult;
            }

            // Elevation and governor limit are checked only under the same condition that installs
            // the Brimeto dimension ranges: tab visible and routing settings on.
            if (IsBrimetoRoutingOptionsTabVisible && BrimetoIsRoutingPathSettingsEnabled)
            {
                validationResult = EquipmentType.BrimetoElevationFtValueValidator.Validate(BrimetoElevationValueFt, CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid)
                    return validationResult;

                validationResult = EquipmentType.BrimetoGovernorSpeedLimitMphValueValidator.Validate(BrimetoGovernorSpeedLimitValueMph, CultureInfo.CurrentUICulture);
                if (!validationResult.IsValid)
                    return validationResult;
            }

            return base.Validate();
        }

        /// <summary>
        /// Static because it depends only on the current user's permission to save EquipmentType,
        /// not on this instance.
        /// </summary>
        private static bool GetSavePermission()
        {
            return UserPermissions.Current.CanSave(typeof(EquipmentType));
        }
        /// <summary>
        /// Produces an empty first entry followed by "2" through "20", 20 entries in all, with no
        /// "1". The list is replaced on every call.
        /// </summary>
        private void PopulateNumberOfAxlesList()
        {
            NumberOfAxlesList = new List<string>();
            NumberOfAxlesList.Add("");
            for (int i = 2; i <= 20; i++)
            {
                NumberOfAxlesList.Add(i.ToString());
            }
        }

        /// <summary>
        /// Chooses the Height, Length, Width and Weight validators. With the tab visible and the
        /// routing settings on, each is replaced by its Brimeto variant and given bounds for the
        /// selected vehicle type, converted into this view model's units; otherwise the default
        /// validators are restored. The validators are static members of EquipmentType, so the
        /// choice applies to every user of them and the last caller wins.
        /// </summary>
        private void SetVehicleDimensionValidators()
        {
            if (IsBrimetoRoutingOptionsTabVisible && BrimetoIsRoutingPathSettingsEnabled)
            {
                EquipmentType.HeightValueValidator = EquipmentType.HeightValueWithBrimetoRoutingValidator;
                // The tuple deconstruction declares refMin and refMax here; the next three
                // dimensions reuse the same variables.
                var (refMin, refMax) = GetMinMaxForHeightWithBrimetoRouting();
                // The bounds are set after the swap, so they overwrite whatever an earlier call or
                // another instance left on this validator.
                EquipmentType.HeightValueValidator.MinValue = refMin; 
                EquipmentType.HeightValueValidator.MaxValue = refMax;

                EquipmentType.LengthValueValidator = EquipmentType.LengthValueWithBrimetoRoutingValidator;
                (refMin, refMax) = GetMinMaxForLengthWithBrimetoRouting();
                EquipmentType.LengthValueValidator.MinValue = refMin;
                EquipmentType.LengthValueValidator.MaxValue = refMax;

                EquipmentType.WidthValueValidator = EquipmentType.WidthValueWithBrimetoRoutingValidator;
                (refMin, refMax) = GetMinMaxForWidthWithBrimetoRouting();
                EquipmentType.WidthValueValidator.MinValue = refMin;
                EquipmentType.WidthValueValidator.MaxValue = refMax;

                EquipmentType.WeightValueValidator = EquipmentType.WeightValueWithBrimetoRoutingValidator;
                (refMin, refMax) = GetMinMaxForWeightWithBrimetoRouting();
                EquipmentType.WeightValueValidator.MinValue = refMin;
                EquipmentType.WeightValueValidator.MaxValue = refMax;
            }
            else
            {
                // The defaults are restored without changing any of their bounds.
                EquipmentType.HeightValueValidator = EquipmentType.DefaultHeightValueValidator;
                EquipmentType.LengthValueValidator = EquipmentType.DefaultLengthValueValidator;
                EquipmentType.WidthValueValidator = EquipmentType.DefaultWidthValueValidator;
                EquipmentType.WeightValueValidator = EquipmentType.DefaultWeightValueValidator;
            }
        }

        /// <summary>
        /// Returns the height bounds for the selected vehicle type. The table is in inches: Truck
        /// 60 to 180, Bus 60 to 163.2, AutoVanOrPickup 60 to 84. Each bound is divided by 12 into
        /// feet, converted to _heightUnit and rounded to 4 decimals. For a Truck with metres, 60 in
        /// is 5 ft, or 1.524 m, and 180 in is 15 ft, or 4.572 m.
        /// </summary>
        private (double refMin, double refMax) GetMinMaxForHeightWithBrimetoRouting()
        {
            double refMin = 0;
            double refMax = 9999.9999;
            // Cleared for any other vehicle type, so the wide default range 0 to 9999.9999 is
            // returned as it is, without conversion.
            bool switchedBaseUnitsFromDefaultMetre = true;
            if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Truck)
            {
                refMin = 60;
                refMax = 180;
            }
            else if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Bus)
            {
                refMin = 60;
                refMax = 163.2;
            }
            else if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.AutoVanOrPickup)
            {
                refMin = 60;
                refMax = 84;
            }
            else
            {
                switchedBaseUnitsFromDefaultMetre = false;
            }
            
            if (switchedBaseUnitsFromDefaultMetre)
            {
                // Converts through feet into _heightUnit. That unit must already be set, which is
                // why Populate chooses every unit before it assigns the Brimeto options.
                refMin = Math.Round(new Measurement.Length(refMin / 12, Measurement.LengthUnit.Feet).AsUnit(_heightUnit), 4);
                refMax = Math.Round(new Measurement.Length(refMax / 12, Measurement.LengthUnit.Feet).AsUnit(_heightUnit), 4);
            }
            return (refMin, refMax);
        }

        /// <summary>
        /// Uses the same scheme for length: Truck 96 to 840 in, Bus 96 to 480, AutoVanOrPickup 96
        /// to 312, converted through feet into _lengthUnit. For a Bus in feet this gives 8 to 40,
        /// and in metres 2.4384 to 12.192.
        /// </summary>
        private (double refMin, double refMax) GetMinMaxForLengthWithBrimetoRouting()
        {
            double refMin = 0;
            double refMax = 9999.9999;
            bool switchedToMetricFromDefault = true;
            if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Truck)
            {
                refMin = 96;
                refMax = 840;
            }
            else if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Bus)
            {
                refMin = 96;
                refMax = 480;
            }
            else if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.AutoVanOrPickup)
            {
                refMin = 96;
                refMax = 312;
            }
            else
            {
                switchedToMetricFromDefault = false;
            }

            if (switchedToMetricFromDefault)
            {
                refMin = Math.Round(new Measurement.Length(refMin / 12, Measurement.LengthUnit.Feet).AsUnit(_lengthUnit), 4);
                refMax = Math.Round(new Measurement.Length(refMax / 12, Measurement.LengthUnit.Feet).AsUnit(_lengthUnit), 4);
            }
            return (refMin, refMax);
        }

        /// <summary>
        /// Truck allows 60 to 102 in; Bus and AutoVanOrPickup share 60 to 96 in. For a Truck in
        /// feet this is 5 to 8.5, and in metres 1.524 to 2.5908. Any other vehicle type keeps 0 to
        /// 9999.9999 without conversion.
        /// </summary>
        private (double refMin, double refMax) GetMinMaxForWidthWithBrimetoRouting()
        {
            double refMin = 0;
            double refMax = 9999.9999;
            bool switchedToMetricFromDefault = true;
            if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Truck)
            {
                refMin = 60;
                refMax = 102;
            }
            else if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Bus 
                     || BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.AutoVanOrPickup)
            {
                refMin = 60;
                refMax = 96;
            }
            else
            {
                switchedToMetricFromDefault = false;
            }

            if (switchedToMetricFromDefault)
            {
                refMin = Math.Round(new Measurement.Length(refMin / 12, Measurement.LengthUnit.Feet).AsUnit(_widthUnit), 4);
                refMax = Math.Round(new Measurement.Length(refMax / 12, Measurement.LengthUnit.Feet).AsUnit(_widthUnit), 4);
            }
            return (refMin, refMax);
        }

        /// <summary>
        /// The bounds are in pounds: Truck 26000 to 156470, Bus 8500 to 26000, AutoVanOrPickup 1500
        /// to 8500. Any other type gives 0 to 999999.9999. Because the Bus ceiling equals the Truck
        /// floor, 26000 lb passes for either type.
        /// </summary>
        private (double refMin, double refMax) GetMinMaxForWeightWithBrimetoRouting()
        {
            double refMin = 0;
            double refMax = 999999.9999;
            bool switchedBaseUnitsFromDefaultPounds = true;
            if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Truck)
            {
                refMin = 26000;
                refMax = 156470;
            }
            else if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.Bus)
            {
                refMin = 8500;
                refMax = 26000;
            }
            else if (BrimetoVehicleTypeItemSelected == BrimetoEquipmentTypeRoutingOptions.CopilotVehicleTypeOptions.AutoVanOrPickup)
            {
                refMin = 1500;
                refMax = 8500;
            }
            else
            {
                switchedBaseUnitsFromDefaultPounds = false;
            }
            
            // Converts only for one of the three vehicle types and a view unit other than pounds.
            // The chain below maps the view's WeightUnit to a Measurement.WeightUnit; a unit with
            // no branch leaves the target at Pounds, so the bounds come back unchanged.
            if (_weightUnit != WeightUnit.Pounds && switchedBaseUnitsFromDefaultPounds)
            {
                Measurement.WeightUnit isoMetricUnit = Measurement.WeightUnit.Pounds;
                if (_weightUnit == WeightUnit.Grams)
                {
                    isoMetricUnit = Measurement.WeightUnit.Kilograms;
                }
                else if (_weightUnit == WeightUnit.MetricTonne)
                {
                    isoMetricUnit = Measurement.WeightUnit.MetricTons;
                }
                else if (_weightUnit == WeightUnit.Ounces)
                {
                    isoMetricUnit = Measurement.WeightUnit.Ounce;
                }
                else if (_weightUnit == WeightUnit.Tons)
                {
                    isoMetricUnit = Measurement.WeightUnit.NetTons;
                }

                // Example: a Truck with MetricTonne maps to MetricTons, so 26000 lb becomes
                // 11.7934 and 156470 lb becomes 70.9736 after rounding to 4 decimals.
                refMin = Math.Round(new Measurement.Weight(refMin, Measurement.WeightUnit.Pounds).AsUnit(isoMetricUnit), 4);
                refMax = Math.Round(new Measurement.Weight(refMax, Measurement.WeightUnit.Pounds).AsUnit(isoMetricUnit), 4);
            }
            return (refMin, refMax);
        }
    }
}
