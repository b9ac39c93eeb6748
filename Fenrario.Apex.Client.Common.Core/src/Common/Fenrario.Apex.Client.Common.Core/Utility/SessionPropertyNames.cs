using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Utility
{
    /// <summary>
    /// The names of the routing sessions' properties that the client's property descriptors name.
    /// </summary>
    public static class SessionPropertyNames
    {
        /// <summary>
        /// The start date of a session, as its grid shows it.
        /// </summary>
        public const string StartDateGridValue = nameof(StrategicRoutingSession.StartDateGridValue);

        /// <summary>
        /// The start date of a session.
        /// </summary>
        public const string StartDate = nameof(RoutingSession.StartDate);
    }
}
