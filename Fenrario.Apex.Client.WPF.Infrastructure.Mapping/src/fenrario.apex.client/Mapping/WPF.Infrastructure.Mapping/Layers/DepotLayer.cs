/*
 * Draws each depot on the map as a single point styled by DepotStyle. Hit testing is on, so the
 * point can be picked on the map.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    /// <summary>
    /// A layer specifically for showing depots
    /// </summary>
    public class DepotLayer : MappableItemLayer
    {
        #region

        /// <summary>
        /// Constructor
        /// </summary>
        public DepotLayer()
            : base(false)
        {
            AllowHitTesting = true;
            AddStyle(new DepotStyle(), 1, 20);

            // Add the item builder
            AddMapItemBuilder<Depot>(ConvertDepot);
        }
        #endregion

        #region Implementation

        private List<MapItem> ConvertDepot(Depot depot)
        {
            // Each depot becomes exactly one map item. Its coordinate is converted to the spatial
            // type that MapPoint takes.
            return new List<MapItem> { new MapPoint(depot.Coordinate.ToSpatial()) };
        }
        #endregion
    }
}
