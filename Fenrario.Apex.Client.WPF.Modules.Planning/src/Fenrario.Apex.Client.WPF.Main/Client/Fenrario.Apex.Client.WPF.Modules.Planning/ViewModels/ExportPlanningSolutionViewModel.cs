using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Planning.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;
using ExportPlanningSolutionView = Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources.ExportPlanningSolutionView;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    /// <summary>
    /// This view model exports a planning solution through an export template. The export runs as a
    /// server job: progress and results arrive through EntitiesUpdatedEvent, and the file is
    /// written locally when the job completes.
    /// </summary>
    public class ExportPlanningSolutionViewModel : EntityTransferViewModel
    {
        /// <summary>
        /// Service for accessing customer license info.
        /// </summary>
        private readonly CustomerLicenseInfoService _customerLicenseInfoService;

        /// <summary>
        /// Export planning solution service.
        /// </summary>
        private readonly IExportPlanningSolutionService _exportPlanningSolutionService;

        /// <summary>
        /// Keep track of data store, to be notified when planning session cycle weeks are adjusted.
        /// </summary>
        private readonly ITerritoryDataStore _territoryDataStore;

        /// <summary>
        /// Indicates wether or not the export is running.
        /// </summary>
        private bool _isRunning;

        /// <summary>
        /// Export job entity key.
        /// </summary>
        private long? _jobEntityKey;

        /// <summary>
        /// Status of the export (in the status bar).
        /// </summary>
        private string _status;

        /// <summary>
        /// Backing field for setter of the selected planning session.
        /// </summary>
        private StrategicRoutingSession _planningSessionSelectedValue;

        /// <summary>
        /// Backing field for setter of the text of the selected planning session.
        /// </summary>
        private string _planningSessionSelectedText;

        #region Quick options backing fields

        /// <summary>
        /// Backing field for setter of the IncludeRecurringOrders property.
        /// </summary>
        private bool _includeRecurringOrders;

        /// <summary>
        /// Backing field for setter of the IncludeUnassigned property.
        /// </summary>
        private bool _includeUnassigned;

        /// <summary>
        /// Backing field for setter of the IncludeUnrouted property.
        /// </summary>
        private bool _includeUnrouted;

        /// <summary>
        /// Backing field for setter of the IncludeHeaders property.
        /// </summary>
        private bool _includeHeaders;

        /// <summary>
        /// Backing field for setter of the IncludeNonServiceableStop property.
        /// </summary>
        private bool _includeNonServiceableStops;
        #endregion

        #region Time options backing fields

        /// <summary>
        /// Backing field for setter for whether or not the weeks output is numeric.
        /// </summary>
        private bool _isWeeksOutputNumeric;

        /// <summary>
        /// Backing field for setter for whether or not the days output is numeric.
        /// </summary>
        private bool _isDaysOutputNumeric;

        /// <summary>
        /// Backing field for setter for whether or not the day/week output is monday based.
        /// </summary>
        private bool _isMondayBased;

        /// <summary>
        /// Backing field for setter for whether or not output time matches the driver's time.
        /// </summary>
        private bool _isOutputDriverTime;

        /// <summary>
        /// Backing field for setter for time zone.
        /// </summary>
        private WorldTimeZone _timeZone;
        #endregion

        #region Latitude/longitude backing fields
        
        /// <summary>
        /// Backing field for latitude/longitude format property.
        /// </summary>
        private CoordinateFormat _latitudeLongitudeFormat;

        /// <summary>
        /// Backing field for whether or not the suffix of apex coordinates should be present in the output.
        /// </summary>
        private bool _useLatitudeLongitudeSuffix;

        /// <summary>
        /// Backing field for latitude/longitude precision property.
        /// </summary>
        private int _latitudeLongitudePercision;

        /// <summary>
        /// Reflects the decimal format option for format selection.
        /// </summary>
        private bool _usingDecimalFormat;

        #endregion

        /// <summary>
        /// Settings specific to export planning solution options.
        /// </summary>
        private ExportPlanningSolutionViewSettings _settings;

        /// <summary>
        /// Indicates whether or not the last validation succeeded.
        /// </summary>
        private bool _isValid = true;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="ExportPlanningSolutionViewModel"/>.
        /// </summary>
        /// <param name="customerLicenseInfoService">Service for getting information about customer licenses.</param>
        /// <param name="applicationStatusService">The application status service.</param>
        /// <param name="customLogger">Used for logging.</param>
        /// <param name="daysOfTheWeekViewModel">The days of the week view selector.</param>
        /// <param name="exportPlanningSolutionService">Export planning solution service.</param>
        /// <param name="unityContainer">Unity container.</param>
        /// <param name="userMessageService">User message service.</param>
        /// <param name="entityTransferPersistableSettings">The entity transfer persistable settings.</param>
        /// <param name="eventAggregator">The application event aggregator.</param>
        /// <param name="progressBarViewModel">The progress bar view model.</param>
        /// <param name="planningPersistableSettings">The planning module persistable settings.</param>
        /// <param name="territoryDataStore">Data store for territories.</param>
        public ExportPlanningSolutionViewModel(
            CustomerLicenseInfoService customerLicenseInfoService,
            IApplicationStatusService applicationStatusService,
            ICustomLogger customLogger,
            IDaysOfTheWeekViewModel daysOfTheWeekViewModel,
            IExportPlanningSolutionService exportPlanningSolutionService,
            IUnityContainer unityContainer,
            IUserMessageService userMessageService,
            EntityTransferPersistableSettings entityTransferPersistableSettings,
            EventAggregator eventAggregator, 
            ProgressBarViewModel progressBarViewModel,
            PlanningPersistableSettings planningPersistableSettings, 
            ITerritoryDataStore territoryDataStore) : base(unityContainer, userMessageService, applicationStatusService, progressBarViewModel, customLogger, entityTransferPersistableSettings, eventAggregator)
        {
            _customerLicenseInfoService = customerLicenseInfoService;
            _exportPlanningSolutionService = exportPlanningSolutionService;
            _territoryDataStore = territoryDataStore;
            // This subscription is removed in OnDispose, and both must stay paired.
            _territoryDataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
            _settings = planningPersistableSettings.ExportPlanningSolutionViewSettings;
            // Job progress and completion arrive only through this event. It is unsubscribed in
            // OnDispose.
            EventAggregator.GetEvent<EntitiesUpdatedEvent<ExportPlanningSolutionJobInfo>>().Subscribe(OnJobInfoUpdated);

            TitleInfo.Title = ExportPlanningSolutionView.ExportPlanningSolutionTitle;
            Status = ExportPlanningSolutionView.ReadyStatus;

            SelectedTerritories = new ObservableCollectionEx<Territory>();
            Territories = new ObservableCollectionEx<Territory>();
            DaysOfTheWeekViewModel = daysOfTheWeekViewModel;

            // Defaults before any settings are restored: all days, numeric weeks and the driver's
            // time zone.
            DaysOfTheWeekViewModel.DaysOfWeek = DayOfWeekFlags.All;
            IsWeeksOutputNumeric = true;
            IsOutputDriverTime = true;
            StatusHeader = ExportPlanningSolutionView.ExportPlanningSolutionTitle;
            
            ExportCommand = new DelegateCommandEx(ExportExecute, ExportCanExecute, true);
        }
        #endregion

        #region Properties

        #region Status properties

        /// <summary>
        /// Gets the exported planning solution file path/name.
        /// </summary>
        public string FilePath
        {
            get
            {
                // Precedence: a non-empty override, then the template's path, then an empty
                // string.
                if (!string.IsNullOrEmpty(FilePathOverride))
                {
                    return FilePathOverride;
                }

                if (Template != null)
                {
                    return Template.FileNameWithPath;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the status of the "Export Planning Solution" process.
        /// </summary>
        public string Status
        {
            get
            {
                return _status;
            }

            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                }
            }
        }
        #endregion

        #region Scope properties

        /// <summary>
        /// Gets or sets the strategic routing session selected from the list of available values.
        /// </summary>
        /// <value>
        /// The strategic routing session.
        /// </value>
        public StrategicRoutingSession PlanningSessionSelectedValue
        {
            get
            {
                return _planningSessionSelectedValue;
            }

            set
            {
                // ChangeStrategicRoutingSession raises the property change itself. Territories are
                // reloaded only when the session actually changed.
                if (ChangeStrategicRoutingSession(value))
                {
                    RetrieveTerritories(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the text of the strategic routing session selected from the list of available values.
        /// </summary>
        /// <value>
        /// The strategic routing session.
        /// </value>
        public string PlanningSessionSelectedText
        {
            get
            {
                return _planningSessionSelectedText;
            }

            set
            {
                if (_planningSessionSelectedText != value)
                {
                    _planningSessionSelectedText = value;
                    OnPropertyChanged("PlanningSessionSelectedText");
                }
            }
        }

        /// <summary>
        /// Gets or sets the collection of territories that are selected to be exported.
        /// </summary>
        public ObservableCollectionEx<Territory> SelectedTerritories { get; set; }

        /// <summary>
        /// Gets or sets the collection of territories available for export.
        /// </summary>
        public ObservableCollectionEx<Territory> Territories { get; set; }
        #endregion

        #region Quick options properties

        /// <summary>
        /// Gets or sets the days of the week view model.
        /// </summary>
        /// <value>
        /// The days of the week view model.
        /// </value>
        public IDaysOfTheWeekViewModel DaysOfTheWeekViewModel { get; set; }

        /// <summary>
        /// Gets or sets the collection of active weeks.
        /// Default, all weeks are shown.
        /// </summary>
        public bool[] Weeks { get; set; }

        /// <summary>
        /// Gets or sets the check panel to place the dynamic weeks into.
        /// </summary>
        public Panel WeeksPanel { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating wether or not to include recurring orders that were not imported.
        /// Deafult, do not export recurring orders.
        /// </summary>
        public bool IncludeRecurringOrders
        {
            get
            {
                return _includeRecurringOrders;
            }

            set
            {
                if (_includeRecurringOrders != value)
                {
                    _includeRecurringOrders = value;
                    OnPropertyChanged("IncludeRecurringOrders");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating wether or not to export unassigned stops.
        /// </summary>
        public bool IncludeUnassigned
        {
            get
            {
                return _includeUnassigned;
            }

            set
            {
                if (_includeUnassigned != value)
                {
                    _includeUnassigned = value;
                    OnPropertyChanged("IncludeUnassigned");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating wether or not to export unrouted stops.
        /// </summary>
        public bool IncludeUnrouted
        {
            get
            {
                return _includeUnrouted;
            }

            set
            {
                if (_includeUnrouted != value)
                {
                    _includeUnrouted = value;
                    OnPropertyChanged("IncludeUnrouted");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating wether or not to include header records in the export.
        /// </summary>
        public bool IncludeHeaders
        {
            get
            {
                return _includeHeaders;
            }

            set
            {
                if (_includeHeaders == value)
                {
                    return;
                }

                _includeHeaders = value;
                OnPropertyChanged("IncludeHeaders");
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating wether or not to include non-serviceable stops as part of the export.
        /// This will affect selections of unassigned and unrouted as well.
        /// </summary>
        public bool IncludeNonServiceableStops
        {
            get
            {
                return _includeNonServiceableStops;
            }

            set
            {
                if (_includeNonServiceableStops == value)
                {
                    return;
                }

                _includeNonServiceableStops = value;
                OnPropertyChanged("IncludeNonServiceableStops");
            }
        }
        #endregion

        #region Time option properties

        /// <summary>
        /// Gets or sets numeric format of weeks output.
        /// </summary>
        public bool IsWeeksOutputNumeric
        {
            get
            {
                return _isWeeksOutputNumeric;
            }

            set
            {
                if (_isWeeksOutputNumeric != value)
                {
                    _isWeeksOutputNumeric = value;
                    OnPropertyChanged("IsWeeksOutputNumeric");
                    OnPropertyChanged("IsWeeksOutputText");
                }
            }
        }

        /// <summary>
        /// Gets or sets text format of weeka output.
        /// </summary>
        public bool IsWeeksOutputText
        {
            get
            {
                // This is the inverse of IsWeeksOutputNumeric and has no field of its own. The
                // numeric setter raises both notifications so bound option pairs stay in sync.
                return !IsWeeksOutputNumeric;
            }

            set
            {
                IsWeeksOutputNumeric = !value;
            }
        }

        /// <summary>
        /// Gets or sets the numeric format of the days output.
        /// </summary>
        public bool IsDaysOutputNumeric
        {
            get
            {
                return _isDaysOutputNumeric;
            }

            set
            {
                if (_isDaysOutputNumeric != value)
                {
                    _isDaysOutputNumeric = value;
                    OnPropertyChanged("IsDaysOutputNumeric");
                    OnPropertyChanged("IsDaysOutputText");
                }
            }
        }

        /// <summary>
        /// Gets or sets the text format of the days output.
        /// </summary>
        public bool IsDaysOutputText
        {
            get
            {
                // This is the inverse of IsDaysOutputNumeric and has no field of its own.
                return !IsDaysOutputNumeric;
            }

            set
            {
                IsDaysOutputNumeric = !value;
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether or not orders are day based on Monday are not.
        /// </summary>
        public bool IsMondayBased
        {
            get
            {
                return _isMondayBased;
            }

            set
            {
                if (_isMondayBased == value)
                {
                    return;
                }

                _isMondayBased = value;
                OnPropertyChanged("IsMondayBased");
                OnPropertyChanged("IsSundayBased");
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether or not orders are day based on Sunday are not.
        /// </summary>
        public bool IsSundayBased
        {
            get
            {
                // This is the inverse of IsMondayBased and has no field of its own.
                return !IsMondayBased;
            }

            set
            {
                IsMondayBased = !value;
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether or not drive times are output or not.
        /// </summary>
        public bool IsOutputDriverTime
        {
            get
            {
                return _isOutputDriverTime;
            }

            set
            {
                if (_isOutputDriverTime != value)
                {
                    _isOutputDriverTime = value;
                    OnPropertyChanged("IsOutputDriverTime");
                    OnPropertyChanged("IsOutputTimeZone");
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether or not time zones times are output or not.
        /// </summary>
        public bool IsOutputTimeZone
        {
            get
            {
                // This is the inverse of IsOutputDriverTime and has no field of its own.
                return !IsOutputDriverTime;
            }

            set
            {
                IsOutputDriverTime = !value;
            }
        }

        /// <summary>
        /// Gets or sets time zone override (if applicable).
        /// </summary>
        public WorldTimeZone TimeZone
        {
            get
            {
                return _timeZone;
            }

            set
            {
                if (_timeZone != value)
                {
                    _timeZone = value;
                    OnPropertyChanged("TimeZone");
                }
            }
        }
        #endregion
        
        #region Latitude/Longitude properties

        /// <summary>
        /// Gets or sets latitude longitude format.
        /// </summary>
        public CoordinateFormat LatitudeLongitudeFormat
        {
            get
            {
                return _latitudeLongitudeFormat;
            }

            set
            {
                if (_latitudeLongitudeFormat != value)
                {
                    _latitudeLongitudeFormat = value;
                    OnPropertyChanged("LatitudeLongitudeFormat");
                }
            }
        }

        /// <summary>
        /// Gets or sets latitude longitude precision.
        /// </summary>
        public int LatitudeLongitudePrecision
        {
            get
            {
                return _latitudeLongitudePercision;
            }

            set
            {
                if (_latitudeLongitudePercision != value)
                {
                    _latitudeLongitudePercision = value;
                    OnPropertyChanged("LatitudeLongitudePrecision");
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating wether or not the format is decimal or not.
        /// </summary>
        public bool UsingDecimalFormat
        {
            get
            {
                return _usingDecimalFormat;
            }

            set
            {
                if (_usingDecimalFormat != value)
                {
                    _usingDecimalFormat = value;
                    OnPropertyChanged("UsingDecimalFormat");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not the sign should be appended as a suffix to the coordinate.
        /// </summary>
        public bool UseLatitudeLongitudeSuffix
        {
            get
            {
                return _useLatitudeLongitudeSuffix;
            }

            set
            {
                if (_useLatitudeLongitudeSuffix != value)
                {
                    _useLatitudeLongitudeSuffix = value;
                    OnPropertyChanged("UseLatitudeLongitudeSuffix");
                }
            }
        }
        #endregion

        #region Packaged Command Properties
        /// <summary>
        /// Gets or sets the export command.
        /// </summary>
        public ICommand ExportCommand { get; set; }

        /// <summary>
        /// Gets or sets the remove territories command.
        /// </summary>
        public ICommand RemoveTerritoriesCommand { get; set; }
        #endregion

        #endregion

        #region Public methods
        /// <summary>
        /// Populates this instance from the specified strategic routing session.
        /// </summary>
        /// <param name="session">The strategic routing session.</param>
        public void Populate(StrategicRoutingSession session)
        {
            if (ChangeStrategicRoutingSession(session))
            {
                RetrieveTerritories(session);
            }
        }

        /// <summary>
        /// Populates the settings with the specified territories.
        /// This will modify the strategic session property.
        /// </summary>
        /// <param name="territories">The territories.</param>
        public void Populate(IEnumerable<Territory> territories)
        {
            StrategicRoutingSession session = null;
            // An empty sequence gives a null session. Otherwise only the first territory's
            // RoutingSession is used.
            if (territories.Any())
            {
                session = territories.First().RoutingSession;
            }

            // Unlike Populate(session), this always replaces the territory list, even when the
            // session is unchanged.
            ChangeStrategicRoutingSession(session);
            SetTerritories(territories);
        }

        /// <summary>
        /// Restores the settings for this view model.
        /// </summary>
        public void RestoreSettings()
        {
            // Currently selected options
            TransferTemplateSet set = EntityLookupTool.LookupEntityByKey<TransferTemplateSet>(SelectedEntityTransferTemplateSetEntityKey);
            // This runs first because it assigns Template, which FilePath and Validate depend on.
            UpdateSelectedEntityTransferTemplateSet(set);

            TimeZone = _settings.TimeZone;
            // Setting IsOutputTimeZone stores the inverse in IsOutputDriverTime and raises both
            // notifications.
            IsOutputTimeZone = _settings.IsOutputTimeZone;
            // The file path override is stored per region. It is restored only when a region is
            // active and has a saved entry; otherwise FilePathOverride keeps its current value.
            if (SingleRegionContext.Current.RegionEntityKey.HasValue)
            {
                long region = SingleRegionContext.Current.RegionEntityKey.Value;
                if (_settings.FilePathOverrides.ContainsKey(region))
                {
                    FilePathOverride = _settings.FilePathOverrides[region];
                }
            }
            IncludeUnassigned = _settings.IncludeUnassigned;
            IncludeUnrouted = _settings.IncludeUnrouted;
            IncludeHeaders = _settings.IncludeHeaders;
            IncludeNonServiceableStops = _settings.IncludeNonServiceableStops;
            LatitudeLongitudeFormat = _settings.LatLongFormat;
            LatitudeLongitudePrecision = _settings.LatLongPrecision;
            UseLatitudeLongitudeSuffix = _settings.UseLatLonSuffix;
            // UsingDecimalFormat is only ever set to true here. Restoring a non-decimal format
            // leaves its previous value in place.
            if (LatitudeLongitudeFormat == CoordinateFormat.DecimalDegree)
            {
                UsingDecimalFormat = true;
            }

            // Saved weeks are reused only when their count matches the current session's
            // CycleWeeks. Otherwise every week is checked. A null CycleWeeks never matches, so it
            // yields a single checked week. PlanningSessionContext.Current.Session must not be
            // null here.
            if (_settings.Weeks == null || _settings.Weeks.Length == 0 ||
                _settings.Weeks.Length != PlanningSessionContext.Current.Session.CycleWeeks)
            {
                Weeks = new bool[PlanningSessionContext.Current.Session.CycleWeeks.GetValueOrDefault(1)];
                for (int w = 0; w < Weeks.Length; w++)
                {
                    Weeks[w] = true;
                }
            }
            else
            {
                // This assigns the same array object the settings hold, so checking a week also
                // changes the array stored in _settings before SaveSettings runs.
                Weeks = _settings.Weeks;
            }

            DaysOfTheWeekViewModel.DaysOfWeek = _settings.DaysOfWeek;
            IsDaysOutputNumeric = _settings.IsDaysOutputNumeric;
            IsMondayBased = _settings.IsMondayBased;
            IsWeeksOutputNumeric = _settings.IsWeeksOutputNumeric;
        }

        /// <summary>
        /// Saves the settings for this view model.
        /// </summary>
        /// <param name="contextOverride">A single region context override.</param>
        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            // With an override, the file path is stored under that context's region rather than
            // the current one. Without a region key, no path is stored at all.
            SingleRegionContext context = contextOverride ?? SingleRegionContext.Current;

            if (context.RegionEntityKey.HasValue)
            {
                long region = context.RegionEntityKey.Value;
                // This inserts or replaces the entry, so each region keeps exactly one override,
                // and it may be null or empty.
                if (_settings.FilePathOverrides.ContainsKey(region))
                {
                    _settings.FilePathOverrides[region] = FilePathOverride;
                }
                else
                {
                    _settings.FilePathOverrides.Add(region, FilePathOverride);
                }                
            }

            _settings.IncludeUnassigned = IncludeUnassigned;
            _settings.IncludeUnrouted = IncludeUnrouted;
            _settings.IncludeHeaders = IncludeHeaders;
            _settings.IncludeNonServiceableStops = IncludeNonServiceableStops;
            _settings.TimeZone = TimeZone;
            _settings.IsOutputTimeZone = IsOutputTimeZone;
            _settings.LatLongFormat = LatitudeLongitudeFormat;
            _settings.UseLatLonSuffix = UseLatitudeLongitudeSuffix;
            _settings.LatLongPrecision = LatitudeLongitudePrecision;
            _settings.Weeks = Weeks;
            _settings.DaysOfWeek = DaysOfTheWeekViewModel.DaysOfWeek;
            _settings.IsDaysOutputNumeric = IsDaysOutputNumeric;
            _settings.IsMondayBased = IsMondayBased;
            _settings.IsWeeksOutputNumeric = IsWeeksOutputNumeric;
            // The base method runs last, after every field of _settings has been filled.
            base.SaveSettings(contextOverride);
        }

        /// <summary>
        /// Gets the transfer template to use from the provided set based on the view.
        /// </summary>
        /// <param name="entityInfosName">The name of the entity info set.</param>
        /// <returns>
        /// The transfer template.
        /// </returns>
        protected override EntityTransferTemplate GetTransferTemplateFromSelectedSet(string entityInfosName)
        {
            return SelectedEntityTransferTemplateSet.GetTransferTemplate<EntityExportTemplate>(entityInfosName);
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>The relevant <see cref="ValidationResult" /> containing (in)valid message.</returns>
        protected override ValidationResult Validate()
        {
            // The result is cached in _isValid because ExportCanExecute reads the flag instead of
            // validating again. The checks run in order (template, then license, then base), and
            // the first failure is returned.
            _isValid = true;            
            if (Template == null)
            {
                _isValid = false;
                return new ValidationResult(false, ProjectResources.ExportPlanningSolutionNoLayoutFoundMsg);
            }

            if (!_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                _isValid = false;
                // The message shows the number of used planning vehicles followed by the number of
                // licensed ones.
                string message = string.Format(ProjectResources.LicenseViolationErrorFormat, _customerLicenseInfoService.GetUsedPlanningVehicles(), _customerLicenseInfoService.GetLicensedPlanningVehicles());
                return new ValidationResult(false, message);
            }

            var result = base.Validate();
            _isValid = result.IsValid;
            return result;
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Called when view is disposed.
        /// </summary>
        protected override void OnDispose()
        {
            // These calls mirror the two subscriptions made in the constructor.
            _territoryDataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
            EventAggregator.GetEvent<EntitiesUpdatedEvent<ExportPlanningSolutionJobInfo>>().Unsubscribe(OnJobInfoUpdated);

            base.OnDispose();
        }

        /// <summary>
        /// Overrides parent, need to find the export planning solution template out of the entity transfer templates, when the
        /// set changes.
        /// </summary>
        /// <param name="newTemplateSet">The new template set.</param>
        protected override void UpdateSelectedEntityTransferTemplateSet(TransferTemplateSet newTemplateSet)
        {
            // Template is cleared first, so a null set, a set without an "ExportPlanningSolution"
            // entry, or an entry that is not an EntityExportTemplate all leave it null. Template
            // is assigned before the base method is called.
            Template = null;
            if (newTemplateSet != null)
            {
                Template = newTemplateSet.Templates.FirstOrDefault(x => x.Name == "ExportPlanningSolution") as EntityExportTemplate;
            }

            base.UpdateSelectedEntityTransferTemplateSet(newTemplateSet);
        }
        #endregion

        #region Protected virtual methods
        /// <summary>
        /// Handler for the DataTreeUpdated event.
        /// </summary>
        /// <param name="obj">Object that is sent with the event. Typically this is null.</param>
        protected virtual void DataTreeUpdatedEventHandler(object obj)
        {
            // A tree update resets the selected session to the current planning session and
            // reloads every territory. SetTerritories clears the current selection.
            PlanningSessionSelectedValue = PlanningSessionContext.Current.Session;
            SetTerritories(_territoryDataStore.GetAllTerritories());
        }

        /// <summary>
        /// Called when job info's are updated.
        /// </summary>
        /// <param name="jobInfos">The updated job info.</param>
        protected virtual void OnJobInfoUpdated(List<ExportPlanningSolutionJobInfo> jobInfos)
        {
            // Every job in the update is handled in order. A Created or Running job only updates
            // the status and the progress bar.
            foreach (ExportPlanningSolutionJobInfo job in jobInfos)
            {
                ExportPlanningSolutionResult result = job.Result;

                // The job is running, set the progress bar 
                if (job.State == JobState.Created || job.State == JobState.Running)
                {
                    Status = ExportPlanningSolutionView.RunningStatus;
                    ProgressBarViewModel.ProgressValue = result.PercentComplete;
                }
                else
                {
                    // This clears the running flag for every finished state: Completed, Error,
                    // Cancelled or any other. ExportCanExecute depends on this flag to enable
                    // export again.
                    _isRunning = false;
                    if (job.State == JobState.Completed)
                    {
                        ProgressBarViewModel.ProgressValue = 1;
                        try
                        {
                            // If writing the file fails, continue skips post-processing, the
                            // results view, the completion message and SaveSettings for this job.
                            // _isRunning has already been cleared at this point.
                            SaveExportPlanningSolution(result.File);
                        }
                        catch (Exception ex)
                        {
                            CustomLogger.LogError("Exception when writing export planning solution file: ", ex);
                            Status = ExportPlanningSolutionView.ErrorStatus;
                            UserMessageService.ShowErrorMessage(ProjectResources.ExportPlanningFileAccessErrorMsg, ProjectResources.ExportPlanningSolutionTitle);
                            continue;
                        }

                        var postProcessingErrors = new List<string>();

                        // Post-processing runs only when the template names a preprocessor. Its
                        // path follows the same rule as FilePath: the override wins, otherwise the
                        // template's FileNameWithPath is used.
                        if (!string.IsNullOrEmpty(Template.Preprocessor))
                        {
                            // Handle preprocessor options.
                            string filePathPreprocess = FilePathOverride;
                            if (string.IsNullOrEmpty(filePathPreprocess))
                            {
                                filePathPreprocess = Template.FileNameWithPath;
                            }

                            postProcessingErrors = PostProcessing(filePathPreprocess);
                        }

                        // Show errors, if any were detected.
                        if (job.Result.Errors.Any() || postProcessingErrors.Any())
                        {
                            var resultsView = Container.Resolve<ExportPlanningSolutionResultsView>();
                            resultsView.ViewModel.Populate(job.Result.Errors.ToList(), postProcessingErrors);
                            RegionTool.AddView(resultsView);
                        }

                        Status = ExportPlanningSolutionView.CompletedStatus;
                        UserMessageService.ShowMessage(ExportPlanningSolutionView.ExportPlanningSolutionCompleteCaption, ExportPlanningSolutionView.ExportPlanningSolutionTitle);
                        // Settings are saved only after a completed export whose file was written.
                        SaveSettings();
                    }
                    else if (job.State == JobState.Error)
                    {
                        Status = ExportPlanningSolutionView.ErrorStatus;
                        // Show errors, if any were detected.
                        var resultsView = Container.Resolve<ExportPlanningSolutionResultsView>();
                        // The Error state has no post-processing, so null is passed for the second
                        // list.
                        resultsView.ViewModel.Populate(job.Result.Errors, null);
                        RegionTool.AddView(resultsView);
                    }
                    else if (job.State == JobState.Cancelled)
                    {
                        Status = ExportPlanningSolutionView.CancelledStatus;
                    }
                }
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Returns true if the view is valid for executing of the export.
        /// </summary>
        /// <returns>True if it is executable, otherwise false.</returns>
        private bool ExportCanExecute()
        {
            // Repaint validation error information.
            OnPropertyChanged("ValidationErrorString");
            // Export is enabled only when no job is running, a session is selected and the last
            // validation passed.
            return !_isRunning && PlanningSessionSelectedValue != null && _isValid;
        }

        /// <summary>
        /// Starts the export planning solution.
        /// </summary>
        private void ExportExecute()
        {
            // The file is opened and closed before the job starts, so a path that cannot be
            // written is rejected up front instead of after the server has done the export.
            // FilePath is read once here, but SaveExportPlanningSolution reads it again when the
            // job completes.
            string filePath = FilePath;

            try
            {
                // FileMode.OpenOrCreate creates an empty file when none exists, so a probe that
                // succeeds always leaves a file at the path. An existing file is opened without
                // being truncated. An empty FilePath makes File.Open throw, and that case ends in
                // the generic file access message.
                using (File.Open(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                }
            }
            catch (Exception ex)
            {
                // The exact type is compared, so subclasses of these exceptions fall through to
                // the generic access error below. Each branch logs, shows a message and returns
                // without starting the job.
                if (ex.GetType() == typeof(FileNotFoundException))
                {
                    CustomLogger.LogError("Exception when accessing export planning solution file: ", ex);
                    UserMessageService.ShowErrorMessage(ProjectResources.ExportPlanningSolutionFileNotFoundErrorMsg, ProjectResources.ExportPlanningSolutionTitle);
                    return;
                }

                if (ex.GetType() == typeof(DirectoryNotFoundException))
                {
                    CustomLogger.LogError("Exception when accessing export planning solution file: ", ex);
                    UserMessageService.ShowErrorMessage(ProjectResources.ExportPlanningSolutionDirectoryNotFoundErrorMsg, ProjectResources.ExportPlanningSolutionTitle);
                    return;
                }

                CustomLogger.LogError("Exception when accessing export planning solution file: ", ex);
                UserMessageService.ShowErrorMessage(ProjectResources.ExportPlanningFileAccessErrorMsg, ProjectResources.ExportPlanningSolutionTitle);
                return;
            }

            try
            {
                ExportPlanningSolutionJobParameters parameters = GetParameters();

                // _isRunning becomes true only after the service returns a job key. If
                // GetParameters or the service throws, the flag stays false and the command can be
                // used again.
                _jobEntityKey = _exportPlanningSolutionService.ExportPlanningSolution(parameters);
                _isRunning = true;
            }
            catch (Exception ex)
            {
                CustomLogger.LogError("Exception when starting export planning solution: ", ex);
                Status = ExportPlanningSolutionView.ErrorStatus;
                UserMessageService.ShowErrorMessage(ex.Message, ProjectResources.ExportPlanningSolutionTitle);
            }
        }

       /// <summary>
        /// Executes any post processing of the file exported.
        /// </summary>
        /// <param name="fileWithPath">Full path to the file.</param>
        /// <returns>Any errors detected during preprocessing.</returns>
        private List<string> PostProcessing(string fileWithPath)
        {
            List<string> errors = new List<string>();

            try
            {
                // Status is set through ThreadHelper.RunOnUI so the bound status text is updated
                // on the UI thread.
                ThreadHelper.RunOnUI(() => Status = ExportPlanningSolutionView.PostProcessingStatus);
                string preprocessor = Template.Preprocessor;
                // A bare file name is resolved against the template's DefaultFilePath. For
                // example, with a DefaultFilePath of C:\Exports, "post.exe" becomes
                // C:\Exports\post.exe. A value that already has a directory is used as is.
                if (string.IsNullOrEmpty(Path.GetDirectoryName(preprocessor)))
                {
                    preprocessor = Path.Combine(Template.DefaultFilePath, preprocessor);
                }

                if (!File.Exists(preprocessor))
                {
                    errors.Add(ExportPlanningSolutionView.PostProcessingNotFoundErrorMessage.Format(preprocessor));
                    return errors;
                }

                try
                {
                    // The path is wrapped in quotes so a path with spaces reaches the process as
                    // one argument. The process is started without waiting, so its exit code and
                    // output are never checked. Only a failure to start it is reported.
                    Process.Start(preprocessor, "\"" + fileWithPath + "\"");
                }
                catch (Exception preprocessorException)
                {
                    CustomLogger.LogError("Exception when executing postprocessor", preprocessorException);
                    errors.Add(ExportPlanningSolutionView.PostprocessorExecutingErrorMessage);
                }
            }
            catch (ArgumentException e)
            {
                CustomLogger.LogError("Error during exporing planning solution", e);
                errors.Add(ExportPlanningSolutionView.PostprocessorExecutingErrorMessage);
            }

            return errors;
        }

        /// <summary>
        /// Updates the session if different.
        /// </summary>
        /// <param name="session">The new strategic routing session.</param>
        /// <returns>Returns true if the session was updated, false otherwise.</returns>
        private bool ChangeStrategicRoutingSession(StrategicRoutingSession session)
        {
            // If the session is unchanged, the method returns false with no notification and no
            // rebuild of the weeks. Callers use that false to skip reloading territories.
            if (_planningSessionSelectedValue != session)
            {
                _planningSessionSelectedValue = session;
                OnPropertyChanged("PlanningSessionSelectedValue");

                // The weeks panel is rebuilt only when a panel has been set. Weeks must already
                // hold an array at that point, because its Length is read below.
                if (WeeksPanel != null)
                {
                    // Update weeks
                    int cycleWeeks = session == null ? 0 : session.CycleWeeks.GetValueOrDefault(1);
                    // The existing check states are kept when the week count is unchanged. A new
                    // count resets every week to checked, for example 4 weeks followed by a 2-week
                    // session gives [true, true].
                    if (Weeks.Length != cycleWeeks)
                    {
                        Weeks = new bool[cycleWeeks];
                        for (int w = 0; w < cycleWeeks; w++)
                        {
                            Weeks[w] = true;
                        }
                    }

                    // The check boxes are rebuilt every time because each one binds to a fixed
                    // index in Weeks. Bindings made for an array that has since been replaced
                    // would not follow the new array.
                    WeeksPanel.Children.Clear();
                    for (int w = 0; w < cycleWeeks; w++)
                    {
                        string uiBinding = string.Format("Weeks[" + w + "]");
                        var checkBox = new CheckEdit();
                        // Check box labels are 1-based while the binding index is 0-based, so
                        // label 1 binds to Weeks[0].
                        checkBox.Content = w + 1;
                        checkBox.SetBinding(BaseEdit.EditValueProperty, new Binding(uiBinding));
                        WeeksPanel.Children.Add(checkBox);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Constructs the parameter object based on the view's state.
        /// </summary>
        /// <returns>The parameter object to send to the service layer.</returns>
        private ExportPlanningSolutionJobParameters GetParameters()
        {
            // Only the selected territories are exported. An empty selection sends an empty array.
            IEnumerable<long> territories = SelectedTerritories.Select(x => x.EntityKey);
            IList<int> weeks = new List<int>();
            // Weeks are sent as 1-based numbers of the checked entries, for example [true, false,
            // true] gives [1, 3].
            for (int w = 0; w < Weeks.Length; w++)
            {
                if (Weeks[w])
                {
                    weeks.Add(w + 1);
                }
            }

            // DayOfWeekOffset is 0 for Monday-based output and 6 for Sunday-based output. The time
            // zone is sent even when the driver's time zone option is selected. TimeZone is
            // converted to the Core.Models WorldTimeZone by an explicit cast.
            var parameters = new ExportPlanningSolutionJobParameters
                                 {
                                    Territories = territories.ToArray(),
                                    ActiveWeeks = weeks.ToArray(),
                                    ActiveDaysOfWeek = DaysOfTheWeekViewModel.DaysOfWeek,
                                    IncludeRecurringOrdersThatWereNotImported = IncludeRecurringOrders,
                                    IncludeUnassigned = IncludeUnassigned,
                                    IncludeUnrouted = IncludeUnrouted,
                                    IncludeHeaders = IncludeHeaders,
                                    IncludeNonServiceableStops = IncludeNonServiceableStops,
                                    WeeksOutputFormat = IsWeeksOutputNumeric
                                        ? ExportPlanningSolutionJobParameters.ExportPlanningSolutionWeeksOutputFormat.BinaryWeeksOutputFormat
                                              : ExportPlanningSolutionJobParameters.ExportPlanningSolutionWeeksOutputFormat.XAndSpaceWeeksOutputFormat,
                                    DaysOutputFormat = IsDaysOutputNumeric
                                                           ? ExportPlanningSolutionJobParameters.ExportPlanningSolutionDaysOutputFormat.BinaryDaysOutputFormat
                                                           : ExportPlanningSolutionJobParameters.ExportPlanningSolutionDaysOutputFormat.LetterDaysOutputFormat,
                                    DayOfWeekOffset = IsMondayBased ? 0 : 6,
                                    TimeZoneOption = IsOutputDriverTime
                                       ? ExportPlanningSolutionJobParameters.ExportPlanningSolutionTimeZoneOption.UseDriverTimeZone
                                                         : ExportPlanningSolutionJobParameters.ExportPlanningSolutionTimeZoneOption.UseSpecifiedTimeZone,
                                    TimeZone = (Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone)TimeZone,
                                    LatLongFormat = LatitudeLongitudeFormat,
                                    LatLongPercision = LatitudeLongitudePrecision,
                                    UseLatLongSuffix = UseLatitudeLongitudeSuffix,
                                    PlanningSession = PlanningSessionSelectedValue,
                                    Template = (EntityExportTemplate)Template
                                };

            return parameters;
        }

        /// <summary>
        /// Retrieves territories for the specified session.
        /// </summary>
        /// <param name="session">The session.</param>
        private void RetrieveTerritories(StrategicRoutingSession session)
        {
            // Territories are loaded here only when CheckToRefreshTree returns false. When it
            // returns true, nothing is loaded by this method.
            if (!_territoryDataStore.CheckToRefreshTree(false))
            {
                SetTerritories(_territoryDataStore.GetAllTerritories());
            }
        }

        /// <summary>
        /// Write the exported file to disk.
        /// </summary>
        private void SaveExportPlanningSolution(byte[] file)
        {
            // FilePath is evaluated when the job completes, so it uses the override and template
            // current at that moment. An existing file is overwritten.
            File.WriteAllBytes(FilePath, file);
        }

        /// <summary>
        /// Sets the territories available selected for export.
        /// </summary>
        /// <param name="territories">The collection of territories to select from.</param>
        private void SetTerritories(IEnumerable<Territory> territories)
        {
            // The selection is always cleared, so no territories are selected after a reload until
            // the user picks them again.
            SelectedTerritories.Clear();
            Territories.Clear();

            foreach (Territory t in territories)
            {
                Territories.Add(t);
            }
        }
        #endregion
    }
}
