using Microsoft.Practices.Prism.Events;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service to set the current session.
    /// </summary>
    public interface IRoutingSessionContextService
    {
        /// <summary>
        /// Changes the session as specified in the given parameters.
        /// </summary>
        /// <param name="session">The new session.</param>
        void ChangeSession(DailyRoutingSession session);
    }
}
