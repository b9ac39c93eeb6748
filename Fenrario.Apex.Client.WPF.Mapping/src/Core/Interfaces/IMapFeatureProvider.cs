using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Mapping.Features;

namespace Fenrario.Apex.Client.WPF.Mapping.Interfaces
{
    /// <summary>
    /// Supplies the street map's arcs and area polygons that a <see cref="Layers.StreetMapLayer"/> draws.
    /// </summary>
    public interface IMapFeatureProvider
    {
        /// <summary>
        /// Finds the arcs that meet the search criteria.
        /// </summary>
        /// <param name="criteria">The viewport, rendering codes and travel importance to search for.</param>
        /// <param name="propertyFlags">The optional properties to fill in on the arcs found.</param>
        IEnumerable<FeatureArc> FindArcs(FeatureArcSearchCriteria criteria, FeatureArcPropertyFlags propertyFlags);

        /// <summary>
        /// Finds the polygons that meet the search criteria.
        /// </summary>
        /// <param name="criteria">The viewport, polygon types and minimum area to search for.</param>
        /// <param name="propertyFlags">The optional properties to fill in on the polygons found.</param>
        IEnumerable<FeaturePolygon> FindPolygons(FeaturePolygonSearchCriteria criteria, FeaturePolygonPropertyFlags propertyFlags);
    }
}
