namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    using System;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Infrastructure.Core.Interfaces;
    using Presentation.Interfaces;

    /// <summary>
    /// Describes the minimum public contract expected from views that present a list of routes in the context of a territory.
    /// </summary>
    public interface IStrategicRouteListView : IEntityListView<Route>, ICloseableView
    {
        /// <summary>
        /// Gets or sets the action to take when the user chooses to open a manifest based on the selected route.
        /// </summary>
        Action<Route> OpenRoute { get; set; }

        /// <summary>
        /// Gets the data store associated with this view.
        /// </summary>
        ITerritoryDataStore DataStore { get; }
    }
}
