namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Persistence;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Services;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EnterpriseViews;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;

    /// <summary> The view model for the PrimaryEnterpriseViewManagerViewModel. </summary>
    public class PrimaryEnterpriseViewManagerViewModel : EntityViewModel<ClientSharedPreference>, IPrimaryEnterpriseViewManagerViewModel
    {
        /// <summary>
        /// Container used for resolving dependencies
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// The event aggregator to use
        /// </summary>
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// The logger for this view model.
        /// </summary>
        private ICustomLogger _customLogger;

        /// <summary>
        /// Provides access to the user messages service.
        /// </summary>
        private IUserMessageService _userMessageService;

        /// <summary>
        /// Holds the current primary enterprise view.
        /// </summary>
        private PrimaryEnterpriseView _currentPrimaryEnterpriseView;

        /// <summary>
        /// Holds the previous primary enterprise view.
        /// </summary>
        private PrimaryEnterpriseView _previousPrimaryEnterpriseView;

        /// <summary>
        /// Holds the indicator whether the display identifier property is editable.
        /// </summary>
        private bool _isDisplayIdentifierEditable;

        /// <summary>
        /// Holds the presentation settings.
        /// </summary>
        private PrimaryEnterpriseViewManagerSettings _settings;

        /// <summary>
        /// Provides access to server persisted application data
        /// </summary>
        private ServerPersistableDataService _serverPersistableDataService;

        /// <summary>
        /// Holds the value indicating whether the user is editing the value
        /// </summary>
        private bool _isEdit;

        /// <summary>
        /// Holds the value indicating whether the user is creating a new value
        /// </summary>
        private bool _isNew;

        /// <summary>
        /// Enterprise view shared boolean flag
        /// </summary>
        private readonly bool _enterpriseViewShared = true;

        /// <summary> Initializes a new instance of the PrimaryEnterpriseViewManagerViewModel class. </summary>
        /// <param name="container">Parent container.</param>
        /// <param name="eventAggregator">Event aggregator to use.</param>
        /// <param name="customLogger">Provides logging capabilities.</param>
        /// <param name="userMessageService">Provides user messages with shell service.</param>
        /// <param name="presentationPersistableSettings">Provides access to the default application settings</param>
        /// <param name="titleInfo"> The title info.</param>
        /// <param name="serverPersistableDataService">Provides access to server persisted application data.</param>
        public PrimaryEnterpriseViewManagerViewModel(IUnityContainer container, IEventAggregator eventAggregator, ICustomLogger customLogger, IUserMessageService userMessageService, PresentationPersistableSettings presentationPersistableSettings, ITitleViewModel titleInfo, ServerPersistableDataService serverPersistableDataService)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _customLogger = customLogger;
            _userMessageService = userMessageService;
            _settings = presentationPersistableSettings.PrimaryEnterpriseViewManagerSettings;
            _serverPersistableDataService = serverPersistableDataService;

            // Runs after the fields are set because the commands are built with _customLogger.
            InitializeCommands();
        }

        /// <summary>
        /// Utility method to initialize commands
        /// </summary>
        private void InitializeCommands()
        {
            this.NewPrimaryEnterpriseViewCommand = new DelegateCommandEx(NewPrimaryEnterpriseViewExecute, NewPrimaryEnterpriseViewCanExecute, _customLogger, true);
            this.EditPrimaryEnterpriseViewCommand = new DelegateCommandEx(EditPrimaryEnterpriseViewExecute, EditPrimaryEnterpriseViewCanExecute, _customLogger, true);
            this.CancelPrimaryEnterpriseViewCommand = new DelegateCommandEx(CancelPrimaryEnterpriseViewExecute, CancelPrimaryEnterpriseViewCanExecute, _customLogger, true);
            this.SavePrimaryEnterpriseViewCommand = new DelegateCommandEx(SavePrimaryEnterpriseViewExecute, SavePrimaryEnterpriseViewCanExecute, _customLogger, true);
            this.DeletePrimaryEnterpriseViewCommand = new DelegateCommandEx(DeletePrimaryEnterpriseViewExecute, DeletePrimaryEnterpriseViewCanExecute, _customLogger, true);
            this.ShowEnterpriseViewConfigurationViewDialogCommand = new DelegateCommand(ShowConfigurationViewGridsExecute, ShowConfigurationViewGridsCanExecute);
        }

        /// <summary>
        /// Method triggered when command to create a new primary enterprise node is executed.
        /// </summary>
        private void NewPrimaryEnterpriseViewExecute()
        {
            // _isNew is true only while the new view is assigned, so the
            // CurrentPrimaryEnterpriseView setter makes the identifier editable. The flag is
            // cleared afterwards, but editability stays on. With _isEdit false,
            // PrimaryEnterpriseViews then returns null until save or cancel.
            _isEdit = false;
            _isNew = true;
            CreateNewPrimaryEnterpriseView(NewPrimaryEnterpriseViewDisplayText);
            OnPropertyChanged("PrimaryEnterpriseViews");

            _isNew = false;
        }

        /// <summary>
        /// Can the command to create a new primary enterprise node is executed be triggered
        /// </summary>
        /// <returns>True if the command can be triggered, otherwise false.</returns>
        private bool NewPrimaryEnterpriseViewCanExecute()
        {
            if (UserPermissions.Current.HasPermission(Permission.EnterpriseViewManagement) && UserPermissions.Current.HasPermission(Permission.EnterpriseViewMaintenance))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Method triggered when command to edit the primary enterprise view is being executed.
        /// </summary>
        /// <param name="obj">A PrimaryEnterpriseView object.</param>
        private void EditPrimaryEnterpriseViewExecute(object obj)
        {
            // Set before the view changes, so the PrimaryEnterpriseViews getter keeps returning
            // the list while the identifier is editable.
            _isEdit = true;
            IsDisplayIdentifierEditable = true;
            // A parameter that is not a PrimaryEnterpriseView yields null, which the setter
            // ignores, so the current view stays.
            PrimaryEnterpriseView primaryEnterpriseView = obj as PrimaryEnterpriseView;
            // Remembered so Cancel can switch back.
            _previousPrimaryEnterpriseView = CurrentPrimaryEnterpriseView;
            CurrentPrimaryEnterpriseView = primaryEnterpriseView;
            OnPropertyChanged("PrimaryEnterpriseViews");
        }

        /// <summary>
        /// Can the command to edit the primary enterprise view be executed.
        /// </summary>
        /// <param name="obj">The settings parameter passed from the view.</param>
        /// <returns>True if the command can be triggered, otherwise false.</returns>
        private bool EditPrimaryEnterpriseViewCanExecute(object obj)
        {
            if (UserPermissions.Current.HasPermission(Permission.EnterpriseViewManagement) && UserPermissions.Current.HasPermission(Permission.EnterpriseViewMaintenance))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Method triggered when command to cancel the edit for the primary enterprise node is being executed.
        /// </summary>
        private void CancelPrimaryEnterpriseViewExecute()
        {
            // Only a remembered view is restored. The setter ignores an identical reference, so
            // nothing is republished then.
            if (_previousPrimaryEnterpriseView != null)
            {
                CurrentPrimaryEnterpriseView = _previousPrimaryEnterpriseView;
            }

            _previousPrimaryEnterpriseView = null;
            IsDisplayIdentifierEditable = false;
            _isEdit = false;
            OnPropertyChanged("PrimaryEnterpriseViews");
        }

        /// <summary>
        /// Can the command to cancel the edit of the primary enterprise node be executed.
        /// </summary>
        /// <returns>True if the command can be triggered, otherwise false.</returns>
        private bool CancelPrimaryEnterpriseViewCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Method triggered when command to save the primary enterprise is being executed.
        /// </summary>
        private void SavePrimaryEnterpriseViewExecute()
        {
            // Edit renames the current view in place. Nothing is saved when another view already
            // has the typed identifier, but the flags below are still reset.
            if (_isEdit)
            {
                if (!PrimaryEnterpriseViewExists(DisplayIdentifier))
                {
                    CurrentPrimaryEnterpriseView.Identifier = DisplayIdentifier;
                    _serverPersistableDataService.Save(CurrentPrimaryEnterpriseView);
                    IsDisplayIdentifierEditable = false;
                }
            }
            else
            {
                if (!PrimaryEnterpriseViewExists(DisplayIdentifier))
                {
                    // When the typed identifier differs, a fresh view with that identifier
                    // replaces the current one. The old one moves to
                    // _previousPrimaryEnterpriseView and is not renamed.
                    if (CurrentPrimaryEnterpriseView.Identifier != DisplayIdentifier)
                    {
                        CreateNewPrimaryEnterpriseView(DisplayIdentifier);
                    }

                    SavePrimaryEnterpriseView(CurrentPrimaryEnterpriseView);
                }
            }

            // Runs whether or not anything was saved, leaving edit mode in every case.
            OnPropertyChanged("PrimaryEnterpriseViews");
            _isEdit = false;
            IsDisplayIdentifierEditable = false;
        }

        /// <summary>
        /// Can the command to save the primary enterprise view be executed.
        /// </summary>
        /// <returns>True if the command can be triggered, otherwise false.</returns>
        private bool SavePrimaryEnterpriseViewCanExecute()
        {
            // Saving needs a current view, an identifier that is not blank and not one of the
            // reserved display texts, and management permission. Maintenance permission is not
            // required here. Each evaluation also queries the server for an existing view with
            // that identifier.
            if (CurrentPrimaryEnterpriseView == null || DisplayIdentifier == NewPrimaryEnterpriseViewDisplayText || 
                DisplayIdentifier == DefaultPrimaryEnterpriseViewDisplayText || DisplayIdentifier.Trim() == string.Empty
                || !UserPermissions.Current.HasPermission(Permission.EnterpriseViewManagement))
            {
                return false;
            }
            else if (PrimaryEnterpriseViewExists(DisplayIdentifier))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Method triggered when command to delete a primary enterprise view is being executed.
        /// </summary>
        /// <param name="obj">A PrimaryEnterpriseView object.</param>
        private void DeletePrimaryEnterpriseViewExecute(object obj)
        {
            PrimaryEnterpriseView primaryEnterpriseView = obj as PrimaryEnterpriseView;
            if (primaryEnterpriseView != null)
            {
                // Deletion needs a Yes answer. _isEdit is cleared below even when the user
                // declines or the parameter is not a view.
                if (_userMessageService.AskQuestion(Views.Resources.PrimaryEnterpriseViewManagerView.DeletePrimaryEnterpriseViewMessage + "\r\n\r\n" + primaryEnterpriseView.Identifier) == MessageBoxResult.Yes)
                {
                    RemovePrimaryEnterpriseView(primaryEnterpriseView);
                }
            }

            _isEdit = false;
        }

        /// <summary>
        /// Can the command to delete a primary enterprise view be executed.
        /// </summary>
        /// <param name="obj">A primaryEnterpriseView definition</param>
        /// <returns>True if the command can be triggered, otherwise false.</returns>
        private bool DeletePrimaryEnterpriseViewCanExecute(object obj)
        {
            PrimaryEnterpriseView primaryEnterpriseView = obj as PrimaryEnterpriseView;
            // Reserved identifiers can never be deleted, and both permissions are required.
            if (primaryEnterpriseView != null && primaryEnterpriseView.Identifier != DefaultPrimaryEnterpriseViewDisplayText && primaryEnterpriseView.Identifier != NewPrimaryEnterpriseViewDisplayText &&
                UserPermissions.Current.HasPermission(Permission.EnterpriseViewManagement) && UserPermissions.Current.HasPermission(Permission.EnterpriseViewMaintenance))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Displays the grids from the currently displayed configuration view.
        /// </summary>
        private void ShowConfigurationViewGridsExecute()
        {
            // The wait indicator stays up until the using block ends.
            using (new ApplicationWaitService(null))
            {
                ConfigurationViewListContentView configurationViewListContentView =
                    _container.Resolve<ConfigurationViewListContentView>();

                // A current view without a DomainInstance is swapped for the list entry with the
                // same identifier. If none matches, FirstOrDefault returns null, which the setter
                // ignores.
                if (CurrentPrimaryEnterpriseView.DomainInstance == null && !string.IsNullOrEmpty(CurrentPrimaryEnterpriseView.Identifier))
                {
                    PrimaryEnterpriseView selectedPrimaryEnterpriseView =
                        PrimaryEnterpriseViews.FirstOrDefault(l => l.Identifier == CurrentPrimaryEnterpriseView.Identifier);

                    CurrentPrimaryEnterpriseView = selectedPrimaryEnterpriseView;
                }

                // Keys are reread from the server, so the grids reflect changes made elsewhere
                // since the view was loaded.
                CurrentPrimaryEnterpriseView.ConfigurationViewEntityKeys =
                    _serverPersistableDataService.RefreshPrimaryEnterpriseViewConfigurationViewEntityKeys(CurrentPrimaryEnterpriseView.Identifier);

                var entityViewConfigurations = _serverPersistableDataService.RetrieveAllSharedPersistableData<EntityViewConfiguration>();
                configurationViewListContentView.ViewModel.Populate(CurrentPrimaryEnterpriseView, entityViewConfigurations);
                RegionTool.AddView(configurationViewListContentView);

                _isEdit = false;
            }
        }

        /// <summary>
        /// Can the command to display the configuration view grids be run?
        /// </summary>
        /// <returns>
        /// True if the command can be triggered, otherwise false.
        /// </returns>
        private bool ShowConfigurationViewGridsCanExecute()
        {
            // PrimaryEnterpriseViews is null while a new identifier is being typed, which disables
            // this command during creation.
            if (PrimaryEnterpriseViews == null || !PrimaryEnterpriseViews.Any() || CurrentPrimaryEnterpriseView?.Identifier == string.Empty)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Utility method to determine if the primary Enterprise View with the given identifier exists.
        /// </summary>
        /// <param name="identifier">The identifier of the primary Enterprise View, which is instance name.</param>
        /// <returns>True if the primary Enterprise View exists.</returns>
        private bool PrimaryEnterpriseViewExists(string identifier)
        {
            // Every call fetches all shared views from the server. The identifier comparison is
            // ordinal and case-sensitive.
            var existingPrimaryEnterpriseViews = _serverPersistableDataService.RetrieveAllSharedPersistableData<PrimaryEnterpriseView>().ToList();
            return existingPrimaryEnterpriseViews.Where(ev => ev.Identifier == identifier).FirstOrDefault() != null;
        }

        /// <summary>
        /// Utility method to remove the primary Enterprise View.
        /// </summary>
        /// <param name="primaryEnterpriseView">The primaryEnterpriseView to remove</param>
        private void RemovePrimaryEnterpriseView(PrimaryEnterpriseView primaryEnterpriseView)
        {
            // Deleted on the server first, so the list reread below no longer contains it.
            _serverPersistableDataService.Delete(primaryEnterpriseView);

            // The deleted view must not be restorable by Cancel.
            _previousPrimaryEnterpriseView = null;
            if (CurrentPrimaryEnterpriseView.Equals(primaryEnterpriseView))
            {
                if (PrimaryEnterpriseViews.Any())
                {
                    // The list always starts with the placeholder entry added by the getter, so
                    // this selects that placeholder rather than a stored view.
                    PrimaryEnterpriseView ev = PrimaryEnterpriseViews.FirstOrDefault();
                    if (ev != null)
                    {
                        CurrentPrimaryEnterpriseView = ev;
                    }
                    else
                    {
                        CreateNewPrimaryEnterpriseView(DefaultPrimaryEnterpriseViewDisplayText);
                    }
                }
                else
                {
                    CreateNewPrimaryEnterpriseView(DefaultPrimaryEnterpriseViewDisplayText);
                }                
            }

            OnPropertyChanged("PrimaryEnterpriseViews");
        }

        /// <summary>
        /// Utility method to save the primary Enterprise View.
        /// </summary>
        /// <param name="primaryEnterpriseView">The primaryEnterpriseView to save</param>
        private void SavePrimaryEnterpriseView(PrimaryEnterpriseView primaryEnterpriseView)
        {
            // Every view saved through this method is stored as shared.
            primaryEnterpriseView.IsShared = _enterpriseViewShared;            
            _serverPersistableDataService.Save(primaryEnterpriseView);
            // Raised even though the reference is unchanged, so bindings reread the saved view.
            if (CurrentPrimaryEnterpriseView.Equals(primaryEnterpriseView))
            {
                OnPropertyChanged("CurrentPrimaryEnterpriseView");
            }

            OnPropertyChanged("PrimaryEnterpriseViews");
        }

        /// <summary>
        /// Utility method to create a new primary Enterprise View.
        /// </summary>
        private void CreateNewPrimaryEnterpriseView(string identifier)
        {
            PrimaryEnterpriseView primaryEnterpriseView = new PrimaryEnterpriseView();
            primaryEnterpriseView.Identifier = identifier;
            // Only a non-null current view is remembered, so an earlier remembered view survives
            // when there is none.
            if (CurrentPrimaryEnterpriseView != null)
            {
                _previousPrimaryEnterpriseView = CurrentPrimaryEnterpriseView;
            }

            CurrentPrimaryEnterpriseView = primaryEnterpriseView;
        }

        /// <summary>
        /// Gets a value indicating if the user can save the configuration management view.
        /// </summary>
        public bool CanManageEnterpriseView
        {
            get { return UserPermissions.Current.HasPermission(Permission.EnterpriseViewMaintenance); }
        }

        /// <summary>
        /// The primary enterprise view that was last selected or is the result of a new enterprise view that was created.
        /// </summary>
        public PrimaryEnterpriseView CurrentPrimaryEnterpriseView
        {
            get
            {
                return _currentPrimaryEnterpriseView;
            }

            set
            {
                // Null and the same reference are ignored, so the selection can never be cleared
                // through this setter.
                if (value != null && _currentPrimaryEnterpriseView != value)
                {
                    _currentPrimaryEnterpriseView = value;
                    // Persisted so InitializePrimaryEnterpriseViews can restore the selection when
                    // the user's group names no view.
                    _settings.CurrentPrimaryEnterpriseViewIdentifier = _currentPrimaryEnterpriseView.Identifier;

                    // Subscribers are notified before DisplayIdentifier is updated, so during the
                    // event they still see the old display identifier.
                    _eventAggregator.GetEvent<PrimaryEnterpriseViewChangedEvent>().Publish(_currentPrimaryEnterpriseView);
                    OnPropertyChanged("CurrentPrimaryEnterpriseView");
                    DisplayIdentifier = _currentPrimaryEnterpriseView.Identifier;
                    // Editing becomes possible when a view whose identifier equals the new-view
                    // text is selected in edit mode, or for any view created by the New command.
                    if (DisplayIdentifier == NewPrimaryEnterpriseViewDisplayText && _isEdit)
                    {
                        IsDisplayIdentifierEditable = true;
                    }

                    if (_isNew)
                    {
                        IsDisplayIdentifierEditable = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the collection of known primary enterprise views.
        /// </summary>
        public IEnumerable<PrimaryEnterpriseView> PrimaryEnterpriseViews
        {
            get
            {
                // Do not return entity collection if DiplayIdentifier is editable and not triggered by edit command.
                // This will happen if parent view command is being executed that causes the settings view model to go back to "store" state
                // which it will call OnPropertyChanged("PrimaryEnterpriseViews") if EnterpriseViews is not null.                
                if (IsDisplayIdentifierEditable && !_isEdit)
                {
                    return null;
                }

                // A placeholder entry always comes first, followed by the server views sorted by
                // identifier. For example, stored views B and A give [placeholder, A, B]. Each get
                // queries the server again.
                List<PrimaryEnterpriseView> result = new List<PrimaryEnterpriseView>() { new PrimaryEnterpriseView() { Identifier = string.Empty } };
                result.AddRange(this._serverPersistableDataService.RetrieveAllSharedPersistableData<PrimaryEnterpriseView>().OrderBy(pev => pev.Identifier));
                return result;
            }
        }

        /// <summary>
        /// Holds the identifier displayed for the current primary enterprise view.
        /// </summary>
        private string _displayIdentifier;

        /// <summary>
        /// Gets or sets the identifier displayed for the current primary enterprise view.
        /// </summary>
        public string DisplayIdentifier
        {
            get
            {
                return this._displayIdentifier;
            }

            set
            {
                this._displayIdentifier = value;
                OnPropertyChanged("DisplayIdentifier");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the display identifier property is editable.
        /// </summary>
        public bool IsDisplayIdentifierEditable
        {
            get
            {
                return this._isDisplayIdentifierEditable;
            }

            set
            {
                this._isDisplayIdentifierEditable = value;
                OnPropertyChanged("IsDisplayIdentifierEditable");
            }
        }

        /// <summary>
        /// Gets or sets the command called to edit the primary enterprise node.
        /// </summary>
        public ICommand EditPrimaryEnterpriseViewCommand { get; set; }

        /// <summary>
        /// Gets or sets the command called to add a primary enterprise node.
        /// </summary>
        public ICommand NewPrimaryEnterpriseViewCommand { get; set; }

        /// <summary>
        /// Gets or sets the command called to save the primary enterprise node.
        /// </summary>
        public ICommand SavePrimaryEnterpriseViewCommand { get; set; }

        /// <summary>
        /// Gets or sets the command called to ask a specified primary enterprise node to be deleted.
        /// </summary>
        public ICommand DeletePrimaryEnterpriseViewCommand { get; set; }

        /// <summary>
        /// Gets or sets the command called to ask the display identifier to be cancelled.
        /// </summary>
        public ICommand CancelPrimaryEnterpriseViewCommand { get; set; }

        /// <summary>
        /// Gets or sets the command called to show enterprise view configuration view dialog.
        /// </summary>
        public ICommand ShowEnterpriseViewConfigurationViewDialogCommand { get; set; }

        /// <summary>
        /// Initializes the enterprise views.
        /// </summary>
        public void InitializePrimaryEnterpriseViews()
        {
            _isEdit = false;

            string primaryEnterpriseViewIdentifier = null;

            User user = this._container.Resolve<UserSession>().User;
            // Only the first group of the user decides the group's primary view.
            if (user.GroupEntityKeys != null && user.GroupEntityKeys.Any())
            {
                var group = this._container.Resolve<IEntityCache<UserGroup>>().GetEntityByKey(user.GroupEntityKeys.First());
                primaryEnterpriseViewIdentifier = group.PrimaryEnterpriseViewIdentifier;
            }

            // Editability is cleared during the lookup so PrimaryEnterpriseViews returns the list
            // instead of null. It is restored at the end.
            bool isDisplayIdentifierEditable = IsDisplayIdentifierEditable;
            IsDisplayIdentifierEditable = false;

            // The group's view takes precedence; the locally persisted identifier is used only
            // when the group names none.
            if (string.IsNullOrEmpty(primaryEnterpriseViewIdentifier))
            {
                primaryEnterpriseViewIdentifier = this._settings.CurrentPrimaryEnterpriseViewIdentifier;
            }

            if (!string.IsNullOrEmpty(primaryEnterpriseViewIdentifier))
            {
                var selectedEV = this.PrimaryEnterpriseViews.FirstOrDefault(l => l.Identifier == primaryEnterpriseViewIdentifier);
                // An identifier with no stored view is ignored, leaving the current selection
                // unchanged.
                if (selectedEV != null)
                {
                    this.CurrentPrimaryEnterpriseView = selectedEV;
                }
            }

            // The fallback selects the first entry, which is the placeholder added by the getter.
            if (this.CurrentPrimaryEnterpriseView == null && this.PrimaryEnterpriseViews.Any())
            {
                this.CurrentPrimaryEnterpriseView = this.PrimaryEnterpriseViews.FirstOrDefault();
            }

            this.OnPropertyChanged("PrimaryEnterpriseViews");
            this.IsDisplayIdentifierEditable = isDisplayIdentifierEditable;
        }

        /// <summary>
        /// Signals to refresh the list of primary enterprise views.
        /// </summary>
        public void RefreshPrimaryEnterpriseViews()
        {
            OnPropertyChanged("PrimaryEnterpriseViews");
        }

        /// <summary>
        /// Gets the constant used to identify a new enterprise view.
        /// </summary>
        public string NewPrimaryEnterpriseViewDisplayText
        {
            get
            {
                // Compared with identifiers to block saving and deleting of a view still carrying
                // this text.
                return "";
            }
        }

        /// <summary>
        /// Gets the constant used to identify a default enterprise view.
        /// </summary>
        public string DefaultPrimaryEnterpriseViewDisplayText
        {
            get
            {
                // Compared with identifiers to block saving and deleting of the default view; also
                // used as the identifier when a deletion leaves no list.
                return "";
            }
        }
    }
}
