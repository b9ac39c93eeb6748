namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Common interface for all DataService classes.
    /// </summary>
    public interface IEntityDataService
    {
        #region Public Methods
        /// <summary>
        /// Retrieve the specified entity caches
        /// </summary>
        /// <param name="entityTypes">The entity types</param>
        void RetrieveEntityCaches(List<Type> entityTypes);
        #endregion
    }

    /// <summary>
    /// Common interface for all DataService classes.
    /// </summary>
    /// <typeparam name="T">The type of the entities being retrieved/cached.</typeparam>
    public interface IEntityDataService<T> : IEntityDataService
    {
        #region Public Methods

        /// <summary>
        /// Inserts the specified items and refreshes the cache.
        /// </summary>
        /// <param name="items">List of items to insert.</param>
        /// <returns>True if successful, false if insert failed.</returns>
        bool Create(List<T> items);

        /// <summary>
        /// Asynchronously inserts the specified items and refreshes the cache.
        /// </summary>
        /// <param name="items">List of items to insert.</param>
        /// <param name="successCallback">The method to call when retrieval has completed successfully.</param>
        /// <param name="failureCallback">The method to call when retrieval has completed unsuccessfully.</param>
        void CreateAsync(List<T> items, Action successCallback = null, Action failureCallback = null);

        /// <summary>
        /// Retrieves the entities matching the specified options.
        /// </summary>
        /// <param name="options">The retrieval options.</param>
        /// <param name="info">The retrieval information.</param>
        /// <returns>List of items retrieved from the cache or the server.</returns>
        List<T> Retrieve(RetrievalOptions options, RetrievalInformation info = null);

        /// <summary>
        /// Runs multiple simultaneous retrievals.
        /// </summary>
        /// <param name="optionsCollection">The different options to utilize when retrieving the possible multiple sets
        /// of results.</param>
        /// <param name="info">The retrieval information.</param>
        /// <returns>A list of items retrieved and flattened into one results set.</returns>
        List<T> MultiRetrieve(RetrievalOptions[] optionsCollection, RetrievalInformation info = null);

        /// <summary>
        /// Retrieves the entities matching the specified options and returns the RetrievalResults object that holds the entities and counts.
        /// </summary>
        /// <param name="options">The retrieval options.</param>
        /// <param name="info">The retrieval information.</param>
        /// <returns>The results of the retrieval operation.</returns>
        RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null);

        /// <summary>
        /// Retrieves an entity from the cache by key. If the entity is not in the cache the server will be queried.
        /// </summary>
        /// <param name="key">The key of the entity to retrieve.</param>
        /// <param name="propertyOptions">The property Options</param>
        /// <param name="includeDeleted">If set to <c>true</c> deleted entities will be returned.</param>
        /// <param name="info">The retrieval information.</param>
        /// <returns>The entity matching the specfied key.</returns>
        T RetrieveEntityByKey(long key, PropertyOptions propertyOptions = null, bool includeDeleted = false, RetrievalInformation info = null);

        /// <summary>
        /// Refreshes the entity in its own region context.
        /// </summary>
        /// <param name="item">The item to refresh.</param>
        /// <returns>Refreshed entity.</returns>
        T RefreshEntity(T item);

        /// <summary>
        /// Retrieves the data for all the entities matching the specified keys. If the entity is not in the cache the server will be queried.
        /// </summary>
        /// <param name="keys">The keys of the entities to retrieve.</param>
        /// <param name="propertyOptions">The property options.</param>
        /// <param name="info">The retrieval information.</param>
        /// <param name="includeDeleted">If set to <c>true</c> deleted entities will be returned.</param>
        /// <returns>The list of entities matching the keys passed in.</returns>
        List<T> RetrieveEntitiesByKeys(List<long> keys, PropertyOptions propertyOptions = null, RetrievalInformation info = null, bool includeDeleted = false);

        /// <summary>
        /// Updates the specified items and refreshes the cache.
        /// </summary>
        /// <param name="items">List of items to update.</param>
        /// <param name="updatePropertyOptions">Property options to update for these entities (Intended for Crypt mode)</param>
        /// <returns>True if successful, false if update failed.</returns>
        bool Update(List<T> items, PropertyOptions updatePropertyOptions = null);

        /// <summary>
        /// Asynchronously updates the specified items and refreshes the cache.
        /// If it is a critical error, this method will automatically display an error view.  Otherwise it will fail silently.
        /// </summary>
        /// <param name="items">List of items to update.</param>
        /// <param name="successCallback">The method to call when update has completed successfully.</param>
        /// <param name="failureCallback">The method to call when update has completed unsuccessfully.</param>
        /// <param name="updatePropertyOptions">Which property options are being updated for the entity (Intended for Crypt mode)</param>
        void UpdateAsync(List<T> items, Action successCallback = null, Action failureCallback = null, PropertyOptions updatePropertyOptions = null);

        /// <summary>
        /// Deletes the specified items and refreshes the cache.
        /// </summary>
        /// <param name="items">The items to delete.</param>
        /// <returns>True if successful, false if deletion failed.</returns>
        bool Delete(List<T> items);

        /// <summary>
        /// Undeletes the specified items and refreshes the cache.
        /// </summary>
        /// <param name="items">The items to undelete.</param>
        /// <returns>True if successful, false if undelete fails.</returns>
        bool Undelete(List<T> items);

        #endregion

        #region Public Properties

        /// <summary>Gets the current regional context.</summary>
        /// <returns>The region that is currently active in this session.</returns>
        SingleRegionContext RegionContext { get; }

        /// <summary>
        /// Gets or sets the integrated service region context override provider.
        /// </summary>
        /// <value>
        /// The service region context override provider.
        /// </value>
        SingleRegionContext RegionContextOverride { get; set; }

        /// <summary>
        /// Occurs when [entity data service context changed].
        /// </summary>
        event Action EntityDataServiceContextChanged;

        /// <summary>
        /// Returns or indicates if the entity data service throws exceptions when server errors are found.
        /// </summary>
        bool HandleServerErrors { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [reinitialize cache after error].
        /// </summary>
        /// <value>
        /// <c>true</c> if [reinitialize cache after error]; otherwise, <c>false</c>.
        /// </value>
        bool ReinitializeCacheAfterNonCacheableItemUpdate { get; set; }

        #endregion
    }
}
