using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using PresentationResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// View Model that backs the SpeedAssignView.
    /// </summary>
    public class SpeedAssignViewModel : BaseDialogViewModel
    {
        #region Fields
        private IRouteManipulationService _routeManipulationService;

        private IEntityDataService<Route> _entityDataService;

        private IEventAggregator _eventAggregator;

        private IUserMessageService _userMessageService;

        private Route _activeRoute;

        private ObservableCollection<Route> _serverVersionRoutes;

        private IEntityListViewModel<Route> _routeListViewModel;

        private IEntityListViewModel<Worker> _workerListViewModel;

        private IEntityListViewModel<Equipment> _equipmentListViewModel;

        private bool _autoAssignEquipment;

        private bool _autoAssignBuddyEquipment;

        private bool _autoAssignPreferredWorker;

        private bool _workersLoaded;

        private bool _equipmentLoaded;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructs a new instance of the <see cref="SpeedAssignViewModel"/> class.
        /// </summary>
        public SpeedAssignViewModel(IRouteManipulationService routeManipulationService, IEntityDataService<Route> entityDataService, IEventAggregator eventAggregator, IUserMessageService userMessageService)
        {
            TitleInfo.Title = ProjectResources.SpeedAssignTitle;
            _routeManipulationService = routeManipulationService;
            _entityDataService = entityDataService;
            _userMessageService = userMessageService;
            AssignResourcesCommand = new DelegateCommandEx(this.AssignResourcesExecute, this.AssignResourcesCanExecute, true);
            WorkersInUse = new ObservableCollection<Worker>();
            EquipmentInUse = new ObservableCollection<Equipment>();
            AssignedRoutes = new ObservableCollection<Route>();

            // Subscribe to EntitiesUpdatedEvent
            _eventAggregator = eventAggregator;
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Subscribe(this.HandleUpdatedRoutes);
        }

        #endregion Construtors

        #region Properties

        /// <summary>
        /// Gets or sets a bool value indicating if speed assign is purchased
        /// </summary>
        public bool IsSpeedAssignPurchased
        {
            get
            {
                // This is read from the current permissions each time, and no change notification
                // is raised for it.
                return PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.RoutingFeatureSet);
            }
        }

        /// <summary>
        /// Gets or sets a collection of <see cref="Route"/>objects.
        /// </summary>
        public ObservableCollection<Route> RoutesToAssign
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets an <see cref="Route"/> object that represents the current active route that's being assigned.
        /// </summary>
        public Route ActiveRoute
        {
            get
            {
                return _activeRoute;
            }
            set
            {
                if (_activeRoute != value)
                {
                    if (this.WorkerListViewModel != null)
                    {
                        this.WorkerListViewModel.SelectedItems.CollectionChanged -= WorkersSelectedItems_CollectionChanged;
                    }
                    if (this.EquipmentListViewModel != null)
                    {
                        this.EquipmentListViewModel.SelectedItems.CollectionChanged -= EquipmentSelectedItems_CollectionChanged;
                    }

                    _activeRoute = value;

                    if (value != null)
                    {
                        // This must run after _activeRoute is assigned because it reads
                        // ActiveRoute. It also needs _serverVersionRoutes, which Populate loads
                        // first.
                        RefreshResourcesInUse();
                        // The identifier already matches here, so the setter only raises the
                        // change notification.
                        this.ActiveRouteIdentifier = value.Identifier;
                    }
                    else
                    {
                        this.ActiveRouteIdentifier = null;
                    }

                    UpdateWorkerListViewModelSelectedItems();
                    UpdateEquipmentListViewModelSelectedItems();

                    if (this.WorkerListViewModel != null)
                    {
                        this.WorkerListViewModel.SelectedItems.CollectionChanged += WorkersSelectedItems_CollectionChanged;
                    }

                    if (this.EquipmentListViewModel != null)
                    {
                        this.EquipmentListViewModel.SelectedItems.CollectionChanged += EquipmentSelectedItems_CollectionChanged;
                    }

                    OnPropertyChanged(() => ActiveRoute);
                    OnPropertyChanged(() => AssignedWorkers);
                    OnPropertyChanged(() => AssignedEquipment);
                }
            }
        }

        /// <summary>
        /// Property for active route identifier.
        /// </summary>
        public string ActiveRouteIdentifier
        {
            get
            {
                if (ActiveRoute != null)
                {
                    return ActiveRoute.Identifier;
                }

                return null;
            }
            set
            {
                if (this.ActiveRoute != null && this.ActiveRoute.Identifier != value)
                {
                    this.ActiveRoute.Identifier = value;
                }

                OnPropertyChanged(() => ActiveRouteIdentifier);
            }
        }

        /// <summary>
        /// Gets or sets an <see cref="IEntityListViewModel<Route>"/> where Route corresponds to a route that's being assigned.
        /// </summary>
        public IEntityListViewModel<Route> RouteListViewModel
        {
            get
            {
                return _routeListViewModel;
            }
            set
            {
                _routeListViewModel = value;
                // RoutesToAssign and ActiveRoute must already be set by Populate, otherwise the
                // list gets a null source and a null selection.
                _routeListViewModel.ItemsSource = this.RoutesToAssign;
                _routeListViewModel.SelectedItems.Clear();
                _routeListViewModel.SelectedItems.Add(this.ActiveRoute);
            }
        }

        /// <summary>
        /// Gets or sets an collection of routes that reperesent the ones that were successfully assigned.
        /// </summary>
        public ObservableCollection<Route> AssignedRoutes
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets an <see cref="IEntityListViewModel<Worker>"/> where Worker corresponds to an <see cref="Worker"/> object.
        /// </summary>
        public IEntityListViewModel<Worker> WorkerListViewModel
        {
            get
            {
                return _workerListViewModel;
            }
            set
            {
                _workerListViewModel = value;
                // Deleted workers are hidden from the list. Selection syncing is hooked in
                // WorkerListViewModel_EntitiesChanged once the entities have loaded.
                _workerListViewModel.IsShowDeletedEnabled = false;
                _workerListViewModel.EntitiesChanged += this.WorkerListViewModel_EntitiesChanged;
            }
        }

        /// <summary>
        /// Gets or sets an <see cref="IEntityListViewModel<Equipment>"/> where Equipment corresponds to an <see cref="Equipment"/> object.
        /// </summary>
        public IEntityListViewModel<Equipment> EquipmentListViewModel
        {
            get
            {
                return _equipmentListViewModel;
            }
            set
            {
                _equipmentListViewModel = value;
                _equipmentListViewModel.IsShowDeletedEnabled = false;
                _equipmentListViewModel.EntitiesChanged += this.EquipmentListViewModel_EntitiesChanged;
            }
        }

        /// <summary>
        /// Gets or sets a collection of <see cref="Worker"/> objects that correspond to the list of assigned workers.
        /// </summary>
        public ObservableCollection<Worker> AssignedWorkers
        {
            get
            {
                // A new collection is built on every read, so changes surface only through
                // explicit OnPropertyChanged calls. Workers whose RouteWorker is missing or marked
                // Delete are excluded.
                ObservableCollection<Worker> assignedWorkers = new ObservableCollection<Worker>();
                if (ActiveRoute != null)
                {
                    foreach (Worker worker in ActiveRoute.WorkersCollection.Items)
                    {
                        RouteWorker orgRouteWorker = ActiveRoute.Workers.FirstOrDefault(w => w.WorkerEntityKey == worker.EntityKey);
                        if (orgRouteWorker != null && orgRouteWorker.Action != ActionType.Delete)
                        {
                            assignedWorkers.Add(worker);
                        }
                    }
                }

                return assignedWorkers;
            }
        }

        /// <summary>
        /// Gets or sets a collection of <see cref="Worker"/> objects that correspond to the list of currently in use workers.
        /// </summary>
        public ObservableCollection<Worker> WorkersInUse
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a collection of <see cref="Equipment"/> objects that correspond to the list of assigned equipment.
        /// </summary>
        public ObservableCollection<Equipment> AssignedEquipment
        {
            get
            {
                ObservableCollection<Equipment> assignedEquipment = new ObservableCollection<Equipment>();
                if (ActiveRoute != null)
                {
                    foreach (Equipment equipment in ActiveRoute.EquipmentCollection)
                    {
                        // Only RouteEquipment entries are matched, not equipment types. The
                        // Contains check skips equipment that appears twice in
                        // EquipmentCollection.
                        RouteEquipmentBase orgRouteEquipment = new List<RouteEquipmentBase>(ActiveRoute.Equipment.Where(e => e is RouteEquipment)).FirstOrDefault(e => (e as RouteEquipment).EquipmentEntityKey == equipment.EntityKey);
                        if (orgRouteEquipment != null && orgRouteEquipment.Action != ActionType.Delete && !assignedEquipment.Contains(equipment))
                        {
                            assignedEquipment.Add(equipment);
                        }
                    }
                }

                return assignedEquipment;
            }
        }

        /// <summary>
        /// Gets or sets a collection of <see cref="Equipment"/> objects that correspond to the list of currently in use equipment.
        /// </summary>
        public ObservableCollection<Equipment> EquipmentInUse
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a <see cref="bool"/> value indicating whether or not to autoassign equipment from workers.
        /// </summary>
        public bool AutoAssignEquipment
        {
            get
            {
                return _autoAssignEquipment;
            }
            set
            {
                if (_autoAssignEquipment != value)
                {
                    _autoAssignEquipment = value;

                    // Auto assign can either be an equipment from worker or a preferred worker flow, not both, so if this has been enabled, disable the other.
                    if (_autoAssignEquipment)
                    {
                        // The nested setter stops after one step because of its equality guard.
                        // Enabling this clears the other flag, and disabling it leaves the other
                        // untouched.
                        this.AutoAssignPreferredWorker = false;
                    }

                    OnPropertyChanged(() => AutoAssignEquipment);
                }
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="bool"/> value indicating whether or not to autoassign buddy equipment from equipment.
        /// </summary>
        public bool AutoAssignBuddyEquipment
        {
            get
            {
                return _autoAssignBuddyEquipment;
            }
            set
            {
                if (_autoAssignBuddyEquipment != value)
                {
                    _autoAssignBuddyEquipment = value;

                    OnPropertyChanged(() => AutoAssignBuddyEquipment);
                }
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="bool"/> value indicating whether or not to autoassign preferred workers from equipment.
        /// </summary>
        public bool AutoAssignPreferredWorker
        {
            get
            {
                return _autoAssignPreferredWorker;
            }
            set
            {
                if (_autoAssignPreferredWorker != value)
                {
                    _autoAssignPreferredWorker = value;

                    // Auto assign can either be an equipment from worker or a preferred worker flow, not both, so if this has been enabled, disable the other.
                    if (_autoAssignPreferredWorker)
                    {
                        this.AutoAssignEquipment = false;
                    }

                    OnPropertyChanged(() => AutoAssignPreferredWorker);
                }
            }
        }

        /// <summary>
        /// Gets or sets the command that's used to assign resources to an route.
        /// </summary>
        public ICommand AssignResourcesCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets and sets whether the ROUTE-ID field is enabled
        /// </summary>
        public bool IdentifierEditAllowed
        {
            get
            {
                // The identifier is editable only while the route's phase is Manifested.
                return this.ActiveRoute.Phase == RoutePhase.Manifested;
            }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Used to populate the view model with the routes to be assigned and the route that should be in focus.
        /// </summary>
        /// <param name="routesToAssign">The list of routes that are to be assigned.</param>
        /// <param name="focusedRoute">The route in focus.</param>
        public void Populate(List<Route> routesToAssign, Route focusedRoute = null)
        {
            // Null or empty input leaves the view model unchanged.
            if (routesToAssign != null && routesToAssign.Count > 0)
            {
                // Need to retrieve all routes in the session for the summary bar
                this.GetAllSessionRoutes(routesToAssign[0].RoutingSessionEntityKey);

                this.RoutesToAssign = new ObservableCollection<Route>();

                // Iterate through the list of routes passed in and populate the RoutesToAssign list with routes from the _serverVersionRoutes list so that we avoid duplicates.
                foreach (var route in routesToAssign)
                {
                    // Contains and IndexOf are called with copies throughout this class, so these
                    // lookups succeed only if Route equality matches copies of the same route.
                    if (_serverVersionRoutes.Contains(route))
                    {
                        // A deep copy is stored so edits never touch _serverVersionRoutes, which
                        // stays the baseline for change detection and for reverting.
                        this.RoutesToAssign.Add(_serverVersionRoutes.First(r => r.EntityKey == route.EntityKey).DeepCopy());
                    }
                }

                // Compute maximum values and set them on the route routes
                Route.SetMaximumValues(this.RoutesToAssign);

                // Set active route
                if (RoutesToAssign.Count > 0)
                {
                    // Use the passed in focused route if available
                    if (focusedRoute != null && this.RoutesToAssign.IndexOf(focusedRoute) >= 0)
                    {
                        // ActiveRoute is a separate copy from its RoutesToAssign entry, so edits
                        // here don't change the list entry. A focused route that isn't in the list
                        // falls back to the first route.
                        ActiveRoute = this.RoutesToAssign[this.RoutesToAssign.IndexOf(focusedRoute)].DeepCopy();
                    }
                    else
                    {
                        ActiveRoute = this.RoutesToAssign.First().DeepCopy();
                    }
                }
            }
        }

        protected override void OnDispose()
        {
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().Unsubscribe(this.HandleUpdatedRoutes);
            // The three list view models are disposed here and must all have been assigned.
            this.RouteListViewModel.Dispose();
            this.EquipmentListViewModel.Dispose();
            this.WorkerListViewModel.Dispose();
            base.OnDispose();
        }

        /// <summary>
        /// Overrides the parent class FireRequestClose method so that we can confirm if the dialog should be closed.
        /// </summary>
        /// <param name="o">The invocation context <see cref="Object"/></param>
        protected override void FireRequestClose(object o)
        {
            if (ActiveRoute != null && this.IsSpeedAssignPurchased)
            {
                // The baseline comes from _serverVersionRoutes because the selection handlers edit
                // ActiveRoute in place.
                Route orgRoute = this._serverVersionRoutes.FirstOrDefault(r => r.EntityKey == ActiveRoute.EntityKey).DeepCopy();   // We dont want to compare against the ActiveRoute itself as it already may be updated
                // Except compares the collections as sets, so order and duplicates are ignored.
                // For example, [A, B] and [B, A, A] count as equal, and a reorder alone never
                // triggers the prompt.
                if (!this.CollectionsAreEqual(ActiveRoute.EquipmentCollection, orgRoute.EquipmentCollection)
                 || !this.CollectionsAreEqual(ActiveRoute.EquipmentTypeCollection, orgRoute.EquipmentTypeCollection)
                 || !this.CollectionsAreEqual(ActiveRoute.WorkersCollection, orgRoute.WorkersCollection)
                 || this.ActiveRouteIdentifier != orgRoute.Identifier)
                {
                    // Answering No cancels the close. Answering Yes discards the edits.
                    if (this._userMessageService.AskQuestion(PresentationResources.AreYouSureYouWantToCloseWithoutSavingMessage, string.Empty, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.No)
                    {
                        return;
                    }
                    ActiveRoute = null; // Set to null so as to skip the check in the base class
                }
            }

            base.FireRequestClose(o);
        }

        /// <summary>
        /// Determines whether the assign resources operation can be performed.
        /// </summary>
        /// <param name="o">The <see cref="Object"/> that represents the command.</param>
        /// <returns>True if the assign resources operation can be executed, false otherwise.</returns>
        private bool AssignResourcesCanExecute(object o)
        {
            // No permission to do speed assign
            if (!this.IsSpeedAssignPurchased)
            {
                var errorMessage = string.Format(ProjectResources.SpeedAssignRequiredFormatMessage, PurchasableFeaturesEx.RoutingFeatureSet.ToLocalizedString());
                this.ValidationErrorString = errorMessage;
                return false;
            }

            // Active route must not be null
            if (ActiveRoute != null)
            {
                // identifier editable
                if (_serverVersionRoutes[_serverVersionRoutes.IndexOf(ActiveRoute)].Identifier != ActiveRoute.Identifier)
                {
                    ValidationResult routeIdResults = Route.IdentifierValidator.Validate(this.ActiveRoute.Identifier, CultureInfo.CurrentUICulture);
                    if (!routeIdResults.IsValid)
                    {
                        this.ValidationErrorString = routeIdResults.ErrorContent.ToString();
                        return false;
                    }
                }

                // At least one equipment must be assigned (or the system default equipment type is set)
                if (AssignedEquipment.Count == 0
                    && SingleRegionContext.Current.Region.DefaultEquipmentType == null)
                {
                    this.ValidationErrorString = ProjectResources.DefaultEquipmentTypeNeededMessage;
                    return false;
                }

                // At least one worker must be assigned
                if (AssignedWorkers.Count == 0)
                {
                    this.ValidationErrorString = ProjectResources.NoWorkersAssignedMessage;
                    return false;
                }

                // Workers must not be more than two.
                if (AssignedWorkers.Count > 2)
                {
                    this.ValidationErrorString = ProjectResources.ToManyWorkersAssignedMessage;
                    return false;
                }

                this.ValidationErrorString = string.Empty;
                return true;
            }

            // With no active route, this returns false without touching ValidationErrorString, so
            // the previous message stays.
            return false;
        }

        /// <summary>
        /// Executes the "Assign Resources" command.
        /// </summary>
        /// <param name="o">The <see cref="Object"/> that represents the command.</param>
        private void AssignResourcesExecute(object o)
        {
            // Add default equipment type if no equipment is assigned
            bool equipmentTypesExist = ActiveRoute.Equipment.Any(v => v is RouteEquipmentType && (v as RouteEquipmentType).Action != ActionType.Delete);
            // The default type is added only when no equipment and no live equipment type exist.
            // Without a default key, the route is sent with no equipment.
            if (AssignedEquipment.Count == 0 && !equipmentTypesExist)
            {
                if (SingleRegionContext.Current.Region.Defaults.EquipmentTypeEntityKey.HasValue)
                {
                    var workingEquipment = new List<RouteEquipmentBase>(ActiveRoute.Equipment)
                    {
                        new RouteEquipmentType { Action = ActionType.Add, EquipmentTypeEntityKey = SingleRegionContext.Current.Region.Defaults.EquipmentTypeEntityKey.Value }
                    };
                    ActiveRoute.Equipment = workingEquipment.ToArray();
                }
            }

            // The update runs off the UI thread. The result is handled back on the UI thread
            // because it changes bound collections and shows dialogs.
            ThreadHelper.RunInBackground(
                () =>
                {
                    bool result = _entityDataService.Update(new List<Route>() { ActiveRoute }, null);
                    ThreadHelper.RunOnUIAndWait(
                        () =>
                        {
                            this.ProcessUpdateResult(o, result);
                        });
                },
                true);
        }

        /// <summary>
        /// Processes update result
        /// </summary>
        /// <param name="o">The result object</param>
        /// <param name="result">The result flag</param>
        private void ProcessUpdateResult(object o, bool result)
        {
            // Process successful update
            if (result)
            {
                AssignedRoutes.Add(ActiveRoute.DeepCopy());
                int index = RoutesToAssign.IndexOf(ActiveRoute);
                // Moves to the next route and wraps to the first after the last. With 3 routes,
                // index 2 goes to route 0. If IndexOf returns -1, index + 1 is 0, so the first
                // route is chosen as well.
                ActiveRoute = index == RoutesToAssign.Count - 1 ? RoutesToAssign.First().DeepCopy() : RoutesToAssign[index + 1].DeepCopy();
                RouteListViewModel.FocusedItem = this.ActiveRoute;
                OnPropertyChanged(() => AssignedWorkers);
                OnPropertyChanged(() => AssignedEquipment);
                var done = true;
                // Done means every route in RoutesToAssign appears in AssignedRoutes.
                // AssignedRoutes can hold the same route more than once if it is assigned
                // repeatedly.
                foreach (var workRoute in this.RoutesToAssign)
                {
                    if (!AssignedRoutes.Contains(workRoute))
                    {
                        done = false;
                        break;
                    }
                }

                if (done)
                {
                    // Answering No leaves the dialog open on the route it wrapped to.
                    if (_userMessageService.AskQuestion(ProjectResources.AllRoutesAssignedMessage, "", MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        Close.Execute(o);
                    }
                }
            }
            else
            {
                // On failure, the user's edits are discarded by restoring the server copy into
                // both the list entry and ActiveRoute.
                RoutesToAssign[RoutesToAssign.IndexOf(ActiveRoute)] = _serverVersionRoutes[_serverVersionRoutes.IndexOf(ActiveRoute)].DeepCopy();
                ActiveRoute = RoutesToAssign[RoutesToAssign.IndexOf(ActiveRoute)].DeepCopy();
            }
        }

        /// <summary>
        /// Updates the _serverVersionRoutes collection from the updated routes.
        /// </summary>
        /// <param name="routes">List of routes that were updated.</param>
        private void HandleUpdatedRoutes(List<Route> routes)
        {
            foreach (var route in routes)
            {
                // Only routes held in both lists are refreshed. If the active route is among them,
                // its unsaved edits are replaced by the new server copy.
                if (RoutesToAssign.Contains(route) && _serverVersionRoutes.Contains(route))
                {
                    RoutesToAssign[RoutesToAssign.IndexOf(route)] = route.DeepCopy();
                    _serverVersionRoutes[_serverVersionRoutes.IndexOf(route)] = route.DeepCopy();

                    if (ActiveRoute.Equals(route))
                    {
                        ActiveRoute = RoutesToAssign[RoutesToAssign.IndexOf(route)].DeepCopy();
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the list of resources already in use by other routes in the session so as to produce warnings for the end user.
        /// </summary>
        private void RefreshResourcesInUse()
        {
            // This iterates snapshots because removing items while enumerating the collection
            // itself would throw.
            foreach (var worker in WorkersInUse.ToArray())
            {
                this.WorkersInUse.Remove(worker);
            }

            foreach (var equipment in EquipmentInUse.ToArray())
            {
                this.EquipmentInUse.Remove(equipment);
            }

            // Add the workers and equipment assigned to the other routes of the same session
            foreach (var route in _serverVersionRoutes)
            {
                // Only the other routes of the same session count as in use, and the active
                // route's own resources are excluded. A worker on several routes is added once per
                // route.
                if (route.RoutingSessionEntityKey == ActiveRoute.RoutingSessionEntityKey && route.EntityKey != ActiveRoute.EntityKey)
                {
                    foreach (var worker in route.WorkersCollection.Items)
                    {
                        this.WorkersInUse.Add(worker);
                    }
                    foreach (var equipment in route.EquipmentCollection)
                    {
                        this.EquipmentInUse.Add(equipment);
                    }
                }
            }
        }

        /// <summary>
        /// Gets all routes for a particular session.
        /// </summary>
        /// <param name="sessionEntityKey"></param>
        private void GetAllSessionRoutes(long sessionEntityKey)
        {
            using (new ApplicationWaitService())
            {
                // Retrieval is unpaged and excludes abandoned routes, so abandoned routes have no
                // baseline and are dropped from RoutesToAssign.
                var options = new RetrievalOptions
                {
                    ReturnTotalItems = true,
                    ReturnTotalPages = true,
                    Paged = false,
                    Type = typeof(Route).Name,
                    Expression = new AndExpression()
                        {
                            Expressions = new SimpleExpressionBase[]
                            {
                                new EqualToExpression{ PropertyName = "RoutingSessionEntityKey", Value = sessionEntityKey },
                                RoutePhaseExtensions.GetNotEqualToExpression(RoutePhase.Abandoned)
                            }
                        },
                    PropertyInclusionMode = PropertyInclusionMode.ExcludeAll,
                    PropertyOptions = ManifestPropertyOptionsTool.RoutesWithAllProperties
                };

                var routesRes = this._entityDataService.RetrieveResults(options, null);

                // The collection is replaced, not cleared. A null result leaves an empty baseline,
                // so Populate keeps no routes.
                this._serverVersionRoutes = new ObservableCollection<Route>();

                if (routesRes != null)
                {
                    foreach (Route route in routesRes.Items)
                    {
                        this._serverVersionRoutes.Add(route);
                    }
                }
            }
        }

        /// <summary>
        /// Updates WorkerListViewModel selected items
        /// </summary>
        private void UpdateWorkerListViewModelSelectedItems()
        {
            if (this.WorkerListViewModel != null)
            {
                this.WorkerListViewModel.SelectedItems.Clear();
                if (ActiveRoute != null)
                {
                    foreach (var worker in ActiveRoute.WorkersCollection.Items)
                    {
                        this.WorkerListViewModel.SelectedItems.Add(worker);
                    }
                    // Focus goes to the first assigned worker, or to nothing when there is none.
                    if (ActiveRoute.WorkersCollection.Items.Count > 0)
                    {
                        WorkerListViewModel.FocusedItem = ActiveRoute.WorkersCollection.Items.First();
                    }
                    else
                    {
                        WorkerListViewModel.FocusedItem = null;
                    }
                }
            }
        }

        /// <summary>
        /// Updates EquipmentListViewModel selected items
        /// </summary>
        private void UpdateEquipmentListViewModelSelectedItems()
        {
            if (this.EquipmentListViewModel != null)
            {
                this.EquipmentListViewModel.SelectedItems.Clear();
                if (ActiveRoute != null)
                {
                    foreach (var equipment in ActiveRoute.EquipmentCollection)
                    {
                        this.EquipmentListViewModel.SelectedItems.Add(equipment);
                    }
                    if (ActiveRoute.EquipmentCollection.Any())
                    {
                        EquipmentListViewModel.FocusedItem = ActiveRoute.EquipmentCollection.First();
                    }
                    else
                    {
                        EquipmentListViewModel.FocusedItem = null;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the automatic assignation of equipment given a selected list of workers
        /// </summary>
        private void AutoAssignEquipmentFromWorkers()
        {
            // The whole equipment selection is replaced. A worker without an equipment key, or
            // whose lookup fails, contributes nothing.
            this.EquipmentListViewModel.SelectedItems.Clear();
            foreach (Worker worker in this.WorkerListViewModel.SelectedItems)
            {
                if (worker.EquipmentEntityKey.HasValue)
                {
                    Equipment eqt = EntityLookupTool.LookupEntityByKey<Equipment>(worker.EquipmentEntityKey.Value, false, false);
                    if (eqt != null)
                    {
                        this.EquipmentListViewModel.SelectedItems.Add(eqt);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the automatic assignation of workers given a selected list of equipment
        /// </summary>
        private void AutoAssignWorkersFromEquipment()
        {
            this.WorkerListViewModel.SelectedItems.Clear();
            foreach (Equipment equipment in this.EquipmentListViewModel.SelectedItems)
            {
                if (equipment.PreferredWorkerEntityKey.HasValue)
                {
                    Worker wkr = EntityLookupTool.LookupEntityByKey<Worker>(equipment.PreferredWorkerEntityKey.Value, false, false);
                    if (wkr != null)
                    {
                        this.WorkerListViewModel.SelectedItems.Add(wkr);
                    }
                }
            }
        }

        /// <summary>
        /// Generic method used for comparing two lists of objects with each being a DomainEntity.
        /// </summary>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns>True if the two collections are equal</returns>
        private bool CollectionsAreEqual<T>(IEnumerable<T> list1, IEnumerable<T> list2)
        {
            // A null collection always counts as a change.
            if (list1 == null || list2 == null)
            {
                return false;
            }
            return !list1.Except(list2).Any() && !list2.Except(list1).Any();
        }
        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Worker selected items changed
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event args</param>
        private void WorkersSelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Selection changes are ignored until the worker list holds entities.
            if (this.ActiveRoute != null && this.WorkerListViewModel.TotalItemCount > 0)
            {
                List<RouteWorker> tempRouteWorkers = new List<RouteWorker>();

                Route orgRoute = this._serverVersionRoutes.FirstOrDefault(r => r.EntityKey == ActiveRoute.EntityKey).DeepCopy();
                if (orgRoute != null)
                {
                    //// Fill out list with original worker data
                    this.ActiveRoute.Workers = orgRoute.Workers;
                }
                Worker tempWorker = null;
                if (this.ActiveRoute.Workers != null)
                {
                    foreach (RouteWorker routeWorker in this.ActiveRoute.Workers)
                    {
                        tempWorker = new Worker { EntityKey = routeWorker.WorkerEntityKey };
                        // The probe Worker carries only the key, so this matches only when Worker
                        // equality compares EntityKey. The RouteWorker probe below relies on the
                        // same rule.
                        if (!this.WorkerListViewModel.SelectedItems.Contains(tempWorker))
                        {
                            //// Deleted
                            routeWorker.Action = ActionType.Delete;
                        }
                        else
                        {
                            //// Not deleted
                            routeWorker.Action = ActionType.None;
                        }
                        tempRouteWorkers.Add(routeWorker);
                    }
                }

                //// Do not add any routeWorkers that already exist - just update their entity states
                foreach (Worker worker in this.WorkerListViewModel.SelectedItems)
                {
                    RouteWorker tempRouteWorker = new RouteWorker { WorkerEntityKey = worker.EntityKey };
                    if (!tempRouteWorkers.Contains(tempRouteWorker))
                    {
                        tempRouteWorkers.Add(new RouteWorker { WorkerEntityKey = worker.EntityKey, Action = ActionType.Add });
                    }
                }

                // Indexes are numbered in list order and skip deleted entries. For example, [kept,
                // deleted, added] gets 0, unchanged, 1.
                int i = 0;
                foreach (RouteWorker routeWorker in tempRouteWorkers)
                {
                    if (routeWorker.Action != ActionType.Delete)
                    {
                        routeWorker.Index = i++;
                    }
                }

                ActiveRoute.Workers = tempRouteWorkers.ToArray();
                if (this.AutoAssignEquipment)
                {
                    this.AutoAssignEquipmentFromWorkers();
                }

                OnPropertyChanged(() => this.AssignedWorkers);
            }
        }

        /// <summary>
        /// Equipment selected items changed
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event args</param>
        private void EquipmentSelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.ActiveRoute != null && this.EquipmentListViewModel.TotalItemCount > 0)
            {
                Route orgRoute = this._serverVersionRoutes.FirstOrDefault(r => r.EntityKey == ActiveRoute.EntityKey).DeepCopy();
                if (orgRoute != null)
                {
                    //// Fill out list with original equipment data
                    this.ActiveRoute.Equipment = orgRoute.Equipment;
                }
                Equipment tempEquipment = null;
                if (this.AutoAssignBuddyEquipment)
                {
                    // The handler is detached so that each buddy Add doesn't re-enter it. The loop
                    // works on a snapshot because Add changes the collection. Only one pass is
                    // made, so a buddy's own buddy is not added.
                    this.EquipmentListViewModel.SelectedItems.CollectionChanged -= EquipmentSelectedItems_CollectionChanged;
                    foreach (var equipment in this.EquipmentListViewModel.SelectedItems.ToArray())
                    {
                        if (equipment.BuddyEquipmentEntityKey.HasValue)
                        {
                            var buddyEquipment = EntityLookupTool.LookupEntityByKey<Equipment>(equipment.BuddyEquipmentEntityKey.Value, false, false);
                            if (buddyEquipment != null && !this.EquipmentListViewModel.SelectedItems.Contains(buddyEquipment))
                            {
                                this.EquipmentListViewModel.SelectedItems.Add(buddyEquipment);
                            }
                        }
                    }

                    this.EquipmentListViewModel.SelectedItems.CollectionChanged += EquipmentSelectedItems_CollectionChanged;
                }

                //// Do not add any equipment that already exists - just update their entity states
                //// Also notify for deleted equipments
                foreach (RouteEquipmentBase routeEquipment in this.ActiveRoute.Equipment)
                {
                    if (routeEquipment is RouteEquipment)
                    {
                        RouteEquipment re = (routeEquipment as RouteEquipment);
                        tempEquipment = new Equipment { EntityKey = re.EquipmentEntityKey };
                        // Equipment that is not selected is marked Delete. Selected equipment that
                        // is already persisted (EntityKey > 0) gets None, and selected equipment
                        // that is new gets Add.
                        if (!this.EquipmentListViewModel.SelectedItems.Contains(tempEquipment))
                        {
                            //// Notify the server that the delete needs to occur
                            re.Action = ActionType.Delete;
                        }
                        else if (re.EntityKey > 0)
                        {
                            re.Action = ActionType.None;
                        }
                        else
                        {
                            re.Action = ActionType.Add;
                        }
                    }
                    else if (routeEquipment is RouteEquipmentType && this.EquipmentListViewModel.SelectedItems.Count > 0)
                    {
                        (routeEquipment as RouteEquipmentType).Action = ActionType.Delete;
                    }
                }

                // Merge any updates
                foreach (var equipment in this.EquipmentListViewModel.SelectedItems)
                {
                    var temp = new List<RouteEquipmentBase>(this.ActiveRoute.Equipment);
                    bool exists = false;
                    foreach (var ee in this.ActiveRoute.Equipment)
                    {
                        var needsUpdate = ee as RouteEquipment;
                        if (needsUpdate != null)
                        {
                            if (needsUpdate.EquipmentEntityKey == equipment.EntityKey)
                            {
                                exists = true;
                                break;
                            }
                        }
                    }

                    if (!exists)
                    {
                        temp.Add(new RouteEquipment {  EquipmentEntityKey = equipment.EntityKey, Action = ActionType.Add });
                    }
                    ActiveRoute.Equipment = temp.ToArray();
                }

                // AutoAssignEquipment and AutoAssignPreferredWorker can't both be true, so the
                // worker and equipment handlers don't keep triggering each other.
                if (this.AutoAssignPreferredWorker)
                {
                    this.AutoAssignWorkersFromEquipment();
                }

                OnPropertyChanged(() => this.AssignedEquipment);
            }
        }

        /// <summary>
        /// Worker list view model entities changed
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event args</param>
        private void WorkerListViewModel_EntitiesChanged(object sender, EventArgs e)
        {
            // Both handlers are detached while the selection is resynced. The equipment handler is
            // reattached here only once the equipment list has also loaded, so selection syncing
            // starts only after both lists have loaded.
            this.WorkerListViewModel.SelectedItems.CollectionChanged -= WorkersSelectedItems_CollectionChanged; // Unhook from selected items updated event
            this.EquipmentListViewModel.SelectedItems.CollectionChanged -= EquipmentSelectedItems_CollectionChanged; // Unhook from selected items updated event

            UpdateWorkerListViewModelSelectedItems();

            this.WorkerListViewModel.SelectedItems.CollectionChanged += WorkersSelectedItems_CollectionChanged; // Hook into selected items updated event
            _workersLoaded = true;
            if (_equipmentLoaded)
            {
                this.EquipmentListViewModel.SelectedItems.CollectionChanged += EquipmentSelectedItems_CollectionChanged; // Hook into selected items updated event
            }
        }

        /// <summary>
        /// Equipment list view model entities changed
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event args</param>
        private void EquipmentListViewModel_EntitiesChanged(object sender, EventArgs e)
        {
            // This mirrors the worker handler. The worker selection handler is reattached only
            // after the worker list has loaded too.
            this.WorkerListViewModel.SelectedItems.CollectionChanged -= WorkersSelectedItems_CollectionChanged; // Unhook from selected items updated event
            this.EquipmentListViewModel.SelectedItems.CollectionChanged -= EquipmentSelectedItems_CollectionChanged; // Unhook from selected items updated event

            UpdateEquipmentListViewModelSelectedItems();

            this.EquipmentListViewModel.SelectedItems.CollectionChanged += EquipmentSelectedItems_CollectionChanged; // Hook into selected items updated event

            _equipmentLoaded = true;
            if (_workersLoaded)
            {
                this.WorkerListViewModel.SelectedItems.CollectionChanged += WorkersSelectedItems_CollectionChanged; // Hook into selected items updated event
            }
        }
        #endregion Event Handlers
    }
}
