/*
 * Edits one equipment entity. Populate copies the entity into bindable properties and private
 * fields, PrepareItem writes them back, and both finish by clearing HasUnsavedChanges. Odometer
 * and engine-hour values, together with their source and user-lock flags, change only through the
 * two calibrate commands. Each command opens a dialog view resolved from the Unity container and
 * takes its results only when they are applied. Sources are kept as enums here but are stored on
 * the entity as their names. Validate checks a fixed sequence of fields, returns the first
 * failure, and only then defers to the base rules.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Windows.Controls;
    using System.Windows.Input;

    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;

    /// <summary>
    /// Represents a view model for a piece of Equipment: its general properties and the calibration of its odometer and engine hours.
    /// </summary>
    public class EquipmentViewModel : EntityViewModel<Equipment>
    {
        /// <summary>
        /// Used only to resolve the calibration dialog views.
        /// </summary>
        private readonly IUnityContainer _container;
        private long _businessUnitEntityKey;
        private string _identifier;
        private string _description;
        private bool _isActive;
        private EquipmentType _equipmentType;
        private string _equipmentTypeLookupText;
        private EquipmentProfile _equipmentProfile;
        private string _equipmentProfileLookupText;
        private Depot _depot;
        private string _depotLookupText;
        private Equipment _buddyEquipment;
        private string _buddyEquipmentLookupText;
        private Worker _preferredWorker;
        private string _preferredWorkerLookupText;
        private TelematicsDevice _telematicsDevice;
        private string _telematicsDeviceLookupText;
        private EquipmentManufacturer _equipmentManufacturer;
        private string _equipmentManufacturerLookupText;
        private string _model;
        private string _modelYear;
        private string _licensePlateNumber;
        private string _vehicleIdentificationNumber;
        private string _ownedBy;
        private bool _leased;
        private DateTime? _leasedDate;
        private double? _odometerDisplay;
        /// <summary>
        /// The source and lock fields have no public property. Only Populate and the calibrate
        /// commands set them, and they are passed into the dialogs so each dialog starts from the
        /// current state.
        /// </summary>
        private OdometerSource _odometerSource;
        private bool _odometerSourceIsUserLocked;
        private double? _totalEngineHoursDisplay;
        private TotalEngineRuntimeSource _totalEngineRuntimeSource;
        private bool _totalEngineRuntimeSourceIsUserLocked;

        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentViewModel"/> class.
        /// </summary>
        public EquipmentViewModel(IUnityContainer container, SingleRegionContext regionContext)
        {
            _container = container;
            // Read once; every PrepareItem stamps this key on the entity, replacing whatever the
            // entity held.
            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
            // Both commands are created once here and call the private execute methods below.
            CalibrateOdometerCommand = new DelegateCommandEx(CalibrateOdometerExecute, true);
            CalibrateEngineHoursCommand = new DelegateCommandEx(CalibrateEngineHoursExecute, true);
        }

        public string Identifier
        {
            get { return _identifier; }
            set { if (_identifier != value) { _identifier = value; OnPropertyChanged("Identifier"); } }
        }

        public string Description
        {
            get { return _description; }
            set { if (_description != value) { _description = value; OnPropertyChanged("Description"); } }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { if (_isActive != value) { _isActive = value; OnPropertyChanged("IsActive"); } }
        }

        public EquipmentType EquipmentType
        {
            get { return _equipmentType; }
            // Compares by reference, so a different instance of an equal entity still raises
            // EquipmentType. Any non-null value also overwrites the lookup text field without
            // notifying EquipmentTypeLookupText, while null leaves the old text in place. The
            // other lookup pairs below follow the same pattern.
            set { if (!ReferenceEquals(_equipmentType, value)) { _equipmentType = value; OnPropertyChanged("EquipmentType"); } if (value != null) { _equipmentTypeLookupText = value.ToString(); } }
        }

        public string EquipmentTypeLookupText
        {
            get { return _equipmentTypeLookupText; }
            set { if (_equipmentTypeLookupText != value) { _equipmentTypeLookupText = value; OnPropertyChanged("EquipmentTypeLookupText"); } }
        }

        public EquipmentProfile EquipmentProfile
        {
            get { return _equipmentProfile; }
            set { if (!ReferenceEquals(_equipmentProfile, value)) { _equipmentProfile = value; OnPropertyChanged("EquipmentProfile"); } if (value != null) { _equipmentProfileLookupText = value.ToString(); } }
        }

        public string EquipmentProfileLookupText
        {
            get { return _equipmentProfileLookupText; }
            set { if (_equipmentProfileLookupText != value) { _equipmentProfileLookupText = value; OnPropertyChanged("EquipmentProfileLookupText"); } }
        }

        public Depot Depot
        {
            get { return _depot; }
            set { if (!ReferenceEquals(_depot, value)) { _depot = value; OnPropertyChanged("Depot"); } if (value != null) { _depotLookupText = value.ToString(); } }
        }

        public string DepotLookupText
        {
            get { return _depotLookupText; }
            set { if (_depotLookupText != value) { _depotLookupText = value; OnPropertyChanged("DepotLookupText"); } }
        }

        public Equipment BuddyEquipment
        {
            get { return _buddyEquipment; }
            set { if (!ReferenceEquals(_buddyEquipment, value)) { _buddyEquipment = value; OnPropertyChanged("BuddyEquipment"); } if (value != null) { _buddyEquipmentLookupText = value.ToString(); } }
        }

        public string BuddyEquipmentLookupText
        {
            get { return _buddyEquipmentLookupText; }
            set { if (_buddyEquipmentLookupText != value) { _buddyEquipmentLookupText = value; OnPropertyChanged("BuddyEquipmentLookupText"); } }
        }

        public Worker PreferredWorker
        {
            get { return _preferredWorker; }
            set { if (!ReferenceEquals(_preferredWorker, value)) { _preferredWorker = value; OnPropertyChanged("PreferredWorker"); } if (value != null) { _preferredWorkerLookupText = value.ToString(); } }
        }

        public string PreferredWorkerLookupText
        {
            get { return _preferredWorkerLookupText; }
            set { if (_preferredWorkerLookupText != value) { _preferredWorkerLookupText = value; OnPropertyChanged("PreferredWorkerLookupText"); } }
        }

        public TelematicsDevice TelematicsDevice
        {
            get { return _telematicsDevice; }
            set { if (!ReferenceEquals(_telematicsDevice, value)) { _telematicsDevice = value; OnPropertyChanged("TelematicsDevice"); } if (value != null) { _telematicsDeviceLookupText = value.ToString(); } }
        }

        public string TelematicsDeviceLookupText
        {
            get { return _telematicsDeviceLookupText; }
            set { if (_telematicsDeviceLookupText != value) { _telematicsDeviceLookupText = value; OnPropertyChanged("TelematicsDeviceLookupText"); } }
        }

        public EquipmentManufacturer EquipmentManufacturer
        {
            get { return _equipmentManufacturer; }
            set { if (!ReferenceEquals(_equipmentManufacturer, value)) { _equipmentManufacturer = value; OnPropertyChanged("EquipmentManufacturer"); } if (value != null) { _equipmentManufacturerLookupText = value.ToString(); } }
        }

        public string EquipmentManufacturerLookupText
        {
            get { return _equipmentManufacturerLookupText; }
            set { if (_equipmentManufacturerLookupText != value) { _equipmentManufacturerLookupText = value; OnPropertyChanged("EquipmentManufacturerLookupText"); } }
        }

        public string Model
        {
            get { return _model; }
            set { if (_model != value) { _model = value; OnPropertyChanged("Model"); } }
        }

        public string ModelYear
        {
            get { return _modelYear; }
            set { if (_modelYear != value) { _modelYear = value; OnPropertyChanged("ModelYear"); } }
        }

        public string LicensePlateNumber
        {
            get { return _licensePlateNumber; }
            set { if (_licensePlateNumber != value) { _licensePlateNumber = value; OnPropertyChanged("LicensePlateNumber"); } }
        }

        public string VehicleIdentificationNumber
        {
            get { return _vehicleIdentificationNumber; }
            set { if (_vehicleIdentificationNumber != value) { _vehicleIdentificationNumber = value; OnPropertyChanged("VehicleIdentificationNumber"); } }
        }

        public string OwnedBy
        {
            get { return _ownedBy; }
            set { if (_ownedBy != value) { _ownedBy = value; OnPropertyChanged("OwnedBy"); } }
        }

        public bool Leased
        {
            get { return _leased; }
            set { if (_leased != value) { _leased = value; OnPropertyChanged("Leased"); } }
        }

        public DateTime? LeasedDate
        {
            get { return _leasedDate; }
            set { if (_leasedDate != value) { _leasedDate = value; OnPropertyChanged("LeasedDate"); } }
        }

        /// <summary>
        /// Gets the odometer reading, which the calibrate odometer dialog sets.
        /// </summary>
        public double? OdometerDisplay
        {
            get { return _odometerDisplay; }
            // The setter is private, so only Populate and the calibrate odometer command change
            // the reading.
            private set { if (_odometerDisplay != value) { _odometerDisplay = value; OnPropertyChanged("OdometerDisplay"); } }
        }

        /// <summary>
        /// Gets the total engine hours, which the calibrate engine hours dialog sets.
        /// </summary>
        public double? TotalEngineHoursDisplay
        {
            get { return _totalEngineHoursDisplay; }
            private set { if (_totalEngineHoursDisplay != value) { _totalEngineHoursDisplay = value; OnPropertyChanged("TotalEngineHoursDisplay"); } }
        }

        public ICommand CalibrateOdometerCommand { get; private set; }

        public ICommand CalibrateEngineHoursCommand { get; private set; }

        private void CalibrateOdometerExecute()
        {
            // A fresh dialog is resolved for each calibration and populated with the current
            // reading, source and lock flag.
            var view = _container.Resolve<ICalibrateOdometerView>();
            view.ViewModel.Populate(OdometerDisplay, _odometerSource, _odometerSourceIsUserLocked);
            RegionTool.AddView(view);

            // WasApplied is read as soon as RegionTool.AddView returns. Values are copied back
            // only when it is true; otherwise nothing in this view model changes.
            if (view.ViewModel.WasApplied)
            {
                OdometerDisplay = view.ViewModel.Odometer;
                _odometerSource = view.ViewModel.OdometerSource;
                _odometerSourceIsUserLocked = view.ViewModel.OdometerSourceIsUserLocked;
                // Set directly because the source and lock fields change without any notification,
                // and the OdometerDisplay setter raises a change only when the reading itself
                // differs.
                HasUnsavedChanges = true;
            }
        }

        /// <summary>
        /// Follows the same flow as the odometer calibration, for the total engine hours and their
        /// runtime source.
        /// </summary>
        private void CalibrateEngineHoursExecute()
        {
            var view = _container.Resolve<ICalibrateEngineHoursView>();
            view.ViewModel.Populate(TotalEngineHoursDisplay, _totalEngineRuntimeSource, _totalEngineRuntimeSourceIsUserLocked);
            RegionTool.AddView(view);

            if (view.ViewModel.WasApplied)
            {
                TotalEngineHoursDisplay = view.ViewModel.EngineHours;
                _totalEngineRuntimeSource = view.ViewModel.TotalEngineRuntimeSource;
                _totalEngineRuntimeSourceIsUserLocked = view.ViewModel.TotalEngineRuntimeSourceIsUserLocked;
                HasUnsavedChanges = true;
            }
        }

        /// <inheritdoc />
        public override void Populate(Equipment item, EntityEditState editState, Collection<Equipment> existingEntities)
        {
            // The existingEntities argument is not forwarded to the base.
            base.Populate(item, editState);

            // A new entity starts with an empty identifier; an existing one keeps its identifier,
            // with null turned into an empty string.
            Identifier = editState == EntityEditState.Existing ? item.Identifier ?? string.Empty : string.Empty;
            Description = item.Description ?? string.Empty;
            // A new entity is always active; an existing one keeps its stored flag.
            IsActive = editState == EntityEditState.New || item.IsActive;
            // A null reference leaves the matching lookup text as it was, because these setters
            // refresh the text only for non-null values.
            EquipmentType = item.EquipmentType;
            EquipmentProfile = item.EquipmentProfile;
            Depot = item.Depot;
            BuddyEquipment = item.BuddyEquipment;
            PreferredWorker = item.PreferredWorker;
            TelematicsDevice = item.TelematicsDevice;
            EquipmentManufacturer = item.EquipmentManufacturer;
            Model = item.Model;
            ModelYear = item.ModelYear;
            LicensePlateNumber = item.LicensePlateNumber;
            VehicleIdentificationNumber = item.VehicleIdentificationNumber;
            OwnedBy = item.OwnedBy;
            Leased = item.Leased;
            LeasedDate = item.LeasedDate;

            OdometerDisplay = item.OdometerDisplay;
            // The TryParse result is ignored. When the stored name is null or not a member name,
            // TryParse sets the field to default(OdometerSource), so an empty string loads as the
            // enum's zero value.
            Enum.TryParse(item.OdometerSource_OdometerSource, out _odometerSource);
            _odometerSourceIsUserLocked = item.OdometerSourceIsUserLocked;
            // Engine hours are read from the display value here, but PrepareItem writes them back
            // as TotalEngineRunTime.
            TotalEngineHoursDisplay = item.TotalEngineHoursDisplay;
            Enum.TryParse(item.TotalEngineRuntimeSource_TotalEngineRuntimeSource, out _totalEngineRuntimeSource);
            _totalEngineRuntimeSourceIsUserLocked = item.TotalEngineRuntimeSourceIsUserLocked;

            // Cleared last, so loading an entity counts as no edit.
            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override void PrepareItem(ref Equipment item)
        {
            // Copies every property and private field back into the item after the base copy, then
            // marks the editor clean.
            base.PrepareItem(ref item);

            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;
            item.IsActive = IsActive;
            item.EquipmentType = EquipmentType;
            item.EquipmentProfile = EquipmentProfile;
            item.Depot = Depot;
            item.BuddyEquipment = BuddyEquipment;
            item.PreferredWorker = PreferredWorker;
            item.TelematicsDevice = TelematicsDevice;
            item.EquipmentManufacturer = EquipmentManufacturer;
            item.Model = Model;
            item.ModelYear = ModelYear;
            item.LicensePlateNumber = LicensePlateNumber;
            item.VehicleIdentificationNumber = VehicleIdentificationNumber;
            item.OwnedBy = OwnedBy;
            item.Leased = Leased;
            item.LeasedDate = LeasedDate;

            item.OdometerDisplay = OdometerDisplay;
            // ToString gives the enum member's name, which is the form Populate parses back.
            item.OdometerSource_OdometerSource = _odometerSource.ToString();
            item.OdometerSourceIsUserLocked = _odometerSourceIsUserLocked;
            // Hours are turned into a TimeSpan: 1234.5 hours gives 51 days 10:30:00, since 1234.5
            // / 24 = 51.4375 days. A null display value writes a null run time.
            item.TotalEngineRunTime = TotalEngineHoursDisplay.HasValue ? TimeSpan.FromHours(TotalEngineHoursDisplay.Value) : (TimeSpan?)null;
            item.TotalEngineRuntimeSource_TotalEngineRuntimeSource = _totalEngineRuntimeSource.ToString();
            item.TotalEngineRuntimeSourceIsUserLocked = _totalEngineRuntimeSourceIsUserLocked;

            // Cleared after the copy, so a saved item leaves the editor clean.
            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override ValidationResult Validate()
        {
            // Checks run in a fixed order and the first invalid result is returned, so later
            // fields are checked only once earlier ones pass. Model, OwnedBy and the lookups other
            // than EquipmentType have no check here.
            var culture = CultureInfo.CurrentUICulture;
            var result = Equipment.IdentifierValidator.Validate(Identifier, culture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Equipment.DescriptionValidator.Validate(Description, culture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Equipment.EquipmentTypeValidator.Validate(EquipmentType, culture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Equipment.LicensePlateNumberValidator.Validate(LicensePlateNumber, culture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Equipment.VehicleIdentificationNumberValidator.Validate(VehicleIdentificationNumber, culture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Equipment.OdometerDisplayValidator.Validate(OdometerDisplay, culture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Equipment.TotalEngineHoursDisplayValidator.Validate(TotalEngineHoursDisplay, culture);
            if (!result.IsValid)
            {
                return result;
            }

            // The base rules run only after every field check above has passed.
            return base.Validate();
        }
    }
}
