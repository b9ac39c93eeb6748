namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Defines functionality of the route data store, namely a few key methods needed to ensure the
    /// route data store works as expected.
    /// </summary>
    public interface IRouteDataStore : IDataStore
    {
        /// <summary>
        /// Returns all route sets.
        /// </summary>
        IEnumerable<RouteSet> AllRouteSets { get; }

        /// <summary>
        /// Returns all routes.
        /// </summary>
        IEnumerable<Route> AllRoutes { get; }
    }
}
