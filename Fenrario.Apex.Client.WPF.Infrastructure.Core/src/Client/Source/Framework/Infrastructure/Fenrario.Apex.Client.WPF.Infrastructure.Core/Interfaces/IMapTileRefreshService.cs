namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Map tile refresh interface that indicates the methods that must be supported by the map tileRefresh service.
    /// </summary>
    public interface IMapTileRefreshService
    {
        /// <summary>
        /// Refresh the tiles on demand
        /// </summary>
        void RefreshTiles();

        /// <summary>
        /// Method to start auto refreshing of the tiles
        /// </summary>
        void StartAutoRefresh();

        /// <summary>
        /// Stops the auto refresh of the tiles
        /// </summary>
        void StopAutoRefresh();
    }
}
