using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using Fenrario.Base.TimeZone;
using WorldTimeZone = Fenrario.Base.TimeZone.WorldTimeZone;
using InfrastructureCoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    /// <summary>
    /// View model to import onboard data.
    /// </summary>
    public class OnboardImportViewModel : EntityImportViewModel<OnboardData>
    {
        private OnboardImportViewSettings _onboardImportViewSettings;
        private bool _updateServiceLocations;
        private WorldTimeZone _selectedTimeZone;
        private CoordinateFormat _coordinateFormat;
        private KeyValuePair<string, OnboardDataProvider> _onboardDataProvider;
        private IRoutingSessionDataService _routingSessionDataService;
        private DailyRoutingSession _routingSession;
        private string _routingSessionLookupText;

        /// <summary>
        /// Onboard Import View Model
        /// </summary>
        /// <param name="importDataService">The import data service.</param>
        /// <param name="routingSessionDataService">The routing session data service for service calls related to Routing Sessions</param>
        /// <param name="progressBarViewModel">The progress bar view model instance.</param>
        /// <param name="userMessageService">An implementation of the user message service</param>
        /// <param name="statusService">An implementation of the status service.</param>
        /// <param name="logger">A custom logger instance.</param>
        /// <param name="entityTransferSettings">Application view settings.</param>
        /// <param name="container">The unity dependency injection container</param>
        /// <param name="eventAggregator">An instance of the prism event aggregator.</param>
        public OnboardImportViewModel(
            IImportDataService importDataService,
            IRoutingSessionDataService routingSessionDataService,
            IProgressBarViewModel progressBarViewModel,
            IUserMessageService userMessageService,
            IApplicationStatusService statusService,
            ICustomLogger logger,
            EntityTransferPersistableSettings entityTransferSettings,
            IUnityContainer container,
            EventAggregator eventAggregator) :
            base(
                importDataService,
                progressBarViewModel,
                userMessageService,
                statusService,
                logger,
                entityTransferSettings,
                container,
                eventAggregator)
        {
            // The onboard settings object is held by reference. SaveSettings writes into it, and
            // the base class persists it.
            this._routingSessionDataService = routingSessionDataService;
            this._onboardImportViewSettings = entityTransferSettings.OnboardImportViewSettings;
            TitleInfo.Title = ProjectResources.ImportOnboardTitle;
            // The provider list is fixed at construction. RestoreSettings selects from it, so it
            // has to be filled before restore runs.
            Providers = EnumeratorTool.GetEnumeratorDictionary<OnboardDataProvider>(true, false, false);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the service location information should be updated
        /// </summary>
        public bool UpdateServiceLocations
        {
            get
            {
                return _updateServiceLocations;
            }
            set
            {
                if (value != _updateServiceLocations)
                {
                    _updateServiceLocations = value;
                    OnPropertyChanged(nameof(UpdateServiceLocations));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating which time zone the onboard import file is in
        /// </summary>
        public WorldTimeZone TimeZone
        {
            get
            {
                return _selectedTimeZone;
            }
            set
            {
                // Compared through the property, which reads the same backing field.
                if (value != TimeZone)
                {
                    _selectedTimeZone = value;
                    OnPropertyChanged(nameof(TimeZone));
                }
            }
        }

        /// <summary>
        /// Gets or sets the Coordinate Format that is represented in the Onboard Import file
        /// </summary>
        public CoordinateFormat CoordinateFormat
        {
            get
            {
                return _coordinateFormat;
            }
            set
            {
                if (value != CoordinateFormat)
                {
                    _coordinateFormat = value;
                    OnPropertyChanged(nameof(CoordinateFormat));
                }
            }
        }

        /// <summary>
        /// Gets or sets the daily routing session object
        /// </summary>
        public DailyRoutingSession RoutingSession
        {
            get
            {
                return _routingSession;
            }
            set
            {
                // Notification is raised only when the session actually changes.
                if (_routingSession != value)
                {
                    _routingSession = value;
                    OnPropertyChanged(nameof(RoutingSession));
                }

                // Lookup text is synced silently without a change notification. A null session
                // leaves the text as it is, so Validate can tell unresolved typed text apart from
                // an empty selection.
                if (value != null)
                {
                    _routingSessionLookupText = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the RoutingSessionLookupText property.
        /// </summary>
        public string RoutingSessionLookupText
        {
            get
            {
                return _routingSessionLookupText;
            }
            set
            {
                if (RoutingSessionLookupText != value)
                {
                    _routingSessionLookupText = value;
                    OnPropertyChanged(nameof(RoutingSessionLookupText));
                }
            }
        }

        /// <summary>
        /// Gets or sets the OnboardDataProvider property. Indicates which vendor/provider provided the
        /// onboard data.
        /// </summary>
        public KeyValuePair<string, OnboardDataProvider> OnboardDataProvider
        {
            get { return _onboardDataProvider; }
            // Raises a change notification on every assignment, even when the value is unchanged.
            set
            {
                _onboardDataProvider = value;
                OnPropertyChanged(nameof(OnboardDataProvider));
            }
        }

        /// <summary>
        /// Gets or sets the providers enumeration.
        /// </summary>
        public Dictionary<string, OnboardDataProvider> Providers { get; set; }

        /// <summary>
        /// Restores the control settings and search criteria from file.
        /// </summary>
        public override void RestoreSettings()
        {
            // The routing session comes from the data service, not from the saved settings, so it
            // is not restored from the previous run.
            RoutingSession = _routingSessionDataService.GetInitialDailyRoutingSession();
            TimeZone = _onboardImportViewSettings.TimeZone;
            UpdateServiceLocations = _onboardImportViewSettings.UpdateServiceLocations;
            CoordinateFormat = _onboardImportViewSettings.CoordinateFormat;
            // If no provider matches the saved value, this yields a default pair with a null key
            // and the enum's default value.
            OnboardDataProvider =
                Providers.FirstOrDefault(p => p.Value == _onboardImportViewSettings.OnboardDataProvider);

            // The base restore runs after this class's fields are set.
            base.RestoreSettings();
        }

        /// <summary>
        /// Save the control settings and search criteria to file
        /// </summary>
        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            // The routing session is not persisted; only these four options are saved.
            _onboardImportViewSettings.CoordinateFormat = CoordinateFormat;
            _onboardImportViewSettings.TimeZone = TimeZone;
            _onboardImportViewSettings.UpdateServiceLocations = UpdateServiceLocations;
            _onboardImportViewSettings.OnboardDataProvider = OnboardDataProvider.Value;

            base.SaveSettings(contextOverride);
        }

        /// <summary>
        /// Determines whether the supplied arguments are valid
        /// </summary>
        /// <returns>The result of the validation.</returns>
        protected override ValidationResult Validate()
        {
            // The session checks run before the template check. No session and no text means
            // nothing was chosen. Text without a session means typed text that did not resolve,
            // which is reported as an invalid routing session.
            if (RoutingSession == null &&
                string.IsNullOrEmpty(RoutingSessionLookupText))
            {
                return new ValidationResult(
                    false,
                    ProjectResources.NoRoutingSessionErrorMessage);
            }

            if (RoutingSession == null &&
                !string.IsNullOrEmpty(RoutingSessionLookupText))
            {
                return new ValidationResult(
                    false, 
                    string.Format(
                        InfrastructureCoreResources.InvalidPropertyTitleFormat,
                        InfrastructureCoreResources.RoutingSessionTitle));
            }

            // Only reached once a routing session exists.
            if (Template == null)
            {
                return new ValidationResult(
                    false,
                    ProjectResources.NoImportOnboardTemplateErrorMessage);
            }

            return base.Validate();
        }

        /// <summary>
        /// Gets a value indicating whether this instance can import.
        /// </summary>
        /// <returns></returns>
        protected override bool CanImport()
        {
            // A routing session is required before the import can start, in addition to the base
            // conditions.
            return RoutingSession != null && base.CanImport();
        }

        /// <summary>
        /// Creates the import parameters subclass that corresponds to the view model type. Derived classes should override
        /// this method to create the proper subclass of ImportParameters and configure it as necessary before an import
        /// is attempted.
        /// </summary>
        /// <returns></returns>
        protected override ImportParameters CreateImportParameters()
        {
            return new OnboardImportParameters();
        }

        /// <summary>
        /// Try's to create and populate an output import parameters object with the supplied arguments
        /// </summary>
        /// <param name="importItems">List of files containing the data to be import and associated template</param>
        /// <param name="importParameters">output variable of import parameters</param>
        /// <returns>True if the import parameters we created and populated successfully.</returns>
        protected override bool TryGetImportParameters(
            IEnumerable<ImportItem> importItems,
            out ImportParameters importParameters)
        {
            // The base creates and fills the common parameters. The cast below relies on
            // CreateImportParameters returning an OnboardImportParameters.
            if (!base.TryGetImportParameters(importItems, out importParameters))
            {
                return false;
            }

            var onboardImportParameters = (OnboardImportParameters) importParameters;

            onboardImportParameters.CoordinateFormat = CoordinateFormat;
            onboardImportParameters.UpdateServiceLocationInformation = UpdateServiceLocations;
            // Converts between the two WorldTimeZone types, from the base library type to the core
            // model type.
            onboardImportParameters.TimeZone = (Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone)TimeZone;
            onboardImportParameters.OnboardDataProvider = OnboardDataProvider.Value;
            // RoutingSession is dereferenced here. Both Validate and CanImport reject a null
            // session.
            onboardImportParameters.RoutingSessionEntityKey = RoutingSession.EntityKey;

            return true;
        }
    }
}
