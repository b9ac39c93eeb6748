/*
 * Switches the application's current planning session. ChangeSession wraps the chosen session in a
 * new PlanningSessionContext. When the user has the save-on-demand permission, it first moves the
 * database lock from the current session to the chosen one. It then registers the context as a
 * singleton in the Unity container and publishes a changed event. The service also reacts to
 * deleted routing sessions: when the current session is among them, it switches to the latest
 * session and tells the user. The lock path reads and updates static state on
 * PlanningSessionContext (Current and several flags).
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using Task = System.Threading.Tasks.Task;
    using System.Windows;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Services;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;

    public class PlanningSessionContextService : IPlanningSessionContextService
    {
        #region Fields

        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Resolved in the constructor and used only to clear cached planning license info whenever
        /// routing sessions are deleted.
        /// </summary>
        private readonly CustomerLicenseInfoService _licenseInfoService;
        private readonly IPlanningSessionDataService _planningSessionDataService;
        private readonly IEntityDataService<StrategicRoutingSession> _routingSessionDataService;
        private readonly IUserMessageService _userMessageService;
        private readonly ICustomLogger _logger;

        #endregion

        #region Constructors

        public PlanningSessionContextService(IUnityContainer container,
                                             IEventAggregator eventAggregator,
                                             IPlanningSessionDataService planningSessionDataService,
                                             IEntityDataService<StrategicRoutingSession> routingSessionDataService,
                                             IUserMessageService userMessageService,
                                             ICustomLogger logger)
        {
            _container = container;
            _logger = logger;
            _eventAggregator = eventAggregator;
            _planningSessionDataService = planningSessionDataService;
            _userMessageService = userMessageService;
            _routingSessionDataService = routingSessionDataService;
            // Subscribed in the constructor, so deletions are handled for as long as this service
            // lives, starting from construction.
            _eventAggregator.GetEvent<EntitiesDeletedEvent<StrategicRoutingSession>>().Subscribe(HandleRoutingSessionDeletedEvent);

            // Resolved through the global ServiceLocator's container rather than the injected
            // _container.
            _licenseInfoService = ServiceLocator.Current.GetInstance<IUnityContainer>().Resolve<CustomerLicenseInfoService>();
        }

        #endregion

        #region IPlanningSessionContextService

        /// <summary>
        /// regionContext is passed unchanged to the lock and unlock calls. If the save-on-demand
        /// switch fails, the method returns before registering or publishing, so the previous
        /// context stays in place.
        /// </summary>
        public void ChangeSession(StrategicRoutingSession session, SingleRegionContext regionContext = null)
        {
            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                // The switch below may replace context.Session with the locked copy returned by
                // the data service, so the registration and the event use that updated session.
                var context = new PlanningSessionContext(session);

                if (UserPermissions.HasSaveOnDemand)
                {
                    var success = SwitchLockedPlanningSessionContext(context, regionContext);

                    if (!success)
                        return;
                }

                _logger.LogDebug($"Publishing planning session context changed event for {context.Session}");

                // Registration happens before publishing, so the container already holds the new
                // context when event subscribers run.
                _container.RegisterInstanceAsSingleton(context,
                                                       new PlanningSessionContextLifetimeManager());

                _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>()
                                .Publish(new PlanningSessionContextChangedEventPayload { PlanningSessionContext = context });
            }
        }
        #endregion

        #region HandlerMethods

        private void HandleRoutingSessionDeletedEvent(List<StrategicRoutingSession> deletedSessions)
        {
            // Reads EntityKey from the current session, so a current context with a session is
            // expected whenever this event arrives.
            var currentSession = PlanningSessionContext.Current.Session;

            // Clear out cached license info after possible JIT change
            _licenseInfoService.ClearCachedPlanningLicenseInfo();

            // Deleted sessions are matched to the current one by EntityKey, not by reference.
            if (deletedSessions.Select(e => e.EntityKey).Contains(currentSession.EntityKey))
            {
                // Single expects exactly one entry with that key; a list holding the same key
                // twice would throw here.
                var deletedSession = deletedSessions.Single(x => x.EntityKey == currentSession.EntityKey);

                //Refresh the planning session context
                var latestSession = _container.Resolve<IPlanningSessionDataService>().GetLatestPlanningSession(null, true);

                //Store It To Planning Session Context
                ChangeSession(latestSession);

                //Notify the user
                var messageFormat = ProjectResources.CurrentPlanningSessionDeletedMessage;
                // The deleted session itself is formatted into the resource message through its
                // string form.
                var multiEditMessage = string.Format(messageFormat, deletedSession);
                _userMessageService.ShowMessage(multiEditMessage, ProjectResources.SystemNotificationTitle);
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// For SaveOnDemand, this method switches the locking in the database for the planning session in the Planning Session Context.
        /// </summary>
        /// <param name="sessionContext"></param>
        /// <param name="regionContext"></param>
        /// <returns>False if the selected session is missing or not yet saved, if lock or unlock operation failed or if the session is locked by another user; true otherwise.</returns>
        private bool SwitchLockedPlanningSessionContext(PlanningSessionContext sessionContext, SingleRegionContext regionContext = null)
        {
            // If the selected session is already the current session, don't do anything. Just return true.
            if (PlanningSessionContext.Current.Session!= null && sessionContext.Session != null &&
                PlanningSessionContext.Current.Session.EntityKey == sessionContext.Session.EntityKey &&
                PlanningSessionContext.Current.Session.LockedByUserEntityKey != null)
            {
                // The target is the current session and already carries a lock holder, so no lock
                // or unlock is attempted. This checks only that a holder exists, not which user it
                // is.
                return true;
            }

            // If the selected session isn't set or isn't saved yet, don't do anything
            if (sessionContext.Session == null || sessionContext.Session.EntityKey <= 0)
                return false;

            // Check if the session is locked by another user
            var isLockedByOtherUser = false;
            // The check runs on the UI thread. Because Task.FromResult wraps an already-computed
            // value, the assignment completes before Invoke returns, so the flag is set by the
            // next line.
            Application.Current.Dispatcher.Invoke(async () =>
            {
                return isLockedByOtherUser = await Task.FromResult(SessionIsLockedByOtherUser(sessionContext));
            });

            if (isLockedByOtherUser)
            {
                // The static flag records the outcome for other code; the session is neither
                // locked nor unlocked in this case.
                PlanningSessionContext.CurrentSessionIsLockedByAnotherUser = true;
                return false;
            }
            else
            {
                PlanningSessionContext.CurrentSessionIsLockedByAnotherUser = false;
            }

            // If the existing session is unlocked, don't do anything. It could have been unlocked, in which case it was probably an error.
            // It also can't be null, because we'll be almost guaranteed to have a planning session context first, specifically the default one.
            // In the end, we just verify it isn't brand new.
            if (PlanningSessionContext.Current.Session != null && PlanningSessionContext.Current.Session.EntityKey > 0)
            {
                // Unlock the current Planning Session (if any) before switching context
                if (PlanningSessionContext.Current.Session.LockedByUserEntityKey != null &&
                    PlanningSessionContext.Current.Session.LockedByUserEntityKey == _container.Resolve<UserSession>().User.EntityKey)
                {
                    _logger.LogDebug($"Unlocking {sessionContext.Session}");

                    // The unlock runs only when the current session is locked by this user. The
                    // returned session replaces Current.Session, so its LockedByUserEntityKey
                    // shows whether the unlock took effect.
                    PlanningSessionContext.Current.Session =  _container.Resolve<IPlanningSessionDataService>()
                                                                     .UnlockPlanningSession(PlanningSessionContext.Current.Session, false, regionContext);

                    // Verify that the current Planning Session has been unlocked
                    if (PlanningSessionContext.Current.Session.LockedByUserEntityKey != null)
                    {
                        // Returning here leaves the new session unlocked, and ChangeSession exits
                        // without switching.
                        _logger.LogError($"Failed to unlock {PlanningSessionContext.Current.Session}");
                        return false;
                    }
                }
            }

            // Lock the new Planning Session Context before kicking off async functions that might use its Session
            _logger.LogDebug($"Locking {sessionContext.Session}");

            // The returned session replaces the one in the new context. For example, if user 42
            // locks it and the result carries 42, success is true; a null or another key gives
            // false.
            sessionContext.Session = _container.Resolve<IPlanningSessionDataService>()
                                               .LockPlanningSession(sessionContext.Session, regionContext);

            // Verify the PlanningSessionContext is locked for user
            var success = sessionContext.Session.LockedByUserEntityKey == _container.Resolve<UserSession>().User.EntityKey;

            if (!success)
            {
                _logger.LogError($"Failed to lock {sessionContext.Session}");
                return success;
            }

            // Reset first, then set only on an exact match. For example, a cached key of 17 with
            // new session 17 gives true; a cached key of null or 12 leaves it false.
            PlanningSessionContext.CacheInitialized = false;

            // Verify that our cache has been configured with this session
            var cachedSessionId = _container.Resolve<IPlanningSessionDataService>().GetCachedSessionEntityKey();
            if (cachedSessionId.HasValue && cachedSessionId == sessionContext.Session.EntityKey)
                PlanningSessionContext.CacheInitialized = true;

            // Cleared only on the fully successful path; every earlier return leaves it as it was.
            PlanningSessionContext.FailedToUnlockUsersPriorSession = false;
            
            return success;
        }

        /// <summary>
        /// Works in two stages. The in-memory LockedByUserEntityKey is checked first, and only when
        /// it names another user is the server queried for the current holder. A lock released
        /// since the session was loaded therefore does not block the switch.
        /// </summary>
        private bool SessionIsLockedByOtherUser(PlanningSessionContext sessionContext)
        {
            var userSessionUserEntityKey = _container.Resolve<UserSession>().User.EntityKey;

            if (sessionContext.Session.LockedByUserEntityKey != null &&
                sessionContext.Session.LockedByUserEntityKey != userSessionUserEntityKey)
            {
                // The filter matches the one session with this EntityKey, wrapped in an
                // AndExpression with a single term.
                var expressions = new List<SimpleExpressionBase>
                {
                    new EqualToExpression
                    {
                        PropertyName = "EntityKey",
                        Value = sessionContext.Session.EntityKey,
                    },
                };

                var options = new StrategicRoutingSessionPropertyOptions
                {
                    LockedByUserEntityKey = true
                };

                // Requests only LockedByUserEntityKey, unpaged, so the reply carries just the lock
                // holder.
                RetrievalOptions retrievalOptions = new RetrievalOptions
                {
                    Type = typeof(StrategicRoutingSession).Name,
                    Expression = new AndExpression { Expressions = expressions.ToArray() },
                    Paged = false,
                    PropertyInclusionMode = PropertyInclusionMode.OnlyRequestedProperties,
                    PropertyOptions = options
                };

                // The query runs inside an ApplicationWaitService scope that is disposed when the
                // query ends.
                using (new ApplicationWaitService())
                {
                    try
                    {

                        var sessions = _container
                            .Resolve<IEntityDataService<StrategicRoutingSession>>()
                            .Retrieve(retrievalOptions);
                        // An empty result means no matching session, which falls through to false.
                        var sessionWithLock = sessions.FirstOrDefault();

                        if (sessionWithLock != null && sessionWithLock.LockedByUserEntityKey != null && 
                            sessionWithLock.LockedByUserEntityKey != userSessionUserEntityKey)
                            return true;
                    }
                    catch (Exception e)
                    {
                        // A failed query is logged and treated as not locked, so the caller goes
                        // on to attempt the lock itself.
                        _logger.LogError("RoutingSessionDataService.Retrieve call error", e);
                        return false;
                    }
                }
            }

            // Reached when the in-memory lock is empty or belongs to this user, or when the server
            // no longer reports another holder.
            return false;
        }
        #endregion
    }
}
