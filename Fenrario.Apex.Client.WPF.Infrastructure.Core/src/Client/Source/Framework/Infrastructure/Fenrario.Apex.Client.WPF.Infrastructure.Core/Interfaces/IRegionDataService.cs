namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Common interface for all Region DataService classes.
    /// </summary>
    /// <remarks>This interface has extra operations above the standard EntityDataService interface, hence the need for the interface separation.</remarks>
    public interface IRegionDataService : IEntityDataService<Region>
    {
        /// <summary>
        /// Creates a new region, including an "owner" on the new region.
        /// </summary>
        /// <param name="newEntity">The new entity.</param>
        /// <returns>The new entity.</returns>
        Region CreateRegion(Region newEntity);

        /// <summary>
        /// Retrieves all the regions that the current user has admin rights to.
        /// </summary>
        /// <returns>The list of permitted regions for this user.</returns>
        List<Region> RetrieveAccessibleNonParentRegions();

        /// <summary>
        /// Retrieves all the regions that the current user has admin rights to.
        /// </summary>
        /// <returns>The list of permitted regions for this user.</returns>
        List<Region> RetrieveAccessibleRegions();

        /// <summary>
        /// Retrieves the region context info for a specified region.
        /// </summary>
        /// <param name="key">The region entity key to retrieve.</param>
        /// <returns>The region context info retrieved from the server.</returns>
        RegionContextInfo RetrieveRegionContextInfo(long key);

        /// <summary>
        /// Retrieves the list of regions the user has access to get only parent.
        /// </summary>
        /// <returns>A list containing the accessible regions.</returns>
        List<Region> RetrieveAccessibleRegionsWithParent();

        /// <summary>
        /// On a delete of a region, this value will contain the job entity key for the delete operation executed just prior. This value allows the delete command in the ViewModel to react to the fact
        /// that a job has finished, so we can update region info.
        /// </summary>
        long DeleteRegionJobEntityKey { get; set; }

        /// <summary>
        /// Marks the cached collection of Region as obsolete.
        /// If it was initialized in a non-admin context, then the collection will be cached again next time it is needed.
        /// </summary>
        void ResetAllRegionsCache();

    }
}
