/*
 * Adds a settable Scale to the map library's FeatureSource; the arc and polygon sources read it on
 * every query to choose their filters.
 */
using ThinkGeo.MapSuite.Core;


namespace Fenrario.Apex.Client.WPF.Mapping.Features.Sources
{
    abstract class MapFeatureSource : FeatureSource
    {
        protected MapFeatureSource()
        { }


        public double Scale { get; set; }
    }
}
