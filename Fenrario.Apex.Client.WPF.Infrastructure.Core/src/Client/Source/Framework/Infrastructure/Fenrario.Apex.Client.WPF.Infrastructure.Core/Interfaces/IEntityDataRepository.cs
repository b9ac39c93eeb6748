namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.ObjectModel;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Common interface for all DataRepository classes.
    /// </summary>
    /// <typeparam name="T">The type of the entities being retrieved/cached.</typeparam>
    public interface IEntityDataRepository<T>
    {
        #region Public Methods

        /// <summary>
        /// Insert a new item into the cache.
        /// </summary>
        /// <param name="item">The item to insert.</param>
        void AddOrUpdateItem(T item);

        /// <summary>
        /// Remove an item from the cache.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        void RemoveItem(T item);

        /// <summary>
        /// Check if an item is contained in the cache.
        /// </summary>
        /// <param name="item">the item to check.</param>
        /// <returns>Whether the item is contained in the cache or not.</returns>
        bool ContainsItem(T item);

        /// <summary>
        /// Get all items of this type regardless of the region
        /// </summary>
        /// <returns>All items of this type in the repository.</returns>
        ObservableCollection<T> GetItems();

        /// <summary>
        /// Gets the items using the specified options.
        /// </summary>
        /// <param name="options">The retrieval options.</param>
        /// <returns>List of usage types.</returns>
        RetrievalResults GetItems(RetrievalOptions options);

        #endregion
    }
}
