namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Common interface for all DailyPass DataService classes.
    /// </summary>
    /// <remarks>This interface has extra operations above the standard EntityDataService interface, hence the need for the interface separation.</remarks>
    public interface IPassDataService : IEntityDataService<DailyPass>
    {
        #region Public Methods
        /// <summary>
        /// Updates a DailyPass and refreshes the cache.
        /// </summary>
        /// <param name="pass">The DailyPass to update.</param>
        void UpdatePassTemplate(DailyPass pass);

        /// <summary>
        /// Asks the server for the daily pass, or creates one if it does not exist
        /// </summary>
        /// <param name="routingSession">The routing session to request the DailyPass object for.</param>
        /// <returns>The DailyPass object for the routing session indicated.</returns>
        DailyPass GetOrCreateDailyPass(RoutingSession routingSession);
        #endregion
    }
}
