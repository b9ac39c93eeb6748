/*
 * A dialog view model that applies a pre-route time, a post-route time, a start date and a start
 * time to a set of routes, each only when its CanEdit flag is on. After a Yes/No confirmation, the
 * work takes one of two paths. If any route is strategic, a background task re-retrieves each
 * route by key, updates and saves them one at a time in batches, and shows progress. Back on the
 * UI thread it then marks the planning session unsaved, publishes the affected territories and
 * closes. Otherwise the routes in the collection are changed in place and saved with one Update
 * call. The start time is computed in the route's local zone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.TimeZone;
using Fenrario.Apex.Client.Common.Core.Models;
using WorldTimeZone = Fenrario.Apex.Client.Common.Core.Models.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class AssignRouteTimesViewModel : BaseDialogViewModel
    {
        #region Fields
        private bool _showProgress;
	    private readonly RouteDataService _routeDataService;
        private readonly IUserMessageService _userMessageService;
        private readonly IEventAggregator _eventAggregator;
        private TimeSpan? _postRouteTime;
        private TimeSpan? _preRouteTime;
        private TimeSpan? _startTime;
        private DateTime? _startDate;
        private bool _canEditPostRouteTime;
        private bool _canEditPreRouteTime;
        private bool _canEditStartTime;
        private bool _canEditStartDate;
	    private readonly ICustomLogger _logger;
	    private bool _assignRouteTimesExecuting; 	//prevents multiple executions of AssignRouteTimes

	    /// <summary>
	    /// Batches hold 20 routes each. The progress bar is shown only for 80 or more routes (four
	    /// batches). Each batch is followed by a progress update and a one-second pause.
	    /// </summary>
	    private int _batchSize = 20;
        #endregion

        #region Constructors
        public AssignRouteTimesViewModel(RouteDataService routeDataService,
                                         IUserMessageService userMessageService,
                                         IEventAggregator eventAggregator,
                                         IProgressBarViewModel progressBarViewModel,
                                         ICustomLogger logger)
        {
            _routeDataService = routeDataService;
            _userMessageService = userMessageService;
            _eventAggregator = eventAggregator;
            _logger = logger;
            _logger.SetLoggerName(GetType());

            TitleInfo.Title = ProjectResources.AssignRouteTimesTitle;

            ProgressBarViewModel = progressBarViewModel;
            ProgressBarViewModel.DisplayMode = ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.ProgressMinimum = 0;
            // The range 0..1 with IsPercent means updateProgressBar supplies a fraction of the
            // routes done rather than a count.
            ProgressBarViewModel.ProgressMaximum = 1;

            InitializeCommands();
        }
        #endregion

        #region Properties
        public IProgressBarViewModel ProgressBarViewModel { get; private set; }

        /// <summary>
        /// The pre route time to assign
        /// </summary>
        public TimeSpan? PreRouteTime
        {
            get { return _preRouteTime; }
            set
            {
                if (_preRouteTime != value)
                {
                    _preRouteTime = value;
                    OnPropertyChanged("PreRouteTime");
                }
            }
        }

        /// <summary>
        /// The post route time to assign
        /// </summary>
        public TimeSpan? PostRouteTime
        {
            get { return _postRouteTime; }
            set
            {
                if (_postRouteTime != value)
                {
                    _postRouteTime = value;
                    OnPropertyChanged("PostRouteTime");
                }
            }
        }

        /// <summary>
        /// The start time of day to assign
        /// </summary>
        public TimeSpan? StartTime
        {
            get { return _startTime; }
            set
            {
                if (_startTime != value)
                {
                    _startTime = value;
                    OnPropertyChanged("StartTime");
                }
            }
        }

        /// <summary>
        /// The start date to assign
        /// </summary>
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate != value)
                {
                    _startDate = value;
                    OnPropertyChanged("StartDate");
                }
            }
        }

        /// <summary>
        /// Set true to enable setting the start time
        /// </summary>
        public bool CanEditStartTime
        {
            get { return _canEditStartTime; }
            set
            {
                if (_canEditStartTime != value)
                {
                    _canEditStartTime = value;
                    OnPropertyChanged("CanEditStartTime");
                }
            }
        }

        /// <summary>
        /// Set true to enable setting the start date
        /// </summary>
        public bool CanEditStartDate
        {
            get { return _canEditStartDate; }
            set
            {
                if (_canEditStartDate != value)
                {
                    _canEditStartDate = value;
                    OnPropertyChanged("CanEditStartDate");
                }
            }
        }

        /// <summary>
        /// Set true to enable setting the post route time
        /// </summary>
        public bool CanEditPostRouteTime
        {
            get { return _canEditPostRouteTime; }
            set
            {
                if (_canEditPostRouteTime != value)
                {
                    _canEditPostRouteTime = value;
                    OnPropertyChanged("CanEditPostRouteTime");
                }
            }
        }

        /// <summary>
        /// Set true to enable setting the pre route time
        /// </summary>
        public bool CanEditPreRouteTime
        {
            get { return _canEditPreRouteTime; }
            set
            {
                if (_canEditPreRouteTime != value)
                {
                    _canEditPreRouteTime = value;
                    OnPropertyChanged("CanEditPreRouteTime");
                }
            }
        }

        /// <summary>
        /// The collection of routes updated with the new times
        /// </summary>
        public List<Common.Core.Models.Route> Routes { get; private set; }

        /// <summary>
        /// Assigns the specified route times to the <see cref="Common.Core.Models.Route"/>'s in the model.
        /// </summary>
        public ICommand AssignRouteTimesCommand { get; private set; }

        public bool ShowProgress
        {
            get { return _showProgress; }
            set
            {
                if (_showProgress != value)
                {
                    _showProgress = value;
                    OnPropertyChanged("ShowProgress");
                }
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Sets the routes whose times are assigned.
        /// </summary>
        public void Populate(List<Common.Core.Models.Route> routes)
        {
            Routes = routes;
        }
        #endregion

        #region Private/Protected Methods

        #region Common Methods

        private void InitializeCommands()
        {
            AssignRouteTimesCommand = new DelegateCommandEx(AssignRouteTimesExecute,
                CanAssignRouteTimesExecute, _logger, true);
        }

        #endregion

        #region Route Times

	    private bool CanAssignRouteTimesExecute(object o)
        {
            // The command needs at least one editable field. It is disabled while either
            // assignment path is running, so a second click cannot start overlapping work.
            return (CanEditPostRouteTime || CanEditPreRouteTime || CanEditStartDate || CanEditStartTime) 
                    && !_assignRouteTimesExecuting;
        }

        /// <summary>
        /// Assign the entered route times to all <see cref="Common.Core.Models.Route"/> in this ViewModel's collection.
        /// </summary>
        /// <param name="o"></param>
        private void AssignRouteTimesExecute(object o)
        {
            // In the strategic path this wait scope ends as soon as the background work has been
            // started, not when it finishes.
            using (new ApplicationWaitService())
            {
                // With no routes, nothing happens and the dialog stays open.
                if (Routes == null)
		            return;

                // Answering No leaves every route unchanged and the dialog open.
                if (_userMessageService.AskQuestion(ProjectResources.AssignRouteTimesQuestion,
                  ProjectResources.AssignRouteTimesCaption, MessageBoxButton.YesNo, null,
                  null, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    //special processing if any of the routes is a strategic route, assign the times for all routes in the collection
                    if (Routes.Any(r => r.Phase == RoutePhase.Strategic))
                    {
                        // A single strategic route sends the whole collection down the background
                        // path, including non-strategic routes.
                        AssignStrategicRouteTimesAsync(o, Routes);
                    }
                    else
                    {
                        _assignRouteTimesExecuting = true;
                        foreach (Common.Core.Models.Route route in Routes)
                        {
                            if (CanEditPostRouteTime)
                            {
                                // When a field is editable but empty, the route keeps its current
                                // value rather than being cleared.
                                if (PostRouteTime != null)
                                {
                                    route.PostRouteTime = PostRouteTime.Value;
                                }
                            }
                            if (CanEditPreRouteTime)
                            {
                                if (PreRouteTime != null)
                                {
                                    route.PreRouteTime = PreRouteTime.Value;
                                }
                            }
                            if (CanEditStartTime || CanEditStartDate)
                            {
                                // A route with no resolvable zone skips only the start-time
                                // change. Its pre and post times have already been assigned above
                                // and are still saved by the Update below.
                                if (!TryGetRouteWorldTimeZone(route, out var routeTimezone))
                                {
                                    _logger.LogWarning($"Could not determine time zone for route {route.EntityKey}. Route does not have an origin or destination time zone, and no current region time zone is available. Skipping start time assignment for this route.");
                                    continue;
                                }

                                // StartTime is stored in UTC, so it is converted to the route's
                                // local time before its date or time of day is replaced.
                                var localStartTime = routeTimezone.FromUniversalTime(route.StartTime.Value);
                                // The date is StartDate when that field is editable and filled,
                                // and the route's existing local date otherwise. For example, a
                                // route starting locally on day D at 14:30, with a new date E and
                                // start time not editable, becomes E at 14:30 local.
                                var updatedStartTime = (CanEditStartDate ? StartDate : null) ?? localStartTime.Date;
                                if (CanEditStartTime && StartTime != null)
                                {
                                    // The sum assumes the chosen date is at midnight, as
                                    // localStartTime.Date always is.
                                    updatedStartTime = updatedStartTime + StartTime.Value;
                                }
                                else
                                {
                                    updatedStartTime = updatedStartTime + localStartTime.TimeOfDay;
                                }

                                // The combined local value is converted back to UTC before it is
                                // stored.
                                updatedStartTime = routeTimezone.ToUniversalTime(updatedStartTime);

                                route.StartTime.Value = updatedStartTime;
                            }
                        }

                        // All three properties are flagged even when not editable. Unchanged
                        // values are written back as they were.
                        var propOptions = new RoutePropertyOptions { StartTime = true, PreRouteTime = true, PostRouteTime = true };
                        _routeDataService.Update(Routes, propOptions);

                        // The close is requested before the flag is cleared.
                        FireRequestClose(o);

                        _assignRouteTimesExecuting = false;
                    }
                }
            }
        }

        /// <summary>
        /// The zone is looked up in this order: origin zone, then destination zone, then the
        /// current region's default. The method returns false only when all three are missing, and
        /// zone is then the default value.
        /// </summary>
        private bool TryGetRouteWorldTimeZone(Common.Core.Models.Route route, out WorldTimeZone zone)
        {
            if (route.OriginTimeZone.HasValue)
            {
                zone = route.OriginTimeZone.Value;
                return true;
            }

            if (route.DestinationTimeZone.HasValue)
            {
                zone = route.DestinationTimeZone.Value;
                return true;
            }

            if (SingleRegionContext.Current?.Region != null)
            {
                zone = SingleRegionContext.Current.Region.Defaults.TimeZone;
                return true;
            }

            zone = default(WorldTimeZone);
            return false;
        }


        /// <summary>
        /// Assign the entered route times to all <see cref="Common.Core.Models.Route"/> in this ViewModel's collection.
        /// This is a long-running operation, so we do the real work in a background thread and
        /// show a progress bar for large collections.
        /// </summary>
        /// <param name="routes"></param>
        /// <param name="o"></param>
        private void AssignStrategicRouteTimesAsync(object o, IEnumerable<Common.Core.Models.Route> routes )
        {
            // This collects the retrieved route objects whose save reported success.
            var routesUpdated = new List<Common.Core.Models.Route>();

	        // For example, 100 routes show the bar and 79 do not.
	        if (routes.Count() >= (_batchSize * 4))
	        {
		        ShowProgress = true;
		        ProgressBarViewModel.ProgressValue = 0;
	        }
	        // The flag is set before the background work starts, so the command is disabled while
	        // it runs. It is cleared only in the final UI-thread callback.
	        _assignRouteTimesExecuting = true;

            ThreadHelper.RunInBackground(() =>
            {
                int nbrRoutesUpdated = 0;

                #region Local Functions
	            void updateProgressBar()
	            {
		            // The fraction counts only successful updates. With 45 of 100 routes saved,
		            // the value is 0.45, shown as a percent. routes.Count() is re-enumerated on
		            // every call.
		            ProgressBarViewModel.ProgressValue = Convert.ToDouble(nbrRoutesUpdated) /
			            Convert.ToDouble(routes.Count());
		            // This makes WPF re-query CanExecute, so the command's enabled state reflects
		            // the running flag.
		            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
	            }

	            #endregion


                // The list is split into groups of _batchSize. For example, 45 routes give batches
                // of 20, 20 and 5.
                routes.ToList().Batch(_batchSize).ForEach(routeBatch => {
                    foreach (Common.Core.Models.Route route in routeBatch.ToList())
                    {
                        RetrievalInformation ri = null;
                        if (UserPermissions.HasSaveOnDemand)
                        {
                            // With save-on-demand, the route is retrieved through the session
                            // cache.
                            ri = new RetrievalInformation { UseSessionCache = true };
                        }
                        // Each route is fetched again by key, and changes go onto that fetched
                        // instance r. The objects in Routes are not modified on this path.
                        var r = _routeDataService.RetrieveEntityByKey(route.EntityKey, null, false, ri);

                        if (CanEditPostRouteTime)
                        {
                            if (PostRouteTime != null)
                            {
                                r.PostRouteTime = PostRouteTime.Value;
                            }
                        }
                        if (CanEditPreRouteTime)
                        {
                            if (PreRouteTime != null)
                            {
                                r.PreRouteTime = PreRouteTime.Value;
                            }
                        }
                        if (CanEditStartTime || CanEditStartDate)
                        {
                            if (!TryGetRouteWorldTimeZone(r, out var routeTimezone))
                            {
                                _logger.LogWarning($"Could not determine time zone for route {route.EntityKey}. Route does not have an origin or destination time zone, and no current region time zone is available. Skipping start time assignment for this route.");
                                // Unlike the synchronous path, this continue also skips the Update
                                // below. Pre and post time changes for such a route are therefore
                                // not saved.
                                continue;
                            }

                            var localStartTime = routeTimezone.FromUniversalTime(r.StartTime.Value);
                            var updatedStartTime = (CanEditStartDate ? StartDate : null) ?? localStartTime.Date;
                            if (CanEditStartTime && StartTime != null)
                            {
                                updatedStartTime = updatedStartTime + StartTime.Value;
                            }
                            else
                            {
                                updatedStartTime = updatedStartTime + localStartTime.TimeOfDay;
                            }

                            updatedStartTime = routeTimezone.ToUniversalTime(updatedStartTime);

                            r.StartTime.Value = updatedStartTime;
                        }
                        
                        var propOptions = new RoutePropertyOptions { StartTime = true, PreRouteTime = true, PostRouteTime = true };
                        // Each route is saved on its own. Only a true result counts toward
                        // progress and routesUpdated.
                        if (
                            _routeDataService.Update(new List<Common.Core.Models.Route> { r }, propOptions)
                                )
                        {
                            ++nbrRoutesUpdated;
                            routesUpdated.Add(r);
                        }
                    }
                    //update progress & pause for the UI
                    ThreadHelper.RunOnUIAndWait(() => { updateProgressBar(); });
                    // The progress update waits on the UI thread, and then the worker sleeps one
                    // second per batch. For example, 45 routes add about three seconds.
                    Thread.Sleep(1000);
                });
                                                                    
                //SaveOnDemand - mark the session as having unsaved changes
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    // The session is marked as having unsaved changes only when the user has
                    // save-on-demand and a planning session exists.
                    if (UserPermissions.HasSaveOnDemand)
                    {
                        if (PlanningSessionContext.Current.Session != null)
                        {
                            PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
                        }
                    }

                    // Territories are taken from the original routes, not from the retrieved
                    // copies. Distinct removes repeats by the Territory type's equality.
                    var updatedTerritories = routes.Select(r => r.Territory).Distinct().ToList();
                    _eventAggregator.GetEvent<EntitiesUpdatedEvent<Common.Core.Models.Territory>>().Publish(updatedTerritories);

                    // The close and the flag reset both run on the UI thread after every batch has
                    // finished.
                    FireRequestClose(o);

                    _assignRouteTimesExecuting = false;
                });
            }, false);
        }

        #endregion

        protected override void FireRequestClose(object o)
        {
            base.FireRequestClose(o);
        }
        
        #endregion
    }
}
