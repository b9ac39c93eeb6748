/*
 * Drives an import of a routed solution into a strategic routing session and keeps the settings
 * the user picks for it. It holds a target session, a description, two runtimes and a coordinate
 * format. RestoreSettings loads these from a shared settings object, and SaveSettings writes them
 * back. The session itself always comes from the current planning session context, both at restore
 * time and whenever a PlanningSessionContextChangedEvent arrives. The base import flow calls the
 * overrides here to validate, build RoutedSolutionImportParameters, prompt about unsaved changes,
 * show stage-specific status and publish job active and complete events.
 */
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    public class StrategicRoutedSolutionImportViewModel : EntityImportViewModel<ImportStrategicRoutedSolutionInfo>
    {
        private readonly IPlanningSessionContextService _sessionContextService;
        private readonly IPlanningSessionDataService _planningSessionDataService;
        /// <summary>
        /// Taken from entityTransferSettings, so what SaveSettings writes there is what a later
        /// RestoreSettings reads back.
        /// </summary>
        private readonly RoutedSolutionImportViewSettings _routedSolutionImportViewSettings;

        private bool _useSpecifiedRoutingSession;
        private string _routingSessionDescription;
        private TimeSpan? _maximumRuntime;
        private TimeSpan? _preferredRuntime;
        /// <summary>
        /// Target session for the import; a null value blocks both CanImport and Validate.
        /// </summary>
        private StrategicRoutingSession _strategicRoutingSession;
        private string _routingSessionLookupText;
        private CoordinateFormat _selectedCoordinateFormat;

        private readonly IEventAggregator _eventAggregator;

        public StrategicRoutedSolutionImportViewModel(IImportDataService importDataService,
                                           IPlanningSessionDataService planningSessionDataService,
                                           IPlanningSessionContextService sessionContextService, 
                                           IProgressBarViewModel progressBarViewModel, 
                                           IUserMessageService userMessageService,
                                           IApplicationStatusService statusService,
                                           ICustomLogger logger,
                                           EntityTransferPersistableSettings entityTransferSettings,
                                           IUnityContainer container,
                                           EventAggregator eventAggregator)
                                : base(importDataService, progressBarViewModel, userMessageService,statusService, logger, entityTransferSettings, container, eventAggregator)
        {
            _sessionContextService = sessionContextService;
            _planningSessionDataService = planningSessionDataService;

            // Subscribing here means every later context change replaces StrategicRoutingSession
            // through its setter.
            _eventAggregator = container.Resolve<IEventAggregator>();
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(HandlePlanningSessionChanged);

            _routedSolutionImportViewSettings = entityTransferSettings.RoutedSolutionImportViewSettings;
            // Base-class switch that exposes the cancel command for this import.
            ShowCancelCommand = true;
        }

        public bool UseSpecifiedRoutingSession
        {
            get { return _useSpecifiedRoutingSession; }
            set
            {
                if (_useSpecifiedRoutingSession != value)
                {
                    _useSpecifiedRoutingSession = value;
                    OnPropertyChanged("UseSpecifiedRoutingSession");
                }
            }
        }

        public StrategicRoutingSession StrategicRoutingSession
        {
            get { return _strategicRoutingSession; }
            set
            {
                // Compares identity, not value, so a different session object raises a
                // notification even when it describes the same session.
                if (!ReferenceEquals(_strategicRoutingSession, value))
                {
                    _strategicRoutingSession = value;
                    OnPropertyChanged("StrategicRoutingSession");
                }

                // Any non-null assignment, even of the same instance, refreshes the lookup text
                // from ToString. It writes the backing field directly, so no
                // RoutingSessionLookupText notification is raised. Assigning null leaves the old
                // text in place.
                if (value != null)
                    _routingSessionLookupText = value.ToString();
            }
        }

        public string RoutingSessionLookupText
        {
            get { return _routingSessionLookupText; }
            set
            {
                if (RoutingSessionLookupText != value)
                {
                    _routingSessionLookupText = value;
                    OnPropertyChanged("RoutingSessionLookupText");
                }
            }
        }

        public string RoutingSessionDescription
        {
            get { return _routingSessionDescription; }
            set
            {
                if (_routingSessionDescription != value)
                {
                    _routingSessionDescription = value;
                    OnPropertyChanged("RoutingSessionDescription");
                }
            }
        }

        public TimeSpan? MaximumRuntime
        {
            get { return _maximumRuntime; }
            set
            {
                // Lifted nullable comparison: null to null counts as equal, and null to any
                // duration counts as a change.
                if (_maximumRuntime != value )
                {
                    _maximumRuntime = value;
                    OnPropertyChanged("MaximumRuntime");
                }
            }
        }

        public TimeSpan? PreferredRuntime
        {
            get { return _preferredRuntime; }
            set
            {
                if (_preferredRuntime != value)
                {
                    _preferredRuntime = value;
                    OnPropertyChanged("PreferredRuntime");
                }
            }
        }

        public CoordinateFormat SelectedCoordinateFormat
        {
            get { return _selectedCoordinateFormat; }
            set
            {
                if (_selectedCoordinateFormat != value)
                {
                    _selectedCoordinateFormat = value;
                    OnPropertyChanged("SelectedCoordinateFormat");
                }
            }
        }

        /// <summary>
        /// Looks up the tracked job by its stored key among the updated jobs. SingleOrDefault
        /// throws if two jobs share that key. The base handler runs in every case, after any
        /// publish.
        /// </summary>
        protected override void HandleImportJobInfoUpdated(List<ImportJobInfo> jobs)
        {
            if (_jobEntityKey != null && _jobEntityKey.HasValue)
            {
                ImportJobInfo job = jobs.SingleOrDefault(j => j.EntityKey == _jobEntityKey.Value);
                if (job != null)
                {
                    // Removed, Completed and CompletedWithErrors all count as finished and publish
                    // the completion event with the job key; any other state publishes nothing.
                    if (job.State == JobState.Removed || job.State == JobState.Completed || job.State == JobState.CompletedWithErrors)
                    {
                        EventAggregator.GetEvent<StrategicPlannerJobCompleteEvent>().Publish(_jobEntityKey.Value);
                    }
                }
            }
            base.HandleImportJobInfoUpdated(jobs);
        }

        protected override void OnJobCreated()
        {
            if (_jobEntityKey != null && _jobEntityKey.HasValue)
            {
                // Only a positive key announces an active job, so a key of 0 or below skips the
                // publish. The base handler still runs.
                if (_jobEntityKey.Value > 0)
                {
                    EventAggregator.GetEvent<StrategicPlannerJobActiveEvent>().Publish(_jobEntityKey.Value);
                }
            }
            base.OnJobCreated();
        }

        public override void RestoreSettings()
        { 
            // In this import case, we should always use the current session the user has open
            StrategicRoutingSession = PlanningSessionContext.Current.Session;
            
            // Assigning through the properties raises change notifications, so the bound view
            // shows the restored values.
            RoutingSessionDescription = _routedSolutionImportViewSettings.RoutingSessionDescription;
            MaximumRuntime = _routedSolutionImportViewSettings.MaximumRuntime;
            PreferredRuntime = _routedSolutionImportViewSettings.PreferredRuntime;
            SelectedCoordinateFormat = _routedSolutionImportViewSettings.CoordinateFormat;
            base.RestoreSettings();
        }

        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            // The session is not persisted, matching RestoreSettings, which takes it from the
            // current context instead.
            _routedSolutionImportViewSettings.RoutingSessionDescription = _routingSessionDescription;
            _routedSolutionImportViewSettings.MaximumRuntime = _maximumRuntime;
            _routedSolutionImportViewSettings.PreferredRuntime = _preferredRuntime;
            _routedSolutionImportViewSettings.CoordinateFormat = SelectedCoordinateFormat;

            // Base settings are saved after the routed-solution values have been copied in.
            base.SaveSettings(contextOverride);
        }

        protected override bool TryGetImportParameters(IEnumerable<ImportItem> importItems, out ImportParameters importParameters)
        {
            // If the base fails to produce parameters, false is returned and nothing here is
            // filled in.
            if (!base.TryGetImportParameters(importItems, out importParameters))
                return false;

            // The cast succeeds only when the object is a RoutedSolutionImportParameters, which is
            // what CreateImportParameters in this class returns; any other type throws
            // InvalidCastException.
            var routedSolutionImportParameters = (RoutedSolutionImportParameters) importParameters;
            routedSolutionImportParameters.RoutingSessionDescription = RoutingSessionDescription;
            routedSolutionImportParameters.CoordinateFormat = SelectedCoordinateFormat;
            // A null session would throw here; Validate and CanImport both reject that case.
            routedSolutionImportParameters.RoutingSessionEntityKey = StrategicRoutingSession.EntityKey;
            
            return true;
        }

        protected override ValidationResult Validate()
        {
            // A missing session fails with its own message before any base validation runs.
            if (StrategicRoutingSession == null)
                return new ValidationResult(false, ProjectResources.NoRoutingSessionErrorMessage);

            if (StrategicRoutingSession == null && !string.IsNullOrEmpty(RoutingSessionLookupText))
                return new ValidationResult(false, string.Format(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat, Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.RoutingSessionTitle));

            return base.Validate();
        }

        protected override bool CanImport()
        {
            // Short-circuits, so base.CanImport is not evaluated while no session is set.
            return (StrategicRoutingSession != null && base.CanImport());
        }

        protected override ImportParameters CreateImportParameters()
        {
            return new RoutedSolutionImportParameters();
        }

        protected override void ViewResultsCommandExecute()
        {
            // The results view is resolved from the container, filled with the tracked job info,
            // typed as ImportStrategicRoutedSolutionInfo, and added through RegionTool.
            var currentView = Container.Resolve<ImportResultsView>();

            currentView.ViewModel.Populate(typeof(ImportStrategicRoutedSolutionInfo), _jobInfo);
            currentView.ViewModel.ImportEntityTypeName = Territory.EntityTypeAttributes.TitleSingular;
            // Fixed at zero rather than taken from the job info.
            currentView.ViewModel.NumberOfRecordsIgnored = 0;
            RegionTool.AddView(currentView);
        }

        protected override void ImportCommandExecute()
        {
            // The unsaved-changes prompt appears only when the user has save-on-demand permission
            // and the current session has unsaved changes. Only a Cancel answer stops the import;
            // any other answer continues to the base import.
            if (UserPermissions.HasSaveOnDemand &&
               PlanningSessionContext.Current.Session.HasUnsavedChanges &&
               UserMessageService.ShowPlanningSessionHasUnsavedChangesMessage(false) == MessageBoxResult.Cancel)
            {
                return;
            }
            base.ImportCommandExecute();
        }

        protected override void SetStatus(EntityImportState state)
        {
            // Stage-specific text applies only while importing on the server with known job info.
            // For example, state ImportingOnServer with stage Routing sets the importing header
            // from the plural entity name and the routing detail text. Other stages, other states
            // or null job info fall back to the base status.
            if (_jobInfo != null && state == EntityImportState.ImportingOnServer)
            {
                switch (_jobInfo.Stage)
                {
                    case ImportStage.Validation:
                        StatusHeader = string.Format(ProjectResources.ImportingCaptionFormat, _pluralEntityName);
                        StatusDetail = ProjectResources.ImportPlanningSolutionValidationDetails;
                        break;
                    case ImportStage.Submitting:
                        StatusHeader = string.Format(ProjectResources.ImportingCaptionFormat, _pluralEntityName);
                        StatusDetail = ProjectResources.ImportPlanningSolutionSubmittingDetails;
                        break;
                    case ImportStage.Routing:
                        StatusHeader = string.Format(ProjectResources.ImportingCaptionFormat, _pluralEntityName);
                        StatusDetail = ProjectResources.ImportPlanningSolutionRoutingDetails;
                        break;
                    default:
                        base.SetStatus(state);
                        break;
                }
            }
            else
                base.SetStatus(state);

        }

        public void HandlePlanningSessionChanged(PlanningSessionContextChangedEventPayload payload)
        {
            // Runs for each context change event and goes through the setter, so the bound view is
            // notified and the lookup text follows a non-null session.
            StrategicRoutingSession = payload.PlanningSessionContext.Session;
        }
    }
}
