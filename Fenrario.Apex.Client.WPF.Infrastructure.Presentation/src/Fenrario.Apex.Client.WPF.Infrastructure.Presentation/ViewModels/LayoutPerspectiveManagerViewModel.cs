using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.Persistence;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// Provides properties and methods for ensuring that UI layout perspectives are precisely recalled during subsequent sessions.
    /// </summary>
    public class LayoutPerspectiveManagerViewModel : BaseViewModel, ILayoutPerspectiveManagerViewModel
    {
        #region Fields

        IUnityContainer _container;                                                           // Used to resolve views.

        IEventAggregator _eventAggregator;                                                    // Used to hook up to perspective related events.

        ICustomLogger _customLogger;                                                          // Used to post log messages.

        IUserMessageService _userMessageService;                                              // Service used to display a UI message.

        LayoutPerspective _currentLayoutPerspective;                                          // Used to track the current layout perspective.

        LayoutPerspective _previousLayoutPerspective;                                         // Used to track the previous layout perspective.

        /// <summary>
        /// Cleared by New and Save and raised again by Save, Cancel and
        /// InitializeLayoutPerspectives. While false, assigning CurrentLayoutPerspective switches
        /// the selection without reloading views.
        /// </summary>
        bool _isCurrentLayoutPerspectiveReady;                                                // If false, don't restore layout perspective.

        bool _isDisplayIdentifierEditable;                                                    // True when UI should allow layout perspective name change.

        string _displayIdentifier;                                                            // The perspective identifier shown in the view.

        List<ErrorDescriber> _errors;                                                         // List of errors encountered during layout perspective restoration.

        CannedLayoutPerspectivesManager _cannedLayoutPerspectivesManager;                // Holds canned layout perspectives defined by individual modules.

        LayoutPerspectiveManagerSettings _settings;                                          // Instance of settings to track layout perspectives.

        ServerPersistableDataService _serverPersistableDataService;


        const string StrategicPlanningManifestViewIdentifier =                                // Used to restore the planning screen perspectives.
            "Planning.PlanningManifestView";

        const string RouteTemplateManifestViewIdentifier =                                    // Used to restore the route template manifest perspectives.
            "RouteTemplateManifestView";

        const string RouteQueryManifestViewIdentifier =                                       // Used to restore any route query manifest perspectives.
            "RouteQueryManifestView";

        const string MyRouteDispatchingManifestViewIdentifier =                               // Used to restore my route manifest perspectives.
            "MyRouteDispatchManifestView";

        const string RouteDispatchingManifestViewIdentifier =                                 // Used to restore route manifest perspectives.
            "RouteDispatchManifestView";

        const string RoutePlanningManifestViewIdentifier =                                    // Used to restore the route planning manifest perspectives.
            "RoutePlanManifestView";

        const string MyRoutePlanningManifestViewIdentifier =                                  // Used to restore my routes planning manifest perspectives.
            "MyRoutePlanManifestView";

        IManifestViewCache _manifestViewCache;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the LayoutPerspectiveManagerViewModel class with the specified context.
        /// </summary>
        /// <param name="container">Dependency injection container.</param>
        /// <param name="eventAggregator">Used to publish perspective restoration events.</param>
        /// <param name="customLogger">Provides an instance of the ICustomLogger.</param>
        /// <param name="userMessageService">Displays message box.</param>
        /// <param name="cannedLayoutPerspectivesManager">Holds canned layout perspectives defined by individual modules.</param>
        /// <param name="presentationPersistableSettings">Camparison layouts persisted.</param>
        /// <param name="serverPersistableDataService">Provides ability to retrieve and save shared data.</param>
        public LayoutPerspectiveManagerViewModel(IUnityContainer container, IEventAggregator eventAggregator, ICustomLogger customLogger, 
               IUserMessageService userMessageService, CannedLayoutPerspectivesManager cannedLayoutPerspectivesManager, PresentationPersistableSettings presentationPersistableSettings,
               ServerPersistableDataService serverPersistableDataService)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _customLogger = customLogger;
            _userMessageService = userMessageService;
            _cannedLayoutPerspectivesManager = cannedLayoutPerspectivesManager;
            _settings = presentationPersistableSettings.LayoutPerspectiveManagerSettings;
            _serverPersistableDataService = serverPersistableDataService;

            _manifestViewCache = _container.Resolve<IManifestViewCache>();

            // Remove any perspectives from app settings that are shared (Layout Perspectives).
            foreach (LayoutPerspective activePerspective in _settings.LayoutPerspectives.ToArray())
                if (_sharedPerspectives.Contains(activePerspective))
                    _settings.LayoutPerspectives.Remove(activePerspective);

            // Hook up to events that could mean shared data updates or deletes

            eventAggregator.GetEvent<EntitiesCreatedEvent<ServerPersistableData>>()
                           .Subscribe(ServerPersistableDataUpdatedHandler);

            // Created and updated entries share one handler, since both mean the server now holds
            // a copy.
            eventAggregator.GetEvent<EntitiesDeletedEvent<ServerPersistableData>>()
                           .Subscribe(ServerPersistableDataDeletedHandler);

            eventAggregator.GetEvent<EntitiesUpdatedEvent<ServerPersistableData>>()
                           .Subscribe(ServerPersistableDataUpdatedHandler);

            // Commands are built last, after every dependency they use has been assigned.
            InitializeCommands();
        }

        /// <summary>
        /// Setup commands for viewmodel.
        /// </summary>
        private void InitializeCommands()
        {
            NewLayoutPerspectiveCommand = new DelegateCommandEx(NewLayoutPerspectiveExecute, NewLayoutPerspectiveCanExecute, _customLogger, true);
            SaveLayoutPerspectiveCommand = new DelegateCommandEx(SaveLayoutPerspectiveExecute, SaveLayoutPerspectiveCanExecute, _customLogger, true);
            DeleteLayoutPerspectiveCommand = new DelegateCommandEx(DeleteLayoutPerspectiveExecute, DeleteLayoutPerspectiveCanExecute, _customLogger, true);
            CancelLayoutPerspectiveCommand = new DelegateCommandEx(CancelLayoutPerspectiveExecute, CancelLayoutPerspectiveCanExecute, _customLogger, true);

            ShareLayoutPerspectiveCommand = new DelegateCommandEx(ShareLayoutPerspectiveExecute, ShareLayoutPerspectiveCanExecute, _customLogger, true);
            UnshareLayoutPerspectiveCommand = new DelegateCommandEx(UnshareLayoutPerspectiveExecute, UnshareLayoutPerspectiveCanExecute, _customLogger, true);
            MarkLayoutPerspectiveEnterpriseDefaultCommand = new DelegateCommandEx(MarkLayoutPerspectiveEnterpriseDefaultExecute, MarkLayoutPerspectiveEnterpriseDefaultCanExecute, _customLogger, true);
            CancelEnterpriseDefaultLayoutPerspectiveCommand = new DelegateCommandEx(CancelEnterpriseDefaultLayoutPerspectiveExecute, CancelEnterpriseDefaultLayoutPerspectiveCanExecute, _customLogger, true);
        }

        /// <summary>
        /// Ensures that layout perspective tracks currently loaded views and session controller.
        /// </summary>
        /// <param name="toBeSavedPerspective">The perspective that is to be saved.</param>
        private void SyncLayoutPerspective(LayoutPerspective toBeSavedPerspective)
        {
            // Start with a clean slate.
            toBeSavedPerspective.WorkspaceViewPerspectives.Clear();
            // Both lists are rebuilt from scratch, so views closed since the last save are
            // dropped.
            toBeSavedPerspective.PeripheralViewPerspectives.Clear();

            // Track the currently loaded views.

            IViewsCollection workspaces = RegionTool.GetActiveViews("WorkspaceRegion");

            if (workspaces != null)

                foreach (IWorkspaceView activeWorkspace in workspaces)
                {
                    // Workspaces without a Perspective, or flagged ExcludeFromPerspectives, are
                    // not persisted. Peripherals are filtered by type cast instead.
                    if (activeWorkspace.Perspective != null &&
                        activeWorkspace.ExcludeFromPerspectives == false)

                        toBeSavedPerspective.WorkspaceViewPerspectives.Add(activeWorkspace.Perspective);
                }

            IViewsCollection peripherals = RegionTool.GetActiveViews("PeripheralRegion");

            if (peripherals != null)

                foreach (object item in peripherals)
                {
                    var peripheral = item as IPeripheralView;

                    if (peripheral != null && peripheral.Perspective != null)

                        toBeSavedPerspective.PeripheralViewPerspectives.Add(peripheral.Perspective);
                }

            // Ensure that the perspectives will load in correct z-order.
            toBeSavedPerspective.WorkspaceViewPerspectives.Sort();
            // The sort order depends on the comparison defined by the perspective types.
            toBeSavedPerspective.PeripheralViewPerspectives.Sort();

            // Track the currently selected session type.
            Type sessionPickerType = AppStatusService.ViewModel.CurrentSessionType;
            // The assembly-qualified name is stored so that Type.GetType can find the type again
            // when the perspective is restored.
            toBeSavedPerspective.SessionPickerType = sessionPickerType != null ? sessionPickerType.AssemblyQualifiedName : null;
        }

        #endregion

        #region New

        private bool NewLayoutPerspectiveCanExecute()
        {
            return true;
        }

        private void NewLayoutPerspectiveExecute()
        {
            // Stop automatic perspective restoration.
            _isCurrentLayoutPerspectiveReady = false;

            // Create a new perspective.
            CreateNewLayoutPerspective(NewLayoutPerspectiveDisplayText);

            OnPropertyChanged("LayoutPerspectives");
        }

        #endregion New

        #region Save

        /// <summary>
        /// Saving is blocked for canned perspectives and for the placeholder or blank names. It is
        /// also blocked when the name already exists while the flag is false, which is the state
        /// during New.
        /// </summary>
        private bool SaveLayoutPerspectiveCanExecute()
        {
            if (CurrentLayoutPerspective == null ||
                CurrentLayoutPerspective.IsCannedPerspective == true ||
                DisplayIdentifier == NewLayoutPerspectiveDisplayText ||
                DisplayIdentifier == DefaultLayoutPerspectiveDisplayText ||
                DisplayIdentifier.Trim() == String.Empty ||
                (LayoutPerspectiveExists(DisplayIdentifier) == true && _isCurrentLayoutPerspectiveReady == false))
                return false;

            // Beyond those checks, enterprise defaults need their own permission and shared
            // perspectives need the shared permission; private ones are always allowed.
            if (CurrentLayoutPerspective.IsEnterpriseDefault)
            {
                //can only save enterprise default perspective that are shared
                return UserPermissions.Current.HasPermission(Permission.ChangeEnterpriseDefaultPerspective);
            }

            //can only save layout perspective that are shared or private
            return !CurrentLayoutPerspective.IsShared || UserPermissions.Current.HasPermission(Permission.ChangeSharedPerspective);
        }

        /// <summary>
        /// Saves the state of the perspective layout manager.
        /// </summary>
        private void SaveLayoutPerspectiveExecute()
        {
            // The flag stays false while the current perspective may be replaced, so no view
            // reload happens in the middle of the save.
            _isCurrentLayoutPerspectiveReady = false;

            // A changed name creates a new perspective under that name. The old one stays in its
            // list and is not renamed.
            if (CurrentLayoutPerspective.Identifier != DisplayIdentifier)
                CreateNewLayoutPerspective(DisplayIdentifier);

            // Allow dock manager to save the state of any perspectives that may be floating.
            _eventAggregator.GetEvent<DockManagerSaveLayoutEvent>().Publish(null);

            // Cancel will come back to the perspective being saved.
            _previousLayoutPerspective = CurrentLayoutPerspective;

            // Figure out what should be persisted.
            SyncLayoutPerspective(CurrentLayoutPerspective);

            // The dock manager event above must run first so floating windows have recorded their
            // state before the sync reads it.
            SaveLayoutPerspective(CurrentLayoutPerspective);

            _isCurrentLayoutPerspectiveReady = true;

            OnPropertyChanged("LayoutPerspectives");
        }

        #endregion Save        

        #region Delete

        private bool DeleteLayoutPerspectiveCanExecute(object obj)
        {
            var deletable = obj as LayoutPerspective;

            // Canned perspectives and the two placeholder names are never deletable.
            if (deletable != null && deletable.IsCannedPerspective == false)
            {
                if (deletable.Identifier != DefaultLayoutPerspectiveDisplayText && 
                    deletable.Identifier != NewLayoutPerspectiveDisplayText)
                {
                    if (deletable.IsEnterpriseDefault)
                    {
                        //can only delete enterprise default perspective that are shared
                        return UserPermissions.Current.HasPermission(Permission.ChangeEnterpriseDefaultPerspective);
                    }

                    //can only delete layout perspective that are shared or private
                    return !deletable.IsShared || UserPermissions.Current.HasPermission(Permission.ChangeSharedPerspective);
                }
            }

            return false;
        }

        private void DeleteLayoutPerspectiveExecute(object obj)
        {
            var deletable = obj as LayoutPerspective;

            if (deletable != null)
            {
                if (deletable.IsShared == false)
                {
                    // Removal also requires that the perspective is still in the list after the
                    // user answers, since a shared update may have replaced it while the dialog
                    // was open.
                    if (_userMessageService.AskQuestion(ProjectResources.DeleteLayoutPerspectiveMessage + "\r\n\r\n" + deletable.Identifier, ProjectResources.DeleteLayoutPerspectiveCaption,
                                                        MessageBoxButton.YesNo) == MessageBoxResult.Yes && LayoutPerspectives.Contains(deletable) == true)
                        RemoveLayoutPerspective(deletable);
                }
                else if (_userMessageService.AskQuestion((deletable.IsEnterpriseDefault ? ProjectResources.DeleteEnterpriseDefaultLayoutPerspectiveMessage : ProjectResources.DeleteSharedLayoutPerspectiveMessage) + "\r\n\r\n" + deletable.Identifier, ProjectResources.DeleteLayoutPerspectiveCaption,
                                                         MessageBoxButton.YesNo) == MessageBoxResult.Yes && _sharedPerspectives.Contains(deletable) == true)
                    RemoveLayoutPerspective(deletable);
            }
        }

        #endregion Delete

        #region Cancel

        private bool CancelLayoutPerspectiveCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Sets the current layout perspective to a previously selected one.
        /// </summary>
        private void CancelLayoutPerspectiveExecute()
        {
            // The previous perspective is applied while the flag is still false, so views left on
            // screen by New are not reloaded; the flag is raised afterwards.
            if (_previousLayoutPerspective != null)
                CurrentLayoutPerspective = _previousLayoutPerspective;

            if (LayoutPerspectives.Any() == false)
                CreateNewLayoutPerspective(DefaultLayoutPerspectiveDisplayText);

            _isCurrentLayoutPerspectiveReady = true;

            OnPropertyChanged("LayoutPerspectives");
        }

        #endregion Cancel

        #region Restore

        /// <summary>
        /// Activates peripheral and workspace views (in that order).
        /// </summary>
        /// <param name="layoutPerspective">Defines the perspective to be restored.</param>
        private void RestoreLayoutPerspective(LayoutPerspective layoutPerspective)
        {
            // Post log message.
            using (_customLogger.CreateDebugScope("RestoreLayoutPerspective"))
            {
                // Inform app that it is in the process of changing perspectives.
                IBaseViewModel viewModel = this as IBaseViewModel;
                // AppStatusService is property-injected and may be null, so every use is guarded.
                if (AppStatusService != null)
                {
                    AppStatusService.ChangeStatusForView(viewModel, String.Format(ProjectResources.RestoringPerspectiveStatusMessage, layoutPerspective.Identifier));
                    AppStatusService.StartProgressForView(viewModel, true);
                }

                // Use cursor to let user know that something is going on.
                using (new ApplicationWaitService())
                {
                    // Reset the dock manager.
                    _eventAggregator.GetEvent<DockManagerResetEvent>().Publish(null);

                    // Protect app against bad perspectives.
                    try
                    {
                        // Load and activate each peripheral view defined in specified perspective.
                        foreach (PeripheralViewPerspective peripheralViewPerspective in layoutPerspective.PeripheralViewPerspectives)
                        {
                            using (_customLogger.CreateDebugScope(string.Format("Activating {0} perspective", peripheralViewPerspective.ViewType)))
                            {
                                // A type that does not resolve to a peripheral view is logged and
                                // skipped rather than aborting the whole restore.
                                if (_container.TryResolve(Type.GetType(peripheralViewPerspective.ViewType)) is IPeripheralView peripheral)
                                {
                                    peripheral.Perspective = peripheralViewPerspective;
                                    RegionTool.AddView(peripheral);
                                }
                                else
                                    _customLogger.LogError(string.Format("Type {0} did not resolve to IPeripheralView", peripheralViewPerspective.ViewType), true);
                            }
                        }

                        // Load and activate each workspace view (in reverse order so active tab is left most) defined in specified perspective.
                        for (int i = layoutPerspective.WorkspaceViewPerspectives.Count - 1; i >= 0; i--)
                        {
                            // Workspaces load from last to first so the first saved workspace ends
                            // up as the active, left-most tab.
                            WorkspaceViewPerspective workspaceViewPerspective = layoutPerspective.WorkspaceViewPerspectives[i];

                            using (_customLogger.CreateDebugScope(string.Format("Adding workspace view {0}", workspaceViewPerspective.Identifier)))
                            {
                                if (_container.TryResolve(Type.GetType(workspaceViewPerspective.ViewType)) is IWorkspaceView workspace)
                                {
                                    workspace.Perspective = workspaceViewPerspective;
                                    RegionTool.AddView(workspace);
                                }
                                else
                                    _customLogger.LogError(string.Format("Type {0} did not resolve to IWorkspaceView", workspaceViewPerspective.ViewType), true);
                            }
                        }

                        // The session type is applied only after all views have loaded.
                        if (!string.IsNullOrEmpty(layoutPerspective.SessionPickerType))
                        {
                            Type sessionPickerType = Type.GetType(layoutPerspective.SessionPickerType);

                            if (sessionPickerType != null)
                            {
                                if (AppStatusService != null)
                                    AppStatusService.ViewModel.CurrentSessionType = sessionPickerType;
                            }
                            else _customLogger.LogError(string.Format("Type {0} could not be found.", layoutPerspective.SessionPickerType), true);
                        }
                    }
                    catch (Exception e)
                    {
                        // Remove any views that may have been loaded.
                        this.RemoveViewsLoadedByLayoutPerspective(layoutPerspective);

                        // Display warning message to user but don't report as error that should be sent back for analysis.
                        Errors.Add(new ErrorDescriber()
                        {
                            Message = ProjectResources.LayoutPerspectiveRestoreFailureMessage,
                            Caption = ProjectResources.LayoutPerspectiveRestoreFailureCaption,
                            Value = layoutPerspective.Identifier
                        });

                        // Log the exception.
                        _customLogger.LogError(string.Format("Failed to load perspective: {0}", Fenrario.Base.Persistence.SerializeHelper.ToDataContractXml(layoutPerspective)), e, false);
                    }
                    finally
                    {
                        // Published even when the restore failed, so listeners always get a
                        // completion signal and the status is always cleared.
                        _eventAggregator.GetEvent<PerspectiveRestoredEvent>().Publish(null);

                        if (AppStatusService != null)
                        {
                            AppStatusService.ChangeStatusForView(viewModel, null);
                            AppStatusService.EndProgressForView(viewModel);
                        }
                    }
                }
            }
        }

        #endregion Restore

        #region Update

        /// <summary>
        /// Updates layout perspective collection.
        /// </summary>
        /// <param name="layoutPerspective">Perspective to be saved.</param>
        private void SaveLayoutPerspective(LayoutPerspective layoutPerspective)
        {
            // When the shared copy is stale, SharedPerpectiveIsLatest has already told the user
            // and swapped in the server copy, so nothing is saved.
            if (SharedPerpectiveIsLatest(layoutPerspective, false) == false)
                return;

            if (layoutPerspective.IsShared)
            {
                _serverPersistableDataService.Save(layoutPerspective);

                // Once the server lists it, the local copy is dropped so the perspective is not
                // shown twice; GetAllLayoutPerspectives concatenates the local and shared lists.
                if (_sharedPerspectives.Contains(layoutPerspective))
                {
                    _settings.LayoutPerspectives.Remove(layoutPerspective);
                    _eventAggregator.GetEvent<SavePersistableDataEvent>().Publish(null);
                }
            }
            else if (!_settings.LayoutPerspectives.Contains(layoutPerspective))
            {
                // A private perspective is added to the settings only once.
                // SavePersistableDataEvent asks for the settings to be written out.
                _settings.LayoutPerspectives.Add(layoutPerspective);
                _eventAggregator.GetEvent<SavePersistableDataEvent>().Publish(null);
            }

            if (CurrentLayoutPerspective.Equals(layoutPerspective))
                OnPropertyChanged("CurrentLayoutPerspective");

            OnPropertyChanged("LayoutPerspectives");
        }

        #endregion Save

        #region Create

        /// <summary>
        /// Creates a new layout perspective and traps properties as the current layout perspective.
        /// </summary>
        /// <param name="identifier">Display screen identifier.</param>
        private void CreateNewLayoutPerspective(string identifier)
        {
            // The new perspective goes into no list until it is saved. Assigning it below restores
            // views only if the flag is true.
            var newLayoutPerspective = new LayoutPerspective();

            newLayoutPerspective.SetDefaults();
            newLayoutPerspective.Identifier = identifier;

            if (CurrentLayoutPerspective != null)
                _previousLayoutPerspective = CurrentLayoutPerspective;

            CurrentLayoutPerspective = newLayoutPerspective;
        }

        #endregion Create

        #region Remove

        /// <summary>
        /// Removes the specified layout perspective.
        /// </summary>
        /// <param name="layoutPerspective">Perspective to be removed.</param>
        private void RemoveLayoutPerspective(LayoutPerspective layoutPerspective)        {
           
            // If the server still lists a shared perspective after the delete, the method stops
            // without changing the selection.
            if (layoutPerspective.IsShared == true)            {
                _serverPersistableDataService.Delete(layoutPerspective);

                if (_sharedPerspectives.Contains(layoutPerspective))
                    return;
            }
            else _settings.LayoutPerspectives.Remove(layoutPerspective);

            // Just in case the perspective being removed has been the previous perspective.

            _previousLayoutPerspective = null;

            // Need to make sure that the existing current perspective does not become invalid.

            if (CurrentLayoutPerspective.Equals(layoutPerspective) == true)            {
                // The replacement is the last canned perspective, but only if it is still among
                // the listed perspectives. Otherwise a new default perspective is created.
                if (LayoutPerspectives.Any() == true)                {
                    LayoutPerspective emptyPerspective = _cannedLayoutPerspectivesManager.CannedPerspectives.LastOrDefault();
                    LayoutPerspective layoutPerspectiveReplacement = null;
                    if (emptyPerspective != null)
                        layoutPerspectiveReplacement =  LayoutPerspectives.FirstOrDefault(lp => lp.Identifier == emptyPerspective.Identifier);

                    if (layoutPerspectiveReplacement != null)
                        CurrentLayoutPerspective = layoutPerspectiveReplacement;
                    else
                        CreateNewLayoutPerspective(DefaultLayoutPerspectiveDisplayText);
                }
                else                
                    CreateNewLayoutPerspective(DefaultLayoutPerspectiveDisplayText);                
            }

            OnPropertyChanged("LayoutPerspectives");
        }

        #endregion Remove

        #region Exists?

        /// <summary>
        /// Checks the collection of existing layout perspective for the given identifier.
        /// </summary>
        /// <param name="identifier">Identifier to be checked.</param>
        private bool LayoutPerspectiveExists(string identifier)
        {
            // Checks the canned, shared and local lists; each call queries the server again.
            foreach (LayoutPerspective activePerspective in GetAllLayoutPerspectives())

                if (activePerspective.Identifier == identifier)
                    return true;

            return false;
        }

        #endregion Exists?

        #region Errors

        /// <summary>
        /// Removes views that were loaded by the layout perspective.
        /// This eliminates the need for a try catch block for each view.
        /// When encountered, the restoration of the view will fail.
        /// Normally, this will be because the view's ViewModel raise an exception.
        /// Phantom views can result from the perspective restoration performed in a multi threaded environment.
        /// </summary>
        /// <param name="layoutPerspective">Layout perspective containing views to remove.</param>
        private void RemoveViewsLoadedByLayoutPerspective(LayoutPerspective layoutPerspective)
        {
            // Resets the whole dock rather than closing the views one by one.
            _eventAggregator.GetEvent<DockManagerResetEvent>().Publish(null);
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Order is canned, then shared, then local, and InitializeLayoutPerspectives picks the
        /// first entry when nothing else matches.
        /// </summary>
        private IEnumerable<LayoutPerspective> GetAllLayoutPerspectives()
        {
            List<LayoutPerspective> perspectives = new List<LayoutPerspective>();

            perspectives.AddRange(_cannedPerspectives);
            // OrderBy on !IsEnterpriseDefault puts enterprise defaults first and keeps the
            // original order otherwise. Example: shared [A, B(default), C] lists as B, A, C.
            perspectives.AddRange(_sharedPerspectives.OrderBy(x=>!x.IsEnterpriseDefault));
            perspectives.AddRange(_settings.LayoutPerspectives);

            return perspectives;
        }

        #endregion

        #region Unloaded

        private void ServerPersistableDataDeletedHandler(List<ServerPersistableData> deletedData)
        {
            foreach (ServerPersistableData activePersistableObject in deletedData)
            {
                var perspective = activePersistableObject as LayoutPerspective;

                // Only the current perspective is patched: it becomes a private copy with no
                // DomainInstance, so it can be saved locally again.
                if (perspective != null && perspective.IsShared && CurrentLayoutPerspective.Equals(perspective))
                {
                    CurrentLayoutPerspective.IsShared = false;
                    CurrentLayoutPerspective.DomainInstance = null;
                    OnPropertyChanged("CurrentLayoutPerspective");
                }
            }

            OnPropertyChanged("LayoutPerspectives");
        }

        private void ServerPersistableDataUpdatedHandler(List<ServerPersistableData> updatedData)
        {
            foreach (ServerPersistableData activePersistableObject in updatedData)
            {
                var perspective = activePersistableObject as LayoutPerspective;

                if (perspective != null && perspective.IsShared && CurrentLayoutPerspective.Equals(perspective))
                {
                    CurrentLayoutPerspective.IsShared = true;
                    // Copying DomainInstance keeps the version check in SharedPerpectiveIsLatest
                    // matching the server after another user's change.
                    CurrentLayoutPerspective.DomainInstance = perspective.DomainInstance;
                    OnPropertyChanged("CurrentLayoutPerspective");
                }
            }

            OnPropertyChanged("LayoutPerspectives");
        }

        #endregion Unloaded

        #region Properties

        List<LayoutPerspective> _cannedPerspectives
        {
            get
            {
                var perspectives = new List<LayoutPerspective>();

                // A failure in the module-defined perspectives is logged, and the list is still
                // returned so the shared and local sources still load.
                try
                {
                    // Add canned layout perspectives to the collection.
                    perspectives.AddRange(_cannedLayoutPerspectivesManager.CannedPerspectives);
                }
                catch (Exception e)
                {
                    _customLogger.LogError("Unable to add module defined perspectives.", e, false);
                }

                return perspectives;
            }
        }

        /// <summary>
        /// This is a list of all perspectives that are shared from the server
        /// </summary>
        List<LayoutPerspective> _sharedPerspectives
        {
            get
            {
                // Every access is a fresh server retrieval. Callers use it right after Save or
                // Delete to confirm what the server now holds.
                return _serverPersistableDataService.RetrieveAllSharedPersistableData<LayoutPerspective>().ToList();
            }
        }

        /// <summary>
        /// This is a list of all perspectives that are enterprise default
        /// </summary>
        List<LayoutPerspective> _enterpriseDefaultPerspectives
        {
            get
            {
                return _serverPersistableDataService.RetrieveAllSharedPersistableData<LayoutPerspective>().Where(p => p.IsEnterpriseDefault).ToList();
            }
        }

        #endregion


        #region ILayoutPerspectiveManagerViewModel Members

        /// <summary>
        /// Closes all existing perspectives and initializes a new set from default or prior session.
        /// </summary>
        public void ReloadCurrentLayoutPerspective()
        {
            // Restores regardless of the ready flag.
            if (CurrentLayoutPerspective != null)
                RestoreLayoutPerspective(CurrentLayoutPerspective);
        }

        /// <summary>
        /// Gets or sets the current perspective property.
        /// </summary>
        public LayoutPerspective CurrentLayoutPerspective
        {
            get { return _currentLayoutPerspective; }
            set
            {
                // Null and the same instance are ignored.
                if (value != null && _currentLayoutPerspective != value)
                {
                    _currentLayoutPerspective = value;

                    // The field is already set at this point. For a stale shared copy,
                    // SharedPerpectiveIsLatest may reassign CurrentLayoutPerspective itself, and
                    // this call then returns without restoring, saving the identifier or
                    // notifying.
                    if (_currentLayoutPerspective.IsShared)
                    {
                        if (!SharedPerpectiveIsLatest(_currentLayoutPerspective, true))
                            return;
                    }

                    if (_isCurrentLayoutPerspectiveReady)
                        RestoreLayoutPerspective(_currentLayoutPerspective);

                    // Track it so it can loaded the next time the app is started.
                    _settings.CurrentLayoutPerspectiveIdentifier = _currentLayoutPerspective.Identifier;

                    OnPropertyChanged("CurrentLayoutPerspective");

                    // Set display identifier to match the selected perspective.
                    DisplayIdentifier = _currentLayoutPerspective.Identifier;

                    // Allow edits for a new perspective.
                    if (DisplayIdentifier == NewLayoutPerspectiveDisplayText)
                        IsDisplayIdentifierEditable = true;
                    else IsDisplayIdentifierEditable = false;
                }
            }
        }

        /// <summary>
        /// Gets a collection of existing perspectives.
        /// </summary>
        public IEnumerable<LayoutPerspective> LayoutPerspectives
        {
            get
            {
                // Returns null rather than an empty sequence while the identifier is editable, so
                // anything that enumerates it has to allow for null.
                if (IsDisplayIdentifierEditable)
                    return null;

                return GetAllLayoutPerspectives();
            }
        }

        /// <summary>
        /// Intended to be traped by view through two way bindings.
        /// </summary>
        public string DisplayIdentifier
        {
            get { return _displayIdentifier; }
            set
            {
                _displayIdentifier = value;
                OnPropertyChanged("DisplayIdentifier");
            }
        }

        /// <summary>
        /// Gets or sets a value that reflects whether or not perspective identifier can be edited.
        /// </summary>
        public bool IsDisplayIdentifierEditable
        {
            get { return _isDisplayIdentifierEditable; }
            set
            {
                _isDisplayIdentifierEditable = value;
                OnPropertyChanged("IsDisplayIdentifierEditable");
            }
        }

        // Commands
        public ICommand NewLayoutPerspectiveCommand { get; set; }
        public ICommand SaveLayoutPerspectiveCommand { get; set; }
        public ICommand DeleteLayoutPerspectiveCommand { get; set; }
        public ICommand CancelLayoutPerspectiveCommand { get; set; }

        public IApplicationStatusService AppStatusService { get; set; }


        // Constants

        /// <summary>
        /// Gets display identifier used by new perspectives.
        /// </summary>
        public string NewLayoutPerspectiveDisplayText
        {
            get { return ProjectResources.NewPerspectiveCaption; }
        }

        /// <summary>
        /// Gets display identifier used by the default perspective.
        /// </summary>
        public string DefaultLayoutPerspectiveDisplayText
        {
            get { return ProjectResources.DefaultPerspectiveCaption; }
        }

        /// <summary>
        /// Gets temporary collection of errors encountered during perspective restoration.
        /// </summary>
        public List<ErrorDescriber> Errors
        {
            get
            {
                // Created on first use. Entries accumulate; nothing here clears them.
                if (_errors == null)
                    _errors = new List<ErrorDescriber>();

                return _errors;
            }
        }

        /// <summary>
        /// This command will make the perspective shared.
        /// </summary>
        public ICommand ShareLayoutPerspectiveCommand { get; set; }

        /// <summary>
        /// This command will make unshared the perspective.
        /// </summary>
        public ICommand UnshareLayoutPerspectiveCommand { get; set; }

        /// <summary>
        /// This command marks a perspective as the enterprise default.
        /// </summary>
        public ICommand MarkLayoutPerspectiveEnterpriseDefaultCommand { get; set; }

        /// <summary>
        /// This command removes the perspective as the enterprise default.
        /// </summary>
        public ICommand CancelEnterpriseDefaultLayoutPerspectiveCommand { get; set; }

        /// <summary>
        /// This function compares a shared to the server version and determines if this
        /// copy is the latest.
        /// </summary>
        /// <param name="perspective">The perspective to test</param>
        /// <param name="onlySelect">
        /// true if the call is an onlySelect.  (There are subtle différences in the messaging.
        /// If this is false, you can be sure that the perspective is the same as the server perspective
        /// </param>
        private bool SharedPerpectiveIsLatest(LayoutPerspective perspective, bool onlySelect = false)
        {
            // The lookup is by identifier only.
            LayoutPerspective camp2 = _serverPersistableDataService.RetrieveSharedPersistableData<LayoutPerspective>(perspective.Identifier);

            if (camp2 == null)
            {
                // A perspective with a DomainInstance that is missing on the server was deleted
                // elsewhere. It is removed locally, and if current the last canned perspective
                // takes its place. One that was never saved to the server passes.
                if (perspective.IsShared && perspective.DomainInstance != null)
                {
                    //perspective deleted by other user 

                    string message = string.Format(ProjectResources.SharedPerspectiveDeletedMessage, perspective.Identifier);

                    _userMessageService.ShowMessage(message, ProjectResources.SharedViewConfigurationDeletedCaption);

                    _settings.LayoutPerspectives.Remove(perspective);

                    //change to another perspective if the current perspective was that deleted by another user
                    if (CurrentLayoutPerspective.Equals(perspective))
                        CurrentLayoutPerspective = _cannedLayoutPerspectivesManager.CannedPerspectives.LastOrDefault();

                    OnPropertyChanged("LayoutPerspectives");

                    return false;
                }

                return true;
            }

            //perspective modified by other user
            if (perspective.DomainInstance == null || perspective.DomainInstance.Version != camp2.DomainInstance.Version)
            {
                string message = string.Format((onlySelect ? ProjectResources.SelectedSharedPerspectiveModifiedMessage : ProjectResources.SharedPerspectiveModifiedMessage), perspective.Identifier);

                _userMessageService.ShowMessage(message, ProjectResources.SharedViewConfigurationModifiedCaption);

                _settings.LayoutPerspectives.Remove(perspective);

                _settings.LayoutPerspectives.Add(camp2);

                if (CurrentLayoutPerspective.Equals(perspective))
                    CurrentLayoutPerspective = camp2;

                OnPropertyChanged("LayoutPerspectives");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether the specified layout perspective can be shared with all users.
        /// </summary>
        private bool ShareLayoutPerspectiveCanExecute(object obj)
        {
            var camp = obj as LayoutPerspective;

            return camp != null && camp.IsShared == false && UserPermissions.Current.HasPermission(Permission.ChangeSharedPerspective);
        }

        /// <summary>
        /// This makes the specified layout perspective a shared perspective.
        /// </summary>
        /// <param name="obj">The layout perspective to make shared.</param>
        private void ShareLayoutPerspectiveExecute(object obj)
        {
            var camp = obj as LayoutPerspective;

            if (camp != null && camp.IsShared == false && SharedPerpectiveIsLatest(camp) == true)
            {
                // DomainInstance is cleared so the server stores it as a new shared entry. If the
                // server does not list it afterwards, IsShared is reverted.
                camp.IsShared = true;

                camp.DomainInstance = null;

                _serverPersistableDataService.Save(camp);

                if (_sharedPerspectives.Contains(camp))
                {
                    _settings.LayoutPerspectives.Remove(camp);

                    _eventAggregator.GetEvent<SavePersistableDataEvent>().Publish(null);
                }
                else
                    camp.IsShared = false;

                OnPropertyChanged("LayoutPerspectives");
            }
        }

        /// <summary>
        /// Determines whether the specified shared layout perspective can be made private.
        /// </summary>
        private bool UnshareLayoutPerspectiveCanExecute(object obj)
        {
            var camp = obj as LayoutPerspective;

            return camp != null && camp.IsShared && UserPermissions.Current.HasPermission(Permission.ChangeSharedPerspective);
        }

        /// <summary>
        /// This makes the specified shared layout perspective a private perspective.
        /// </summary>
        /// <param name="obj">The layout perspective to make private.</param>
        private void UnshareLayoutPerspectiveExecute(object obj)
        {
            var camp = obj as LayoutPerspective;

            if (camp != null && camp.IsShared && SharedPerpectiveIsLatest(camp) == true)
            {
                // Only a perspective that exists on the server is deleted there. It becomes
                // private and local only once the server no longer lists it.
                if (camp.DomainInstance != null)
                    _serverPersistableDataService.Delete(camp);

                camp.IsEnterpriseDefault = false;

                if (_sharedPerspectives.Contains(camp) == false)
                {
                    camp.IsShared = false;

                    camp.DomainInstance = null;

                    _settings.LayoutPerspectives.Add(camp);

                    _eventAggregator.GetEvent<SavePersistableDataEvent>().Publish(null);
                }

                OnPropertyChanged("LayoutPerspectives");
            }
        }

        /// <summary>
        /// Determines whether the specified layout perspective can be marked as the enterprise default.
        /// </summary>
        private bool MarkLayoutPerspectiveEnterpriseDefaultCanExecute(object obj)
        {
            var camp = obj as LayoutPerspective;

            return camp != null && camp.IsEnterpriseDefault == false &&
                UserPermissions.Current.HasPermission(Permission.ChangeSharedPerspective) &&
                UserPermissions.Current.HasPermission(Permission.ChangeEnterpriseDefaultPerspective);
        }

        /// <summary>
        /// Determines whether the specified layout perspective can stop being the enterprise default.
        /// </summary>
        private bool CancelEnterpriseDefaultLayoutPerspectiveCanExecute(object obj)
        {
            var camp = obj as LayoutPerspective;

            return camp != null && camp.IsEnterpriseDefault == true &&
                UserPermissions.Current.HasPermission(Permission.ChangeSharedPerspective) &&
                UserPermissions.Current.HasPermission(Permission.ChangeEnterpriseDefaultPerspective);
        }

        /// <summary>
        /// This makes the specified layout perspective an enterprise default shared layout perspective.
        /// </summary>
        /// <param name="obj">The layout perspective to make default.</param>
        private void MarkLayoutPerspectiveEnterpriseDefaultExecute(object obj)
        {
            var camp = obj as LayoutPerspective;

            if (camp != null && camp.IsEnterpriseDefault == false && SharedPerpectiveIsLatest(camp) == true)
            {
                // The original sharing state is kept so that both flags can be rolled back if the
                // server does not list the perspective as an enterprise default after the save.
                var wasShared = camp.IsShared;

                if (wasShared == false)
                {
                    camp.IsShared = true;

                    camp.DomainInstance = null;
                }

                camp.IsEnterpriseDefault = true;

                _serverPersistableDataService.Save(camp);

                if (_enterpriseDefaultPerspectives.Contains(camp))
                {
                    _settings.LayoutPerspectives.Remove(camp);

                    _eventAggregator.GetEvent<SavePersistableDataEvent>().Publish(null);
                }
                else
                {
                    camp.IsShared = wasShared;

                    camp.IsEnterpriseDefault = false;
                }

                OnPropertyChanged("LayoutPerspectives");
            }
        }

        /// <summary>
        /// This removes the specified layout perspective as the enterprise default shared layout perspective.
        /// </summary>
        /// <param name="obj">The layout perspective to stop being enterprise default.</param>
        private void CancelEnterpriseDefaultLayoutPerspectiveExecute(object obj)
        {
            var camp = obj as LayoutPerspective;

            if (camp != null && camp.IsEnterpriseDefault == true && SharedPerpectiveIsLatest(camp) == true)
            {
                camp.IsEnterpriseDefault = false;

                _serverPersistableDataService.Save(camp);

                if (_enterpriseDefaultPerspectives.Contains(camp) == false)
                {
                    _settings.LayoutPerspectives.Remove(camp);

                    _eventAggregator.GetEvent<SavePersistableDataEvent>().Publish(null);
                }

                // Group references are removed after the save whatever the outcome of the check
                // above.
                _serverPersistableDataService.RemoveEnterprisePerspectiveFromUserGroups(camp);

                OnPropertyChanged("LayoutPerspectives");
            }
        }

        #endregion

        /// <summary>
        /// This gets the initial layout perspective set up.
        /// </summary>
        public void InitializeLayoutPerspectives()
        {
            // Raised first so that selecting the starting perspective below also restores its
            // views.
            _isCurrentLayoutPerspectiveReady = true;
            //this is how default is defined
            new LayoutPerspective().SetDefaults();

            string layoutPerspectiveIdentifier = null;

            //first, try for an enterprise default layout perspective
            User user = _container.Resolve<UserSession>().User;

            // Only the user's first group is consulted; its preference takes priority over the
            // identifier saved in the settings.
            if (user.GroupEntityKeys != null && user.GroupEntityKeys.Any())
            {
                UserGroup group = _container.Resolve<IEntityCache<UserGroup>>().GetEntityByKey(user.GroupEntityKeys.First());

                layoutPerspectiveIdentifier = group.ClientSharedPreferenceIdentifier;
            }
            //if there was null or invalid, try getting from the saved settings
            if (string.IsNullOrEmpty(layoutPerspectiveIdentifier))
                layoutPerspectiveIdentifier = _settings.CurrentLayoutPerspectiveIdentifier;

            //try to get if either allowed
            if (string.IsNullOrEmpty(layoutPerspectiveIdentifier) == false)
            {
                LayoutPerspective perspective = LayoutPerspectives.FirstOrDefault(l => l.Identifier == layoutPerspectiveIdentifier);

                if (perspective != null)
                    CurrentLayoutPerspective = perspective;
            }

            //if not get the first one
            if (CurrentLayoutPerspective == null && LayoutPerspectives.Any() == true)
                CurrentLayoutPerspective = LayoutPerspectives.FirstOrDefault();

            //if not create default
            if (LayoutPerspectives.Any() == false)
                CreateNewLayoutPerspective(DefaultLayoutPerspectiveDisplayText);

            OnPropertyChanged("LayoutPerspectives");

            var model = ServiceLocator.Current.GetInstance<UserSession>();
            model.InitializationEndTime = DateTime.Now;
            // Measured from the session's InitializationStartTime to the end of this method.
            TimeSpan total = model.InitializationEndTime - model.InitializationStartTime;
            _customLogger.LogInfo(string.Format("Time to complete layout perspective initialization: {0}", total));
        }

        /// <summary>
        /// Gets or sets an indicator designating the availability of debug data.
        /// </summary>
        public bool IsDebug
        {
            get;
            private set;
        }
    }
}
