/*
 * Backs the route planning manifest with a command to recalculate the loaded routes and commands
 * to move a rolling routing session forward or backward by one day. Roll forward only submits a
 * server job, and its progress arrives later as PrepareForNextDayJobInfo update events. Those
 * events drive a private job-state property that sets the running flag, the wait cursor and the
 * messages. Roll backward runs synchronously by saving the session with its date moved back a day.
 * On success both paths switch the routing session context to a session obtained from the data
 * service. Both running flags feed the CanExecute checks of the two roll commands, so a run in
 * progress blocks the other command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using RoutePlanManifestView = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.RoutePlanManifestView;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class RouteManifestViewModel : BaseManifestViewModel
    {
        private string _manifestInfoMessage;
        private string _manifestErrorMessage;
        private string _rollingSessionStartDateText;
        private string _rollingSessionEndDateText;
        private string _rollingSessionActiveWeeksText;
        private bool _rollForwardIsRunning;
        private bool _rollBackwardIsRunning;
        /// <summary>
        /// Tracks the submitted roll forward job; it changes only through the RollForwardState
        /// setter.
        /// </summary>
        private RollForwardJobState _rollForwardState;

        private readonly IEventAggregator _eventAggregator;
        private readonly IPrepareForNextDayService _prepareForNextDayService;

        /// <summary>
        /// _jobInfo holds the latest update for the job whose key is in _jobEntityKey, which is the
        /// key returned when roll forward was submitted; a null key means no job is tracked.
        /// </summary>
        private PrepareForNextDayJobInfo _jobInfo;
        private long? _jobEntityKey;

        private IUnityContainer _container;
         
        private const string ROUTE_PLANNING_IDENTIFIER = "Route Planning";
         
        /// <summary>
        /// Per-session choice for the unrouted-orders option, keyed by routing session entity key;
        /// a session with no entry reads as false.
        /// </summary>
        private readonly Dictionary<long, bool> _includeUnroutedOrdersInRollForwardBySession = new Dictionary<long, bool>();

        /// <summary>
        /// Wires the three commands to their execute and can-execute pairs and subscribes to job
        /// info updates; OnDispose removes that subscription.
        /// </summary>
        public RouteManifestViewModel(IUserMessageService userMessageService, IManifestViewCache manifestViewCache,
            IEventAggregator eventAggregator, RouteDataStore dataStore, IUnityContainer container, ICustomLogger logger) : base(userMessageService,
            manifestViewCache, dataStore, logger, container)
        {
            _container = container;

            Recalculate = new DelegateCommandEx(RecalculateExecute, RecalculateCanExecute, logger);

            RollForwardCommand = new DelegateCommandEx(RollForwardExecute, RollForwardCanExecute, logger);
            RollBackwardCommand = new DelegateCommandEx(RollBackwardExecute, RollBackwardCanExecute, logger);

            _prepareForNextDayService = container.Resolve<IPrepareForNextDayService>();

            _eventAggregator = eventAggregator;
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<PrepareForNextDayJobInfo>>()
                .Subscribe(HandlePrepareForNextDayJobInfoUpdated);

            LayoutIdentifier = ROUTE_PLANNING_IDENTIFIER;
            InitializeEnterpriseLayout();
        }

        /// <summary>
        /// The getters of these three properties read the current routing session, so raising
        /// change notifications here makes bindings re-read them after the session header changes.
        /// </summary>
        public void HandleUpdatedSessionHeader()
        {
            OnPropertyChanged("IncludeUnroutedOrdersInRollForward");
            OnPropertyChanged("RollBackwardTooltipText");
            OnPropertyChanged("RollForwardTooltipText");
        }

        /// <summary>
        /// Hides the base property with a typed one; the as cast yields null if the base store is
        /// not a RouteDataStore.
        /// </summary>
        public new RouteDataStore DataStore
        {
            get { return base.DataStore as RouteDataStore; }
            set { base.DataStore = value; }
        }

        public new RouteMapViewModel MapViewModel
        {
            get { return base.MapViewModel as RouteMapViewModel; }
            set { base.MapViewModel = value; }
        }

        /// <summary>
        /// Example: set to true while session 42 is current, the value reads true for 42 but false
        /// after switching to session 17, until it is set there. With no current session the getter
        /// returns false and the setter does nothing.
        /// </summary>
        public bool IncludeUnroutedOrdersInRollForward
        {
            get
            {
                var sessionEntityKey = GetCurrentRoutingSessionEntityKey();
                if (!sessionEntityKey.HasValue)
                    return false;

                bool value;
                return _includeUnroutedOrdersInRollForwardBySession.TryGetValue(sessionEntityKey.Value, out value) && value;
            }
            set
            {
                var sessionEntityKey = GetCurrentRoutingSessionEntityKey();
                if (!sessionEntityKey.HasValue)
                    return;

                bool oldValue;
                // Notifies only when the stored value changes; the first write for a session
                // always stores and notifies, even a write of false.
                if (!_includeUnroutedOrdersInRollForwardBySession.TryGetValue(sessionEntityKey.Value, out oldValue) || oldValue != value)
                {
                    _includeUnroutedOrdersInRollForwardBySession[sessionEntityKey.Value] = value;
                    OnPropertyChanged("IncludeUnroutedOrdersInRollForward");
                }
            }

        }

        public string RollingSessionStartDateText
        {
            get { return _rollingSessionStartDateText; }
            // Like the other text and flag setters here, raises PropertyChanged only when the
            // value differs.
            set
            {
                if (_rollingSessionStartDateText != value)
                {
                    _rollingSessionStartDateText = value;
                    OnPropertyChanged("RollingSessionStartDateText");
                }
            }
        }

        public string RollingSessionEndDateText
        {
            get { return _rollingSessionEndDateText; }
            set
            {
                if (_rollingSessionEndDateText != value)
                {
                    _rollingSessionEndDateText = value;
                    OnPropertyChanged("RollingSessionEndDateText");
                }
            }
        }

        public string RollBackwardTooltipText
        {
            get
            {
                // Shows the earliest date roll back can reach, or a not-supported text when the
                // session has no minimum rollback date.
                if (RoutingSessionContext.Current?.Session?.MinRollbackDateValue != null)
                {
                    return RoutePlanManifestView.RollBackwardTo + " " +
                           RoutingSessionContext.Current?.Session?.MinRollbackDateValue.Value.ToShortDateString();
                }
                else
                {
                    return RoutePlanManifestView.RollBackwardNotSupported;
                }
            }
        }

        public string RollForwardTooltipText
        {
            get
            {
                // The target is the session date plus one day, so a session dated the 5th shows
                // the 6th.
                return RoutePlanManifestView.RollForwardTo + " " +
                        RoutingSessionContext.Current?.Session?.SessionDateValue.AddDays(1).ToShortDateString();
            }
        }

        public string RollingSessionActiveWeeksText
        {
            get { return _rollingSessionActiveWeeksText; }
            set
            {
                if (_rollingSessionActiveWeeksText != value)
                {
                    _rollingSessionActiveWeeksText = value;
                    OnPropertyChanged("RollingSessionActiveWeeksText");
                }
            }
        }

        public string ManifestInfoMessage
        {
            get { return _manifestInfoMessage; }
            set
            {
                if (_manifestInfoMessage != value)
                {
                    _manifestInfoMessage = value;
                    OnPropertyChanged("ManifestInfoMessage");
                }
            }
        }

        public string ManifestErrorMessage
        {
            get { return _manifestErrorMessage; }
            set
            {
                if (_manifestErrorMessage != value)
                {
                    _manifestErrorMessage = value;
                    OnPropertyChanged("ManifestErrorMessage");
                }
            }
        }

        public bool RollForwardIsRunning
        {
            get { return _rollForwardIsRunning; }
            set
            {
                if (_rollForwardIsRunning != value)
                {
                    _rollForwardIsRunning = value;
                    OnPropertyChanged("RollForwardIsRunning");

                    // Makes WPF re-query CanExecute, so the roll buttons enable or disable as soon
                    // as a run starts or ends.
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        public bool RollBackwardIsRunning
        {
            get { return _rollBackwardIsRunning; }
            set
            {
                if (_rollBackwardIsRunning != value)
                {
                    _rollBackwardIsRunning = value;
                    OnPropertyChanged("RollBackwardIsRunning");

                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        public ICommand Recalculate { get; set; }
        public ICommand RollForwardCommand { get; private set; }
        public ICommand RollBackwardCommand { get; private set; }

        public bool IsNotAdmin => !UserPermissions.Current.IsAdmin;

        protected override void OnDispose()
        {
            // Drops the cached path of every loaded route from the RoutePathService, then stops
            // job updates reaching this instance before base disposal runs.
            var service = _container.Resolve<RoutePathService>();
            foreach (var route in DataStore.AllRoutes)
            {
                service.RemoveRoutePathFromCache(route);
            }

            _eventAggregator.GetEvent<EntitiesUpdatedEvent<PrepareForNextDayJobInfo>>()
                .Unsubscribe(HandlePrepareForNextDayJobInfoUpdated);
            base.OnDispose();
        }

        protected override bool IsRefreshAllowed()
        {
            // Refresh also requires retrieval expressions, the same condition Recalculate uses.
            return base.IsRefreshAllowed() && DataStore.RetrievalExpressions != null;
        }

        protected override void RefreshExecute()
        {
            if (IsRefreshAllowed())
            {
                // For a rolling session, refresh reloads the session by key and switches the
                // context to it instead of running the base refresh. If the session can no longer
                // be retrieved, the base refresh runs instead.
                if (RoutingSessionContext.Current?.Session != null && RoutingSessionContext.Current.Session.IsRollingSession)
                {
                    var session =
                        _container.Resolve<IRoutingSessionDataService>()
                            .RetrieveEntityByKey(RoutingSessionContext.Current.Session.EntityKey);
                    if (session != null)
                    {
                        _container.Resolve<IRoutingSessionContextService>().ChangeSession(session);
                    }
                    else
                    {
                        base.RefreshExecute();
                    }
                }
                else
                {
                    base.RefreshExecute();
                }
            }
            else
            {
                // The base refresh is also called when this override disallows refresh, including
                // when retrieval expressions are missing.
                base.RefreshExecute();
            }
        }

        private void RecalculateExecute()
        {
            // Combines every retrieval expression into one AND criterion; RecalculateCanExecute
            // requires RetrievalExpressions to be non-null.
            var baseSearchCriteria = new AndExpression
            {
                Expressions = DataStore.RetrievalExpressions.ToArray()
            };

            var view = _container.Resolve<CalculateRoutesView>();
            // The number of loaded routes is passed as the expected match count to the calculation
            // view. That view is added to a region before the tree is refreshed.
            var expectedMatches = DataStore.AllRoutes.Count();
            view.ViewModel.Populate(expectedMatches, baseSearchCriteria);

            RegionTool.AddView(view);

            DataStore.RefreshTree();
        }

        private bool RecalculateCanExecute()
        {
            return DataStore.RetrievalExpressions != null;
        }

        private void RollForwardExecute()
        {
            // Forgets any earlier job so that later updates for it no longer match.
            if (_jobInfo != null)
            {
                _jobInfo = null;
                _jobEntityKey = null;
            }

            try
            {
                ManifestInfoMessage = "";
                ManifestErrorMessage = "";
                // The per-session unrouted-orders choice is read once, before the request. Only
                // the current day's routes are considered.
                bool includeUnroutedOrders = IncludeUnroutedOrdersInRollForward;

                var jobParameters = new PrepareForNextDayJobParameters
                {
                    RoutingSessionEntityKey = RoutingSessionContext.Current.Session.EntityKey,
                    OnlyConsiderCurrentDayRoutesForRollingSession = true,
                    IncludeUnroutedOrdersInRollForward = includeUnroutedOrders
                };

                    Mouse.OverrideCursor = Cursors.Wait;
                    // The service returns the key of a job, not a finished result; completion is
                    // reported later to HandlePrepareForNextDayJobInfoUpdated, which matches on
                    // this key.
                    _jobEntityKey = _prepareForNextDayService.PrepareForNextDay(jobParameters);

            }
            catch (FaultException<TransferErrorCode> exception)
            {
                // Only transfer-error faults are caught here; the finally block clears the wait
                // cursor whichever way the call ends.
                _jobEntityKey = null;

                Logger.LogError(exception.ToString(), false);
                ManifestErrorMessage = RoutePlanManifestView.RollForwardError;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Roll forward requires an admin user, a rolling session and no roll in progress in either
        /// direction.
        /// </summary>
        private bool RollForwardCanExecute()
        {
            return UserPermissions.Current.IsAdmin &&
                   RoutingSessionContext.Current.Session != null &&
                   RoutingSessionContext.Current.Session.IsRollingSession &&
                   !RollBackwardIsRunning &&
                   !RollForwardIsRunning;
        }

        private long? GetCurrentRoutingSessionEntityKey()
        {
            return RoutingSessionContext.Current?.Session?.EntityKey;
        }

        /// <summary>
        /// Moves the session date back one day in memory, saves the session and switches the
        /// context to the saved copy returned by the service. Example: a session dated the 5th is
        /// saved as the 4th.
        /// </summary>
        private void RollBackwardExecute()
        {
            RollBackwardIsRunning = true;

            ManifestInfoMessage = "";
            ManifestErrorMessage = "";

            RoutingSessionContext.Current.Session.SessionDateValue = RoutingSessionContext.Current.Session.SessionDateValue.AddDays(-1);
            try
            {
                var session =
                    _container.Resolve<IRoutingSessionDataService>()
                        .Save(new List<DailyRoutingSession> { RoutingSessionContext.Current.Session })
                        .First();

                _container.Resolve<IRoutingSessionContextService>().ChangeSession(session);
                ManifestInfoMessage = RoutePlanManifestView.RollBackwardSuccess;
            }

            catch (Exception e)
            {
                Logger.LogError(e.ToString(), false);
                ManifestErrorMessage = RoutePlanManifestView.RollBackwardError;
                // On failure the in-memory date is set to the parsed StartDate, not to the value
                // before the decrement; if StartDate does not parse, the decremented date stays.
                DateTime sessionDate; 
                if (DateTime.TryParse(RoutingSessionContext.Current.Session.StartDate, out sessionDate))
                    RoutingSessionContext.Current.Session.SessionDateValue = sessionDate;
            }
            finally
            {
                RollBackwardIsRunning = false;
            }
        }

        private bool RollBackwardCanExecute()
        {
            // Enabled only for an admin on a rolling session whose minimum rollback date is
            // present and strictly earlier than the session date, with neither roll running.
            // Example: with a minimum of the 3rd and a session on the 5th, roll back is allowed
            // twice; at the 3rd the dates are equal and the command disables.
            if (UserPermissions.Current.IsAdmin && RoutingSessionContext.Current.Session != null && RoutingSessionContext.Current.Session.IsRollingSession)
            {
                string minRollBackDate = RoutingSessionContext.Current.Session.MinRollbackDate;

                if (!string.IsNullOrEmpty(minRollBackDate))
                {
                    if (RoutingSessionContext.Current.Session.MinRollbackDateValue != null)
                    {
                        if (RoutingSessionContext.Current.Session.MinRollbackDateValue < RoutingSessionContext.Current.Session.SessionDateValue && !RollBackwardIsRunning)
                        {
                            return !RollForwardIsRunning;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Scans every updated job and acts only on the one whose key matches the submitted job;
        /// each terminal state returns once it is handled.
        /// </summary>
        private void HandlePrepareForNextDayJobInfoUpdated(List<PrepareForNextDayJobInfo> jobs)
        {
            foreach (var job in jobs)
            {
                if (job.EntityKey == _jobEntityKey)
                {
                    _jobInfo = job;

                    if (_jobInfo.State == JobState.Completed)
                    {
                        // A completed job whose result carries an error is handled as a failure.
                        if (_jobInfo.Result != null && _jobInfo.Result.Error != PrepareForNextDayError.None)
                        {
                            ManifestErrorMessage = RoutePlanManifestView.RollForwardError;
                            RollForwardState = RollForwardJobState.Error;
                            return;
                        }

                        // When the job reports a new day session, that session is fetched and
                        // published through an EntitiesCreatedEvent.
                        if (_jobInfo.Result != null && _jobInfo.Result.SessionEntityKey.HasValue)
                        {
                            var daySession = _container.Resolve<IRoutingSessionDataService>().RetrieveEntityByKey(_jobInfo.Result.SessionEntityKey.Value);
                            _eventAggregator.GetEvent<EntitiesCreatedEvent<DailyRoutingSession>>().Publish(new List<DailyRoutingSession> { daySession });
                        }

                        RollForwardState = RollForwardJobState.Complete;
                        ManifestInfoMessage = RoutePlanManifestView.RollForwardSuccess;

                        // update the RoutingSessionContext to reflect the updated dates. 
                        if (RoutingSessionContext.Current != null && RoutingSessionContext.Current.Session != null )
                        {
                            var updatedSession =
                                _container.Resolve<IRoutingSessionDataService>()
                                    .RetrieveEntityByKey(RoutingSessionContext.Current.Session.EntityKey);
                            _container.Resolve<IRoutingSessionContextService>().ChangeSession(updatedSession);
                        }

                        return;
                    }

                    if (_jobInfo.State == JobState.Cancelled)
                    {
                        // Cancelled jobs report the same error as failed ones.
                        ManifestErrorMessage = RoutePlanManifestView.RollForwardError;
                        RollForwardState = RollForwardJobState.Error;
                        return;
                    }

                    // Created and Running both map to Processing, which turns the wait cursor back
                    // on after the finally block in RollForwardExecute has cleared it.
                    if (_jobInfo.State == JobState.Created || _jobInfo.State == JobState.Running)
                    {
                        RollForwardState = RollForwardJobState.Processing;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the tracked job's state into the running flag, the wait cursor and the error
        /// message. Every assignment re-queries command availability, even when the state is
        /// unchanged.
        /// </summary>
        private RollForwardJobState RollForwardState
        {
            get { return _rollForwardState; }
            set
            {
                _rollForwardState = value;

                if (_rollForwardState == RollForwardJobState.Ready)
                {
                    RollForwardIsRunning = false;
                    Mouse.OverrideCursor = null;
                }
                else if (_rollForwardState == RollForwardJobState.Processing)
                {
                    RollForwardIsRunning = true;
                    if (Mouse.OverrideCursor != Cursors.Wait)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                    }
                }
                else if (_rollForwardState == RollForwardJobState.Complete)
                {
                    RollForwardIsRunning = false;
                    Mouse.OverrideCursor = null;
                }
                else if (_rollForwardState == RollForwardJobState.Error)
                {
                    RollForwardIsRunning = false;
                    ManifestErrorMessage = RoutePlanManifestView.RollForwardError;
                    Mouse.OverrideCursor = null;
                }

                CommandManager.InvalidateRequerySuggested();
            }
        }
        
        /// <summary>
        /// Ready is the zero value, so a new instance starts in Ready without any assignment.
        /// </summary>
        private enum RollForwardJobState
        {
            Ready = 0,
            Complete = 1,
            Processing = 2,
            Error = 3
        }
    }
}
