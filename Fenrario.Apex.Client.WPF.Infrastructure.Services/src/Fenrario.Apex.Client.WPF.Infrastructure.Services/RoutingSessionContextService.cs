/*
 * Keeps the current daily routing session in a context object registered in the Unity container,
 * and keeps it in step with deletions and updates of sessions. ChangeSession wraps a session in a
 * RoutingSessionContext, registers it as a singleton and publishes
 * RoutingSessionContextChangedEvent with it. The constructor subscribes to the deleted and updated
 * events for DailyRoutingSession, and Dispose removes both subscriptions. Both handlers read
 * RoutingSessionContext.Current, so a context must exist before those events arrive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class RoutingSessionContextService : IRoutingSessionContextService, IDisposable
    {
        #region Constructor
        /// <summary>
        /// The subscriptions made here keep this instance attached to the aggregator until Dispose
        /// is called.
        /// </summary>
        public RoutingSessionContextService(IUnityContainer container,
                                            IEventAggregator eventAggregator,
                                            IRoutingSessionDataService routingSessionDataService,
                                            IUserMessageService userMessageService,
                                            ICustomLogger logger)
        {
            _container = container;
            _logger = logger;
            _eventAggregator = eventAggregator;
            _routingSessionDataService = routingSessionDataService;
            _userMessageService = userMessageService;
            _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyRoutingSession>>().Subscribe(HandleRoutingSessionDeletedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DailyRoutingSession>>().Subscribe(HandleRoutingSessionUpdatedEvent);
        }
        #endregion 
        #region Public

        public void ChangeSession(DailyRoutingSession session)
        {
            // A null session does nothing: no registration and no event, so the previous context
            // stays current.
            if (session == null)
            {
                return;
            }

            using (_logger.CreateDebugScope(MethodBase.GetCurrentMethod()))
            {
                RoutingSessionContext context = new RoutingSessionContext(session);

                // Registration comes before the publish, so the container already holds the new
                // context when subscribers run.
                _container.RegisterInstanceAsSingleton(context, new RoutingSessionContextLifetimeManager());            
                _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Publish(new RoutingSessionContextChangedEventPayload { RoutingSessionContext = context });
            }
        }

        #endregion

        public void Dispose()
        {
            // Passes the same method groups used in the constructor, so exactly those two handlers
            // are removed.
            _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyRoutingSession>>().Unsubscribe(HandleRoutingSessionDeletedEvent);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<DailyRoutingSession>>().Unsubscribe(HandleRoutingSessionUpdatedEvent);
        }

        #region private 
        private void HandleRoutingSessionDeletedEvent(List<DailyRoutingSession> deletedSessions)
        {
            // Reads Current without a null check; a missing context would throw here.
            DailyRoutingSession currentSession = RoutingSessionContext.Current.Session;
            // Deletions of sessions other than the current one are ignored.
            if(deletedSessions.Any(ds => ds.EntityKey == currentSession.EntityKey))
            {
                // The label is built before switching, while currentSession still refers to the
                // deleted session.
                string currentSessionIdentifier = currentSession.Identifier + " - " + currentSession.Description;

                DailyRoutingSession newSession;
                // The replacement keeps the same kind as the deleted session: rolling goes to the
                // initial rolling session, anything else to the initial daily session.
                if (currentSession.IsRollingSession)
                {
                    newSession = _routingSessionDataService.GetInitialRollingRoutingSession();
                }
                else
                {
                    newSession = _routingSessionDataService.GetInitialDailyRoutingSession();
                }

                // If the data service returns null, ChangeSession does nothing and the deleted
                // session stays current, yet the message below is still shown.
                ChangeSession(newSession);

                string message = string.Format(ProjectResources.CurrentSessionDeletedMessage, currentSessionIdentifier);
                _userMessageService.ShowMessage(message, ProjectResources.SystemNotificationTitle);
            }           
        }

        private void HandleRoutingSessionUpdatedEvent(List<DailyRoutingSession> updatedSessions)
        {
            DailyRoutingSession currentSession = RoutingSessionContext.Current.Session;
            // Matches by EntityKey, and the first match wins. A new context is registered and
            // published for every update to the current session, whatever fields changed.
            DailyRoutingSession updatedCurrentSession = updatedSessions.FirstOrDefault(us => us.EntityKey == currentSession.EntityKey);
            if (updatedCurrentSession != null)
            {
                ChangeSession(updatedCurrentSession);
            }
        }
        #endregion

        private readonly IUnityContainer _container;
        private readonly IEventAggregator _eventAggregator;
        private readonly IRoutingSessionDataService _routingSessionDataService;
        private readonly IUserMessageService _userMessageService;
        private readonly ICustomLogger _logger;
    }
}
