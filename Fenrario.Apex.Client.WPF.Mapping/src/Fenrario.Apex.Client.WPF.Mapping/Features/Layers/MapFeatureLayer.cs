using Fenrario.Apex.Client.WPF.Mapping.Features.Sources;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Features.Layers
{
    /// <summary>
    /// Base for layers whose source is a MapFeatureSource. Scale reads and writes through that
    /// source.
    /// </summary>
    internal abstract class MapFeatureLayer : FeatureLayer
    {
        #region Constructors

        protected MapFeatureLayer()
        { }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The scale of the feature layer, as held by its feature source.
        /// </summary>
        public double Scale
        {
            get { return FeatureSource.Scale; }
            set { FeatureSource.Scale = value; }
        }

        /// <summary>
        /// Exposes a derived feature source instead of just a vanilla FeatureSource
        /// </summary>
        public new MapFeatureSource FeatureSource
        {
            // The new keyword hides this property rather than overriding it, so code holding a
            // FeatureLayer reference uses the base property. A source of another type gives null
            // here.
            get { return base.FeatureSource as MapFeatureSource; }
            set { base.FeatureSource = value; }
        }

        #endregion Properties
    }
}
