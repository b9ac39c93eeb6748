using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    using Resources = Fenrario.Apex.Client.WPF.Modules.Reporting.Resources.ProjectResources;
    /// <summary>
    /// Filter Routes by using Route Template Id
    /// </summary>
    public class RouteTemplateIdViewModel : BaseReportViewModel
    {
        #region Fields

        /// <summary>
        /// Parameter name under which the selected route template keys are sent to the report.
        /// </summary>
        private readonly string _routeTemplateEntityKeysCriteria = @"Criteria_RouteTemplateEntityKeys";

        private ICustomLogger _logger;
        private bool _manuallySelectRoutes;
        private string _noFilteredRoutesInformationString;

        private readonly IApplicationStatusService _statusService;
        /// <summary>
        /// Manage the routeTemplate data
        /// </summary>
        private readonly IEntityDataService<RouteTemplate> _routeTemplateDataService;
        private IUnityContainer _container;

        private IEventAggregator _eventAggregator;

        private bool _multiSelect;
        /// <summary>
        /// Report supplied from the routes screen
        /// </summary>
        private Report _report;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public RouteTemplateIdViewModel(IUnityContainer container, IEntityDataService<RouteTemplate> routeTemplateDataService, IApplicationStatusService statusService, ReportParameterDefinition[] parameterDefinitions, Report report, ICustomLogger logger, IEventAggregator eventAggregator)
            : base(parameterDefinitions, report)
        {
            _container = container;
            _statusService = statusService;
            this._routeTemplateDataService = routeTemplateDataService;
            _report = report;
            _logger = logger;
            _eventAggregator = eventAggregator;

            // Starts empty so GetReportParameters can enumerate it before the user has picked
            // anything.
            SelectedFilteredRoutes = new List<RouteTemplate>();
            FilteredRoutes = new ObservableCollectionEx<RouteTemplate>();
            // Hooked before any routes are added, so NoFilteredRoutesInfoString follows every
            // change to the list.
            FilteredRoutes.CollectionChanged += FilteredRoutes_CollectionChanged;
            AllowMultiSelect = true;

            // Runs after _logger is assigned, because the command is built with the logger.
            InitializeCommands();

            // Subscribe to events
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Subscribe(RoutesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Subscribe(RoutesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<RouteTemplate>>().Subscribe(RoutesCreatedEventHandler);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clean up the suggestion result
        /// </summary>
        public void ClearSuggestionResults()
        {
            if (SuggestionResults != null)
            {
                SuggestionResults.Clear();
            }
        }
        /// <summary>
        /// Validate the report
        /// </summary>
        /// <returns>True if valid else false</returns>
        public override ValidationResult Validate()
        {
            return base.Validate();
        }
        /// <summary>
        /// Update the Report parameters 
        /// </summary>
        public override void GetReportParameters()
        {
            // With manual selection on, the criteria carries the selected keys, and an empty
            // selection sends an empty array. With it off, null is sent.
            if (ManuallySelectRoutes)
            {
                List<long> selectRouteEntityKeys = new List<long>(SelectedFilteredRoutes.Select(r => r.EntityKey));
                UpdateReportParameter(_routeTemplateEntityKeysCriteria, selectRouteEntityKeys.ToArray());
            }
            else
            {
                UpdateReportParameter(_routeTemplateEntityKeysCriteria, null);
            }
        }

        /// <summary>
        /// Lists all suggestions for a report run of a resource collection 
        /// </summary>
        public ObservableCollection<SuggestRouteResult.Suggestion> SuggestionResults { get; set; }
        public bool ManuallySelectRoutes
        {
            get { return _manuallySelectRoutes; }
            set
            {
                // Compares against the current value so PropertyChanged is raised only on a real
                // change.
                if (ManuallySelectRoutes != value)
                {
                    _manuallySelectRoutes = value;

                    // Property has been changed, inform the UI
                    OnPropertyChanged("ManuallySelectRoutes");
                }
            }
        }

        private bool HasFilteredRoutes { get; set; }

        /// <summary>
        /// String that is displayed when no routes are available to select
        /// </summary>
        public string NoFilteredRoutesInfoString
        {
            get { return _noFilteredRoutesInformationString; }
            set
            {
                if (NoFilteredRoutesInfoString != value)
                {
                    _noFilteredRoutesInformationString = value;

                    // Property has been changed, inform the UI
                    OnPropertyChanged("NoFilteredRoutesInfoString");
                }
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Collection of routes that can be filtered on
        /// </summary>
        public ObservableCollectionEx<RouteTemplate> FilteredRoutes { get; set; }

        /// <summary>
        /// Command to retrieve routes that match the selected filter
        /// </summary>
        public ICommand FetchRoutesToFilter { get; private set; }

        /// <summary>
        /// Called when Filtered Routes are Fetched
        /// </summary>
        public event EventHandler FilteredRoutesFetched;

        /// <summary>
        /// Collection of routes that are selected from the Filtered Routes collection
        /// </summary>
        public List<RouteTemplate> SelectedFilteredRoutes { get; set; }

        /// <summary>
        /// sets the user generated multi select value.
        /// </summary>
        public bool AllowMultiSelect
        {
            get { return _multiSelect; }
            set
            {
                _multiSelect = value;
                OnPropertyChanged("AllowMultiSelect");
            }
        }
        #endregion

        /// <summary>
        /// Called when disposed
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            // Unsubscribe to events
            _eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Unsubscribe(RoutesDeletedEventHandler);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplate>>().Unsubscribe(RoutesUpdatedEventHandler);
            _eventAggregator.GetEvent<EntitiesCreatedEvent<RouteTemplate>>().Unsubscribe(RoutesCreatedEventHandler);
        }

        /// <summary>
        /// Resets the Collection of Filtered Routes
        /// </summary>
        private void ResetFilteredRoutes()
        {
            // Clearing HasFilteredRoutes lets the next fetch command go back to the data service.
            ManuallySelectRoutes = false;
            HasFilteredRoutes = false;

            FilteredRoutes?.Clear();
        }

        /// <summary>
        /// Fetch the Routes that match the filter
        /// </summary>
        private void FetchRoutesExecute()
        {
            // Routes are loaded once per view model. Later fetch commands do nothing until
            // HasFilteredRoutes is cleared, and it stays false after an empty result, so an empty
            // fetch can be retried.
            if (!HasFilteredRoutes)
            {
                var informationMessage = Resources.RetrievingFilteredRouteTemplatesCaption;

                // Status and progress are started on the calling thread, before the retrieval
                // moves to a background thread.
                _statusService.ChangeStatusForView(this, informationMessage);
                _statusService.StartProgressForView(this, true);

                ThreadHelper.RunInBackground(RouteTemplateRetrieverWork);
            }
        }

        /// <summary>
        /// The command is always enabled. Repeated fetches are guarded inside FetchRoutesExecute
        /// instead.
        /// </summary>
        private bool CanFetchRoutesExecute()
        {
            return true;
        }

        /// <summary>
        /// Performs the retrieval of the route templates
        /// </summary>
        private void RouteTemplateRetrieverWork()
        {
            // The finally block ends progress and clears the status even when Retrieve throws.
            try
            {
                var orderSorting = new List<SortingDetail>
                {
                    new SortingDetail
                    {
                        Property = @"Identifier",
                        Direction = SortingDetail.OrderType.Ascending
                    }
                };

                // Unpaged, so the whole set comes back in one call, ordered by Identifier
                // ascending.
                var options = new RetrievalOptions
                {
                    PropertyInclusionMode = PropertyInclusionMode.Include,
                    Paged = false,
                    Type = typeof(RouteTemplate).Name,
                    Order = orderSorting.ToArray()
                };

                using (new ApplicationWaitService())
                {

                    List<RouteTemplate> results = null;
                    results = _routeTemplateDataService.Retrieve(options);

                    if (results != null)
                    {
                        // The collection is bound to the UI and its CollectionChanged handler
                        // updates a bound string, so the update is marshalled to the UI thread.
                        ThreadHelper.RunOnUI(() =>
                        {
                            // An empty result leaves the current list untouched.
                            if ((results != null) && (results.Count > 0))
                            {
                                FilteredRoutes.Clear();

                                FilteredRoutes.AddRange(results, false);

                                // Property has been changed, inform the UI
                                OnPropertyChanged("FilteredRoutes");

                                // Notify listeners that Filtered Routes have been fetched
                                if (FilteredRoutesFetched != null)
                                {
                                    // Raised only after the list is filled, so handlers see the
                                    // fetched routes.
                                    FilteredRoutesFetched(this, new EventArgs());
                                }

                                HasFilteredRoutes = true;
                            }
                        });
                    }
                }
            }
            finally
            {
                // Runs on the UI thread because the status service is given this view model as the
                // view.
                ThreadHelper.RunOnUI(() =>
               {
                   _statusService.EndProgressForView(this);
                   _statusService.ChangeStatusForView(this, string.Empty);
               });
            }
        }

        /// <summary>
        /// Initializes the commands for the view models.
        /// </summary>
        private void InitializeCommands()
        {
            FetchRoutesToFilter = new DelegateCommandEx(FetchRoutesExecute, CanFetchRoutesExecute, _logger);
        }


        /// <summary>
        /// Created routes are appended unsorted after the Identifier-ordered list. No check is made
        /// for routes already present.
        /// </summary>
        private void RoutesCreatedEventHandler(List<RouteTemplate> routes)
        {
            // No notifications, since list change notification will cover for it
            FilteredRoutes.AddRange(routes, false);

            // Property has been changed, inform the UI
            OnPropertyChanged("FilteredRoutes");
        }

        /// <summary>
        /// Removal matches by RouteTemplate equality, so a route is removed only if it equals an
        /// item in the list.
        /// </summary>
        private void RoutesDeletedEventHandler(List<RouteTemplate> routes)
        {
            foreach (RouteTemplate route in routes)
            {
                // No notification here since the collection has list change notification
                FilteredRoutes.Remove(route);
            }

            // Property has been changed, inform the UI
            OnPropertyChanged("FilteredRoutes");
        }

        /// <summary>
        /// An updated route not found by IndexOf is added, so updates can grow the list even before
        /// any fetch.
        /// </summary>
        private void RoutesUpdatedEventHandler(List<RouteTemplate> routes)
        {
            foreach (RouteTemplate route in routes)
            {
                // No notifications here since the collection has list change notification
                var index = FilteredRoutes.IndexOf(route);
                if (index >= 0)
                {
                    // Replace the existing object with the updated object
                    FilteredRoutes[index] = route;
                }
                else
                {
                    FilteredRoutes.Add(route);
                }
            }

            // Property has been changed, inform the UI
            OnPropertyChanged("FilteredRoutes");
        }


        /// <summary>
        /// The string is written only when it has to flip, which avoids redundant PropertyChanged
        /// notifications.
        /// </summary>
        private void FilteredRoutes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // If 1 or more filtered routes, clear the informational string
            // Else, initialize the informational string
            if (FilteredRoutes.Count > 0)
            {
                if (!string.IsNullOrEmpty(NoFilteredRoutesInfoString))
                {
                    NoFilteredRoutesInfoString = string.Empty;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(NoFilteredRoutesInfoString))
                {
                    NoFilteredRoutesInfoString = Resources.NoFilteredRoutesInfoCaption;
                }
            }
        }
    }
}
