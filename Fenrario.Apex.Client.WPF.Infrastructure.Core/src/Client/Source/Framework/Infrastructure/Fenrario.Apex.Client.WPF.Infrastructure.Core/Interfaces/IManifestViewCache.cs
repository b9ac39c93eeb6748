namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// The interface that a manifest view cache must implement.
    /// </summary>
    public interface IManifestViewCache
    {
        /// <summary>
        /// Try to open a new view with the given focused item.
        /// </summary>
        /// <param name="viewType">The type of view to open.</param>
        /// <param name="focussedItem">Focused item of the view</param>
        /// <returns>True if we succeed, false otherwise.</returns>
        bool TryOpenNewView(Type viewType, object focussedItem);

        /// <summary>
        /// Add a new view to the view cache.
        /// </summary>
        /// <param name="viewType">The type of view to add</param>
        /// <param name="regionView">The view to add.</param>
        void AddViewToCache(Type viewType, IRegionView regionView);

        /// <summary>
        /// Check if the viewType is of Manifest type
        /// </summary>
        /// <param name="viewType">View type string</param>
        /// <returns>True, if type is a manifest view</returns>
        bool IsTypeOfManifestView(string viewType);

        /// <summary>
        /// Gets the number of allowed instances of the manifest view of type manifest view.
        /// </summary>
        int NumberOfAllowedManifestViews { get; }

    }
}
