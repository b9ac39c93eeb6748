/*
 * Holds the criteria of a report run for a date range, one daily routing session starting within
 * it, and either all of that session's routes or a single one. Changing a date reloads the
 * sessions, and choosing a session reloads its routes. Each reload clears the dependent selection
 * first, so no stale session or route stays selected. Loads run in the background through
 * Retrieve, and a version counter per list drops the results of any load that a newer one has
 * superseded. GetReportParameters writes the end date as the following day, and Populate reverses
 * this when restoring saved criteria.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;
using CriteriaResources = Fenrario.Apex.Client.WPF.Modules.Reporting.Views.Resources.ReportCriteriaDateRangeSessionRouteIdView;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    /// <summary>
    /// Report criteria of a date range, a routing session started within it, and all or one of the session's routes.
    /// </summary>
    public class DateRangeSessionRouteIdViewModel : BaseReportViewModel
    {
        #region Fields

        /// <summary>
        /// Names of the report parameters the criteria are written to and read from.
        /// GetReportParameters and Populate use the same names.
        /// </summary>
        private static readonly string _criteriaBeginDate = "Criteria_BeginDate";
        private static readonly string _criteriaEndDate = "Criteria_EndDate";
        private static readonly string _criteriaSessionEntityKey = "Criteria_SessionEntityKey";
        private static readonly string _criteriaRouteEntityKeys = "Criteria_RouteEntityKeys";

        private readonly IEntityDataService<Route> _routeDataService;
        private readonly IEntityDataService<DailyRoutingSession> _routingSessionDataService;
        private readonly IApplicationStatusService _statusService;
        private ICustomLogger _logger;
        private DateTime _startDate;
        private DateTime _endDate;
        private DailyRoutingSession _routingSession;
        private Route _selectedRoute;
        private bool _considerAllRoutes = true;
        /// <summary>
        /// Incremented at the start of each load. A finished load applies its results only if its
        /// captured number still equals the field, so only the latest load of each list is shown.
        /// </summary>
        private int _sessionRetrievalVersion;
        private int _routeRetrievalVersion;

        #endregion

        #region Constructor

        public DateRangeSessionRouteIdViewModel(IEntityDataService<Route> routeDataService, IApplicationStatusService statusService, ReportParameterDefinition[] parameterDefinitions,
            Report report, ICustomLogger logger, IEntityDataService<DailyRoutingSession> routingSessionDataService)
            : base(parameterDefinitions, report)
        {
            _routeDataService = routeDataService;
            _routingSessionDataService = routingSessionDataService;
            _statusService = statusService;
            _logger = logger;
            NeedsValidation = true;

            RoutingSessions = new ObservableCollectionEx<DailyRoutingSession>();
            FilteredRoutes = new ObservableCollectionEx<Route>();

            // Both dates start at today's date converted from the region time zone to UTC, so the
            // default range is one day, and the sessions for it are loaded at once.
            _startDate = DateTimeTool.ConvertToUtcFromRegionTimeZone(DateTime.Now.Date);
            _endDate = DateTimeTool.ConvertToUtcFromRegionTimeZone(DateTime.Now.Date);
            RetrieveRoutingSessions();
        }

        #endregion

        #region BaseReportViewModel Overrides

        public override ValidationResult Validate()
        {
            if (Report.DateRangeCriteriaLimit.HasValue)
            {
                // Counts days inclusively on the date parts. Day 1 to day 3 gives 2 days of
                // difference plus 1, so 3; equal dates count as 1.
                double duration = ((int)(EndDate.Date - StartDate.Date).TotalDays) + 1;

                // A range of exactly the limit passes. Only more days fail, and the message
                // reports both the day count and the limit.
                if (duration > Report.DateRangeCriteriaLimit.Value)
                {
                    return new ValidationResult(false, string.Format(ProjectResources.DateRangeCriteriaOverLimitErrorMessage, duration, Report.DateRangeCriteriaLimit));
                }
            }

            if (RoutingSession == null)
            {
                return new ValidationResult(false, CriteriaResources.SessionDesciptionNotSelectedErrorMessage);
            }

            // A single-route choice needs a route; when all routes are chosen the selection is
            // ignored.
            if (!ConsiderAllRoutes && SelectedRoute == null)
            {
                return new ValidationResult(false, CriteriaResources.RouteIdentifierNotSelectedErrorMessage);
            }

            return base.Validate();
        }

        public override void GetReportParameters()
        {
            base.GetReportParameters();

            UpdateReportParameter(_criteriaBeginDate, StartDate);
            // The end parameter is the day after EndDate, an exclusive bound matching the session
            // query; Populate subtracts the day again.
            UpdateReportParameter(_criteriaEndDate, EndDate.AddDays(1));
            // Validation rejects a missing session, but 0 is sent as the key if parameters are
            // read without one.
            UpdateReportParameter(_criteriaSessionEntityKey, RoutingSession != null ? RoutingSession.EntityKey : 0);

            // All routes means the routes loaded so far, which is empty if the load has not
            // finished. A null selected route yields an empty key array instead of failing on
            // r.EntityKey.
            IEnumerable<Route> routes = ConsiderAllRoutes ? FilteredRoutes : new[] { SelectedRoute }.Where(r => r != null);
            UpdateReportParameter(_criteriaRouteEntityKeys, routes.Select(r => r.EntityKey).ToArray());
        }

        public override void Populate(Report report)
        {
            // Saved dates are restored only when the view model is active and both stored values
            // are dates. The report format is taken from the report in every case.
            if (IsActive)
            {
                var beginDate = GetParameterValue(_criteriaBeginDate);
                var endDate = GetParameterValue(_criteriaEndDate);
                if (beginDate is DateTime && endDate is DateTime)
                {
                    // Each setter triggers a session reload, and StartDate can push EndDate
                    // forward first. The later reload wins by the version check.
                    StartDate = (DateTime)beginDate;
                    EndDate = ((DateTime)endDate).AddDays(-1);
                }
            }
            ReportFormat = report.ExecuteParameters.OutputFormat;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the first day of the range the routing sessions start in.
        /// </summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                // A start after the end pulls the end to the same value, so the range never
                // reverses. In every case the sessions are reloaded, which clears the selected
                // session.
                _startDate = value;
                //don't allow start date > end date
                if (_startDate.Date.CompareTo(_endDate.Date) > 0)
                {
                    _endDate = _startDate;
                    OnPropertyChanged("EndDate");
                }
                OnPropertyChanged("StartDate");
                RetrieveRoutingSessions();
            }
        }

        /// <summary>
        /// Gets or sets the last day of the range the routing sessions start in.
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                // An end before the start pulls the start back to it. In every case the sessions
                // are reloaded, which clears the selected session.
                _endDate = value;
                //don't allow end date < start date
                if (_endDate.Date.CompareTo(_startDate.Date) < 0)
                {
                    _startDate = _endDate;
                    OnPropertyChanged("StartDate");
                }
                OnPropertyChanged("EndDate");
                RetrieveRoutingSessions();
            }
        }

        /// <summary>
        /// Gets the routing sessions that start within the date range.
        /// </summary>
        public ObservableCollectionEx<DailyRoutingSession> RoutingSessions { get; private set; }

        /// <summary>
        /// Gets or sets the routing session the report is run for.
        /// </summary>
        public DailyRoutingSession RoutingSession
        {
            get { return _routingSession; }
            set
            {
                _routingSession = value;
                OnPropertyChanged("RoutingSession");
                // Every change, including clearing to null, reloads the routes and clears the
                // selected route.
                RetrieveRoutes();
            }
        }

        /// <summary>
        /// Gets the routes of the selected routing session.
        /// </summary>
        public ObservableCollectionEx<Route> FilteredRoutes { get; private set; }

        /// <summary>
        /// Gets or sets whether all routes of the session are considered, or only the selected one.
        /// </summary>
        public bool ConsiderAllRoutes
        {
            get { return _considerAllRoutes; }
            set
            {
                _considerAllRoutes = value;
                OnPropertyChanged("ConsiderAllRoutes");
                // ConsiderSelectedRoute is the negation of this flag and has no field of its own,
                // so its change is raised here too.
                OnPropertyChanged("ConsiderSelectedRoute");
            }
        }

        /// <summary>
        /// Gets or sets whether only the selected route is considered.
        /// </summary>
        public bool ConsiderSelectedRoute
        {
            get { return !ConsiderAllRoutes; }
            set { ConsiderAllRoutes = !value; }
        }

        /// <summary>
        /// Gets or sets the route considered when not all routes are.
        /// </summary>
        public Route SelectedRoute
        {
            get { return _selectedRoute; }
            set
            {
                _selectedRoute = value;
                OnPropertyChanged("SelectedRoute");
            }
        }

        #endregion

        #region Private Methods

        private void RetrieveRoutingSessions()
        {
            // Setting the session to null also clears the routes through the RoutingSession
            // setter.
            RoutingSessions.Clear();
            RoutingSession = null;
            int version = ++_sessionRetrievalVersion;

            // Sessions starting on or after StartDate and before the day after EndDate, so the
            // whole last day is included whatever the time of day.
            var expressions = new SimpleExpressionBase[]
            {
                new GreaterThanOrEqualToExpression { PropertyName = "StartDate", Value = StartDate },
                new LessThanExpression { PropertyName = "StartDate", Value = EndDate.AddDays(1) }
            };

            Retrieve(_routingSessionDataService, typeof(DailyRoutingSession), expressions, CriteriaResources.RetrievingRoutingSessionsCaption, sessions =>
            {
                // A later reload has started since this one, so these results are stale and are
                // dropped.
                if (version != _sessionRetrievalVersion)
                {
                    return;
                }
                sessions.ForEach(item =>
                {
                    // Sessions without a description get the picker's no-description caption
                    // written into the retrieved entity itself.
                    if (string.IsNullOrEmpty(item.Description))
                    {
                        item.Description = CriteriaResources.SessionPickerNoDescriptionCaption;
                    }
                });
                RoutingSessions.AddRange(sessions);
            });
        }

        private void RetrieveRoutes()
        {
            FilteredRoutes.Clear();
            SelectedRoute = null;
            // The version is raised even when no session is selected, so a pending load for the
            // previous session is discarded.
            int version = ++_routeRetrievalVersion;

            if (RoutingSession == null)
            {
                return;
            }

            var expressions = new SimpleExpressionBase[]
            {
                new EqualToExpression { PropertyName = "RoutingSessionEntityKey", Value = RoutingSession.EntityKey }
            };

            // Loads only the routes whose session key equals the selected session's key.
            Retrieve(_routeDataService, typeof(Route), expressions, CriteriaResources.RetrievingRoutesCaption, routes =>
            {
                if (version == _routeRetrievalVersion)
                {
                    FilteredRoutes.AddRange(routes);
                }
            });
        }

        /// <summary>
        /// Retrieves the entities matching the expressions in the background and hands them over on the UI thread.
        /// </summary>
        private void Retrieve<T>(IEntityDataService<T> dataService, Type type, SimpleExpressionBase[] expressions, string statusCaption, Action<List<T>> retrieved)
            where T : AggregateRootEntity, new()
        {
            // Status and progress are shown only while the view is available. The check is
            // repeated when finishing, since the view may have gone in between.
            if (_statusService.IsViewAvailable(this))
            {
                _statusService.ChangeStatusForView(this, statusCaption);
                _statusService.StartProgressForView(this, true, 0, 0, false, null);
            }

            // One unpaged query of the given type that ANDs all the expressions and orders by
            // Identifier ascending.
            var options = new RetrievalOptions
            {
                Paged = false,
                Type = type.Name,
                Order = new[] { new SortingDetail { Property = "Identifier", Direction = SortingDetail.OrderType.Ascending } },
                Expression = new AndExpression { Expressions = expressions },
                PropertyInclusionMode = PropertyInclusionMode.Include
            };

            // The query runs off the UI thread. The results and the status reset are marshalled
            // back to the UI thread, where the bound collections are changed.
            ThreadHelper.RunInBackground(() =>
            {
                try
                {
                    using (new ApplicationWaitService())
                    {
                        var results = dataService.Retrieve(options);
                        // A null result skips the callback, leaving the list empty.
                        if (results != null)
                        {
                            ThreadHelper.RunOnUI(() => retrieved(results));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure is only logged. The callback is not called, so the list stays
                    // empty and the user sees no error.
                    _logger.LogError(string.Format("Retrieving {0} for the report criteria failed", type.Name), ex);
                }
                finally
                {
                    // Runs after success or failure, so progress started above is ended whenever
                    // the view still exists.
                    ThreadHelper.RunOnUI(() =>
                    {
                        if (_statusService.IsViewAvailable(this))
                        {
                            _statusService.EndProgressForView(this);
                            _statusService.ChangeStatusForView(this, string.Empty);
                        }
                    });
                }
            });
        }

        #endregion
    }
}
