/*
 * Keeps the status bar's view of the current region, depot and the active daily, rolling and
 * strategic sessions in step with global context objects, and shows planning-vehicle license usage
 * while the strategic session type is current. State is seeded from the static Current contexts in
 * the constructor and then updated by five event-aggregator subscriptions, which OnDispose removes
 * again. Selections from the view go through the Active*Session property setters into the
 * SetCurrent*Session methods with updateContext true, which push the choice to the routing or
 * planning context service. Event handlers call the same methods with false, so they only mirror
 * the context. Each SetCurrent method may change CurrentSessionType, whose setter either hides the
 * vehicle info or recomputes it through UpdatePlanningVehiclesInfo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// View model for the application status bar
    /// </summary>
    public class ApplicationStatusViewModel : BaseViewModel, IApplicationStatusViewModel
    {
        #region Private Fields

        private IViewStatusViewModel _currentViewViewModel;
        private UserSession _userSession;
        private SingleRegionContext _regionContext;
        private DepotContext _depotContext;
        /// <summary>
        /// Daily session shown in the status bar; null when none is active or when the supplied
        /// session had a negative EntityKey.
        /// </summary>
        private DailyRoutingSession _activePlanningSession;
        /// <summary>
        /// Rolling session, typed as DailyRoutingSession and recognised by IsRollingSession, while
        /// RollingRoutingSession is used only as the marker type in CurrentSessionType and the
        /// picker.
        /// </summary>
        private DailyRoutingSession _activeRollingSession;
        /// <summary>
        /// Strategic session; the user can refuse a change to it through the unsaved-changes
        /// prompt.
        /// </summary>
        private StrategicRoutingSession _activeStrategicRoutingSession;

        private readonly IRoutingSessionContextService _sessionContextService;
        private readonly IPlanningSessionContextService _planningSessionContextService;
        private readonly IUserMessageService _userMessageService;
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Null until a session is first set; this class then sets it to
        /// typeof(DailyRoutingSession), typeof(RollingRoutingSession) or
        /// typeof(StrategicRoutingSession), the same values used as keys in SessionPickerOptions.
        /// </summary>
        private Type _currentSessionType;
        /// <summary>
        /// Supplies the used and licensed vehicle counts and the compliance check; whether its
        /// PlanningLicenseInfo is null decides if switching to the strategic type fills the counts.
        /// </summary>
        private CustomerLicenseInfoService _licenseInfoService;
        private string _usedPlanningVehicles;
        private string _licensedPlanningVehicles;
        private string _planningVehiclesType;
        /// <summary>
        /// Color name string, White or Red, handed to the view as is.
        /// </summary>
        private string _usedPlanningVehiclesColor;        
        private bool _displayPlanningVehiclesInfo;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="currentUserSession">Current User Session</param>
        /// <param name="container">Unity Container</param>
        /// <param name="statusService">Status bar service for updating the current status message</param>
        /// <param name="sessionContextService">Service for updating the current routing session for the context</param>
        /// <param name="eventAggregator">Service for event handling/subscription</param>
        public ApplicationStatusViewModel(UserSession currentUserSession,IUnityContainer container, IApplicationStatusService statusService, IRoutingSessionContextService sessionContextService, IPlanningSessionContextService planningSessionContextService, IEventAggregator eventAggregator, IUserMessageService userMessageService, ITitleViewModel titleInfo)
            : base(titleInfo)
        {
            // Initialize the static status container
            statusService.ViewModel = this;
            _sessionContextService = sessionContextService;
            _planningSessionContextService = planningSessionContextService;
            _eventAggregator = eventAggregator;
            _userMessageService = userMessageService;
            // Must be assigned before the session setup below, because the CurrentSessionType
            // setter reads _licenseInfoService.PlanningLicenseInfo when the type becomes
            // strategic.
            _licenseInfoService = container.Resolve<CustomerLicenseInfoService>();

            // Initialize the private fields of the view model
            UserSession = currentUserSession;
            // Seeded from the static current contexts; later values arrive through
            // DepotContextChangedEvent and RegionContextChangedEvent.
            RegionContext = SingleRegionContext.Current;
            DepotContext = DepotContext.Current;

            // A routing session flagged IsRollingSession goes to the rolling slot, anything else,
            // including null, to the daily slot; with null the daily method returns at once
            // because its field is still null, so CurrentSessionType stays unset.
            if (RoutingSessionContext.Current.Session != null && RoutingSessionContext.Current.Session.IsRollingSession)
            {
                SetCurrentRollingSession(RoutingSessionContext.Current.Session);
            }
            else
            {
                SetCurrentDailySession(RoutingSessionContext.Current.Session);
            }

            // Fills CurrentSessionType only if it is still null, so a non-null routing session
            // passed above decides the initial type; this call can also show the unsaved-changes
            // prompt.
            SetCurrentStrategicSession(PlanningSessionContext.Current.Session);

            // These defaults run after the session setup, so they replace anything the
            // CurrentSessionType setter filled in during it; the vehicle info is computed again
            // when PlanningLicenseInfoRetrievedEvent is published.
            DisplayPlanningVehiclesInfo = false;
            UsedPlanningVehicles = "";
            LicensedPlanningVehicles = "";
            UsedPlanningVehiclesColor = "White";
            PlanningVehiclesType = "";

            // Event Subscriptions
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Subscribe(HandleRoutingSessionContextChangedEvent);
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(HandleStrategicRoutingSessionContextChangedEvent);
            _eventAggregator.GetEvent<DepotContextChangedEvent>().Subscribe(HandleDepotContextChangedEvent);
            _eventAggregator.GetEvent<RegionContextChangedEvent>().Subscribe(HandleRegionContextChangedEvent);
            // The vehicle counts are refreshed whenever this event is published.
            _eventAggregator.GetEvent<PlanningLicenseInfoRetrievedEvent>().Subscribe(HandlePlanningLicenseInfoRetrievedEvent);

            // Daily and strategic are always offered, rolling only with HasRollingHorizonRouting;
            // the Type keys are the same values this class stores in CurrentSessionType.
            SessionPickerOptions = new ObservableCollection<KeyValuePair<Type,string>>();
            SessionPickerOptions.Add(new KeyValuePair<Type, string>(typeof(DailyRoutingSession), ApplicationStatusView.DailyType));
            if (UserPermissions.HasRollingHorizonRouting)
            {
                SessionPickerOptions.Add(new KeyValuePair<Type, string>(typeof(RollingRoutingSession), ApplicationStatusView.RollingType));
            }

            SessionPickerOptions.Add(new KeyValuePair<Type, string>(typeof(StrategicRoutingSession), ApplicationStatusView.StrategicType));
        }

        /// <summary>
        /// Dispose all the subscriptions
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            // Removes the same five handlers the constructor subscribed, so the aggregator stops
            // calling into a disposed instance.
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(HandleRoutingSessionContextChangedEvent);
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(HandleStrategicRoutingSessionContextChangedEvent);
            _eventAggregator.GetEvent<DepotContextChangedEvent>().Unsubscribe(HandleDepotContextChangedEvent);
            _eventAggregator.GetEvent<PlanningLicenseInfoRetrievedEvent>().Unsubscribe(HandlePlanningLicenseInfoRetrievedEvent);
            _eventAggregator.GetEvent<RegionContextChangedEvent>().Unsubscribe(HandleRegionContextChangedEvent);
        }

        #region Private Methods

        /// <summary>
        /// Handles the event fired when the global session context is changed.
        /// </summary>
        /// <param name="payload">RoutingSessionContextChangedEvent payload.</param>
        private void HandleRoutingSessionContextChangedEvent(RoutingSessionContextChangedEventPayload payload)
        {
            // Same dispatch as in the constructor; both calls pass updateContext false, so the
            // change is mirrored without being pushed back to the context service.
            if (payload.RoutingSessionContext.Session != null && payload.RoutingSessionContext.Session.IsRollingSession)
            {
                SetCurrentRollingSession(payload.RoutingSessionContext.Session);
            }
            else
            {
                SetCurrentDailySession(payload.RoutingSessionContext.Session);
            }
        }

        /// <summary>
        /// Mirrors a planning-context change, but can still show the unsaved-changes prompt; a
        /// Cancel leaves the displayed strategic session as it was.
        /// </summary>
        private void HandleStrategicRoutingSessionContextChangedEvent(PlanningSessionContextChangedEventPayload payload)
        {
            SetCurrentStrategicSession(payload.PlanningSessionContext.Session);
        }

        /// <summary>
        /// Handles the event fired when the global depot context is changed.
        /// </summary>
        /// <param name="payload">DepotContextChangedEvent payload.</param>
        private void HandleDepotContextChangedEvent(DepotContextChangedEventPayload payload)
        {
            // Only the depot is replaced; the sessions are kept, unlike on a region change.
            DepotContext = payload.DepotContext;
        }

        /// <summary>
        /// Handles the event the global region context is changed.
        /// </summary>
        /// <param name="payload">RegionContextChangedEvent payload.</param>
        private void HandleRegionContextChangedEvent(RegionContextChangedEventPayload payload)
        {
            // RegionDisplayText is computed from the static SingleRegionContext rather than from
            // this property, so its notification is raised here by hand.
            RegionContext = payload.RegionContext;
            OnPropertyChanged("RegionDisplayText");

            // The region payload also carries the depot, so a region change updates both.
            DepotContext = payload.DepotContext;

            // All three sessions are cleared on the fields directly, bypassing the SetCurrent
            // methods: no context-service call, no unsaved-changes prompt, and CurrentSessionType
            // keeps its value.
            _activePlanningSession = null;
            OnPropertyChanged("ActivePlanningSession");

            _activeRollingSession = null;
            OnPropertyChanged("ActiveRollingSession");

            _activeStrategicRoutingSession = null;
            // The display-text properties raise no change notification of their own.
            StrategicRoutingSessionDisplayText = string.Empty;
            OnPropertyChanged("ActiveStrategicRoutingSession");
        }

        /// <summary>
        /// Handles the event when the global license limit is changed.
        /// </summary>
        /// <param name="payload">PlanningLicenseInfoRetrievedEvent payload.</param>
        private void HandlePlanningLicenseInfoRetrievedEvent(PlanningLicenseInfoRetrievedEventPayload payload)
        {
            // The payload is not read; counts come from the license service and are shown only
            // while the strategic type is current.
            UpdatePlanningVehiclesInfo();
        }

        /// <summary>
        /// Sets the current daily routing session.
        /// </summary>
        /// <param name="session">The daily routing session.</param>
        /// <param name="updateContext">Bool to control whether the routing session context needs to be updated</param>
        private void SetCurrentDailySession(DailyRoutingSession session, bool updateContext = false)
        {
            // Returns for the same session, including null to null, so repeated events do no work
            // and CurrentSessionType is not forced back to daily.
            if (_activePlanningSession == session)
            {
                return;
            }

            // A negative EntityKey counts as no session: a session with key -1 is stored as null
            // and shown with empty text. The check follows the equality test, so such a session is
            // normalised even when the active one is already null.
            if (session != null && session.EntityKey < 0)
            {
                session = null;
            }
          
            _activePlanningSession = session;
            RoutingSessionDisplayText = session == null
                ? string.Empty
                : session.ToString();
            OnPropertyChanged("ActivePlanningSession");

            // True only from the ActivePlanningSession setter; the normalised value is pushed, so
            // choosing a negative-key session clears the context session.
            if (updateContext)
            {
                _sessionContextService.ChangeSession(_activePlanningSession);
            }

            // Assigned only on a real change, because the setter always raises notification and
            // clears the vehicle info.
            if (CurrentSessionType != typeof(DailyRoutingSession))
            {
                CurrentSessionType = typeof(DailyRoutingSession);
            }
        }

        /// <summary>
        /// Sets the current rolling routing session.
        /// </summary>
        /// <param name="session">The daily routing session.</param>
        /// <param name="updateContext">Bool to control whether the routing session context needs to be updated</param>
        private void SetCurrentRollingSession(DailyRoutingSession session, bool updateContext = false)
        {
            // Ignores repeats and any non-null session not flagged IsRollingSession; a rejected
            // value leaves the field, the text and CurrentSessionType untouched.
            if (_activeRollingSession == session || (session != null && !session.IsRollingSession))
            {
                return;
            }

            if (session != null && session.EntityKey < 0)
            {
                session = null;
            }

            // True when the incoming session has the active one's EntityKey but another
            // SessionDateValue: active key 7 for one date and new key 7 for the next date give
            // true, key 8 gives false. Computed before the field is overwritten.
            bool refreshSession = _activeRollingSession != null && session != null && session.EntityKey == _activeRollingSession.EntityKey && session.SessionDateValue != _activeRollingSession.SessionDateValue;
            _activeRollingSession = session;
            RollingSessionDisplayText = session == null
                ? string.Empty
                : session.ToString();

            if (refreshSession)
            {
                // Deferred on the dispatcher: the property is announced as null and then as the
                // session again, so bound controls re-read a value they may treat as unchanged.
                // The lambda reads the field when it runs, after the rest of this method has
                // finished.
                Application.Current.Dispatcher.BeginInvoke(new Action(() => 
                {
                    var currentSession = _activeRollingSession;
                    _activeRollingSession = null;
                    OnPropertyChanged("ActiveRollingSession");
                    _activeRollingSession = currentSession;
                    OnPropertyChanged("ActiveRollingSession");
                }));
                // Makes WPF re-query CanExecute on its commands so they reflect the refreshed
                // session.
                CommandManager.InvalidateRequerySuggested();
            }
            else
            {
                OnPropertyChanged("ActiveRollingSession");
            }

            if (updateContext)
            {
                _sessionContextService.ChangeSession(_activeRollingSession);
            }

            // Rolling mode is recorded with the RollingRoutingSession marker, which the
            // CurrentSessionType setter handles like daily by hiding the vehicle info.
            if (CurrentSessionType != typeof(RollingRoutingSession))
            {
                CurrentSessionType = typeof(RollingRoutingSession);
            }
        }

        /// <summary>
        /// Unlike the routing methods it does no negative-key normalisation, and it fills
        /// CurrentSessionType only when that is still null, so choosing a strategic session does
        /// not switch the type away from daily or rolling.
        /// </summary>
        private void SetCurrentStrategicSession(StrategicRoutingSession session, bool updateContext = false)
        {
            if (_activeStrategicRoutingSession == session)
            {
                return;
            }

            // With save-on-demand, unsaved changes in the context's current planning session must
            // be confirmed first; a Cancel returns before anything changes, whether the call came
            // from the view or from an event.
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
            {
                if (PlanningSessionContext.Current.Session.HasUnsavedChanges && _userMessageService.ShowPlanningSessionHasUnsavedChangesMessage(true) == MessageBoxResult.Cancel)
                    return;
            }
			
            _activeStrategicRoutingSession = session;
            StrategicRoutingSessionDisplayText = session == null
                ? string.Empty
                : session.ToString();
            OnPropertyChanged("ActiveStrategicRoutingSession");

            if (updateContext)
            {
                _planningSessionContextService.ChangeSession(_activeStrategicRoutingSession, null);
            }

            if (CurrentSessionType == null)
            {
                CurrentSessionType = typeof(StrategicRoutingSession);
            }
        }

        /// <summary>
        /// Updates the strategic license information info displayed on the status bar.
        /// </summary>
        private void UpdatePlanningVehiclesInfo()
        {
            // Vehicle info is shown only in strategic mode and only when a planning session mode
            // is known; both other paths hide it.
            if (CurrentSessionType == typeof(StrategicRoutingSession))
            {
                if (PlanningSessionContext.GetPlanningSessionMode() != null)
                {
                    // A mode other than Modeling or Operational keeps the previous caption while
                    // the counts are still refreshed.
                    if (PlanningSessionContext.GetPlanningSessionMode() == SessionMode.Modeling)
                    {
                        PlanningVehiclesType = ProjectResources.PlanningModelingVehiclesUsedCaption;
                    }
                    else if (PlanningSessionContext.GetPlanningSessionMode() == SessionMode.Operational)
                    {
                        PlanningVehiclesType = ProjectResources.PlanningOperationalVehiclesUsedCaption;
                    }

                    // Compliance only picks the color of the used count: White when compliant, Red
                    // otherwise.
                    if (_licenseInfoService.CustomerIsPlanningLicenseCompliant())
                    {
                        UsedPlanningVehiclesColor = "White";
                    }
                    else
                    {
                        UsedPlanningVehiclesColor = "Red";
                    }
                    UsedPlanningVehicles = _licenseInfoService.GetUsedPlanningVehicles().ToString();
                    // The licensed count is placed into a resource format string, while the used
                    // count is shown through its plain ToString.
                    LicensedPlanningVehicles = string.Format(ProjectResources.PlanningVehiclesLicensedCaption, _licenseInfoService.GetLicensedPlanningVehicles());
                    DisplayPlanningVehiclesInfo = true;                    
                }
                else
                {
                    DisplayPlanningVehiclesInfo = false;
                }
            }
            else
            {
                DisplayPlanningVehiclesInfo = false;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// View model for the current screen
        /// </summary>
        public IViewStatusViewModel CurrentViewViewModel
        {
            get { return _currentViewViewModel; }
            set { _currentViewViewModel = value; OnPropertyChanged("CurrentViewViewModel"); }
        }

        /// <summary>
        /// Current user session
        /// </summary>
        public UserSession UserSession
        {
            get { return _userSession; }
            set { _userSession = value; OnPropertyChanged("UserSession"); }
        }

        /// <summary>
        /// Current region context
        /// </summary>
        public SingleRegionContext RegionContext
        {
            get { return _regionContext; }
            set { _regionContext = value; OnPropertyChanged("RegionContext"); }
        }

        /// <summary>
        /// Current depot context
        /// </summary>
        public DepotContext DepotContext
        {
            get { return _depotContext; }
            set { _depotContext = value; OnPropertyChanged("DepotContext"); }
        }

        /// <summary>
        /// Current daily routing session
        /// </summary>
        public DailyRoutingSession ActivePlanningSession
        {
            get { return _activePlanningSession; }
            set
            {
                // Goes through SetCurrentDailySession with updateContext true, so the getter can
                // then return null instead of the assigned value when its EntityKey is negative.
                SetCurrentDailySession(value, true);
            }
        }

        /// <summary>
        /// Current rolling routing session
        /// </summary>
        public DailyRoutingSession ActiveRollingSession
        {
            get { return _activeRollingSession; }
            set
            {
                // The value is ignored entirely if it is not flagged IsRollingSession.
                SetCurrentRollingSession(value, true);
            }
        }

        public StrategicRoutingSession ActiveStrategicRoutingSession
        {
            get { return _activeStrategicRoutingSession; }
            set
            {
                // The unsaved-changes prompt can cancel this assignment, leaving the getter on the
                // previous session.
                SetCurrentStrategicSession(value, true);
            }
        }

        public string UsedPlanningVehicles
        {
            get { return _usedPlanningVehicles; }
            set
            {
                _usedPlanningVehicles = value;
                OnPropertyChanged("UsedPlanningVehicles");
            }
        }

        public string LicensedPlanningVehicles
        {
            get { return _licensedPlanningVehicles; }
            set
            {
                _licensedPlanningVehicles = value;
                OnPropertyChanged("LicensedPlanningVehicles");
            }
        }

        public string PlanningVehiclesType
        {
            get { return _planningVehiclesType; }
            set
            {
                _planningVehiclesType = value;
                OnPropertyChanged("PlanningVehiclesType");
            }
        }

        public string UsedPlanningVehiclesColor
        {
            get { return _usedPlanningVehiclesColor; }
            set
            {
                _usedPlanningVehiclesColor = value;
                OnPropertyChanged("UsedPlanningVehiclesColor");
            }
        }

        /// <summary>
        /// Bool to check whether we need to display strategic license information.
        /// </summary>
        public bool DisplayPlanningVehiclesInfo
        {
            get { return _displayPlanningVehiclesInfo; }
            set
            {
                _displayPlanningVehiclesInfo = value;
                OnPropertyChanged("DisplayPlanningVehiclesInfo");
            }
        }

        /// <summary>
        /// Region display text for the status bar
        /// </summary>
        public string RegionDisplayText
        {
            get
            {
                // Built from the static SingleRegionContext identifier and description, not from
                // the RegionContext property; it has no notification of its own and is refreshed
                // only by the region-changed handler.
                return String.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.StandardDescribableEntityDisplayFormat,
                                        SingleRegionContext.CurrentIdentifier,
                                        Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.StandardDescribableSeparatorString,
                                        SingleRegionContext.CurrentDescription);
            }
        }

        /// <summary>
        /// Determines the routing session display text in the session combobox.
        /// </summary>
        public string RoutingSessionDisplayText { get; set; }
        /// <summary>
        /// Set by the SetCurrent methods to the session's ToString, or to empty for null; like
        /// RoutingSessionDisplayText these are plain auto-properties that raise no change
        /// notification.
        /// </summary>
        public string StrategicRoutingSessionDisplayText { get; set; }
        public string RollingSessionDisplayText{ get; set; }

        /// <summary>
        /// Current or last session type used.
        /// </summary>
        public Type CurrentSessionType
        {
            get { return _currentSessionType; }
            set
            {
                // Notification is raised on every assignment, even with the same type, which is
                // why the SetCurrent methods compare before assigning.
                _currentSessionType = value;
                OnPropertyChanged("CurrentSessionType");

                // Daily and rolling hide the vehicle info and clear the used count. Strategic
                // recomputes it only once license info exists and otherwise leaves it as it was;
                // any other value changes nothing here.
                if (_currentSessionType == typeof(DailyRoutingSession) || _currentSessionType == typeof(RollingRoutingSession))
                {
                    UsedPlanningVehicles = string.Empty;
                    OnPropertyChanged("UsedPlanningVehicles");
                    DisplayPlanningVehiclesInfo = false;
                }
                else if (_currentSessionType == typeof(StrategicRoutingSession) && _licenseInfoService.PlanningLicenseInfo != null)
                {
                    UpdatePlanningVehiclesInfo();
                }
            }
        }

        /// <summary>
        /// Contains a collection of session types and associated display text to be rendered in the session style combo box.
        /// </summary>
        public ObservableCollection<KeyValuePair<Type, string>> SessionPickerOptions
        {
            get;
            private set;
        }
        #endregion
    }
}
