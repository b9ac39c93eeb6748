/*
 * Configures and validates the import of routed solutions, extending the generic entity import
 * view model with routing-session options. RestoreSettings loads these options from a persisted
 * settings object and SaveSettings writes them back. TryGetImportParameters copies them onto the
 * RoutedSolutionImportParameters instance that CreateImportParameters supplies. Validate and
 * CanImport block an import that asks for a specified routing session but has none resolved, and
 * user permissions decide whether routes are imported in the plan phase.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    public class RoutedSolutionImportViewModel : EntityImportViewModel<ImportRoutedSolutionInfo>
    {
        /// <summary>
        /// The same settings instance is read in RestoreSettings and written in SaveSettings, so
        /// changes persist through the shared EntityTransferPersistableSettings.
        /// </summary>
        private readonly Persistence.RoutedSolutionImportViewSettings _routedSolutionImportViewSettings;
        private readonly IRoutingSessionDataService _routingSessionDataService;
        private bool _useSpecifiedRoutingSession;
        private string _routingSessionDescription;
        private TimeSpan? _maximumRuntime;
        private TimeSpan? _preferredRuntime;
        private DailyRoutingSession _routingSession;
        private string _routingSessionLookupText;
        private CoordinateFormat _selectedCoordinateFormat;
        /// <summary>
        /// The ImportRoutesInPlanPhase getter may overwrite this field according to user
        /// permissions, without raising a change notification.
        /// </summary>
        private bool _importRoutesInPlanPhase;

        public RoutedSolutionImportViewModel(IImportDataService importDataService,
            IRoutingSessionDataService routingSessionDataService, IProgressBarViewModel progressBarViewModel,
            IUserMessageService userMessageService, IApplicationStatusService statusService, ICustomLogger logger,
            Persistence.EntityTransferPersistableSettings entityTransferSettings, IUnityContainer container,
            EventAggregator eventAggregator)
            : base(importDataService, progressBarViewModel, userMessageService, statusService, logger,
                entityTransferSettings, container, eventAggregator)
        {
            _routingSessionDataService = routingSessionDataService;
            this._routedSolutionImportViewSettings = entityTransferSettings.RoutedSolutionImportViewSettings;
        }

        #region Properties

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

        public DailyRoutingSession RoutingSession
        {
            get { return _routingSession; }
            // A change to a modeling session forces plan-phase import on before the notifications
            // are raised. IsModelingRoutingSession has no field of its own, so its notification is
            // raised here.
            set
            {
                if (_routingSession != value)
                {
                    _routingSession = value;
                
                    if (IsModelingRoutingSession)
                    {
                        ImportRoutesInPlanPhase = true;
                    }
                
                    OnPropertyChanged("RoutingSession");
                    OnPropertyChanged("IsModelingRoutingSession");                 
                }
                
                // This runs even when the value is unchanged and writes the backing field
                // directly, so no RoutingSessionLookupText notification is raised. Setting null
                // keeps the old text, which lets Validate tell unmatched typed text apart from an
                // empty entry.
                if (value != null)
                {
                    _routingSessionLookupText = value.ToString();
                }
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
                if (_maximumRuntime != value)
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
        /// This is true only for a non-null session whose Mode is Modeling. Otherwise it is false,
        /// including when no session is set.
        /// </summary>
        public bool IsModelingRoutingSession
        {
            get
            {
                if (RoutingSession != null && RoutingSession.Mode == SessionMode.Modeling)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    
        public bool ImportRoutesInPlanPhase
        {
            // With both routing and dispatch permissions, the stored choice is returned. With
            // routing only, it is forced to true, and with any other combination it is forced to
            // false. For example, a user with only dispatch always reads false, whatever was
            // restored.
            get
            {               
                if(UserPermissions.HasRouting && UserPermissions.HasDispatch)
                {                  
                    return _importRoutesInPlanPhase;
                }
                else if(UserPermissions.HasRouting)
                {
                    _importRoutesInPlanPhase = true;
                }
                else
                {
                    _importRoutesInPlanPhase = false;
                }
            
                return _importRoutesInPlanPhase;
            }        
            set
            {
                if (_importRoutesInPlanPhase != value)
                {
                    _importRoutesInPlanPhase = value;
                    OnPropertyChanged("ImportRoutesInPlanPhase");
                }
            }
        }
    
        /// <summary>
        /// The selection is shown in exactly the case where the ImportRoutesInPlanPhase getter
        /// honours the user's stored choice, which is when both permissions are held.
        /// </summary>
        public bool ShowRoutesPhaseSelection
        {
            get
            {
                if (UserPermissions.HasRouting && UserPermissions.HasDispatch)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        #region Overrides

        public override void RestoreSettings()
        {
            // The session comes from the data service, not from the saved settings, which keep
            // only whether to use a specified session. ImportRoutesInPlanPhase is restored after
            // RoutingSession, so the persisted value replaces the true that a modeling session
            // forces.
            RoutingSession = _routingSessionDataService.GetInitialDailyRoutingSession();
            UseSpecifiedRoutingSession = _routedSolutionImportViewSettings.UseSpecifiedRoutingSession;
            RoutingSessionDescription = _routedSolutionImportViewSettings.RoutingSessionDescription;
            MaximumRuntime = _routedSolutionImportViewSettings.MaximumRuntime;
            PreferredRuntime = _routedSolutionImportViewSettings.PreferredRuntime;
            SelectedCoordinateFormat = _routedSolutionImportViewSettings.CoordinateFormat;
            ImportRoutesInPlanPhase = _routedSolutionImportViewSettings.ImportRoutesInPlanPhase;
            base.RestoreSettings();
        }

        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            // The backing fields are stored directly. For the plan-phase flag, this saves any
            // value the getter has already forced from permissions.
            _routedSolutionImportViewSettings.UseSpecifiedRoutingSession = _useSpecifiedRoutingSession;
            _routedSolutionImportViewSettings.RoutingSessionDescription = _routingSessionDescription;
            _routedSolutionImportViewSettings.MaximumRuntime = _maximumRuntime;
            _routedSolutionImportViewSettings.PreferredRuntime = _preferredRuntime;
            _routedSolutionImportViewSettings.CoordinateFormat = SelectedCoordinateFormat;
            _routedSolutionImportViewSettings.ImportRoutesInPlanPhase = _importRoutesInPlanPhase;
            base.SaveSettings(contextOverride);
        }

        #region TryGetImportParameters

        protected override bool TryGetImportParameters(
            IEnumerable<EntityImportViewModel<ImportRoutedSolutionInfo>.ImportItem> importItems,
            out ImportParameters importParameters)
        {
            // If the base fails, the method returns false at once and none of the routed-solution
            // fields are filled.
            if (!base.TryGetImportParameters(importItems, out importParameters))
                return false;

            // The cast relies on the parameters being the RoutedSolutionImportParameters type that
            // CreateImportParameters returns.
            var routedSolutionImportParameters = (RoutedSolutionImportParameters) importParameters;

            routedSolutionImportParameters.RoutingSessionDescription = RoutingSessionDescription;
            routedSolutionImportParameters.MaximumRuntime = MaximumRuntime;
            routedSolutionImportParameters.PreferredRuntime = PreferredRuntime;
            routedSolutionImportParameters.CoordinateFormat = SelectedCoordinateFormat;
            // The getter is used, not the field, so permission rules apply to the value sent.
            routedSolutionImportParameters.ImportRoutesInPlanPhase = ImportRoutesInPlanPhase;
            // The key is reset first so that it stays null unless a specified session is
            // requested. Validate and CanImport both reject a specified session that is null, so
            // RoutingSession is expected to be set when the key is read.
            routedSolutionImportParameters.RoutingSessionEntityKey = null;

            if (UseSpecifiedRoutingSession)
            {
                routedSolutionImportParameters.RoutingSessionEntityKey = RoutingSession.EntityKey;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// These checks apply only when a specified session is requested. An empty lookup gives the
        /// no-session message, while typed text that resolved to no session gives the
        /// invalid-property message.
        /// </summary>
        protected override ValidationResult Validate()
        {
            if (UseSpecifiedRoutingSession)
            {
                if (RoutingSession == null && string.IsNullOrEmpty(RoutingSessionLookupText))
                {
                    return new ValidationResult(false, ProjectResources.NoRoutingSessionErrorMessage);
                }

                if (RoutingSession == null && !string.IsNullOrEmpty(RoutingSessionLookupText))
                {
                    return new ValidationResult(false, String.Format(Infrastructure.Core.Resources.ProjectResources.InvalidPropertyTitleFormat,
                        Infrastructure.Core.Resources.ProjectResources.RoutingSessionTitle));
                }
            }
            return base.Validate();
        }

        protected override bool CanImport()
        {
            // The selection is valid when no specific session is required, or when one has been
            // resolved.
            var validRoutingSessionSelection = !UseSpecifiedRoutingSession || RoutingSession != null;

            return validRoutingSessionSelection && base.CanImport();
        }

        protected override ImportParameters CreateImportParameters()
        {
            return new RoutedSolutionImportParameters();
        }

        #endregion

    }
}
