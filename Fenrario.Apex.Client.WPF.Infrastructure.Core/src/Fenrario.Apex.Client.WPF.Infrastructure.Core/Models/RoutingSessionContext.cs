using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.ServiceLocation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Models
{
    /// <summary>
    /// Holds an instance of the current Routing Session.
    /// </summary>
    public class RoutingSessionContext
    {
        /// <summary>
        /// Gets the key of the current session.
        /// </summary>
        public static long? GetCurrentSessionKey()
        {
            long? sessionKey=null;

            // Returns null when the resolved context or its session is null, and otherwise the
            // session's entity key.
            var sessionContext = RoutingSessionContext.Current;
            if (sessionContext != null && sessionContext.Session != null)
            {
                sessionKey = sessionContext.Session.EntityKey;
            }
            return sessionKey;
        }

        /// <summary>
        /// Provides the context for the current routing session.
        /// </summary>
        public static RoutingSessionContext Current
        {
            get
            {
               // Resolved from the service locator on every access, so callers get whatever
               // instance the container is configured to hand out.
               return ServiceLocator.Current.GetInstance<RoutingSessionContext>();
            }
        }

        /// <summary>
        /// Current session within the current logged in user
        /// </summary>
        public DailyRoutingSession Session { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">Creates the Context of the currently selected session.</param>
        public RoutingSessionContext(DailyRoutingSession session)
        {
            this.Session = session;
        }
    }
}
