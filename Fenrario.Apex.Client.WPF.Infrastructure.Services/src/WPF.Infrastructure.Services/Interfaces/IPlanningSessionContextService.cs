using Microsoft.Practices.Prism.Events;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;

using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces
{
    /// <summary>
    /// Service to set the current session.
    /// </summary>
    public interface IPlanningSessionContextService
    {
        /// <summary>
        /// Changes the session as specified in the given parameters.
        /// </summary>
        /// <param name="session">The new session.</param>
        /// <param name="regionContext">
        /// The new region context. Determines whether or not to change the
        /// current region context, as well.
        /// </param>
        void ChangeSession(
            StrategicRoutingSession session,
            SingleRegionContext regionContext = null);
    }
}
