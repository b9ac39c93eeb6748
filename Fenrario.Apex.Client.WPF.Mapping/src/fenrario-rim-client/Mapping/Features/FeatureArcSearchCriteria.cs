using Fenrario.Apex.Client.WPF.Mapping.Extensions;
using Fenrario.Base.Measurement;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// The search criteria used when searching arc features within the spatial map.
    /// </summary>
    public class FeatureArcSearchCriteria
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureArcSearchCriteria"/> class.
        /// </summary>
        public FeatureArcSearchCriteria()
        {
            // By default every rendering code and the lowest importance qualify. A fresh instance
            // therefore filters only by Viewport, which starts null, and by TrafficArcsOnly, which
            // starts false.
            RenderingCodes = FeatureArcRenderingCodeFlags.All;
            MinTravelImportance = FeatureArcTravelImportance.VeryLow;
        }
        /// <summary>
        /// Gets/sets the geographic viewport that identifies the FeatureArc search boundaries.
        /// </summary>
        public Viewport Viewport { get; set; }
        /// <summary>
        /// Gets/sets the minimum importance that a FeatureArc must have to be returned.
        /// </summary>
        public FeatureArcTravelImportance MinTravelImportance { get; set; }

        /// <summary>
        /// Gets/sets the rendering codes that qualify a FeatureArc.
        /// </summary>
        public FeatureArcRenderingCodeFlags RenderingCodes { get; set; }

        /// <summary>
        /// Gets/sets whether the FeatureArc must be a traffic arc.
        /// </summary>
        public bool TrafficArcsOnly { get; set; }
    }
}
