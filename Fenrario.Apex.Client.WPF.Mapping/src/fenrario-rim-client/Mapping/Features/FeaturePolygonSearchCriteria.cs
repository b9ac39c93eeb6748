using Fenrario.Base.Measurement;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// The search criteria used when searching polygon features within the spatial map.
    /// </summary>
    public class FeaturePolygonSearchCriteria
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FeaturePolygonSearchCriteria"/> class.
        /// </summary>
        public FeaturePolygonSearchCriteria()
        {
            // By default every polygon type qualifies. Viewport and MinimumArea are left at their
            // default values.
            Types = FeaturePolygonTypeFlags.All;
        }

        /// <summary>
        /// Gets/Sets the geographic viewport that identifies the FeaturePolygon search boundaries.
        /// </summary>
        public Viewport Viewport { get; set; }

        /// <summary>
        /// Gets/sets the minimum area that qualifies a FeaturePolygon.
        /// </summary>
        public Area MinimumArea { get; set; }

        /// <summary>
        /// Gets/sets the types of FeaturePolygons to search for.
        /// </summary>
        public FeaturePolygonTypeFlags Types { get; set; }
    }
}
