using System;
using System.Collections.Generic;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Data service for brewing up Routing Sessions.
    /// </summary>
    public interface IRoutingSessionDataService : IEntityDataService<DailyRoutingSession>
    {
        /// <summary>
        /// Gets an unsaved DailyRoutingSession with the entire depot hierarchy populated by default.
        /// </summary>
        DailyRoutingSession GetInitialDailyRoutingSession();

        /// <summary>
        /// Gets an unsaved DailyRoutingSession with the entire depot hierarchy populated by default.
        /// </summary>
        DailyRoutingSession GetInitialRollingRoutingSession();

        /// <summary>
        /// Invokes logic that will attempt to (re)create a routing session via a standard "AutoCreate" process.
        /// </summary>
        /// <param name="sessionDate">The date for which to create a routing session.</param>
        /// <param name="additionalDescription">The additional description to be appended to the default setup description.</param>
        /// <param name="depotEntityKey">The depot from which to start the routing session or inherit from when populating base regions.</param>
        /// <param name="regionContextOverride">Optional context to be used rather than the user's.</param>
        /// <param name="faultHandler">A delegate to be invoked when a <see cref="FaultException"/> is encountered.</param>
        /// <returns>The resulting routing session that was attempted or created.</returns>
        RoutingSession AutoCreateSession(DateTime sessionDate, string additionalDescription, long? depotEntityKey, 
            SingleRegionContext regionContextOverride = null, Func<FaultException<TransferErrorCode>, bool> faultHandler = null);

        /// <summary>
        /// Retrieves all routing sessions that are considered active.
        /// </summary>
        /// <returns>Only active routing sessions.</returns>
        List<DailyRoutingSession> GetActiveRoutingSessions();

        /// <summary>
        /// Explicit save--to help support transactional behavior
        /// </summary>
        /// <param name="items"></param>
        /// <param name="savePropertyOptions"></param>
        /// <returns></returns>
        List<DailyRoutingSession> Save(List<DailyRoutingSession> items, PropertyOptions savePropertyOptions = null);
    }
}
